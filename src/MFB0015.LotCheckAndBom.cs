/*
 * Checks production-result detail rows and expands bills of materials between the header grid
 * _flexH and the detail grid _flexD. A row check reports the first empty required column, and
 * LOT_NB can be added to the required set. OnBOMConfirm expands each checked header row through a
 * routing dialog and GetBatchSelect. Expansions without lot items are saved straight away, and
 * those with lot items are copied into the shared dtBatchDetail buffer. OnCheckedLotItem drains
 * that buffer once no buffered lot row lacks a number, and no new expansion may start while the
 * buffer still holds rows. OnBOMConfirmICM expands only the current header row and passes the
 * result to a stock picker, which appends the chosen stock to the detail grid.
 */
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.Prod;
using Selneza.Asp.Windows;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Selneza.Asp.Windows.Print.Excel;
using Selneza.Asp.Windows.Forms.Msg;
using Selneza.Asp.Pages.Common.Xlsx;
using Selneza.Asp.Pages.Common.BPM;

namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015 : Selneza.Asp.Windows.Forms.PageBase
    {
        /// <summary>
        /// 그리드의 notnull 속성을 가지고 있는 컬럼이 모두 값이 있는지 여부를 확인.
        /// </summary>
        /// <param name="grid">체크할 그리드</param>
        /// <param name="row">체크시킬 행</param>
        /// <param name="isShowMessage">체크 실패시 메시지</param>
        /// <param name="isFocus">체크 실패시 포커스</param>
        /// <returns></returns>
        private bool CheckNotNullColumn(FlexGrid grid, int row, bool isShowMessage = true, bool isFocus = true)
        {
            // Only rows in the NONE state skip the check. Any other state, such as CHECKED, ADDED
            // or MODIFIED, goes through validation.
            if (grid.GetCheckState(row) == CHECK_STATE.NONE) // 체크가 되어 있지 않으면 true
            {
                return true;
            }

            // The required columns go into a new list, so inserting LOT_NB below changes only this
            // local list.
            List<string> notNullFields = new List<string>(grid.GetNotNullColumn());
            // LOT_NB becomes required only when all of these hold: controlledCTR_CD_84 is 0, the
            // grid has both the LOT_NB and LOT_FG columns, and this row's LOT_FG is "1". Belronex
            // and mirovo are excluded below.
            if (this.controlledCTR_CD_84 == 0 // 커스터마이징이 아님
                && grid.Cols.Contains("LOT_NB") && grid.DataTable.Columns.Contains("LOT_FG") //lot_nb 컬럼 있음
                && grid[row, "LOT_FG"].ToString().Equals("1")) //lot 품목
            {
                // belronex, 뉴티스는 로트가 옵션임.
                if (customize != eCustomize.Belronex && customize != eCustomize.mirovo)
                {
                    // 컬럼 순서에 맞게 notnull에 포함되게..
                    for (int i = 0; i < notNullFields.Count; i++)
                    {
                        // LOT_NB goes in before the first required column with a higher grid
                        // index, so the list stays in column order. For example, with required
                        // columns at indexes 3 and 8 and LOT_NB at 5, i=0 fails because 5<3 is
                        // false, and i=1 succeeds because 5<8. That gives [col3, LOT_NB, col8].
                        if (grid.Cols["LOT_NB"].Index < grid.Cols[notNullFields[i]].Index)
                        {
                            notNullFields.Insert(i, "LOT_NB");
                            break;
                        }
                        // If LOT_NB is to the right of every required column, it is appended.
                        if (i == notNullFields.Count - 1)
                        {
                            notNullFields.Add("LOT_NB");
                            break;
                        }
                    }
                    // With no other required column the loop never runs, and LOT_NB is the only one.
                    if (notNullFields.Count == 0) notNullFields.Add("LOT_NB");
                }
            }

            // Columns are checked left to right and the first empty one ends the check, so the
            // message and the focus only ever name that one column.
            for (int i = 0; i < notNullFields.Count; i++)
            {
                if (string.IsNullOrEmpty(grid[row, notNullFields[i]].ToString()))
                {
                    if (isShowMessage)
                    {
                        // The message shows the column's caption rather than its field name.
                        IGlobal.IMFrame.ShowMsg(string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1090, "컬럼 [{0}]에 필수값을 입력해 주세요."), grid.Cols[notNullFields[i]].Caption));
                    }
                    if (isFocus)
                    {
                        // Selects the empty cell so the user can type the missing value straight
                        // away.
                        grid.Select(row, notNullFields[i], true);
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 로트가 있는 품목에 대해서는 로트 번호 입력 여부를 확인. 입력하지 않으려면 취소, 입력할거면 Yes
        /// </summary>
        /// <param name="DOC_CD">문서번호. DOC_CD가 동일한 행들이 있는지 확인한다.</param>
        /// <param name="isAnswer">lot 입력여부 확인시 메시지를 보여줄지</param>
        /// <param name="isFocus">로트를 입력 시도할 때 포커스를 이동할지</param>
        /// <returns>lot 번호 확인 결과</returns>
        private DialogResult OnCheckedLotItem(string DOC_CD, bool isAnswer = true, bool isFocus = true)
        {
            // Returns No when there is nothing to check, OK after saving, the user's Yes/No/Cancel
            // answer when it asks, and Cancel when isAnswer is false.
            FlexGrid flexH = this._flexH;
            FlexGrid flexD = this._flexD;

            if (flexH == null || flexD == null)
            {
                return DialogResult.No;
            }

            // When DOC_CD is empty, a header in the CHECKED or NONE state ends the check with No.
            // Any other header state, such as MODIFIED set during expansion, goes on to check
            // every buffered row.
            if (string.IsNullOrEmpty(DOC_CD))
            {
                if (flexH.GetCheckState() == CHECK_STATE.CHECKED || flexH.GetCheckState() == CHECK_STATE.NONE)
                {
                    return DialogResult.No;
                }
            }

            // With nothing buffered there is nothing to check, so the result is No.
            if (dtBatchDetail == null || (dtBatchDetail != null && dtBatchDetail.Rows.Count <= 0))
            {
                return DialogResult.No;
            }

            // A DOC_CD equal to magicString is turned into an empty string. The filter then covers
            // all buffered rows, whatever their DOC_CD.
            if (DOC_CD.Equals(this.magicString))
            {
                DOC_CD = string.Empty;
            }

            // Runs before the count, so the buffer query below reads dtBatchDetail after it has
            // been updated for the current header row.
            UpdateFlexDataToBufferData(flexH.Row, false);
            // lot 번호 확인
            string filterStr = string.IsNullOrEmpty(DOC_CD) ? "LOT_FG = '1' AND ISNULL(LOT_NB,'') = ''" : string.Format("DOC_CD = '{0}' AND LOT_FG = '1' AND ISNULL(LOT_NB,'') = ''", DOC_CD.Replace("'", "''"));
            // Single quotes in DOC_CD are doubled for the DataTable expression. For example,
            // DOC_CD A01 gives "DOC_CD = 'A01' AND LOT_FG = '1' AND ISNULL(LOT_NB,'') = ''", which
            // counts lot rows with a null or empty LOT_NB.
            int countNotFlexData = dtBatchDetail.Select(filterStr).Length;

            if (countNotFlexData == 0) // 누락된 lot 번호가 없으면
            {
                // No lot number is missing, so the detail grid is saved, the matching buffer rows
                // are dropped, and the header row's DB handler event is forced.
                Selneza.Asp.Pages.Common.Prod.Util.SaveAllGridData(flexD);
                // 처리된 실적번호의 행을 제거한다.
                if (dtBatchDetail != null && dtBatchDetail.Rows.Count > 0)
                {
                    // The loop runs backwards so that RemoveAt does not shift the indexes still to
                    // be visited.
                    for (int i = dtBatchDetail.Rows.Count - 1; i >= 0; --i)
                    {
                        // Rows are matched against the DOC_CD of the current header row, not
                        // against the DOC_CD parameter.
                        if (dtBatchDetail.Rows[i]["DOC_CD"].ToString() == flexH["DOC_CD"].ToString())
                        {
                            dtBatchDetail.Rows.RemoveAt(i);
                        }
                    }
                }

                // Raised for the current header row only after the detail save and the buffer
                // cleanup have finished.
                Selneza.Asp.Pages.Common.Prod.Util.RaiseDBHandlerEventForce(this._flexH, this._flexH.Row);
                return DialogResult.OK;
            }
            else
            {
                if (isAnswer)
                {
                    string message = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1070, "누락된 LOT번호가 존재합니다. LOT번호를 입력하시겠습니까?\n입력하지 않은 자료는 저장되지 않습니다.");
                    // Cancel is the default button. Only Yes moves the focus. No and Cancel go
                    // back to the caller unchanged.
                    DialogResult answer = MsgHandler.ShowMsg(message, MessageBoxButtons.YesNoCancel, DialogResult.Cancel);
                    if (answer == DialogResult.Yes)
                    {
                        if (isFocus)
                        {
                            // Scans the detail rows from the first non-fixed row and selects the
                            // first lot row whose LOT_NB is empty.
                            for (int row = flexD.Rows.Fixed; row <= flexD.RowCount; row++)
                            {
                                if (flexD[row, "LOT_FG"].ToString().Equals("1") && string.IsNullOrEmpty(flexD[row, "LOT_NB"].ToString()))
                                {
                                    flexD.Select(row, "LOT_NB", true);
                                    break;
                                }
                            }
                        }
                    }

                    return answer;
                }
                else
                {
                    // Without a prompt, missing lot numbers are reported as Cancel.
                    return DialogResult.Cancel;
                }
            }
        }
        /// <summary>
        /// 선택된 실적 항목의 BOM을 전개한다.
        /// 상단 그리드에서 선택된 행마다 상세내역이 이미 존재하는지 체크하고, 없으면 전개한다.
        ///
        /// Belronex, mirovo 때, BASELOC_FG를 0으로 강제 저장시킨다...
        /// 메인의 창고에서 적용중인 값을 넘겨준다.
        /// </summary>
        /// <param name="sbom_fg">상단의 패킹, 사급. 0이면 패킹, 2면 사급.</param>
        private void OnBOMConfirm(string sbom_fg)
        {
            // An empty or missing header grid makes the whole method do nothing.
            if (this._flexH != null && this._flexH.RowCount > 0)
            {
                // Expansion is refused while dtBatchDetail still holds buffered lot rows. Those
                // rows must first be completed and cleared through OnCheckedLotItem.
                if (dtBatchDetail != null && dtBatchDetail.Rows.Count > 0)
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1061, "기존에 전개한 데이터가 모두 저장되지 않았습니다.\n\n이전에 전개한 품목의 데이터를 모두 저장 후 전개할 수 있습니다."));
                }
                else
                {
                    // A single checked row without a DOC_CD blocks the whole expansion. This test
                    // comes before the empty-selection test.
                    if (this._flexH.GetCheckedRows("S").Select("ISNULL(DOC_CD,'') = ''").Length > 0)
                    {
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1091, "실적번호가 없는 항목, 저장되지 않은 항목은 전개하실 수 없습니다."));
                    }
                    else if (this._flexH.GetCheckedRows("S").Rows.Count <= 0)
                    {
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1051, "전개할 품목을 선택하세요."));
                    }
                    else
                    {
                        // These values prefill RoutingHelpDlg. The expansion below uses the
                        // warehouse and location chosen in the dialog (dlg.oBASELOC_CD,
                        // dlg.oLOC_CD), not the values shown on screen.
                        Dictionary<string, string> args = new Dictionary<string, string>();
                        args.Add("DIV_CD", this.oDIV_CD.AControlText);
                        // Belronex and mirovo always send BASELOC_FG "0", whatever the screen
                        // shows.
                        args.Add("BASELOC_FG", customize == eCustomize.Belronex || customize == eCustomize.mirovo ? "0" : this.oBASELOC_FG.SelectedValue);
                        args.Add("BASELOC_CD", this.oBASELOC_CD.AControlText);
                        args.Add("BASELOC_NM", this.oBASELOC_CD.CControlText);
                        args.Add("LOC_CD", this.oLOC_CD.AControlText);
                        args.Add("LOC_NM", this.oLOC_CD.CControlText);
                        args.Add("CUSTOMIZE", this.customize.ToString());
                        // Fixed at "0" and passed on to GetBatchSelect for every row.
                        args.Add("BOM_REMARK_DC_COPY", "0");
                        RoutingHelpDlg dlg = new RoutingHelpDlg(args);
                        // Closing the dialog without OK leaves the buffer and both grids
                        // untouched.
                        if (DialogResult.OK != dlg.ShowDialog())
                        {
                            return;
                        }
                        // The buffer is reset here and is refilled only by expansions that contain
                        // lot items.
                        dtBatchDetail = null;
                        List<string> okList = new List<string>();
                        List<string> lotList = new List<string>();
                        // Holds the DOC_CDs that already have detail rows. Checked rows in this
                        // list are skipped, and the whole list is counted as unprocessed in the
                        // summary.
                        List<string> existList = new List<string>(this.GetDetailExistList());
                        List<string> nonBomList = new List<string>();
                        // Each checked row that is not in existList lands in exactly one list:
                        // nonBomList, lotList or okList.
                        for (int row = this._flexH.Rows.Fixed; row <= this._flexH.RowCount; row++)
                        {
                            if (this._flexH.GetCellCheck(row, "S")) // 행에 check 했는지
                            {
                                if (existList == null || !existList.Contains(this._flexH[row, "DOC_CD"].ToString())) // 현재 데이터가 상단 그리드(기전개 항목)인지
                                {
                                    int output = 0;
                                    // Expands the header row using the dialog's warehouse and
                                    // location and the given sbom_fg.
                                    DataTable dt = GetBatchSelect(row, dlg.oBASELOC_CD.AControlText, dlg.oLOC_CD.AControlText, sbom_fg, ref output,
                                        args["BOM_REMARK_DC_COPY"]); 
                                    // An empty or null expansion means the item has no BOM, so the
                                    // row is listed and skipped.
                                    if (dt == null || dt.Rows.Count <= 0)
                                    {
                                        nonBomList.Add(this._flexH[row, "DOC_CD"].ToString());
                                        continue;
                                    }
                                    // 로트 품목인지, 정상 적용된 BOM건인지
                                    else if (retZero(dt.Compute("COUNT(DOC_CD)", "LOT_FG = '1'")) > 0 // 로트 품목이 있는지
                                        && customize != eCustomize.Belronex && customize != eCustomize.mirovo) //belronex, 뉴티스는 로트가 옵션으로 빠짐
                                    {
                                        // Frixa는 lot 입력 방식이 달라서 lot 입력하면 바로 적용됨
                                        if (customize != eCustomize.Eltelio)
                                        {
                                            // Results that contain lot items are not saved here.
                                            // They are marked MODIFIED and buffered until lot
                                            // numbers are entered. Eltelio is neither marked nor
                                            // buffered, only listed.
                                            this._flexH.SetCheckState(row, CHECK_STATE.MODIFIED);
                                            // The first buffered expansion is copied. Later ones
                                            // are merged with preserveChanges true, and columns
                                            // missing from the buffer's schema are ignored.
                                            if (dtBatchDetail == null)
                                            {
                                                dtBatchDetail = dt.Copy();
                                            }
                                            else
                                            {
                                                dtBatchDetail.Merge(dt, true, MissingSchemaAction.Ignore);
                                            }
                                        }

                                        if (customize == eCustomize.EvsaRa)
                                        {
                                            // EvsaRaChk is overwritten for each expanded result,
                                            // so after the loop it reflects only the last result
                                            // processed.
                                            EvsaRaChk = false;
                                        }
                                        // Every expansion that takes the lot branch is listed
                                        // here, whether or not it was buffered.
                                        lotList.Add(this._flexH[row, "DOC_CD"].ToString());

                                        continue;
                                    }
                                    else
                                    {
                                        if (customize == eCustomize.EvsaRa)
                                        {
                                            EvsaRaChk = true;
                                        }

                                        // 정상 건
                                        this._flexD.ClearRow();
                                        // A normal expansion replaces the detail grid's contents,
                                        // and every row is marked CHECKED before SaveAllGridData
                                        // is called.
                                        this._flexD.SetDataSource(dt);
                                        for (int detailRow = this._flexD.Rows.Fixed; detailRow <= this._flexD.RowCount; detailRow++) // 데이터 set하고 체크 시킴
                                        {
                                            this._flexD.SetCheckState(detailRow, CHECK_STATE.CHECKED);
                                        }
                                        Selneza.Asp.Pages.Common.Prod.Util.SaveAllGridData(this._flexD);
                                        if (customize == eCustomize.EvsaRa)
                                        {
                                            // 분개단가 계산이 별도로 필요하다.

                                            SelectList_D(row);

                                            // The averaged unit price is the sum of EVSARA_AM
                                            // divided by the sum of USE_QT over the reloaded
                                            // detail rows. For example, amounts 300 and 100 with
                                            // quantities 10 and 10 give 400 / 20 = 20.
                                            decimal sum_evsaraam = 0, sum_useqt = 0;   // 평단가 계산을 위한 변수

                                            // Sums run over every non-fixed row of the detail grid
                                            // after it has been reloaded.
                                            for (int detailRow = this._flexD.Rows.Fixed; detailRow < this._flexD.Rows.Count; detailRow++)
                                            {
                                                sum_evsaraam += retZero(this._flexD[detailRow, "EVSARA_AM"]);
                                                sum_useqt += retZero(this._flexD[detailRow, "USE_QT"]);
                                            }

                                            // A zero total on either side sets EVSARA_UM to 0, so
                                            // no division by zero occurs when the USE_QT sum is 0.
                                            if (sum_evsaraam == 0 || sum_useqt == 0)
                                            {
                                                this._flexH[row, "EVSARA_UM"] = 0;
                                            }
                                            else
                                            {
                                                this._flexH[row, "EVSARA_UM"] = sum_evsaraam / sum_useqt;
                                            }
                                        }

                                        // Only rows that were expanded and saved here count as
                                        // saved in the summary.
                                        okList.Add(this._flexH[row, "DOC_CD"].ToString());
                                    }
                                }
                            }
                        }

                        // lot 행이 있었으면 분개단가를 다시 계산한다.
                        if (customize == eCustomize.EvsaRa && !EvsaRaChk && existList.Count <= 0)
                        {
                            // The prices are recomputed for every checked, newly expanded result.
                            // This runs only for EvsaRa, only when the last result had lot items,
                            // and only when no result was already expanded.
                            for (int row = this._flexH.Rows.Fixed; row <= this._flexH.RowCount; row++)
                            {
                                // The same selection rules as the main loop apply, so only checked
                                // rows that are not in existList are recomputed.
                                if (this._flexH.GetCellCheck(row, "S")) // 행에 check 했는지
                                {
                                    if (existList == null || !existList.Contains(this._flexH[row, "DOC_CD"].ToString())) // 현재 데이터가 상단 그리드(기전개 항목)인지
                                    {
                                        // Reloads the detail grid for this header row so the sums
                                        // below read that result's saved detail rows.
                                        SelectList_D(row);

                                        decimal sum_evsaraam = 0, sum_useqt = 0;   // 평단가 계산을 위한 변수

                                        for (int detailRow = this._flexD.Rows.Fixed; detailRow < this._flexD.Rows.Count; detailRow++)
                                        {
                                            sum_evsaraam += retZero(this._flexD[detailRow, "EVSARA_AM"]);
                                            sum_useqt += retZero(this._flexD[detailRow, "USE_QT"]);
                                        }

                                        // Uses the same zero guard as the first calculation.
                                        if (sum_evsaraam == 0 || sum_useqt == 0)
                                        {
                                            this._flexH[row, "EVSARA_UM"] = 0;
                                        }
                                        else
                                        {
                                            this._flexH[row, "EVSARA_UM"] = sum_evsaraam / sum_useqt;
                                        }
                                    }

                                }
                            }
                        }


                        // After all rows are processed, the detail grid is reloaded for the
                        // current header row, so it shows that row's details rather than the last
                        // expansion.
                        SelectList_D(this._flexH.Row);
                        // 문구들, 완료건 내역 등등
                        string msg = string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1062, "저장된 항목 수 : {0} 건\n미처리 항목 수 : {1} 건{2}"), okList.Count, existList.Count + lotList.Count + nonBomList.Count, existList.Count + lotList.Count > 0 ? LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1063, "\n\n※ 미처리 항목 내역을 보시려면 상세버튼을 클릭하세요 ※") : string.Empty);
                        // The summary counts okList as saved and existList + lotList + nonBomList
                        // as unprocessed. For example, one saved row, one lot row and one no-BOM
                        // row give 1 and 2. The hint about the detail button appears only when
                        // existList or lotList is non-empty.
                        string msgDetail = string.Empty;
                        string tab = "  ";
                        // Each category adds its heading once, before its first entry, followed by
                        // one indented line per DOC_CD.
                        if (existList.Count + lotList.Count + nonBomList.Count > 0)
                        {
                            msgDetail += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1064, "[ 미처리 항목 상세 내역 ]\n");

                            for (int i = 0; i < existList.Count; i++)
                            {
                                if (i == 0)
                                {
                                    msgDetail += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1065, "\n* 상세내역이 존재하여 전개하지 않은 항목\n");
                                }

                                msgDetail += string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1066, "{0}- 실적번호 : {1}\n"), tab, existList[i]);
                            }
                            for (int i = 0; i < lotList.Count; i++)
                            {
                                if (i == 0)
                                {
                                    // For Eltelio, the heading says the result was not processed
                                    // rather than not saved, since nothing was buffered for it.
                                    if (customize == eCustomize.Eltelio)
                                    {
                                        msgDetail += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1119, "\n* 전개된 내역에 LOT 품목이 존재하여 처리하지 않은 항목\n");
                                    }
                                    else
                                    {
                                        msgDetail += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1067, "\n* 전개된 내역에 LOT 품목이 존재하여 저장하지 않은 항목\n  (LOT 번호를 입력하면 저장됩니다.)\n");
                                    }
                                }
                                msgDetail += string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1066, "{0}- 실적번호 : {1}\n"), tab, lotList[i]);
                            }
                            for (int i = 0; i < nonBomList.Count; i++)
                            {
                                if (i == 0)
                                {
                                    msgDetail += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1068, "\n* 실적품목에 등록된 BOM 내역이 없는 항목\n");
                                }
                                msgDetail += string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1066, "{0}- 실적번호 : {1}\n"), tab, nonBomList[i]);
                            }
                        }

                        // msgDetail stays empty only when all three lists are empty. In that case
                        // a plain message is shown; otherwise the detail box is used.
                        if (string.IsNullOrEmpty(msgDetail))
                        {
                            IGlobal.IMFrame.ShowMsg(msg);
                        }
                        else
                        {
                            MsgDetailUserParameter args1 = new MsgDetailUserParameter();
                            args1.Msg = msg;
                            args1.MsgDetail = msgDetail;
                            args1.MessageBoxButtons = MessageBoxButtons.OK;
                            args1.IconType = IconType.Report;
                            MsgHandler.ShowDetailUserBox(args1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Expands only the current header row and sends the result to the stock picker in
        /// apply_ICM, instead of saving the expansion directly. The guards return early rather than
        /// nesting.
        /// </summary>
        private void OnBOMConfirmICM(string sbom_fg)
        {
            if (this._flexH != null && this._flexH.RowCount > 0)
            {
                if (dtBatchDetail != null && dtBatchDetail.Rows.Count > 0)
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1061, "기존에 전개한 데이터가 모두 저장되지 않았습니다.\n\n이전에 전개한 품목의 데이터를 모두 저장 후 전개할 수 있습니다."));
                    return;
                }

                if (this._flexH.GetCheckedRows("S").Select("ISNULL(DOC_CD,'') = ''").Length > 0)
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1091, "실적번호가 없는 항목, 저장되지 않은 항목은 전개하실 수 없습니다."));
                    return;
                }

                // With more than one checked row, only the current row stays checked. If the
                // header check "S" is on, every other row in column 1 is unchecked. Otherwise the
                // current row is checked and the rest are unchecked.
                if (this._flexH.GetCheckedRows("S").Rows.Count > 1)
                {
                    int SelectIdx = this._flexH.Row;

                    // 전체 선택
                    if (this._flexH.GetCellCheck("S"))
                    {
                        for (int row = this._flexH.Rows.Fixed; row < this._flexH.Rows.Count; row++)
                        {
                            if(SelectIdx != row)
                            {
                                this._flexH.SetCellCheck(row, 1, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            }
                        }
                    }
                    else
                    {
                        this._flexH.SetCellCheck(SelectIdx, 1, C1.Win.C1FlexGrid.CheckEnum.Checked);
                        for (int row = this._flexH.Rows.Fixed; row < this._flexH.Rows.Count; row++)
                        {
                            if (SelectIdx != row)
                            {
                                this._flexH.SetCellCheck(row, 1, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            }
                        }
                        // The DOC_CD test is repeated because the current row may have just been
                        // checked, and it may not have a DOC_CD.
                        if (this._flexH.GetCheckedRows("S").Select("ISNULL(DOC_CD,'') = ''").Length > 0)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1091, "실적번호가 없는 항목, 저장되지 않은 항목은 전개하실 수 없습니다."));
                            return;
                        }
                    }
                }

                // With zero or one checked row no narrowing happens. Either way, the expansion
                // below uses _flexH.Row whether or not that row is checked.
                Dictionary<string, string> args = new Dictionary<string, string>();
                args.Add("DIV_CD", this.oDIV_CD.AControlText);
                // Unlike OnBOMConfirm, BASELOC_FG always comes from the screen.
                args.Add("BASELOC_FG", this.oBASELOC_FG.SelectedValue);
                args.Add("BASELOC_CD", this.oBASELOC_CD.AControlText);
                args.Add("BASELOC_NM", this.oBASELOC_CD.CControlText);
                args.Add("LOC_CD", this.oLOC_CD.AControlText);
                args.Add("LOC_NM", this.oLOC_CD.CControlText);
                args.Add("CUSTOMIZE", this.customize.ToString());
                args.Add("BOM_REMARK_DC_COPY", "0");

                RoutingHelpDlg dlg = new RoutingHelpDlg(args);
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
                // Cleared here as well, even though this path never refills the buffer.
                dtBatchDetail = null;
                List<string> existList = new List<string>(this.GetDetailExistList());

                int output = 0;
                // Only the current header row is expanded. A result that already has detail rows
                // is not expanded again, as in OnBOMConfirm, and is reported as unprocessed.
                int curRow = this._flexH.Row;
                // A result that already has detail rows is reported as 0 saved and 1 unprocessed,
                // and nothing is expanded.
                if (existList.Contains(this._flexH[curRow, "DOC_CD"].ToString()))
                {
                    IGlobal.IMFrame.ShowMsg(string.Format(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1062, "저장된 항목 수 : {0} 건\n미처리 항목 수 : {1} 건{2}"), 0, 1, string.Empty));
                    return;
                }
                DataTable dt = GetBatchSelect(curRow, dlg.oBASELOC_CD.AControlText, dlg.oLOC_CD.AControlText, sbom_fg, ref output,
                    args["BOM_REMARK_DC_COPY"]);

                // 전개 데이터 바로 셋팅
                apply_ICM(dt);
            }
        }
        /// <summary>
        /// Opens the multi-select stock picker over the expanded rows and appends one detail row
        /// for each picked entry. Returns true only if at least one row was appended.
        /// </summary>
        private bool apply_ICM(DataTable dt) 
        {

            bool bCheck = false;
            if (dt.Rows.Count > 0)
            {
                IcmHelp helper = new IcmHelp();
                // Passed by ref, so the rows read afterwards are whatever the picker returns, not
                // necessarily the expansion itself.
                DataTable outParams = dt;
                bool result = helper.ShowMultiHelpDialog(ref outParams,
                        new IcmHelpOption(IcmHelpOption.ParamType.cdDiv, this.oDIV_CD.AControlText)
                        , new IcmHelpOption(IcmHelpOption.ParamType.mapFieldParent, "CITEM_CD")
                        , new IcmHelpOption(IcmHelpOption.ParamType.mapFields, new string[] { "CITEM_CD" })
                        , new IcmHelpOption(IcmHelpOption.ParamType.cdItem, "USE_QT")
                        , new IcmHelpOption(IcmHelpOption.ParamType.cdWh, "BASELOC_CD")
                        , new IcmHelpOption(IcmHelpOption.ParamType.cdLoc, "LOC_CD")
                        , new IcmHelpOption(IcmHelpOption.ParamType.docDt, _flexH["DOC_DT"].ToString())
                        , new IcmHelpOption(IcmHelpOption.ParamType.tmpBm, false)
                        , new IcmHelpOption(IcmHelpOption.ParamType.refDoc, new string[] { _flexH["DOC_CD"].ToString(), "7" })
                        , new IcmHelpOption(IcmHelpOption.ParamType.temp, "ALL_DATA")
                        );

                // If the picker does not return true, nothing is appended and the result is false.
                if (!result)
                {
                    return bCheck;
                }

                // Writes start at RowCount, the same upper bound the loops in this file use for
                // the last data row. After each picked row, AddNewLineD adds another line, so
                // entry i goes to rowIndex + i.
                int rowIndex = this._flexD.RowCount;

                if (outParams != null && outParams.Rows.Count > 0)
                {
                    // Both flags are turned on before any cell is written, so the rows below can
                    // be raised to the DB handler and marked ADDED.
                    this._flexD.EnabledChangeCheckState = true; // 그리드 체크 상태 사용 활성화
                    this._flexD.IsRaiseDBHandlerEvent = true; // 디비개체 저장이벤트 활성화

                    for (int i = 0; i < outParams.Rows.Count; i++)
                    {
                        // Each picked row carries its stock record in the ALL_DATA column, as
                        // requested by the temp option.
                        IcmData pickedStock = (outParams.Rows[i]["ALL_DATA"] as IcmData);                 //그리드의 행의 all_data 필드를 IcmData 객체로 형변환
                        // Every appended row gets the DOC_CD of the header's current row.
                        this._flexD[rowIndex + i, "DOC_CD"] = retNull(this._flexH["DOC_CD"]);
                        this._flexD[rowIndex + i, "BASELOC_CD"] = pickedStock.WH_CD;
                        this._flexD[rowIndex + i, "BASELOC_NM"] = pickedStock.WH_NM;
                        // The NMK name columns come from the expansion row, while the codes and
                        // the other names come from the picked stock record.
                        this._flexD[rowIndex + i, "BASELOC_NMK"] = outParams.Rows[i]["BASELOC_NMK"];
                        this._flexD[rowIndex + i, "LOC_CD"] = pickedStock.LC_CD;
                        this._flexD[rowIndex + i, "LOC_NM"] = pickedStock.LC_NM;
                        this._flexD[rowIndex + i, "LOC_NMK"] = outParams.Rows[i]["LOC_NMK"];
                        this._flexD[rowIndex + i, "CITEM_CD"] = pickedStock.ITEM_CD;
                        this._flexD[rowIndex + i, "ITEM_NM"] = pickedStock.ITEM_NM;
                        this._flexD[rowIndex + i, "ITEM_NMK"] = outParams.Rows[i]["ITEM_NMK"];
                        this._flexD[rowIndex + i, "ITEM_DC"] = pickedStock.ITEM_DC;
                        this._flexD[rowIndex + i, "UNIT_DC"] = pickedStock.UNIT_DC;
                        this._flexD[rowIndex + i, "EXPIRATION_DT"] = pickedStock.EXPIRATION_DT;
                        this._flexD[rowIndex + i, "INI_RCV_NB"] = pickedStock.RCV_NB;
                        this._flexD[rowIndex + i, "INI_RCV_SQ"] = pickedStock.RCV_SQ;
                        this._flexD[rowIndex + i, "INI_RCV_FG"] = pickedStock.RCV_FG;
                        // USE_QT is set from the quantity applied in the picker (APP_QT), not from
                        // the BOM quantity.
                        this._flexD[rowIndex + i, "USE_QT"] = pickedStock.APP_QT;
                        this._flexD[rowIndex + i, "LOT_NB"] = pickedStock.LOT_NB;

                        // Each row is raised to the DB handler and marked ADDED before the next
                        // line is created.
                        this._flexD.RaiseDBHandler(rowIndex + i);
                        this._flexD.SetCheckState(rowIndex + i, CHECK_STATE.ADDED);
                        this.AddNewLineD("S", false);
                        bCheck = true;
                    }
                }
            }
            return bCheck;
        }
     }
}
