/*
 * A dialog on the MFB0015 screen that collects the materials to record in bulk against the header
 * rows passed in. The header rows are shown in _flexH. SelectList builds an empty detail table,
 * binds it to _flexD and adds one entry line. The user fills that table through code-help lookups
 * for item, process (BASELOC), workplace (LOC) and lot, and a filled process or workplace is
 * copied to other filled rows. OK (or Tab) checks every filled row for process and workplace
 * codes, then closes with DialogResult.OK, and GetDetailDt hands the edited table back.
 */
namespace Selneza.Asp.Pages.Production
{
   using Selneza.BCL.Util;
   using Selneza.BCL.Windows.Controls;
   using Selneza.Asp.Pages.Common.BPM;
   using Selneza.Asp.Pages.Common.Prod;
   using Selneza.Asp.Pages.Common;
   using Selneza.Asp.Windows.Base;
   using Selneza.Asp.Windows.Forms;
   using Selneza.Asp.Windows.OneControls.FlexGrids;
   using Selneza.Asp.Windows.BpControls;
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Data;
   using System.Windows.Forms;
   public class MFB0015_BULK_INSERT_N5490 : Selneza.Asp.Windows.Forms.PageDialog
   {
      /// <summary>
      /// The owning MFB0015 screen; its GetDIV_CD value filters the process and lot lookups, so
      /// those lookups need this set by the two-argument constructor.
      /// </summary>
      private MFB0015 m_parentForm;
      /// <summary>
      /// Created in StartInitControl and used only to wrap the division filter of the process
      /// lookup.
      /// </summary>
      private Selneza.Asp.Pages.Common.BPM.PageControledByEmpCodeHelper _controledEmp;

      /// <summary>
      /// Header rows supplied by the caller; SelectList binds them to _flexH, and when this is null
      /// or has no rows no detail table is built.
      /// </summary>
      private DataTable m_HeaderDt;
      /// <summary>
      /// Built in SelectList and bound to _flexD; the OK check reads its rows, and GetDetailDt
      /// returns it, so its column names must match the grid columns named in InitGridD and the
      /// code-help handler.
      /// </summary>
      private DataTable m_DetailDt;

      private System.ComponentModel.IContainer components;
      private FlexGrid _flexD;
      private PanelExt panelExt3;
      private FlexGrid _flexH;
      private PanelExt panelExt2;
      private PanelExt panelExt1;
      private RoundedButton _btnCancel;
      private RoundedButton _btnOK;
      private LabelExt labelExt3;
      private LabelExt labelExt2;
      private LabelExt labelExt1;

      /// <summary>
      /// Leaves m_parentForm and m_HeaderDt null, so SelectList builds no detail table and the
      /// lookups that read the parent's division cannot run.
      /// </summary>
      public MFB0015_BULK_INSERT_N5490()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The parent is cast to MFB0015, so any other object throws InvalidCastException here; both
      /// fields are stored before InitializeComponent creates the controls.
      /// </summary>
      public MFB0015_BULK_INSERT_N5490(object parent, DataTable checkdt)
      {
         this.m_parentForm = (MFB0015)parent;
         this.m_HeaderDt = checkdt;
         InitializeComponent();
      }

      protected override void StartInitControl()
      {
         try
         {
            // Style and grid registration come first, then the grid layouts, and only then the
            // event wiring, so no handler fires against a grid without columns.
            this.IsApplyStyle = true; this.StyleID = "MFB0015_BULK_INSERT_N5490";

            this.SetGrid(this._flexH, this._flexD);
            this._flexH.UniqueID = this._flexH.Name;
            this._flexD.UniqueID = this._flexD.Name;

            this._controledEmp = new PageControledByEmpCodeHelper();

            InitGridH();
            InitGridD();

            // Both buttons share one handler, which tells them apart by comparing the sender.
            this._btnOK.Click += new EventHandler(_btnCommon_Click);
            this._btnCancel.Click += new EventHandler(_btnCommon_Click);

            // AddRow, code help, edit start and column change on _flexD are what let the user
            // build rows; the header grid gets no handlers.
            this._flexD.AddRow += new EventHandler(this._flexD_AddRow);
            this._flexD.CodeHelp += new CodeHelpEventHandler(this._flexD_CodeHelp);

            this._flexD.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this._flexD_StartEdit);
            this._flexD.AfterColChange += new C1.Win.C1FlexGrid.RangeEventHandler(_flexD_AfterColChange);
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }

      protected override void StartInitData()
      {
         try
         {
            labelExt1.Text = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1185, "▶ 현재 선택 된 품목의 사용 자재를 일괄 등록합니다.");
            labelExt2.Text = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1186, "※ 선택 된 품목");
            labelExt3.Text = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1187, "※ 사용 될 품목");
            // SelectList runs after the captions are set and relies on the column layouts that
            // InitGridH and InitGridD define.
            SelectList();
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }

      /// <summary>
      /// Lays out the header grid as three display columns (document, parent item, item name)
      /// starting at column 1, so SetStart is given the heading count plus one.
      /// </summary>
      private void InitGridH()
      {
         try
         {
            /* 컬럼헤드명 */
            string[] gridColHead = new string[]
            { 
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1023, "실적번호"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1015, "품번"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1016, "품명"),																						
            };

            // Head Info.
            this._flexH.SetStart(1, 1, gridColHead.Length + 1, 1, false);
            // Heading order must follow the SetColStyle order below: each heading labels the
            // column added at the same position.
            this._flexH.SetColHeadName(gridColHead);

            /* 컬럼설정 */
            int grdCol = 1;
            // Col1
            this._flexH.SetColStyle(grdCol++, "DOC_CD", 200);
            // Col2
            this._flexH.SetColStyle(grdCol++, "PITEM_CD", 180);
            // Col3
            this._flexH.SetColStyle(grdCol++, CL("ITEM_NM"), 180);

            // Only the item name is marked multi-language here; the other two columns use plain
            // names.
            this._flexH.SetMultiLanguage(new string[] { "ITEM_NM" });

            this._flexH.SetEnd(EndStyle.NextEmpty);
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }
      /// <summary>
      /// Lays out the detail grid with nine columns in heading order; the column names must match
      /// those built in SelectList and those written by the code-help handler.
      /// </summary>
      private void InitGridD()
      {
         try
         {
            /* 컬럼헤드명 */
            string[] gridColHead = new string[]
            { 
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1032, "사용품번"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1033, "사용품명"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1017, "규격"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1027, "단위"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1034, "사용수량"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1035, "사용공정"),
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1036, "사용작업장"),
               "LOT NO",
               LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1031, "비고"),
            };

            // Head Info.
            this._flexD.SetStart(1, 1, gridColHead.Length + 1, 1, true);
            this._flexD.SetColHeadName(gridColHead);

            /* 컬럼설정 */
            int grdCol = 1;
            // Columns are numbered from 1 and grdCol advances once per call, so inserting a column
            // here shifts every later one and requires a matching heading above.
            this._flexD.SetColStyle(grdCol++, "CITEM_CD", 100, true, TextLenType.L30);
            this._flexD.SetColStyle(grdCol++, CL("ITEM_NM"), 120, false, TextLenType.L40);
            this._flexD.SetColStyle(grdCol++, CL("ITEM_DC"), 120, false, TextLenType.L40);
            this._flexD.SetColStyle(grdCol++, "UNIT_DC", 60, false, TextLenType.L40);
            // USE_QT is the only numeric column, and the footer below sums it.
            this._flexD.SetColNumberCurrencyStyle(grdCol++, "USE_QT", 100, true, InfoConfig.SFormat.Sys02, 17.6, true);
            this._flexD.SetColStyle(grdCol++, CL("BASELOC_NM"), 100, true, TextLenType.L40);
            this._flexD.SetColStyle(grdCol++, CL("LOC_NM"), 100, true, TextLenType.L40);
            this._flexD.SetColStyle(grdCol++, "LOT_NB", 100, true, TextLenType.L20);
            this._flexD.SetColStyle(grdCol++, CL("REMARK_DC"), 100, true, TextLenType.L60);

            // Item, process name and workplace name are declared required; the OK button
            // separately checks the BASELOC_CD and LOC_CD codes behind the two names.
            this._flexD.SetNotNullColumn(new string[] { "CITEM_CD", CL("BASELOC_NM"), CL("LOC_NM") });

            // Name, spec and unit are skip columns; the item lookup fills them.
            this._flexD.SetSkipColumn(new string[] { CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC" });

            this._flexD.SetMultiLanguage(new string[] { "ITEM_NM", "ITEM_DC", "BASELOC_NM", "LOC_NM", "REMARK_DC" });

            // Each SetCodeHelp ties an edited column to the code column and name column a lookup
            // fills, with the lookup kind; the handler in _flexD_CodeHelp then does the filling
            // itself.
            this._flexD.SetCodeHelp("CITEM_CD", "CITEM_CD", CL("ITEM_NM"), CODEHELP_DEF.ITEM, new string[] { "CITEM_CD" });
            this._flexD.SetCodeHelp(CL("BASELOC_NM"), "BASELOC_CD", CL("BASELOC_NM"), CODEHELP_DEF.BASELOC, new string[] { CL("BASELOC_NM") });
            this._flexD.SetCodeHelp(CL("LOC_NM"), "LOC_CD", CL("LOC_NM"), CODEHELP_DEF.LOC, new string[] { CL("LOC_NM") });
            this._flexD.SetCodeHelp("LOT_NB", "LOT_NB", "LOT_NB", CODEHELP_DEF.LOT, new string[] { "LOT_NB" });

            // The footer sums USE_QT, and SetEnd with SummaryRow gives the grid the row that shows
            // that total.
            this._flexD.SetFooter(0, "USE_QT", MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);

            this._flexD.SetEnd(EndStyle.SummaryRow);
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }
      /// <summary>
      /// OK closes only when every checked row has both codes; otherwise it shows a message for the
      /// first failing row and leaves the dialog open. Cancel closes at once with
      /// DialogResult.Cancel.
      /// </summary>
      private void _btnCommon_Click(object sender, EventArgs e)
      {
         try
         {
            RoundedButton btn = (RoundedButton)sender;
            if (btn.Equals(this._btnOK))
            {
               // The last grid row is left out of the check while it has no item, so the trailing
               // blank entry line that AddRow and lookups keep at the bottom does not block OK;
               // every other row must carry both a process and a workplace code.
               for (int i = 0; i < this.m_DetailDt.Rows.Count; i++)
               {
                  // Only the final row gets this pass; a blank row higher up still has to carry
                  // both codes, so it stops the OK.
                  if (i == this.m_DetailDt.Rows.Count - 1 && string.IsNullOrEmpty(this.m_DetailDt.Rows[i]["CITEM_CD"].ToString())) continue;
                  // Process is checked before workplace, so a row missing both reports only the
                  // process message.
                  if (string.IsNullOrEmpty(this.m_DetailDt.Rows[i]["BASELOC_CD"].ToString()))
                  {
                     IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1209, "컬럼 [사용공정] 에 필수값을 입력해 주세요."), MessageBoxButtons.OK, Msg.IconType.Stop);
                     return;
                  }
                  if (string.IsNullOrEmpty(this.m_DetailDt.Rows[i]["LOC_CD"].ToString()))
                  {
                     IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1210, "컬럼 [사용작업장] 에 필수값을 입력해 주세요."), MessageBoxButtons.OK, Msg.IconType.Stop);
                     return;
                  }
               }
               // Setting DialogResult before Close lets the caller tell OK from Cancel and then
               // read GetDetailDt.
               this.DialogResult = DialogResult.OK;
               this.Close();
            }
            else if (btn.Equals(this._btnCancel))
            {
               this.DialogResult = DialogResult.Cancel;
               this.Close();
            }
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }

      /// <summary>
      /// Adds a fresh line and puts focus on its item column, the same call SelectList makes for
      /// the first line.
      /// </summary>
      private void _flexD_AddRow(object sender, EventArgs e)
      {
         this.AddNewLineD("CITEM_CD", true);
      }

      /// <summary>
      /// Handles typed codes (CodeSearch) and lookup dialogs (HelpSearch). Item picks can fill
      /// several rows at once; process, workplace and lot picks fill one row and clear the values
      /// that depend on them. Setting e.Cancel refuses the entry.
      /// </summary>
      private void _flexD_CodeHelp(object sender, CodeHelpEventArgs e)
      {
         string strWhere = string.Empty;
         try
         {
            #region 품번
            if (e.ColumnName.Equals("CITEM_CD"))
            {
               // Read before any rows are added, because appending lines below changes which row
               // is last.
               bool isLast = this._flexD.IsLastRow;
               BPM_SITEM_HELP help = null;
               DialogResult rst = DialogResult.Cancel;

               if (e.Source == CodeHelpEnum.CodeSearch)
               {
                  help = new BPM_SITEM_HELP(e.EditValue, null, null, null, null, null);
                  rst = help.CodeSearch();
               }
               else if (e.Source == CodeHelpEnum.HelpSearch)
               {
                  // The typed cell text seeds the dialog only when it differs from the value the
                  // cell had before editing; otherwise the dialog opens with no search text.
                  help = new BPM_SITEM_HELP(
                     (sender is FlexGrid) && !((FlexGrid)sender)[e.Row, e.ColumnName].ToString().Equals(e.OriginValue) ? ((FlexGrid)sender)[e.Row, e.ColumnName].ToString() : null,
                     null, null, null, null, null, null, null, null, true, isLast);
                  rst = help.ShowDialog();
               }

               if (rst == DialogResult.OK)
               {
                  DataRow[] rows = help.SelectedDataRows;

                  if (rows != null && rows.Length > 0)
                  {
                     // values and columns are parallel lists: values[j] names the source column in
                     // the picked row, or is the literal to write, for grid column columns[j]. For
                     // example, ITEM_CD from the pick goes into CITEM_CD.
                     List<object> values = new List<object>(new object[] { "ITEM_CD", CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC", "LOT_FG", string.Empty, "ACCT_FG" });
                     List<string> columns = new List<string>(new string[] { "CITEM_CD", CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC", "LOT_FG", "LOT_NB", "ACCT_FG" });
                     // Columns listed here take values[j] itself instead of reading the pick.
                     // LOT_NB is always listed, so each item pick clears the lot through its empty
                     // literal.
                     string[] skipCols = (isLast ? new string[] { "BASELOC_FG", "BASELOC_CD", CL("BASELOC_NM"), "LOC_CD", CL("LOC_NM"), "LOT_NB" } : new string[] { "LOT_NB" });

                     // On the last row with a data row above it, the process and workplace of the
                     // row above are appended as literals, so a new last-row item starts with the
                     // previous row's locations. Rows picked further up keep their own locations,
                     // because those columns are not in the list.
                     if (isLast && this._flexD.Row > this._flexD.Rows.Fixed)
                     {
                        values.AddRange(new object[] { this._flexD[this._flexD.Row - 1, "BASELOC_FG"].ToString(), this._flexD[this._flexD.Row - 1, "BASELOC_CD"].ToString(), this._flexD[this._flexD.Row - 1, CL("BASELOC_NM")].ToString(), this._flexD[this._flexD.Row - 1, "LOC_CD"].ToString(), this._flexD[this._flexD.Row - 1, CL("LOC_NM")].ToString(), string.Empty });
                        columns.AddRange(new string[] { "BASELOC_FG", "BASELOC_CD", CL("BASELOC_NM"), "LOC_CD", CL("LOC_NM"), "LOT_NB" });
                     }

                     DataColumnCollection tabCols = rows[0].Table.Columns;
                     // Only targets that exist in the grid's data table are written; the rest are
                     // skipped quietly.
                     DataColumnCollection gridCols = this._flexD.DataTable.Columns;

                     int r = e.Row;

                     for (int i = 0; i < rows.Length; i++)
                     {
                        // Each extra pick lands on the next row, and a line is appended first when
                        // that row is past RowCount. For example, with e.Row 3, RowCount 3 and
                        // three picks, rows 4 and 5 are appended, assuming each append raises
                        // RowCount by one.
                        if (r + i > this._flexD.RowCount)
                        {
                           this.AddNewLineD(string.Empty, false);
                        }
                        for (int j = 0; j < columns.Count; j++)
                        {
                           if (gridCols.Contains(columns[j]))
                           {
                              if (skipCols == null || Array.IndexOf(skipCols, columns[j]) < 0)
                              {
                                 this._flexD[r + i, columns[j]] = rows[i][values[j].ToString()];
                              }
                              else
                              {
                                 this._flexD[r + i, columns[j]] = values[j];
                              }
                           }
                        }
                     }
                     // After a multi-pick, one more line is appended when the last row's check
                     // state is anything other than UNCHECKED.
                     if (rows.Length > 1)
                     {
                        if (this._flexD.GetCheckState(this._flexD.RowCount) != CHECK_STATE.UNCHECKED)
                        {
                           this.AddNewLineD(string.Empty, false);
                        }
                     }
                  }
               }
               else 
               {
                  // A failed typed search reports the missing code; a closed dialog cancels
                  // quietly.
                  if (e.Source == CodeHelpEnum.CodeSearch)
                  {
                     IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1041, "코드가 존재하지 않습니다."));
                  }
                  e.Cancel = true;
               }

            }
            #endregion
            #region LOC, 기준위치, LOT번호
            else if (e.Source == CodeHelpEnum.CodeSearch || e.Source == CodeHelpEnum.HelpSearch)
            {
               string code = string.Empty;
               string name = string.Empty;
               Selneza.Asp.Windows.BpControls.CODEHELP_RESULT result = CODEHELP_RESULT.CANCEL;

               if (e.ColumnName.Equals(CL("BASELOC_NM")))
               {
                  code = "BASELOC_CD";
                  name = CL("BASELOC_NM");
                  // The process lookup is limited to the parent's division, and the filter is
                  // wrapped by the employee-control helper; quotes in the division are doubled.
                  e.IHelpForm.WhereClause = this._controledEmp.GetAllEtcWhere(string.Format("DIV_CD = '{0}'", EscapeQuote(m_parentForm.GetDIV_CD)));
                  Util.SetBaselocDialogName(e.IHelpForm, "012");
               }
               else if (e.ColumnName.Equals(CL("LOC_NM")))
               {
                  code = "LOC_CD";
                  name = CL("LOC_NM");
                  // The workplace lookup is limited to the process code of the current row, so a
                  // row without a process searches for an empty BASELOC_CD.
                  e.IHelpForm.WhereClause = "BASELOC_CD = '" + EscapeQuote(this._flexD[this._flexD.Row, "BASELOC_CD"]) + "'";
                  Util.SetBaselocDialogName(e.IHelpForm, "012");
               }
               else if (e.ColumnName.Equals("LOT_NB"))
               {
                  // A BASELOC_FG of exactly "0" uses the LOT lookup; any other value, including
                  // empty, uses LOTNEW.
                  if (!this._flexD[e.Row, "BASELOC_FG"].ToString().Equals("0"))
                  {
                     e.IHelpForm = CreateHelpFactory.CreateHelpInstance(CODEHELP_DEF.LOTNEW);
                  }
                  else
                  {
                     e.IHelpForm = CreateHelpFactory.CreateHelpInstance(CODEHELP_DEF.LOT);
                  }
                  code = "LOT_NB";
                  name = "LOT_NB";
                  e.IHelpForm.HelpDlgInfo.Columns["INV_QT"].FormatString = InfoConfig.SFormat.Sys02;
                  // Lots are filtered by item, a non-empty lot number, a year taken from the first
                  // four characters of the header's DOC_DT, the parent's division, and the row's
                  // process (WH_CD) and workplace (LC_CD). A DOC_DT shorter than four characters
                  // throws, and the catch cancels the lookup.
                  strWhere = " ITEM_CD = '" + this._flexD[e.Row, "CITEM_CD"].ToString().Replace("'", "''") + "' AND (LOT_NB IS NOT NULL AND LOT_NB <> '')";
                  strWhere += " AND P_YR = '" + this._flexH["DOC_DT"].ToString().Substring(0, 4) + "'";
                  strWhere += " AND DIV_CD = '" + EscapeQuote(m_parentForm.GetDIV_CD) + "'";
                  strWhere += " AND WH_CD = '" + EscapeQuote(_flexD[e.Row, "BASELOC_CD"]) + "'";
                  strWhere += " AND LC_CD = '" + EscapeQuote(_flexD[e.Row, "LOC_CD"]) + "'";
                  e.IHelpForm.WhereClause = strWhere;
               }

               // A typed value is searched for directly; otherwise the dialog opens on the filter
               // set above.
               if (e.Source == CodeHelpEnum.CodeSearch)
               {
                  e.IHelpForm.Code1 = e.EditValue;
                  result = e.IHelpForm.CodeSearch();
               }
               else if (e.Source == CodeHelpEnum.HelpSearch)
               {
                  result = e.IHelpForm.ShowHelpDialog();
               }

               if (result == CODEHELP_RESULT.OK)
               {
                  // Choosing a process clears the workplace and lot, and choosing a workplace
                  // clears the lot, because the lot filter depends on both.
                  if (e.ColumnName.Equals(CL("BASELOC_NM")))
                  {
                     this._flexD[this._flexD.Row, "LOC_CD"] = string.Empty;
                     this._flexD[this._flexD.Row, CL("LOC_NM")] = string.Empty;
                     this._flexD[this._flexD.Row, "LOT_NB"] = string.Empty;
                  }
                  else if (e.ColumnName == CL("LOC_NM"))
                  {
                     this._flexD[this._flexD.Row, "LOT_NB"] = string.Empty;
                  }
                  else if (e.ColumnName == "LOT_NB")
                  {
                     // The first name value returned by the lot lookup is read as the lot
                     // quantity, and blanks count as 0. For example, with USE_QT 10 and a lot of
                     // 7, the user is asked: Yes lowers USE_QT to 7, No refuses the lot. An equal
                     // or larger lot passes without asking.
                     decimal lotQt = retZero(e.IHelpForm.CodeNames[0]);
                     decimal useQt = retZero(this._flexD["USE_QT"]);
                     if (useQt > lotQt)
                     {
                        string msg = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1042, "선택하신 LOT수량이 사용수량보다 적습니다.\n사용수량을 LOT수량으로 대체하시겠습니까?\n대체 하시지 않으시면 항목을 입력할 수 없습니다.");
                        DialogResult mrst = MsgHandler.ShowMsg(msg, MessageBoxButtons.YesNo, LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1043, "예"), LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1044, "아니오"));
                        if (mrst == DialogResult.No)
                        {
                           // Answering No returns the cursor to the lot cell and cancels, so the
                           // lot code below is not written.
                           this._flexD.Select(e.Row, name);
                           e.Cancel = true;
                        }
                        else
                        {
                           this._flexD[e.Row, "USE_QT"] = lotQt;
                        }
                     }

                  }
                  // The lot column is its own code and name, so only the code is written, and
                  // nothing when the lot was refused; for process and workplace, both the code
                  // and the display name are set.
                  if (e.ColumnName.Equals("LOT_NB") && !e.Cancel)
                  {
                     this._flexD[e.Row, code] = e.IHelpForm.CodeValues[0];
                  }
                  else if (!e.ColumnName.Equals("LOT_NB"))
                  {
                     // For process and workplace both the code and the display name are written
                     // from the lookup's first result.
                     this._flexD[e.Row, code] = e.IHelpForm.CodeValues[0].ToString();
                     this._flexD[e.Row, name] = e.IHelpForm.CodeNames[0].ToString();

                     if (e.ColumnName.Equals(CL("BASELOC_NM")))
                     {
                        // The process flag is kept on the row because it later chooses between the
                        // LOT and LOTNEW lot lookups.
                        this._flexD[e.Row, "BASELOC_FG"] = e.IHelpForm.SelectedDataRows[0]["BASELOC_FG"];
                     }
                  }
               }
               else 
               {
                  if (e.Source == CodeHelpEnum.CodeSearch)
                  {
                     IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1041, "코드가 존재하지 않습니다."));
                  }
                  // A failed or cancelled lookup puts the cursor back on the edited column and
                  // refuses the entry.
                  this._flexD.Select(e.Row, name);
                  e.Cancel = true;
               }
            }
            #endregion
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
            // Any exception also refuses the entry, so a half-filled lookup does not commit.
            e.Cancel = true;
         }
      }

      /// <summary>
      /// The lot cell opens for editing only when the row's LOT_FG is exactly "1"; otherwise a
      /// message is shown and the edit is cancelled.
      /// </summary>
      private void _flexD_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
      {
         if (this._flexD.Cols[e.Col].Name.Equals("LOT_NB") && !this._flexD[e.Row, "LOT_FG"].ToString().Equals("1"))
         {
            IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1087, "해당 품목은 LOT 품목이 아닙니다."));
            e.Cancel = true;
         }
      }

      /// <summary>
      /// When the cursor leaves a non-empty process or workplace name cell, that code and name are
      /// copied to every other row that has an item but no code of that kind. Rows that already
      /// have a code are left alone. For example, setting a process on row 2 fills rows 1 and 3
      /// only if they have items and no process.
      /// </summary>
      private void _flexD_AfterColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
      {
         try
         {
            // The range check skips header rows and positions past the end before any cell is
            // read.
            if (e.OldRange.r1 >= this._flexD.Rows.Fixed && e.OldRange.r1 < this._flexD.Rows.Count)
            {
               if (this._flexD.Cols[e.OldRange.c1].Name.Equals("BASELOC_NM") && !string.IsNullOrEmpty(this._flexD[e.OldRange.r1, e.OldRange.c1].ToString()))
               {
                  for (int i = this._flexD.Rows.Fixed; i < this._flexD.Rows.Count; i++)
                  {
                     if (i != e.OldRange.r1 && !string.IsNullOrEmpty(this._flexD[i, "CITEM_CD"].ToString()))
                     {
                        if (string.IsNullOrEmpty(this._flexD[i, "BASELOC_CD"].ToString()))
                        {
                           this._flexD[i, "BASELOC_CD"] = this._flexD[e.OldRange.r1, "BASELOC_CD"];
                           this._flexD[i, "BASELOC_NM"] = this._flexD[e.OldRange.r1, "BASELOC_NM"];
                        }
                     }
                  }
               }
               else if (_flexD.Cols[e.OldRange.c1].Name.Equals("LOC_NM") && !string.IsNullOrEmpty(_flexD[e.OldRange.r1, e.OldRange.c1].ToString()))
               {
                  for (int i = _flexD.Rows.Fixed; i < _flexD.Rows.Count; i++)
                  {
                     if (i != e.OldRange.r1 && !string.IsNullOrEmpty(_flexD[i, "CITEM_CD"].ToString()))
                     {
                        if (string.IsNullOrEmpty(_flexD[i, "LOC_CD"].ToString()))
                        {
                           _flexD[i, "LOC_CD"] = _flexD[e.OldRange.r1, "LOC_CD"];
                           _flexD[i, "LOC_NM"] = _flexD[e.OldRange.r1, "LOC_NM"];
                        }
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
            e.Cancel = true;
         }
      }

      /// <summary>
      /// Tab is treated as OK, which matches the button caption, and is marked cancelled so it does
      /// not also move focus.
      /// </summary>
      protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs key)
      {
         try
         {
            if (key.Key == Keys.Tab)
            {
               this._btnCommon_Click(_btnOK, EventArgs.Empty);
               key.Cancel = true;
            }
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }

      /// <summary>
      /// Clears both grids, binds the caller's header rows, and only when there is at least one
      /// header row builds the detail table and adds the first entry line.
      /// </summary>
      private void SelectList()
      {
         try
         {
            this._flexD.ClearRow();
            this._flexH.ClearRow();

            this._flexH.SetDataSource(m_HeaderDt);
            if (m_HeaderDt != null && m_HeaderDt.Rows.Count > 0)
            {
               // The schema covers every column the grid, the lookups and the OK check read or
               // write. Hidden ones such as ACCT_FG, BASELOC_FG, LOT_FG and the code columns
               // travel with the row to GetDetailDt.
               this.m_DetailDt = new DataTable();
               this.m_DetailDt.BeginInit();
               this.m_DetailDt.Columns.Add("CO_CD", typeof(string));		// 회사코드
               this.m_DetailDt.Columns.Add("CITEM_CD", typeof(string));		// 자재코드
               this.m_DetailDt.Columns.Add("ITEM_NM", typeof(string));		// 자재명
               this.m_DetailDt.Columns.Add("ITEM_DC", typeof(string));		// 자재규격
               this.m_DetailDt.Columns.Add("UNIT_DC", typeof(string));		// 자재단위

               this.m_DetailDt.Columns.Add("ACCT_FG", typeof(string));		// 계정구분

               this.m_DetailDt.Columns.Add("USE_QT", typeof(decimal));		// 소요량

               this.m_DetailDt.Columns.Add("BASELOC_FG", typeof(string));	// 기준위치구분
               this.m_DetailDt.Columns.Add("BASELOC_CD", typeof(string));	// 기준위치코드
               this.m_DetailDt.Columns.Add("BASELOC_NM", typeof(string));	// 기준위치명

               this.m_DetailDt.Columns.Add("LOC_CD", typeof(string));		// 작업장코드    
               this.m_DetailDt.Columns.Add("LOC_NM", typeof(string));		// 작업장명

               this.m_DetailDt.Columns.Add("LOT_FG", typeof(string));		// LOT구분		               		               

               this.m_DetailDt.Columns.Add("LOT_NB", typeof(string));		// LOT번호		               

               this.m_DetailDt.Columns.Add("REMARK_DC", typeof(string));	// 비고

               this.m_DetailDt.EndInit();
               // The table starts with no rows, so every row the user adds later counts as added.
               this.m_DetailDt.AcceptChanges();

               this._flexD.SetDataSource(this.m_DetailDt);

               this.AddNewLineD("CITEM_CD", true);
            }
         }
         catch (Exception ex)
         {
            IMFrame.ShowError(ex);
         }
      }
      /// <summary>
      /// Adds a detail line stamped with the company code and moves focus to focusColumn when
      /// isFocus is true. It returns without adding anything when the header grid reports CHECKED
      /// or UNCHECKED, so only other check states allow new lines.
      /// </summary>
      private void AddNewLineD(string focusColumn, bool isFocus)
      {
         if (this._flexH.GetCheckState() == CHECK_STATE.CHECKED || this._flexH.GetCheckState() == CHECK_STATE.UNCHECKED) return;

         System.Data.DataRow dr = this._flexD.AddDataRow();
         dr["CO_CD"] = InfoCompany.CompanyCode;
         this._flexD.AddFinished(focusColumn, isFocus);
      }

      /// <summary>
      /// Returns the same table the grid edits, not a copy; it is null when the header table had no
      /// rows.
      /// </summary>
      public System.Data.DataTable GetDetailDt()
      {
         return this.m_DetailDt;
      }
      /// <summary>
      /// Returns null for null, empty or whitespace-only input; otherwise it returns the untrimmed
      /// text.
      /// </summary>
      private string retNull(object o)
      {
         return o != null ? (!o.ToString().Trim().Equals("") ? o.ToString() : null) : null;
      }
      /// <summary>
      /// Blank input gives 0; other text goes to decimal.Parse, which accepts surrounding spaces ("
      /// 5 " gives 5) but throws on non-numeric text.
      /// </summary>
      private decimal retZero(object o)
      {
         return retNull(o) != null ? decimal.Parse(retNull(o)) : 0;
      }
      /// <summary>
      /// Doubles single quotes for use inside the quoted SQL filters, so O'Neil becomes O''Neil;
      /// null becomes an empty string.
      /// </summary>
      private static string EscapeQuote(object o)
      {
         return o == null ? string.Empty : o.ToString().Replace("'", "''");
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the layout. The top-docked panels and grids are added to _MainArea in reverse, so
      /// the last one added (panelExt1) docks topmost, followed by panelExt2, _flexH, panelExt3 and
      /// _flexD. The buttons sit below them at fixed positions.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.panelExt1 = new PanelExt();
         this.panelExt2 = new PanelExt();
         this._flexH = new FlexGrid();
         this.panelExt3 = new PanelExt();
         this._flexD = new FlexGrid();
         this._btnOK = new RoundedButton(this.components);
         this._btnCancel = new RoundedButton(this.components);
         this.labelExt1 = new LabelExt();
         this.labelExt2 = new LabelExt();
         this.labelExt3 = new LabelExt();
         this._MainArea.SuspendLayout();
         this.panelExt1.SuspendLayout();
         this.panelExt2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._flexH)).BeginInit();
         this.panelExt3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._flexD)).BeginInit();
         this.SuspendLayout();
         // 
         // _MainArea
         // 
         this._MainArea.Controls.Add(this._btnCancel);
         this._MainArea.Controls.Add(this._btnOK);
         this._MainArea.Controls.Add(this._flexD);
         this._MainArea.Controls.Add(this.panelExt3);
         this._MainArea.Controls.Add(this._flexH);
         this._MainArea.Controls.Add(this.panelExt2);
         this._MainArea.Controls.Add(this.panelExt1);
         this._MainArea.Size = new System.Drawing.Size(753, 430);
         // 
         // panelExt1
         // 
         this.panelExt1.Controls.Add(this.labelExt1);
         this.panelExt1.Dock = DockStyle.Top;
         this.panelExt1.Location = new System.Drawing.Point(0, 0);
         this.panelExt1.Name = "panelExt1";
         this.panelExt1.Size = new System.Drawing.Size(753, 25);
         this.panelExt1.TabIndex = 0;
         // 
         // panelExt2
         // 
         this.panelExt2.Controls.Add(this.labelExt2);
         this.panelExt2.Dock = DockStyle.Top;
         this.panelExt2.Location = new System.Drawing.Point(0, 25);
         this.panelExt2.Name = "panelExt2";
         this.panelExt2.Size = new System.Drawing.Size(753, 25);
         this.panelExt2.TabIndex = 1;
         // 
         // _flexH
         // 
         this._flexH.Dock = DockStyle.Top;
         this._flexH.EnableShowScroll = true;
         this._flexH.Location = new System.Drawing.Point(0, 50);
         this._flexH.Name = "_flexH";
         this._flexH.Size = new System.Drawing.Size(753, 132);
         this._flexH.TabIndex = 2;
         this._flexH.Text = "flexGrid1";
         // 
         // panelExt3
         // 
         this.panelExt3.Controls.Add(this.labelExt3);
         this.panelExt3.Dock = DockStyle.Top;
         this.panelExt3.Location = new System.Drawing.Point(0, 182);
         this.panelExt3.Name = "panelExt3";
         this.panelExt3.Size = new System.Drawing.Size(753, 25);
         this.panelExt3.TabIndex = 3;
         // 
         // _flexD
         // 
         this._flexD.Dock = DockStyle.Top;
         this._flexD.EnableShowScroll = true;
         this._flexD.Location = new System.Drawing.Point(0, 207);
         this._flexD.Name = "_flexD";
         this._flexD.Size = new System.Drawing.Size(753, 187);
         this._flexD.TabIndex = 4;
         this._flexD.Text = "flexGrid2";
         // 
         // _btnOK
         // 
         this._btnOK.Location = new System.Drawing.Point(592, 400);
         this._btnOK.Name = "_btnOK";
         this._btnOK.Size = new System.Drawing.Size(75, 23);
         this._btnOK.TabIndex = 5;
         this._btnOK.TabStop = false;
         this._btnOK.Text = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1188, "확인[TAB]");
         // 
         // _btnCancel
         // 
         this._btnCancel.Location = new System.Drawing.Point(673, 400);
         this._btnCancel.Name = "_btnCancel";
         this._btnCancel.Size = new System.Drawing.Size(75, 23);
         this._btnCancel.TabIndex = 6;
         this._btnCancel.TabStop = false;
         this._btnCancel.Text = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1128, "취소[ESC]");
         // 
         // labelExt1
         // 
         this.labelExt1.BorderColor = System.Drawing.Color.Empty;
         this.labelExt1.Font = new System.Drawing.Font(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 10F);
         this.labelExt1.Location = new System.Drawing.Point(5, 5);
         this.labelExt1.Name = "labelExt1";
         this.labelExt1.Resizeble = true;
         this.labelExt1.Size = new System.Drawing.Size(527, 18);
         this.labelExt1.TabIndex = 0;
         this.labelExt1.Text = "labelExt1";
         this.labelExt1.TextBold = false;
         // 
         // labelExt2
         // 
         this.labelExt2.BorderColor = System.Drawing.Color.Empty;
         this.labelExt2.Font = new System.Drawing.Font(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 10F);
         this.labelExt2.Location = new System.Drawing.Point(5, 5);
         this.labelExt2.Name = "labelExt2";
         this.labelExt2.Resizeble = true;
         this.labelExt2.Size = new System.Drawing.Size(527, 18);
         this.labelExt2.TabIndex = 0;
         this.labelExt2.Text = "labelExt2";
         this.labelExt2.TextBold = false;
         // 
         // labelExt3
         // 
         this.labelExt3.BorderColor = System.Drawing.Color.Empty;
         this.labelExt3.Font = new System.Drawing.Font(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 10F);
         this.labelExt3.Location = new System.Drawing.Point(5, 5);
         this.labelExt3.Name = "labelExt3";
         this.labelExt3.Resizeble = true;
         this.labelExt3.Size = new System.Drawing.Size(527, 18);
         this.labelExt3.TabIndex = 0;
         this.labelExt3.Text = "labelExt3";
         this.labelExt3.TextBold = false;
         // 
         // MFB0015_BULK_INSERT_N5490
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(767, 487);
         this.Name = "MFB0015_BULK_INSERT_N5490";
         this.TitleText = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1189, "선택 품목 사용자재보고 일괄 등록");
         this._MainArea.ResumeLayout(false);
         this.panelExt1.ResumeLayout(false);
         this.panelExt2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._flexH)).EndInit();
         this.panelExt3.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._flexD)).EndInit();
         this.ResumeLayout(false);
      }
   }
}
