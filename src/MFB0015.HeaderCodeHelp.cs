using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using Selneza.BizRuleStore;
using Selneza.Control;
using Selneza.Control.Help;
using Selneza.Free;

using Selneza.Asp.Common;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.FlexControls;
using Selneza.Asp.Windows.OneControls.FlexControls.Constraints;
using Selneza.Asp.Windows.OneControls.FlexControls.TemplateControls;
using Selneza.Asp.Windows.OneControls.Interfaces;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.Print.Extensions;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.ExcelPrint;

using Selneza.Asp.Windows.BpControls;

using System.Drawing.Printing;
using System.Drawing.Imaging;

using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BHC;
using Selneza.Asp.Pages.Common.PCM;
using Selneza.Asp.Pages.Common.Construction;
using Selneza.Asp.Pages.Common.MeanPrice;
using Selneza.Asp.Pages.Common.MeanPrice.MeanPriceType;

using Selneza.Asp.Pages.Common.Prod.Constraints;
using Selneza.Asp.Pages.Common.Prod;
using Selneza.Asp.Pages.Common.Prod.PopUp;
using Selneza.Asp.Pages.Common.Prod.TemplateControls;

using Selneza.Asp.Pages.Common.TS;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.EM;
using Selneza.Asp.Pages.Common.Logistics;

namespace Selneza.Asp.Pages.Production
{
	public partial class MFB0015 : PageBase
	{
		#region _flexH_CodeHelp
		/// <summary>
		/// Handles code help for the header grid. PITEM_CD uses the item help dialogs and can fill
		/// several rows from one pick. The other columns run e.IHelpForm with a filter set per
		/// column. Setting e.Cancel to true rejects the edit.
		/// </summary>
		private void _flexH_CodeHelp(object sender, Selneza.Asp.Windows.OneControls.FlexGrids.CodeHelpEventArgs e)
		{
			try
			{
				#region 품목코드
				if (e.ColumnName == "PITEM_CD")
				{
					BPM_SITEM_HELP help = null;
					BPM_SITEM_HELP_CUSTOM helpC = null;
					DialogResult dr = DialogResult.Cancel;

					// CodeSearch looks up the typed e.EditValue without a dialog, and HelpKey
					// opens the dialog. For any other source dr stays Cancel and the edit is
					// cancelled below.
					if( e.Source == CodeHelpEnum.CodeSearch )
					{
						if( customize == eCustomize.lansazo )
						{
							helpC = new BPM_SITEM_HELP_CUSTOM(e.EditValue, null, null, null, null, null, null, null, null, true, false, false, _flexH.GetDataRow(_flexH.Row));
							dr = helpC.CodeSearch();
						}
						else
						{
							help = new BPM_SITEM_HELP(e.EditValue, null, null, null, null, null);
							dr = help.CodeSearch();
						}
					}
					else if( e.Source == CodeHelpEnum.HelpKey )
					{
						if( customize == eCustomize.lansazo )
						{
							// The start text is null, so the dialog opens unfiltered, when the
							// sender is not a FlexGrid or the cell still holds e.OriginValue.
							// Otherwise it is the edited cell text.
							helpC = new BPM_SITEM_HELP_CUSTOM((!(sender is FlexGrid) || ((FlexGrid)sender)[e.Row, e.ColumnName].ToString().Equals(e.OriginValue) ? null : ((FlexGrid)sender)[e.Row, e.ColumnName].ToString()), null, null, null, null, null, null, null, null, true, _flexH.IsLastRow);
							dr = helpC.ShowDialog();
						}
						else
						{
							help = new BPM_SITEM_HELP((!(sender is FlexGrid) || ((FlexGrid)sender)[e.Row, e.ColumnName].ToString().Equals(e.OriginValue) ? null : ((FlexGrid)sender)[e.Row, e.ColumnName].ToString()), null, null, null, null, null, null, null, null, true, _flexH.IsLastRow);
							dr = help.ShowDialog();
						}
					}
					if (dr == DialogResult.OK)
					{
						DataRow[] rows = null;
						// The same customize check created only one of help and helpC, so the
						// other one is null here.
						if( customize == eCustomize.lansazo )
						{
							rows = helpC.SelectedDataRows;
						}
						else
						{
							rows = help.SelectedDataRows;
						}

						if (rows != null && rows.Length > 0)
						{
							// newValue and column are parallel lists. Grid column column[j] gets
							// field newValue[j] of the picked row, so grid PITEM_CD gets the row's
							// ITEM_CD. Anything added must go into both lists at the same index.
							List<object> newValue = new List<object>(new object[] { "ITEM_CD", CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC", "ACCT_FG", "LOT_FG", string.Empty });
							List<string> column = new List<string>(new string[] { "PITEM_CD", CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC", "ACCT_FG", "LOT_FG", "LOT_NB" });

							// A column listed here takes newValue[j] itself rather than a field.
							// LOT_NB is therefore set to "" on every filled row.
							string[] columnIgnore = new string[] { "LOT_NB" };

							if (customize == eCustomize.teltarex)
							{
								newValue.Add("PACK_PO_QT"); column.Add("PACK_PO_QT"); 
								
								newValue.Add("SALE_UM"); column.Add("WE_UM");
							}
							else if (customize == eCustomize.lansazo)
							{
								newValue.Add("LENGTH_QT"); column.Add("KWCABLE_LENGTH_QT");
							}

							DataColumnCollection coll = rows[0].Table.Columns;
							DataColumnCollection coll2 = _flexH.DataTable.Columns;

							// The picks fill downwards, with row e.Row + i getting rows[i]. When
							// e.Row equals RowCount and three items are picked, AddNewLineH is
							// called for i = 1 and 2.
							int curRowH = e.Row;

							for (int i = 0; i < rows.Length; i++)
							{
								if (curRowH + i > _flexH.RowCount) AddNewLineH("", false);

								for (int j = 0; j < column.Count; j++)
								{
									// Grid columns missing from _flexH.DataTable are skipped, so a
									// mapping added for one customization does nothing elsewhere.
									if (coll2.Contains(column[j]))
									{
										if (columnIgnore == null || Array.IndexOf(columnIgnore, column[j]) < 0)
										{
											_flexH[curRowH + i, column[j]] = rows[i][newValue[j].ToString()];

											// PACK_PO_QT comes earlier in the list, so it is
											// already written when SetWeAm runs for this row.
											if (customize == eCustomize.teltarex && column[j] == "WE_UM")
												SetWeAm(curRowH + i);
										}
										else
										{
											_flexH[curRowH + i, column[j]] = newValue[j];
										}
									}
								}
							}

							if (rows.Length > 1 && _flexH.GetCheckState(_flexH.RowCount) != CHECK_STATE.None)
								AddNewLineH("", false);

							// Moves the cursor, in the same column, to the first row from e.Row on
							// whose check state is not True. If every row is True the selection is
							// left as it was.
							for (int i = curRowH; i <= _flexH.RowCount; i++)
							{
								if (_flexH.GetCheckState(i) != CHECK_STATE.True)
								{
									_flexH.Select(i, _flexH.Col);
									break;
								}
							}

							//기본입력 중량/중량단위 추가
							if (customize == eCustomize.BrinoTia)
							{
								// Only e.Row, the first picked item, gets the weight. The
								// parameter order (language, company, item) must match the stored
								// procedure. An empty result leaves WEIGHT_QT and WEIGHT_UM
								// unchanged.
								DataTable dt = null;
								object[] para = new object[3];
								int seq = 0;

								para[seq++] = IGlobal.GlobalConfig.CApplication.Language;							//LanGubun
								para[seq++] = IGlobal.InfoCompany.CompanyCode;                                      //CompanyCode
								para[seq++] = this.retNull(_flexH[e.Row, "PITEM_CD"]);									    //ITEM_CD

								dt = (DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_SELECT_SITEM_WEIGHT_UM", para);

								if (dt != null && dt.Rows.Count > 0)
								{
									_flexH[e.Row, "WEIGHT_QT"] = dt.Rows[0]["WEIGHT_QT"].ToString();
									_flexH[e.Row, "WEIGHT_UM"] = dt.Rows[0]["WEIGHT_UM"].ToString();
								}
							}
						}
					}
					else
					{
						// The message shows only for a failed code search. A dialog closed without
						// a pick cancels silently.
						if (e.Source == CodeHelpEnum.CodeSearch) IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1041, "코드가 존재하지 않습니다."));
                        // 코드가 존재하지 않습니다
						e.Cancel = true;
					}
				}
				#endregion
				else if (e.Source == CodeHelpEnum.CodeSearch || e.Source == CodeHelpEnum.HelpKey)
				{
					// column1 receives the code and column2 the name. A column matched by no
					// branch below leaves both empty.
					string column1 = ""; string column2 = "";
					CODEHELP_RESULT dr = CODEHELP_RESULT.Cancel;

					#region columnname = 입고창고, 실적창고
					if (e.ColumnName == CL("WR_WH_NM"))
					{
						column1 = "WR_WH_CD"; column2 = CL("WR_WH_NM");

						if( customize == eCustomize.Eltelio )
						{
							// Single quotes are doubled before the text is joined into the filter.
							e.IHelpForm.WhereClause = _controledEmp.GetWarehouseEtcWhere("DIV_CD = '" + oDIV_CD.AControl.Text.Replace("'", "''") + "'" + " AND " + "BASELOC_FG = '0'");
						}
						else
						{
							e.IHelpForm.WhereClause = _controledEmp.GetWorkProgressEtcWhere("DIV_CD = '" + oDIV_CD.AControl.Text.Replace("'", "''") + "'" + " AND " + "BASELOC_FG IN ('1','2')");
							Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "12");
						}
					}
					#endregion
					#region columnname = 입고위치, 실적위치
					else if (e.ColumnName == CL("WR_LC_NM"))
					{
						// A location can only be chosen once a warehouse code is set. Otherwise
						// the page shows a message and cancels.
						if (string.IsNullOrEmpty(this._flexH["WR_WH_CD"].ToString()))
						{
							string warningMessage = customize == eCustomize.Eltelio ? 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1118, "입고창고를 먼저 입력해 주십시오.") :
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1088, "실적공정을 먼저 입력해 주십시오.");

							IGlobal.IMFrame.ShowMsg(warningMessage);
							e.Cancel = true;

							return;
						}

						column1 = "WR_LC_CD"; column2 = CL("WR_LC_NM");
						e.IHelpForm.WhereClause = "BASELOC_CD = '" + this._flexH["WR_WH_CD"].ToString().Replace("'", "''") + "'";

						if (customize != eCustomize.Eltelio)
							Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "12");
					}
					#endregion
					#region columnname = 프로젝트, 직원, 관리항목, 설비
					else if (e.ColumnName == CL("PJT_NM")) { column1 = "PJT_CD"; column2 = CL("PJT_NM"); }
					else if (e.ColumnName == CL("MGMT_NM")) { column1 = "MGMT_CD"; column2 = CL("MGMT_NM"); e.IHelpForm.WhereClause = "CTRL_CD = 'LP'"; }
					else if (e.ColumnName == CL("EQUIP_NM")) { column1 = "EQUIP_CD"; column2 = CL("EQUIP_NM"); e.IHelpForm.WhereClause = "CTRL_CD = 'P1'"; }

					#endregion
					#region columnname = 계획번호, lot번호, 사용자정의코드1
					else if (e.ColumnName == CL("PLN_NM")) { column1 = "PLN_CD"; column2 = CL("PLN_NM"); }

					else if (e.ColumnName == "LOT_NB") //lot 번호
					{

						// Replacing e.IHelpForm here means the lot filter below is the only one
						// applied.
						if (_flexH[e.Row, "BASELOC_FG"].ToString() == "1")
						{
							e.IHelpForm = CreateHelpFactory.CreateHelpInstance(CODEHELP_DEF.MFB0015_SITEM_LOT_H);
						}
						else
						{
							e.IHelpForm = CreateHelpFactory.CreateHelpInstance(CODEHELP_DEF.MFB0015_SITEM_LOT_H2);
						}

						column1 = "LOT_NB";
						column2 = "LOT_NB";

						e.IHelpForm.HelpDlgInfo.Columns["INV_QT"].FormatString = IGlobal.InfoConfig.SFormat.Sys02;
						
						// Lots are limited to the row's item, a non-empty lot number, the year in
						// the first four characters of DOC_DT, the division, the warehouse and the
						// location. A DOC_DT shorter than four characters throws, and the catch
						// cancels the edit.
						string lotWhereClause = " ITEM_CD = '" + _flexH[e.Row, "PITEM_CD"].ToString().Replace("'", "''") + "' AND (LOT_NB IS NOT NULL AND LOT_NB <> '')";
								lotWhereClause += " AND " + "P_YR = '" + _flexH["DOC_DT"].ToString().Substring(0, 4).Replace("'", "''") + "'";
								lotWhereClause += " AND " + "DIV_CD = '" + oDIV_CD.AControlText.Replace("'", "''") + "'";
								lotWhereClause += " AND " + "WH_CD = '" + _flexH[e.Row, "BASELOC_CD"].ToString().Replace("'", "''") + "'";
								lotWhereClause += " AND " + "LC_CD = '" + _flexH[e.Row, "LOC_CD"].ToString().Replace("'", "''") + "'";

						e.IHelpForm.WhereClause = lotWhereClause;
					}
					else if (e.ColumnName == CL("USER_DEF_DC1_NM"))
					{
						column1 = "USER_DEF_DC1";
						column2 = CL("USER_DEF_DC1_NM");
					}
					#endregion
					
					if (e.Source == CodeHelpEnum.CodeSearch)
					{
						e.IHelpForm.Code1 = e.EditValue;
						dr = e.IHelpForm.CodeSearch();
					}
					else if (e.Source == CodeHelpEnum.HelpKey)
					{
						dr = e.IHelpForm.ShowHelpDialog();
					}

					if (dr == CODEHELP_RESULT.OK)
					{
						// A new warehouse clears the location code and name, because the location
						// filter depends on the warehouse.
						if (e.ColumnName == CL("WR_WH_NM"))
						{
							_flexH[e.Row, CL("WR_LC_NM")] = _flexH[e.Row, "WR_LC_CD"] = string.Empty;
						}

						if (e.ColumnName == "LOT_NB")
						{
							// For LOT_NB, CodeNames[0] carries the lot quantity. A value that is
							// not numeric throws and ends in the catch.
							decimal LOTQT = decimal.Parse(e.IHelpForm.CodeNames[0].ToString());
							decimal ITEMQT = decimal.Parse(_flexH[_flexH.Row, "ITEM_QT"].ToString());

							// Yes lowers ITEM_QT to the lot quantity, so 10 needed from a lot of 7
							// gives 7. No keeps the cursor on the cell and cancels.
							if (ITEMQT > LOTQT)
							{
								string cont = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1042, "선택하신 LOT수량이 사용수량보다 적습니다.\n사용수량을 LOT수량으로 대체하시겠습니까?\n대체 하시지 않으시면 항목을 입력할 수 없습니다.");                                    
                                DialogResult drResult = MsgHandler.ShowMsg(cont, MessageBoxButtons.YesNo, new string[] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1043, "예"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1044, "아니오") });

								if (drResult == DialogResult.No) {
									_flexH.Select(e.Row, column2);
									e.Cancel = true;
								} else {
									_flexH[e.Row, "ITEM_QT"] = LOTQT;
								}
							}
						}

						if (e.ColumnName == "LOT_NB")
						{
							// LOT_NB stores only the code, and nothing is stored when the
							// replacement was declined.
							if (!e.Cancel) _flexH[e.Row, column1] = e.IHelpForm.CodeValues[0].ToString();
						}
						else
						{
                            _flexH[e.Row, column1] = e.IHelpForm.CodeValues[0].ToString();
							_flexH[e.Row, column2] = e.IHelpForm.CodeNames[0].ToString();
						}
					}
					else
					{
						if (e.Source == CodeHelpEnum.CodeSearch) IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1041, "코드가 존재하지 않습니다."));
                        //코드가 존재하지 않습니다.
						_flexH.Select(e.Row, column2);
						e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a failed parse, is shown and the edit is cancelled.
				IGlobal.IMFrame.ShowError(ex);
				e.Cancel = true;
			}
		}
		#endregion
	}
}
