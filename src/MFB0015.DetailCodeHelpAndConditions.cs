/*
 * Handles code lookups and dependent-field rules for the MFB0015 page's detail grid and its header
 * filter controls. The grid code-help handler picks a lookup by column. An item search fills item
 * fields over one or more rows. Warehouse, location and lot searches build quoted WHERE clauses
 * from the current row and header values, and a lot pick can split a row when the lot holds less
 * stock than requested. The control help handlers narrow the warehouse and location dialogs by the
 * selected location type and division, and the OK handler clears or refills dependent controls
 * when a value changes. Changing the location type relabels the filters, reloads the header grid
 * layout and saves the choice through IniReader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using C1.Win.C1FlexGrid;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.Prod;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.BCL.Util.ICube;
using FlexGrids = Selneza.Asp.Windows.OneControls.FlexGrids;
using BpControls = Selneza.Asp.Windows.BpControls;

namespace Selneza.Asp.Pages.Production
{
	public partial class MFB0015 : Selneza.Asp.Windows.Forms.PageBase
	{
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal built by
		/// concatenation, e.g. AB'C becomes AB''C; null is returned as null.
		/// </summary>
		private static string EscapeQuote(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		//Code Helper - Flex Grid
		private void _flexD_CodeHelp(object sender, FlexGrids.CodeHelpEventArgs e)
		{
			// Any exception from a lookup or stored procedure is shown by the catch below, which
			// also cancels the cell edit.
			try
			{
				string whereClause = "";
				if (e.ColumnName == "CITEM_CD")
				{
					// Captured once before any dialog opens. It is passed to the F1 item dialog
					// and decides whether location values are copied from the row above.
					bool isLastRow = _flexD.IsLastRow;

					BPM_SITEM_HELP sitemHelp = null;
					System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;

					//품목코드 셋팅
					if (e.Source == FlexGrids.CodeHelpEnum.Enter)
					{
						// Enter runs a direct code search on the typed value; F1 opens the full
						// dialog instead.
						sitemHelp = new BPM_SITEM_HELP(e.EditValue, null, null, null, null, null);
						result = sitemHelp.CodeSearch();
					}
					else if (e.Source == FlexGrids.CodeHelpEnum.F1)
					{
						// The cell's current text is passed as the starting search value only when
						// it differs from the value the cell had before editing; otherwise null is
						// passed.
						sitemHelp = new BPM_SITEM_HELP
							(
							sender is FlexGrids.FlexGrid && !((FlexGrids.FlexGrid)sender)[e.Row, e.ColumnName].ToString().Equals(e.OriginValue) ? ((FlexGrids.FlexGrid)sender)[e.Row, e.ColumnName].ToString() : null,
							null,
							null,
							null,
							null,
							null,
                            null,
							null,
							null,
							true,
							isLastRow
							 );
						result = sitemHelp.ShowDialog();
					}
					// Any result other than OK, including Cancel, falls to the else branch, which
					// cancels the edit.
					if (result == System.Windows.Forms.DialogResult.OK)
					{
						if (sitemHelp.SelectedDataRows != null && sitemHelp.SelectedDataRows.Length > 0)
						{
							// vals and cols are parallel lists: cols[k] is the target grid column
							// and vals[k] is either the source column name in the selected item
							// row or a literal to write, as for LOT_NB, which pairs with an empty
							// string.
							List<object> vals = new List<object>(new object[] { "ITEM_CD", CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC", "LOT_FG", string.Empty, "ACCT_FG" });
							List<string> cols = new List<string>(new string[] { "CITEM_CD", CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC", "LOT_FG", "LOT_NB", "ACCT_FG" });
							// Columns named here take vals[k] itself instead of a lookup in the
							// item row. On the last row this includes the location columns, so
							// they receive the row-above values appended below, and LOT_NB is
							// always blanked.
							string[] emptyCols = isLastRow ? new string[] { "BASELOC_FG", "BASELOC_CD", CL("BASELOC_NM"), "LOC_CD", CL("LOC_NM"), "LOT_NB" } : new string[] { "LOT_NB" };

							// If the last row is also the first data row, there is no row above,
							// so the location columns are not added to cols and are left
							// untouched.
							if (isLastRow && _flexD.Row > _flexD.Rows.Fixed)
							{
								// These six values line up index by index with the six columns
								// appended on the next line.
								vals.AddRange(new object[] { _flexD[_flexD.Row - 1, "BASELOC_FG"].ToString(), _flexD[_flexD.Row - 1, "BASELOC_CD"].ToString(), _flexD[_flexD.Row - 1, CL("BASELOC_NM")].ToString(), _flexD[_flexD.Row - 1, "LOC_CD"].ToString(), _flexD[_flexD.Row - 1, CL("LOC_NM")].ToString(), string.Empty });
								cols.AddRange(new string[] { "BASELOC_FG", "BASELOC_CD", CL("BASELOC_NM"), "LOC_CD", CL("LOC_NM"), "LOT_NB" });
							}
							// For this customize value, the item's SALE_UM goes into WE_D_UM, and
							// SetWeDAm is called after each write.
							if (customize == eCustomize.teltarex)
							{
								vals.Add("SALE_UM");
								cols.Add("WE_D_UM");
							}
							DataColumnCollection tabCols = sitemHelp.SelectedDataRows[0].Table.Columns;
							DataColumnCollection gridCols = _flexD.DataTable.Columns;
							int start = e.Row;
							// Selected items fill consecutive rows starting at e.Row, adding a
							// blank line whenever start + i exceeds RowCount. Example: editing row
							// 3 with RowCount 3 and two items selected fills row 3, appends a
							// line, then fills row 4.
							for (int i = 0; i < sitemHelp.SelectedDataRows.Length; i++)
							{
								if (start + i > _flexD.RowCount) AddNewLineD("", false);
								for (int k = 0; k < cols.Count; k++)
								{
									// Target columns missing from the grid's DataTable are
									// skipped, so optional columns never cause a write error.
									if (gridCols.Contains(cols[k]))
									{
										if (emptyCols == null || Array.IndexOf<string>(emptyCols, cols[k]) < 0)
										{
											_flexD[start + i, cols[k]] = sitemHelp.SelectedDataRows[i][vals[k].ToString()];
											if ((customize == eCustomize.teltarex) && (cols[k] == "WE_D_UM"))
											{
												SetWeDAm(start+i);
											}
										}
										else
										{
											_flexD[start + i, cols[k]] = vals[k];
										}
									}
								}
								// Looks up a URL for each filled item through a stored procedure;
								// the cell is left as is when no row comes back.
								if (customize == eCustomize.lorvomex)
								{
									object[] obj = new object[] { Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,
																 Selneza.Asp.Windows.Base.IGlobal.InfoCompany.CompanyCode,
																 sitemHelp.SelectedDataRows [i]["ITEM_CD"].ToString () };

									DataTable dt
										= (System.Data.DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_SELECT_URL_N6392", obj);
									if (dt != null && dt.Rows.Count > 0)
									{
										_flexD[start + i, "URL"] = dt.Rows[0]["URL"].ToString();
									}
								}
							}

							// After a multi-item pick, one more blank line is added unless the
							// last row's check state is UNCHECKED.
							if (sitemHelp.SelectedDataRows.Length > 1 && _flexD.GetCheckState(_flexD.RowCount) != CHECK_STATE.UNCHECKED)
							{
								AddNewLineD("", false);
							}

							if (controlledCTR_CD_84 != 0)
							{
								_flexD.IsRaiseDBHandlerEvent = false;
							}

							// Only e.Row, the first filled row, gets EVSARA_UM. It takes RCV_UM
							// from the procedure result, or an empty string when nothing is found.
							if (customize == eCustomize.EvsaRa)
							{
								object[] obj = new object[3];
								int iOrder = 0;
								obj[iOrder++] = Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language;
								obj[iOrder++] = Selneza.Asp.Windows.Base.IGlobal.InfoCompany.CompanyCode;
								obj[iOrder++] = _flexD[e.Row, "CITEM_CD"].ToString();

								DataTable dt = Selneza.Asp.Windows.Base.IGlobal.IMFrame.Invoke("USP_MFB0015_SELECT_BEFORE_DANGA_N5561", obj) as DataTable;

								if (dt != null && dt.Rows.Count > 0)
								{
									_flexD[e.Row, "EVSARA_UM"] = dt.Rows[0]["RCV_UM"].ToString();
								}
								else
								{
									_flexD[e.Row, "EVSARA_UM"] = string.Empty;
								}
							}
						}

					}
					else
					{
						// The "code does not exist" message appears only for Enter, but both Enter
						// and F1 cancel the edit.
						if (e.Source == FlexGrids.CodeHelpEnum.Enter)
						{
							//해당 품목은 존재하지 않습니다. 

							Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowMsg
								(Selneza.Asp.Pages.Common.LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1041,
															"코드가 존재하지 않습니다."));

						}
						e.Cancel = true;
					}
				}
				else if (customize == eCustomize.EvneVan && e.ColumnName == "CUST_NB")//버튼 자동화
				{
					// The WIP dialog opens only when the current row's ACCT_FG is "2" or "4"; for
					// other values the cell is left as it is.
					if (_flexD["ACCT_FG"].ToString().Equals("2") || _flexD["ACCT_FG"].ToString().Equals("4"))
					{
						//자동화

						MFB0015_GET_USE_WIP_NB wipDialog = new MFB0015_GET_USE_WIP_NB(this);
						string ITEM_CD = retNull(_flexD["CITEM_CD"].ToString());
						DataTable wipResult = wipDialog.OpenDialog(oBASELOC_CD.AControl.Text, oLOC_CD.AControl.Text,
							oDOC_DT.AControlText, oDOC_DT.BControlText, ITEM_CD);

						// A null result means the popup closed without a choice, so the handler
						// returns without cancelling.
						if (wipResult == null)
						{
							//밖에서 팝업이 종료되었는지 바로 체크
							return;
						}

						//팝업에서 선택된 행을 가져옵니다.
						_flexD["CUST_NB"] = wipResult.Rows[0]["WIP_NB"].ToString();        // WIP번호
						_flexD["BASELOC_CD"] = wipResult.Rows[0]["TWH_CD"].ToString();     // 창고코드
						_flexD["BASELOC_NM"] = wipResult.Rows[0]["BASELOC_NM"].ToString(); // 창고명
						_flexD["BASELOC_NMK"] = wipResult.Rows[0]["BASELOC_NMK"].ToString();// 창고명
						_flexD["LOC_CD"] = wipResult.Rows[0]["TLC_CD"].ToString();         // 장소코드
						_flexD["LOC_NM"] = wipResult.Rows[0]["LOC_NM"].ToString();         // 장소명
						_flexD["LOC_NMK"] = wipResult.Rows[0]["LOC_NMK"].ToString();       // 장소명
						_flexD["LOT_NB"] = wipResult.Rows[0]["LOT_NB"].ToString();         // LOT번호

						// A remaining quantity of zero or less zeroes both USE_QT and the header
						// ITEM_QT. Otherwise a zero header quantity is first filled from the
						// remainder, and USE_QT is then capped at it. Example: remainder 5, USE_QT
						// 8 gives USE_QT 5.
						if (retZero(wipResult.Rows[0]["REMAIN_QT"]) <= 0)
						{
							_flexD["USE_QT"] = retZero(0);
							_flexH["ITEM_QT"] = retZero(0);
						}
						else
						{
							if (retZero(_flexH["ITEM_QT"]).Equals(0))
							{
								_flexD["USE_QT"] = wipResult.Rows[0]["REMAIN_QT"].ToString();
								_flexH["ITEM_QT"] = wipResult.Rows[0]["REMAIN_QT"].ToString();
							}

							if (retZero(_flexD["USE_QT"]) >= retZero(wipResult.Rows[0]["REMAIN_QT"]))//재고보다 크면 재고 수량만큼
							{
								_flexD["USE_QT"] = wipResult.Rows[0]["REMAIN_QT"].ToString();
							}
						}


						// Only the first row's lot number is copied into the header's LOT_NB.
						if (e.Row == 1)//제품로트의 로트번호는 완제품로트와 일치시켜준다.
						{
							_flexH["LOT_NB"] = wipResult.Rows[0]["LOT_NB"].ToString();
						}


					}
				}
				else if (customize != eCustomize.Package || e.ColumnName != "CUST_NB")
				{
					//창고팝업
					if (e.Source == FlexGrids.CodeHelpEnum.Enter
						|| e.Source == FlexGrids.CodeHelpEnum.F1)
					{
						string codeColumn = "";
						string nameColumn = "";
						CODEHELP_RESULT resultDialog = CODEHELP_RESULT.CANCEL;
						if (e.ColumnName == CL("BASELOC_NM"))
						{
							codeColumn = "BASELOC_CD";
							nameColumn = CL("BASELOC_NM");
							// The warehouse dialog is limited to the header division, with extra
							// conditions added by _controledEmp.
							e.IHelpForm.WhereClause = _controledEmp.GetAllEtcWhere(string.Format("DIV_CD = '{0}'",
								EscapeQuote(oDIV_CD.AControl.Text)));

							Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "012");

							if (customize == eCustomize.Belronex || customize == eCustomize.mirovo)
							{
								e.IHelpForm.WhereClause += " AND BASELOC_FG = '0'";
								Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "0");
							}
						}
						else if (e.ColumnName == CL("LOC_NM"))
						{
							codeColumn = "LOC_CD";
							nameColumn = CL("LOC_NM");
							// The location dialog is limited to the warehouse of the grid's
							// current row (_flexD.Row), not e.Row.
							e.IHelpForm.WhereClause = "BASELOC_CD = '" + EscapeQuote(_flexD[_flexD.Row, "BASELOC_CD"].ToString()) + "'";
							if (customize == eCustomize.Belronex || customize == eCustomize.mirovo)
							{
								Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "0");
							}
							else
							{
								Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "012");
							}
						}
						else if (e.ColumnName == "LOT_NB")
						{
							// Rows whose BASELOC_FG is not "0" use the second stock help;
							// BASELOC_FG is set when a warehouse is chosen further below.
							if (_flexD[e.Row, "BASELOC_FG"].ToString() != "0")
							{
								e.IHelpForm = CreateHelpFactory.CreateHelpInstance(CODEHELP_DEF.P_G_STOCK_HELP2);
							}
							else
							{
								e.IHelpForm = CreateHelpFactory.CreateHelpInstance(CODEHELP_DEF.P_G_STOCK_HELP);
							}

							codeColumn = "LOT_NB";
							nameColumn = "LOT_NB";
							e.IHelpForm.HelpDlgInfo.Columns["INV_QT"].FormatString = IGlobal.InfoConfig.SFormat.Sys02;
							// The lot filter requires this item, a non-empty lot, a year equal to
							// the first four characters of the header DOC_DT, the header division,
							// and the row's warehouse and location. A DOC_DT shorter than four
							// characters throws, and the catch cancels the edit.
							whereClause = " ITEM_CD = '" + _flexD[e.Row, "CITEM_CD"].ToString().Replace("'", "''") + "' AND (LOT_NB IS NOT NULL AND LOT_NB <> '')";
							whereClause += " AND P_YR = '" + EscapeQuote(_flexH["DOC_DT"].ToString().Substring(0, 4)) + "'";
							whereClause += " AND DIV_CD = '" + EscapeQuote(oDIV_CD.AControlText) + "'";
							whereClause += " AND WH_CD = '" + EscapeQuote(_flexD[e.Row, "BASELOC_CD"].ToString()) + "'";
							whereClause += " AND LC_CD = '" + EscapeQuote(_flexD[e.Row, "LOC_CD"].ToString()) + "'";
							e.IHelpForm.WhereClause = whereClause;
						}

						if (e.Source == FlexGrids.CodeHelpEnum.Enter)
						{
							e.IHelpForm.Code1 = e.EditValue;
							resultDialog = e.IHelpForm.CodeSearch();
						}
						else if (e.Source == FlexGrids.CodeHelpEnum.F1)
						{
							resultDialog = e.IHelpForm.ShowHelpDialog();
						}

						if (resultDialog == CODEHELP_RESULT.OK)
						{
							// A new warehouse clears the location and lot, and a new location
							// clears the lot, so stale dependent codes are not kept.
							if (e.ColumnName == CL("BASELOC_NM"))
							{
								_flexD[_flexD.Row, "LOC_CD"] = "";
								_flexD[_flexD.Row, CL("LOC_NM")] = "";
								_flexD[_flexD.Row, "LOT_NB"] = "";
							}
							else if (e.ColumnName == CL("LOC_NM"))
							{
								_flexD[_flexD.Row, "LOT_NB"] = "";
							}
							else if (e.ColumnName == "LOT_NB")
							{
								// For lot help, CodeNames[0] is read as the lot's stock quantity.
								decimal lotQty = retZero(e.IHelpForm.CodeNames[0]);
								decimal useQty = retZero(_flexD["USE_QT"]);

								// Under these two customize values, USE_QT is simply replaced by
								// the lot quantity with no split prompt.
								if (customize == eCustomize.Belronex || customize == eCustomize.mirovo)
								{
									_flexD[e.Row, "USE_QT"] = lotQty;
								}
								else if (useQty > lotQty)
								{
									// The shortfall shown in the prompt, e.g. USE_QT 10 with lot
									// stock 4 gives 6.
									decimal restQty = useQty - lotQty;
									string message = string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1213, "입력한 수량보다 LOT재고가 더 적습니다.\r\n분할하여 등록하시겠습니까?\r\n(분할 수량 : {0})"),
										IGlobal.InfoConfig.SFormat.FormattedSys02(restQty));
									// Yes splits the row, No reduces this row to the lot stock,
									// and Cancel cancels the edit.
									System.Windows.Forms.DialogResult result = IGlobal.IMFrame.ShowMsg(message,
										System.Windows.Forms.MessageBoxButtons.YesNoCancel,
										new string[] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1214, "분할등록"),
											LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1215, "재고만큼 수량변경"),
											LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1020, "취소") },
										System.Windows.Forms.DialogResult.Yes);
									if (result == System.Windows.Forms.DialogResult.Cancel)
									{
										e.Cancel = true;
										return;
									}
									else if (result == System.Windows.Forms.DialogResult.No
										|| result == System.Windows.Forms.DialogResult.Yes)
									{
										if (result == System.Windows.Forms.DialogResult.Yes)
										{
											// Before a split, the rows above are searched for a
											// lot-tracked row (LOT_FG "1") with no lot and a
											// nonzero quantity. If one is found, it is selected
											// and the handler returns without assigning the lot.
											int row_findLotNull = 0;
											for (int r = _flexD.Rows.Fixed; r < e.Row; r++)
											{
												if (_flexD[r, "LOT_FG"].ToString().Equals("1")
													&& string.IsNullOrEmpty(_flexD[r, "LOT_NB"].ToString())
													&& Selneza.Asp.Pages.Common.BPM.BPM_Empty.EmptyToZero(_flexD[r, "USE_QT"]) != 0)
												{
													row_findLotNull = r;
													break;
												}
											}
											if (row_findLotNull != 0)
											{
												_flexD.Select(row_findLotNull, "CITEM_CD", true);
												IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1216, "해당 항목의 LOT 부터 처리 해야 합니다."));
												return;
											}
										}

										// Both Yes and No set this row to the chosen lot and its
										// stock. No returns here, so the CopyLOT_NB step below is
										// skipped.
										_flexD[e.Row, "LOT_NB"] = e.IHelpForm.CodeValues[0];
										_flexD[e.Row, "USE_QT"] = lotQty;

										if (result == System.Windows.Forms.DialogResult.No)
										{
											return;
										}

										// An empty last row is reused for the split; otherwise a
										// new line is appended first.
										if (_flexD[_flexD.Rows.Count - 1, "CITEM_CD"].ToString() != string.Empty)
										{
											AddNewLineD("", false);
										}

										int newRow = _flexD.Rows.Count - 1;

										// The new row copies every column except check, audit,
										// lot, sequence and quantity, then gets the shortfall.
										// With the example above, this row keeps 4 on the chosen
										// lot and the new row holds 6 with no lot.
										List<string> ignoreCopyCols = new List<string>(new string[] { "CHECK_DATA", "CHECK_STATE", "CHECK_ORDER", "FIXED_ORDER", "MODIFY_ID", "MODIFY_DT", "MODIFY_IP", "LOT_NB", "USE_SQ", "USE_QT" });
										DataRow newDataRow = _flexD.GetDataRow(newRow);
										DataRow oldDataRow = _flexD.GetDataRow(e.Row);
										for (int col = 0; col < oldDataRow.Table.Columns.Count; col++)
										{
											if (!ignoreCopyCols.Contains(oldDataRow.Table.Columns[col].ColumnName))
											{
												newDataRow[col] = oldDataRow[col];
											}
										}
										newDataRow["USE_QT"] = restQty;
									}
								}
							}

							if (e.ColumnName == "LOT_NB" && (!e.Cancel))
							{
								// The lot is written, then CopyLOT_NB is called with the header's
								// current row; its result is not acted on.
								_flexD[e.Row, codeColumn] = e.IHelpForm.CodeValues[0];

								if (System.Windows.Forms.DialogResult.Yes ==
									CopyLOT_NB(_flexH, _flexH.Row, _flexD[e.Row, codeColumn].ToString()))
								{
								}
							}
							else
							{
								_flexD[e.Row, codeColumn] = e.IHelpForm.CodeValues[0].ToString();
								_flexD[e.Row, nameColumn] = e.IHelpForm.CodeNames[0].ToString();
								if (e.ColumnName == CL("BASELOC_NM"))
								{
									// BASELOC_FG is taken from the chosen warehouse; it later
									// decides which stock help the lot lookup uses.
									_flexD[e.Row, "BASELOC_FG"] = e.IHelpForm.SelectedDataRows[0]["BASELOC_FG"];
								}
							}
						}
						else
						{
							if (e.Source == FlexGrids.CodeHelpEnum.Enter)
							{
								//해당 창고위치는 존재하지 않습니다. 

								Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowMsg
									(Selneza.Asp.Pages.Common.LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1041,
																"코드가 존재하지 않습니다."));

							}
							// On a failed lookup the name column is reselected and the edit is
							// cancelled.
							_flexD.Select(e.Row, nameColumn);
							e.Cancel = true;
						}
					}
				}
			}

			catch (Exception ex)
			{
				Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowError(ex);
				e.Cancel = true;
			}
		}

		//함수로 뺄 수 없다
		private void OnHelpButtonClick(object sender, HelpEventArgs e)
		{
			if (sender.Equals(oBASELOC_CD))
			{
				// These two customize values always use the type-0 warehouse filter, whatever the
				// selected type.
				if (oBASELOC_FG.SelectedValue == "0"
					|| customize == eCustomize.Belronex
					|| customize == eCustomize.mirovo
					)
				{
					e.IHelpForm.WhereClause = _controledEmp.GetWarehouseEtcWhere(string.Format("BASELOC_FG = '0' AND DIV_CD = '{0}'",
						EscapeQuote(oDIV_CD.AControl.Text)));
					Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "0");
				}
				else if (oBASELOC_FG.SelectedValue == "1")
				{
					e.IHelpForm.WhereClause = _controledEmp.GetWorkProgressEtcWhere (string.Format("BASELOC_FG = '1' AND DIV_CD = '{0}'",
						EscapeQuote(oDIV_CD.AControl.Text)));
					Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "1");
				}
				else if (oBASELOC_FG.SelectedValue == "2")
				{
					e.IHelpForm.WhereClause = _controledEmp.GetWorkProgressEtcWhere(string.Format("BASELOC_FG = '2' AND DIV_CD = '{0}'",
						EscapeQuote(oDIV_CD.AControl.Text))); 
					Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "2");
				}
			}
			else if (sender.Equals(oLOC_CD))
			{
				// An empty warehouse cancels the location dialog, but the WHERE clause below is
				// still assigned.
				if (oBASELOC_CD.AControl.Text.Equals(""))//창고코드를 입력해야만  장소의 팝업을 띄울수 있다
				{
					e.Cancel = true;
				}

				e.IHelpForm.WhereClause = " BASELOC_CD = '" + EscapeQuote(oBASELOC_CD.AControlText) + "'";
				if (oBASELOC_FG.SelectedValue == "0"
					|| customize == eCustomize.Belronex
					|| customize == eCustomize.mirovo)
				{
					Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "0");
				}
				else if (oBASELOC_FG.SelectedValue == "1")
				{
					Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "1");
				}
				else if (oBASELOC_FG.SelectedValue == "2")
				{
					Selneza.Asp.Pages.Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "2");
				}


			}
		}

		//함수로 뺄 수 없다
		private void OnHelpOK(object sender, HelpEventArgs e)
		{
			if (sender.Equals(oBASELOC_CD))
			{
				// A changed warehouse fills the location with the default one returned for it, or
				// clears the location when none is found.
				if (e.OldValue != e.NewValue)
				{
					DataTable dtLocation
						= BPM_Functions.Get_COMMON_BPM_GET_DEFAULT_LOCATION(IGlobal.InfoCompany.CompanyCode, e.NewValue.ToString());
					if (dtLocation != null && dtLocation.Rows.Count > 0)
					{
						oLOC_CD.AControlText = dtLocation.Rows[0]["INLOC_CD"].ToString();
						oLOC_CD.CControlText = dtLocation.Rows[0][CL("INLOC_NM")].ToString();
					}
					else
					{
						oLOC_CD.Clear();
					}
				}
			}
			else if (sender.Equals(oDIV_CD))
			{
				// A changed division clears warehouse and location, since both are filtered by
				// division.
				if (e.OldValue != e.NewValue)
				{
					oBASELOC_CD.Clear();
					oLOC_CD.Clear();
					if (customize == eCustomize.quanovik)
					{
						SetAutoBind_WHLC_CD();
					}
				}
			}

		}


		private void oBASELOC_FG_SelectionChanged(object sender,
			BpControls.SelectionChangedEventArgs e)
		{
			// With no selection, the index is reset to the first entry and the rest of the handler
			// is skipped.
			if (e.SelectedIndex == -1)
			{
				oBASELOC_FG.SelectedIndex = 0;
				return;
			}

			oBASELOC_CD.Clear();
			oLOC_CD.Clear();

			string[] params_val = new string[] { 
				LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1102, "창고"),
				LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1103, "장소") 
			};
			// Type "0" labels the filters as warehouse and location; any other type labels them as
			// process and workplace.
			if (!oBASELOC_FG.SelectedValue.Equals("0"))
				params_val = new string[] { 
					LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1104, "공정"), 
					LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1105, "작업장") 
				};

			oBASELOC_CD.LabelText = 
				string.Format("{0}{1}", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1112, "실적"), params_val[0]);
			oLOC_CD.LabelText =
				string.Format("{0}{1}", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1112, "실적"), params_val[1]);

			// The layout key is the header grid's name plus the selected value, e.g. Name_1_Type
			// for value "1".
			string sKey = string.Format("{0}_{1}_Type",
				_flexH.Name,
				e.SelectedValue);
			

			InitGridH(_flexH, sKey);

			IniReader.Write("BASELOC_FG", oBASELOC_FG.SelectedValue);
			// The two buttons are enabled only for type "0" under these two customize values. The
			// quanovik branch rebinds defaults and leaves the button state unchanged.
			if ((customize == eCustomize.RalraNex || customize == eCustomize.TalvaBex)
				&& oBASELOC_FG.SelectedValue.Equals("0"))
			{
				btnISU.Enabled = true;
				btnBulkInset.Enabled = true;
			}
			else if (customize == eCustomize.quanovik)
			{
				SetAutoBind_WHLC_CD();
			}
			else
			{
				btnISU.Enabled = false;
				btnBulkInset.Enabled = false;
			}
		}

		private void SetFlexGridColumn(bool isVisible, FlexGrids.FlexGrid grid, params string[] cols)
		{
			for (int i = 0; i < cols.Length; i++)
			{
				grid.Cols[cols[i]].Visible = isVisible;
			}
		}

		/// <summary>
		/// A cleared selection is reset to the first entry.
		/// </summary>
		private void oREWORK_YN_SelectionChanged(object sender,
			BpControls.SelectionChangedEventArgs e)
		{
			if (e.SelectedIndex == -1)
			{
				oREWORK_YN.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Checks each data row from Rows.Fixed through RowCount inclusive with the per-row
		/// overload and returns false at the first row that fails.
		/// </summary>
		private bool CheckNotNullColumn(FlexGrids.FlexGrid grid, bool isShowMessage = true, bool isFocus = true)
		{
			for (int i = grid.Rows.Fixed; i <= grid.RowCount; i++)
			{
				if (!CheckNotNullColumn(grid, i, isShowMessage, isFocus))
				{
					return false;
				}
			}

			return true;
		}

	}
}
