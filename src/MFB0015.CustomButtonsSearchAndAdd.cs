/*
 * Serves the custom toolbar buttons, the search, and the line handling of a production entry page.
 * The page has a header grid, _flexH, and a detail grid of material lines, _flexD. SelectList
 * loads the headers and adds a blank header line. The current header row then decides what
 * SelectList_D shows: pending rows held in dtBatchDetail, or rows read from the database. Shared
 * state steers every path. The customize variant can change with each header row.
 * controlledCTR_CD_84 picks the ICM path when it is nonzero and the standard path when it is 0.
 * RalraNexChk is set only while a bulk insert runs, and it relaxes the header-state check in
 * AddNewLineD.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.Forms.Msg;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.Prod;
using Selneza.BCL.Windows.Controls;

namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015 : PageBase
    {
        protected override void OnToolBarCustom(object sender, System.EventArgs e)
        {
            // On the ICM path, every custom button first saves the current header row through
            // isSaveICM. A failed save returns at once, so no button action runs on unsaved data.
            if (controlledCTR_CD_84 != 0)
            {
                // After a successful save, the material lines are reloaded for the same header row
                // so the detail grid matches what was stored.
                if (isSaveICM("3", _flexH.Row))
                {
                    SelectList_D(_flexH.Row);
                }
                else
                {
                    return;
                }
            }
            // EvneVan is checked before controlledCTR_CD_84, so it uses its own BOM confirm
            // whatever that value is. "1" is the single BOM button and "2" is the batch button.
            if (customize == eCustomize.EvneVan)
            {
                // A button counts only when it is also enabled and visible, so a click reported
                // for a hidden or disabled button does nothing.
                if (sender.Equals(this.btnBOM) && btnBOM.Enabled && btnBOM.Visible)
                {
                    OnBOMConfirmEvneVan("1");
                }
                else if (sender.Equals(this.btnBATCH_BOM) && btnBATCH_BOM.Enabled && btnBATCH_BOM.Visible)
                {
                    OnBOMConfirmEvneVan("2");
                }
            }
            else if (controlledCTR_CD_84 == 0)
            {
                if (sender.Equals(this.btnBOM) && btnBOM.Enabled && btnBOM.Visible)
                {
                    OnBOMConfirm("1");
                }
                else if (sender.Equals(this.btnBATCH_BOM) && btnBATCH_BOM.Enabled && btnBATCH_BOM.Visible)
                {
                    OnBOMConfirm("2");
                }
            }
            else
            {
                if (sender.Equals(this.btnBOM) && btnBOM.Enabled && btnBOM.Visible)
                {
                    OnBOMConfirmICM("1");
                }
                else if (sender.Equals(this.btnBATCH_BOM) && btnBATCH_BOM.Enabled && btnBATCH_BOM.Visible)
                {
                    OnBOMConfirmICM("2");
                }
            }

            // Issue apply and bulk material insert exist only for the RalraNex and TalvaBex
            // variants.
            if (customize == eCustomize.RalraNex || customize == eCustomize.TalvaBex)
            {
                if (sender.Equals(this.btnISU) && btnISU.Enabled && btnISU.Visible)
                {
                    // The header grid must hold at least its fixed rows. This means a search has
                    // run before anything can be applied.
                    if (this._flexH.RowCount < this._flexH.Rows.Fixed)
                    {
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1176, "조회 후에 출고적용 해주십시오."), MessageBoxButtons.OK, IconType.Warning);
                        return;
                    }
                    // Issue data may be applied only to a header row with no DOC_CD. That is a
                    // line that has not been saved yet, such as the blank line left by a search.
                    if (!string.IsNullOrEmpty(_flexH[_flexH.Row, "DOC_CD"].ToString()))
                    {
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1177, "실적번호가 없는 란에서 출고적용 해주십시오."), MessageBoxButtons.OK, IconType.Warning);
                        return;
                    }

                    // On OK, the dialog gives two tables: the rows to apply, and a detail table
                    // whose first row supplies the shared header fields.
                    MFB0015_GET_ISU_DATA_N5490 dlg = new MFB0015_GET_ISU_DATA_N5490(this);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        DataTable dt = dlg.GetApplyDataTable();
                        DataTable dtDetail = dlg.GetDetailDataTable();
                        int applied = 0;
                        // Each pass fills the grid's current header row. Later passes therefore
                        // rely on AddNewLineH leaving its new line as the current row.
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Any column that has the same name in both tables is copied as is,
                            // and columns found only in the dialog table are ignored.
                            DataRow row = _flexH.GetDataRow(_flexH.Row);
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                string sCol = dt.Columns[i].ColumnName;
                                if (row.Table.Columns.Contains(sCol))
                                {
                                    row[sCol] = dr[sCol];
                                }
                            }
                            // The issue's number, sequence and date are stored in different header
                            // columns, so they are mapped here by name.
                            row["CUST_NB"] = dr["ISU_NB_ORG"].ToString();
                            row["CUST_SQ"] = dr["ISU_SQ_ORG"].ToString();
                            row["DOC_DT"] = dr["ISU_DT"].ToString();

                            // Every applied row takes these fields from the first row of the
                            // detail table, so that table needs at least one row.
                            row["REWORK_YN"] = dtDetail.Rows[0]["REWORK_YN"].ToString();
                            row["MGMT_CD"] = dtDetail.Rows[0]["MGMT_CD"].ToString();
                            row["MGMT_NM"] = dtDetail.Rows[0]["MGMT_NM"].ToString();
                            row["WR_WH_CD"] = dtDetail.Rows[0]["WR_WH_CD"].ToString();
                            row["WR_WH_NM"] = dtDetail.Rows[0]["WR_WH_NM"].ToString();
                            row["WR_LC_CD"] = dtDetail.Rows[0]["WR_LC_CD"].ToString();
                            row["WR_LC_NM"] = dtDetail.Rows[0]["WR_LC_NM"].ToString();
                            row["PLN_CD"] = dtDetail.Rows[0]["PLN_CD"].ToString();
                            row["PLN_NM"] = dtDetail.Rows[0]["PLN_NM"].ToString();
                            row["EQUIP_CD"] = dtDetail.Rows[0]["EQUIP_CD"].ToString();
                            row["EQUIP_NM"] = dtDetail.Rows[0]["EQUIP_NM"].ToString();
                            row["REMARK_DC"] = dtDetail.Rows[0]["REMARK_DC"].ToString();
                            // 임시저장 --> 수정으로 변경
                            if (_flexH.GetCheckState(_flexH.Row) == CHECK_STATE.Checked)
                            {
                                _flexH.SetCheckState(_flexH.Row, CHECK_STATE.Modified);
                            }
                            // With isFocus true, this first validates and saves the current header
                            // and detail. On any failure it returns without adding a line, and the
                            // rows not yet applied are left for a later apply.
                            int rowCount = _flexH.RowCount;
                            AddNewLineH("DOC_CD", true);
                            if (_flexH.RowCount == rowCount) break;
                            applied++;
                        }
                        // The count is the number of rows saved.
                        IMFrame.ShowMsg(string.Format(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1178, "총 {0} 건의 항목이 적용되었습니다."), applied), MessageBoxButtons.OK, IconType.Information);
                        // A search is rerun after applying so the grid shows the stored results,
                        // including the new DOC_CD values.
                        SelectList();
                    }
                }
                else if (sender.Equals(this.btnBulkInset) && btnBulkInset.Enabled && btnBulkInset.Visible)
                {
                    // Bulk insert has the same precondition as issue apply: a search must have
                    // been run first.
                    if (this._flexH.RowCount < this._flexH.Rows.Fixed)
                    {
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1179, "조회 후에 자재 일괄 등록해 주십시오."), MessageBoxButtons.OK, IconType.Warning);
                        return;
                    }
                    // At least one header row must be checked in the "S" column. For example, with
                    // nothing checked the warning shows and no dialog opens.
                    if (this._flexH.GetCheckedRows("S").Rows.Count <= 0)
                    {
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1180, "자재 일괄 등록할 항목을 선택해 주십시오."), MessageBoxButtons.OK, IconType.Warning);
                        return;
                    }
                    // The checked header rows are passed to the bulk-insert dialog as its input.
                    DataTable dtHead = this._flexH.GetCheckedRows("S");
                    MFB0015_BULK_INSERT_N5490 dlg = new MFB0015_BULK_INSERT_N5490(this, dtHead);
                    // m_DOC_CD is rebuilt after the dialog is constructed but before it is shown.
                    this.m_DOC_CD = string.Empty;
                    for (int j = 0; j < dtHead.Rows.Count; j++)
                    {
                        // Each DOC_CD is followed by a bar. For example, checked rows D1 and D2
                        // give "D1|D2|", with a trailing bar.
                        this.m_DOC_CD = this.m_DOC_CD + dtHead.Rows[j]["DOC_CD"].ToString() + "|";
                    }
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The flag lets the three-argument AddNewLineD add lines whatever state
                        // the current header row is in. It is cleared again only after the reload
                        // below.
                        RalraNexChk = true;
                        DataTable dt = dlg.GetDetailDt();
                        // Starts at the last detail row. Below, that row is reused when it has no
                        // item code, and a new line is added otherwise or when there is no detail row.
                        int nowRow = this._flexD.Rows.Count - 1;
                        // These are the detail columns copied from the dialog's rows. Name columns
                        // go through base.CL, so the grid's own column name is used.
                        string[] detailCols = {
						"CO_CD",
						"CITEM_CD",
						base.CL("ITEM_NM"),
						base.CL("ITEM_DC"),
						 "UNIT_DC" ,
						 "ACCT_FG" ,
						 "USE_QT" ,
						 "BASELOC_FG" ,
						 "BASELOC_CD" ,
						 "BASELOC_NM" ,
						 "LOC_CD" ,
						 "LOC_NM" ,
						 "LOT_FG" ,
						 "LOT_NB" ,
						 "REMARK_DC"
						};
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            // A new line is added when the grid row at nowRow has no data row or
                            // already holds an item code. After that, nowRow moves to the added
                            // line.
                            if (this._flexD.GetDataRow(nowRow) == null || !this._flexD[nowRow, "CITEM_CD"].ToString().Equals(string.Empty))
                            {
                                // This overload does not call AddFinished. With RalraNexChk set it
                                // adds the row whatever the current header's state.
                                this.AddNewLineD("CITEM_CD", false, false);
                                nowRow++;
                            }
                            DataRow row = this._flexD.GetDataRow(nowRow);
                            for (int j = 0; j < detailCols.Length; j++)
                            {
                                // A column is copied only when it exists in the dialog table, in
                                // the grid's table, and the target row exists.
                                if (dt.Columns.Contains(detailCols[j]) && row != null && row.Table.Columns.Contains(detailCols[j]))
                                {
                                    row[detailCols[j]] = dr[detailCols[j]];
                                }
                            }
                            // The row is marked Modified only when the table row at index nowRow-1
                            // has an item code after the copy.
                            if (row != null && !string.IsNullOrEmpty(row.Table.Rows[nowRow-1]["CITEM_CD"].ToString()))
                            {
                                _flexD.SetCheckState(nowRow, CHECK_STATE.Modified);
                            }
                            // The detail grid is saved after each copied row, not once at the end.
                            // Rows saved before a later failure stay stored.
                            Util.SaveAllGridData(_flexD);
                        }
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1181, "자재 일괄 등록되었습니다."), MessageBoxButtons.OK, IconType.Information);
                        // The reload runs while RalraNexChk is still true. Any detail lines it
                        // adds are therefore not blocked by the header state.
                        SelectList();

                        RalraNexChk = false;
                    }
                }
            }

            // 타임시트 입력폼
            if (customize == eCustomize.renvotix)
            {
                // Only renvotix has the timesheet button. The dialog is modal, and its result is
                // not used here.
                if (sender.Equals(this.btnTIME) && btnTIME.Enabled && btnTIME.Visible)
                {
                    MFB0015_TimeDlg dlg = new MFB0015_TimeDlg();
                    dlg.ShowDialog();
                }
            }
        }

        private void SelectList()
        {
            // When batch detail rows are still pending, OnCheckedLotItem is asked first. The
            // search goes on only when it returns No; any other answer cancels it.
            if (dtBatchDetail != null && dtBatchDetail.Rows.Count > 0)
            {
                // The magicString value is passed through to OnCheckedLotItem as it stands.
                if (DialogResult.No != this.OnCheckedLotItem(this.magicString, true, true))
                {
                    return;
                }
            }
            L_Base oBase = null;

            // Required conditions are checked in this order: division, department, employee, base
            // location, location, then both date fields needing at least 8 characters. Only the
            // first missing one is reported and focused.
            if (string.IsNullOrEmpty(this.oDIV_CD.AControlText))
                oBase = this.oDIV_CD;
            else if (string.IsNullOrEmpty(this.oDEPT_CD.AControlText))
                oBase = this.oDEPT_CD;
            else if (string.IsNullOrEmpty(this.oEMP_CD.AControlText))
                oBase = this.oEMP_CD;
            else if (string.IsNullOrEmpty(this.oBASELOC_CD.AControlText))
                oBase = this.oBASELOC_CD;
            else if (string.IsNullOrEmpty(this.oLOC_CD.AControlText))
                oBase = this.oLOC_CD;
            else if (this.oDOC_DT.AControl.Text.Length < 8 || this.oDOC_DT.BControl.Text.Length < 8)
                oBase = this.oDOC_DT;

            // The message is built from the missing field's label and a shared suffix, and the
            // search stops there.
            if (oBase != null)
            {
                IMFrame.ShowMsg(oBase.Label.Text + LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1019, "은(는) 필수 입력값 입니다."));
                oBase.Focus();
                return;
            }

            try
            {
                int GrantLevel = 0;
                // A grant that is not numeric leaves GrantLevel at 0, so no department or employee
                // filter is sent.
                int.TryParse(CurrentPage.Grant, out GrantLevel);
                string DeptCode = string.Empty;
                string EmpCode = string.Empty;
                // Only for Belronex and mirovo is the department sent, from grant level 3 up. The
                // employee is sent only at level exactly 4. Every other case sends empty strings.
                if (customize == eCustomize.Belronex || customize == eCustomize.mirovo)
                {
                    if (GrantLevel >= 3)
                    {
                        DeptCode = this.oDEPT_CD.AControlText;
                    }
                }
                if (customize == eCustomize.Belronex || customize == eCustomize.mirovo)
                {
                    if (GrantLevel == 4)
                    {
                        EmpCode = this.oEMP_CD.AControlText;
                    }
                }
                // Pending batch details are dropped before the new search. After this,
                // SelectList_D reads material lines from the database again.
                this.dtBatchDetail = null;
                // The order of these values must match the parameters of the stored procedure.
                // Empty selections of the rework and detail combos are sent as "".
                object[] arrSData = new object[]
				{
					GlobalConfig.CApplication.Language,
					InfoCompany.CompanyCode,
					this.oDIV_CD.AControlText,
					DeptCode,
					EmpCode,
					this.oDOC_DT.AControlText,
					this.oDOC_DT.BControlText,
					this.oBASELOC_CD.AControlText,
					this.oLOC_CD.AControlText,
					(this.oREWORK_YN.SelectedIndex == -1) ? "" : this.oREWORK_YN.SelectedValue,
					this.oMGMT_CD.AControlText,
					this.oPJT_CD.AControlText,
					this.oITEM_CD.SelectedValue,
					this.oITEM_CD.Conditions["0"].CodeString,
					this.oITEM_CD.Conditions["3"].CodeString,
					this.oITEM_CD.Conditions["3"].CodeStringTo,
					this.oITEM_CD.Conditions["4"].CodeString,
					this.oLOT_NB.AControlText,
					this.oPLN_CD.AControlText,
					(this.oDETAIL_YN.SelectedIndex == -1) ? "" : this.oDETAIL_YN.SelectedValue,
                    this.oTR_CD.AControlText
				};
                // Both grids are cleared before the call, so a failed search leaves them empty.
                this._flexH.ClearRow();
                this._flexD.ClearRow();
                // teltarex uses its own procedure with the same parameter list.
                string USP_NAME = (customize == eCustomize.teltarex) ? "USP_MFB0015_SELECT_H_JALMENEX" : "USP_MFB0015_SELECT_H";
                DataTable dataSource = (DataTable)IMFrame.Invoke(USP_NAME, arrSData);
                this._flexH.SetDataSource(dataSource);
                // isFocus is true here, so the new blank header line is added only if the current
                // header row and the detail grid pass validation and save.
                AddNewLineH("DOC_CD", true);
                // For this customer and company, the variant switches with the current header row.
                // CUST_FG "1" gives EvneVan, "0" gives Package, and any other value keeps the
                // current variant. The same rule runs on every header row change.
                if (BPM_Functions.GetCustCodekNumber() == "N4162" && InfoCompany.CompanyCode == "1100")
                {
                    if (_flexH["CUST_FG"].ToString().Equals("1"))
                    {
                        customize = eCustomize.EvneVan;
                    }
                    else if (_flexH["CUST_FG"].ToString().Equals("0"))
                    {
                        customize = eCustomize.Package;
                    }
                }
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        private void SelectList_D(int nHeaderRow)
        {
            // Eltelio never shows material lines.
            if (customize == eCustomize.Eltelio)
            {
                this._flexD.ClearRow();
                return;
            }

            // The DOC_CD of the requested header row is the key for both the pending batch rows
            // and the database query.
            string sDOC_CD = this._flexH[nHeaderRow, "DOC_CD"].ToString();

            // Pending rows are used only when dtBatchDetail has at least one row for this DOC_CD.
            // Otherwise the lines are read from the database.
            if (this.dtBatchDetail != null && retZero(this.dtBatchDetail.Compute("COUNT(DOC_CD)", string.Format("DOC_CD = '{0}'", sDOC_CD))) > 0)
            {
                // The loop runs backwards, so removing a row does not shift the rows still to be
                // checked. Rows with no item code are removed for every DOC_CD, not just this one.
                for (int i = this.dtBatchDetail.Rows.Count - 1; i >= 0; i--)
                {
                    if (this.dtBatchDetail.Rows[i]["CITEM_CD"].ToString() == "")
                    {
                        this.dtBatchDetail.Rows.RemoveAt(i);
                    }
                }

                // Setting RowFilter on DefaultView changes the table's shared default view.
                // ToTable then copies only the matching rows into a new table for the grid.
                DataView dv = this.dtBatchDetail.DefaultView;
                dv.RowFilter = string.Format("DOC_CD = '{0}'", sDOC_CD);
                DataTable dtview = dv.ToTable();

                this._flexD.ClearRow();
                this._flexD.SetDataSource(dtview);

                // Rows with USE_SQ of 0 have no stored sequence yet, so they are marked Modified
                // and will be saved.
                for (int r = this._flexD.Rows.Fixed; r <= this._flexD.RowCount; r++)
                {
                    if (retZero(this._flexD[r, "USE_SQ"]) == 0)
                    {
                        this._flexD.SetCheckState(r, CHECK_STATE.Modified);
                    }
                }
                // A blank line is added with no focus column. The three-argument overload still
                // calls AddFinished because its last argument is true.
                this.AddNewLineD("", false, true);
                // Each lot-managed row without a lot number gets its LOT_NB cell selected in turn,
                // so the last such row ends up selected.
                for (int r = this._flexD.Rows.Fixed; r <= this._flexD.RowCount; r++)
                {
                    if (this._flexD[r, "LOT_FG"].ToString() == "1" && string.IsNullOrEmpty(this._flexD[r, "LOT_NB"].ToString()))
                    {
                        this._flexD.Select(r, "LOT_NB", false);
                    }
                }

                return;
            }

            try
            {
                // Only language, company and DOC_CD are sent, and the detail query depends on
                // nothing else.
                object[] arrSData = new object[]
				{
					GlobalConfig.CApplication.Language,
					InfoCompany.CompanyCode,
					this._flexH[nHeaderRow, "DOC_CD"].ToString()
				};
                this._flexD.ClearRow();
                DataTable dataSource = (DataTable)IMFrame.Invoke("USP_MFB0015_SELECT_D", arrSData);
                this._flexD.SetDataSource(dataSource);
                // The database path adds a blank line focused on the item code, unlike the pending
                // path above.
                this.AddNewLineD("CITEM_CD", false, true);
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// Adds a blank header line filled from the search conditions. With isFocus, it first saves
        /// the current work.
        /// </summary>
        private void AddNewLineH(string focusColumn, bool isFocus)
        {
            // There are four gates, in order: the header row's required columns, the detail grid's
            // required columns, a forced save of the header row, and a save of all detail rows.
            // The first failure returns before any line is added.
            if (isFocus)
            {
                if (!CheckNotNullColumn(this._flexH, this._flexH.Row, true, true))
                {
                    return;
                }
                if (!this.CheckNotNullColumn(this._flexD, true, true))
                {
                    return;
                }
                if (!Util.RaiseDBHandlerEventForce(this._flexH, this._flexH.Row))
                {
                    return;
                }
                if (!Util.SaveAllGridData(this._flexD))
                {
                    return;
                }
            }
            // The new row takes company, division, department, employee and locations from the
            // search panel, so it matches the current search.
            DataRow newRow = this._flexH.AddDataRow();
            newRow["CO_CD"] = InfoCompany.CompanyCode;
            newRow["DIV_CD"] = this.oDIV_CD.AControlText;
            newRow["DEPT_CD"] = this.oDEPT_CD.AControlText;
            newRow["EMP_CD"] = this.oEMP_CD.AControlText;
            newRow["BASELOC_CD"] = this.oBASELOC_CD.AControlText;
            newRow[base.CL("BASELOC_NM")] = this.oBASELOC_CD.CControlText;
            newRow["LOC_CD"] = this.oLOC_CD.AControlText;
            newRow[base.CL("LOC_NM")] = this.oLOC_CD.CControlText;
            // ITEM_QT starts at 0 only on the standard path. On the ICM path it is left unset, and
            // there it is a required column for teltarex.
            if (controlledCTR_CD_84 == 0)
            {
                newRow["ITEM_QT"] = 0;
            }
            // SUB_TP and DETAIL_YN both default to "0" on every new header line.
            newRow["SUB_TP"] = "0";
            newRow["DETAIL_YN"] = "0";

            this._flexH.AddFinished(focusColumn, isFocus);

            // The detail grid is loaded for Checked or New header rows and cleared for any other
            // state.
            if (this._flexH.GetCheckState() == CHECK_STATE.Checked || this._flexH.GetCheckState() == CHECK_STATE.New)
            {
                this.SelectList_D(this._flexH.Row);
            }
            else
            {
                this._flexD.ClearRow();
            }
        }

        /// <summary>
        /// Unlike AddNewLineD, this adds the detail row with no header-state check and returns it
        /// to the caller.
        /// </summary>
        private DataRow AddRowD(string focusColumn, bool isFocus)
        {
            DataRow dr = this._flexD.AddDataRow();

            dr["CO_CD"] = InfoCompany.CompanyCode;
            // DOC_CD comes from the current header row, linking the new material line to that
            // header.
            dr["DOC_CD"] = this._flexH["DOC_CD"];

            this._flexD.AddFinished(focusColumn, isFocus);
            return dr;
        }

        private void AddNewLineD(string focusColumn, bool isFocus)
        {
            // Outside EvneVan, with controlledCTR_CD_84 at 0, a material line cannot be added
            // while the header is Modified or Empty. The header must be saved first.
            if (controlledCTR_CD_84 == 0 && customize != eCustomize.EvneVan)
            {
                if (this._flexH.GetCheckState() == CHECK_STATE.Modified || this._flexH.GetCheckState() == CHECK_STATE.Empty)
                {
                    return;
                }
            }
            DataRow newRow = this._flexD.AddDataRow();
            newRow["CO_CD"] = InfoCompany.CompanyCode;
            newRow["DOC_CD"] = this._flexH["DOC_CD"];
            this._flexD.AddFinished(focusColumn, isFocus);
        }

        /// <summary>
        /// AddFinished runs only when isMessageBox is true, so bulk insert can add lines without
        /// it. During bulk insert the lines go to the checked results, so the current header's
        /// state does not stop them.
        /// </summary>
        private void AddNewLineD(string focusColumn, bool isFocus, bool isMessageBox)
        {
            if (controlledCTR_CD_84 == 0 && customize != eCustomize.EvneVan && !RalraNexChk)
            {
                if (this._flexH.GetCheckState() == CHECK_STATE.Modified || this._flexH.GetCheckState() == CHECK_STATE.Empty)
                {
                    return;
                }
            }
            DataRow newRow = this._flexD.AddDataRow();
            newRow["CO_CD"] = InfoCompany.CompanyCode;
            newRow["DOC_CD"] = this._flexH["DOC_CD"];
            if (isMessageBox)
            {
                this._flexD.AddFinished(focusColumn, isFocus);
            }
        }

        /// <summary>
        /// On the standard path, entering the grid is cancelled when OnCheckedLotItem returns Yes.
        /// The &amp;&amp; keeps OnCheckedLotItem from being called on the ICM path.
        /// </summary>
        private void oneGrid1_UserEnter(object sender, UserEnterEventArgs e)
        {
            if (controlledCTR_CD_84 == 0 && this.OnCheckedLotItem(this.magicString, true, true) == DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Pressing Enter on the last enabled search control runs the search instead of moving
        /// focus.
        /// </summary>
        private void oneGrid1_BeforeItemFocusChange(object sender, ItemFocusEventArgs e)
        {
            if (e.KeyDirection == KeyDirectionEnums.Enter && e.Control == this.oneGrid1.GetEnabledLastControl())
            {
                this.OnToolBarSelect();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The same add-row event serves both grids, and the sender decides which one gets a new
        /// line.
        /// </summary>
        private void grid_AddRow(object sender, EventArgs e)
        {
            if (sender.Equals(this._flexH))
            {
                AddNewLineH("DOC_CD", true);
            }
            else if (sender.Equals(this._flexD))
            {
                // On the standard path, the current material line is checked and saved before a
                // new one is added.
                if (controlledCTR_CD_84 == 0)
                {
                    if (!CheckNotNullColumn(this._flexD, this._flexD.Row, true, true))
                    {
                        return;
                    }
                    // The detail row is force-saved only when the header already has a DOC_CD and
                    // the line has no USE_SQ. The save results here are not checked before the
                    // line is added.
                    if (!this._flexH["DOC_CD"].ToString().Equals("") && retZero(this._flexD[this._flexD.Row, "USE_SQ"]) == 0)
                    {
                        Util.RaiseDBHandlerEventForce(this._flexD, this._flexD.Row);
                    }
                    // The header row is saved next. The line is then added with the three-argument
                    // overload, which checks the header state.
                    Util.RaiseDBHandlerEventForce(this._flexH, this._flexH.Row);
                    this.AddNewLineD("CITEM_CD", true, true);
                }
                else
                {
                    // On the ICM path, the add-row request only runs isSaveICM on the current
                    // detail row, and no line is added here.
                    if (controlledCTR_CD_84 != 0)
                    {
                        this.isSaveICM("3", this._flexD.Row);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the header selection moves. It reloads the material lines and, for teltarex,
        /// sets which header columns are required and which are locked.
        /// </summary>
        private void grid_AfterRowChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (sender.Equals(this._flexH))
            {
                if (BPM_Functions.GetCustCodekNumber() == "N4162" && InfoCompany.CompanyCode == "1100")
                {
                    if (_flexH["CUST_FG"].ToString().Equals("1"))
                    {
                        customize = eCustomize.EvneVan;
                    }
                    else if (_flexH["CUST_FG"].ToString().Equals("0"))
                    {
                        customize = eCustomize.Package;
                    }
                }

                // The variant set just above is already in force when the details are chosen here.
                if (_flexH.GetCheckState() == CHECK_STATE.Checked || _flexH.GetCheckState() == CHECK_STATE.New)
                {
                    if (customize == eCustomize.teltarex)
                    {
                        // TYP is read from the row being entered. For teltarex, details load only
                        // for an empty TYP or "1".
                        string typ = _flexH[e.NewRange.r1, "TYP"].ToString();
                        if (string.IsNullOrEmpty(typ) || typ == "1")
                        {
                            SelectList_D(this._flexH.Row);
                        }
                        else
                        {
                            _flexD.ClearRow();
                        }
                    }
                    else
                    {
                        SelectList_D(this._flexH.Row);
                    }
                }
                else
                {
                    this._flexD.ClearRow();
                }

                // For teltarex, TYP "2" or "3" locks almost every header column and requires only
                // DOC_CD. Any other TYP requires the date and item, and also the quantity on the
                // ICM path.
                if (customize == eCustomize.teltarex)
                {
                    string typ = _flexH[e.NewRange.r1, "TYP"].ToString();
                    // The column rules are set again on every row change, so each row gets the
                    // rules of its own TYP.
                    if (typ == "2" || typ == "3")
                    {
                        this._flexH.SetNotNullColumn(new string[]
                            {
                                "DOC_CD"
                            }
                        );
                        this._flexH.SetNotModifiedColumn(new string[]
                            {
                                "DOC_CD",
                                "DOC_DT",
                                "REWORK_YN",
                                "DETAIL_YN",
                                "PITEM_CD",
                                "ITEM_NM",
                                "ITEM_DC",
                                "UNIT_DC",
                                "WE_BATCH_QT",
                                "WE_QT",
                                "ITEM_QT",
                                "WE_UM",
                                "WE_RT",
                                "WE_AM",
                                "LOT_NB",
                                "PJT_NM",
                                "MGMT_NM",
                                "WR_WH_NM",
                                "WR_LC_NM",
                                "PLN_NM",
                                "EQUIP_NM",
                                "REMARK_DC",
                            });
                    }
                    else
                    {
                        if (controlledCTR_CD_84 != 0)
                        {
                            this._flexH.SetNotNullColumn(new string[]
                            {
                                "DOC_DT",
                                "PITEM_CD",
                                "ITEM_QT"
                            }
                            );
                        }
                        else
                        {
                            this._flexH.SetNotNullColumn(new string[]
                            {
                                "DOC_DT",
                                "PITEM_CD"
                            }
                            );
                        }

                        this._flexH.SetNotModifiedColumn(new string[]
                        {
                                "DOC_CD"
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Works for any FlexGrid sender that has a LOT_NB column, so both grids use it.
        /// </summary>
        private void grid_BeforeColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid oGrid = sender as Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid;
            // The check fires only when moving from at or left of LOT_NB to its right. For
            // example, with LOT_NB at index 10, moving from column 9 to 11 is checked, but moving
            // from 11 to 12 is not.
            if (oGrid != null && e.OldRange.c1 <= oGrid.Cols["LOT_NB"].Index && e.NewRange.c1 > oGrid.Cols["LOT_NB"].Index && controlledCTR_CD_84 == 0)
            {
                if (oGrid[e.OldRange.r1, "LOT_FG"].ToString() == "1" && string.IsNullOrEmpty(oGrid[e.OldRange.r1, "LOT_NB"].ToString())) //LOT 관리 품목은 LOT 코드를 선 입력 필수.
                {
                    // Belronex and mirovo may leave the lot number empty.
                    if (customize != eCustomize.Belronex && customize != eCustomize.mirovo)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

    }
}
