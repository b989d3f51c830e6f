/*
 * Handles part of the batch production result screen: expanding the BOM of ticked header rows,
 * checking detail and header rows before saving, and printing. Each method works on the header
 * grid _flexH and the detail grid _flexD, and behaviour changes with the customize variant. Lot
 * results are held in the shared dtBatchDetail buffer instead of the detail grid.
 * OnBOMConfirmEvneVan fills that buffer only when it is empty, and UpdateFlexDataToBufferData
 * later replaces or removes one header row's share of it. Database work goes through
 * IGlobal.IMFrame.Invoke with positional parameter arrays, and GetDetailExistList and
 * GetBatchSelect wrap those calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.Print;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.Prod;
using Melralia.SELNEZA.ICube.Service.Message;

namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015:Selneza.Asp.Windows.Forms.PageBase
    {
        #region Method
        /// <summary>
        /// 개별법 여부 확인
        /// </summary>
        /// <param name="type">1 : 메인그리드 클릭 체크 / 2 : 저장할 경우 체크 / 3. 클릭하지 않고 다른 메인그리드 데이터를 조회할 경우</param>
        /// <param name="row_num">3인 경우에 데이터 조회를 위한 메인그리드 행번호</param>
        private bool isSaveICM(string type, int row_num)
        {
            // Returns true when the caller may go on and false when it must stop. That is true
            // when controlledCTR_CD_84 is 0, when no detail row is Checked, after Yes once
            // apply_ICM succeeds, and after No for type "2" or "3". With No and type "1", the
            // detail grid is reloaded for the current header row but result stays false, as it
            // does for any type other than "2" or "3".
            bool result = false;

            if (this.controlledCTR_CD_84 != 0)
            {
                bool isICM = false;
                bool isApply = false;
                bool hasRequiredValues = false;
                
                int j;

                string[] checkColumns;
                string msg;

                // Every detail row is validated before anything is saved. A Checked or Checking
                // row missing a required value shows the message and returns false before the save
                // loop below runs, so one incomplete row keeps every Checking row from being
                // saved.
                for (j = this._flexD.Rows.Fixed; j <= this._flexD.RowCount; j++)
                {
                    checkColumns = new string[] { this._flexD.Rows[j]["CITEM_CD"].ToString()                
                                            ,this._flexD.Rows[j]["USE_QT"].ToString() 
                                            ,this._flexD.Rows[j][this.CL("BASELOC_NM")].ToString() 
                                            ,this._flexD.Rows[j][this.CL("LOC_NM")].ToString() };
                    // The current values of item code, use quantity and the two location-name
                    // columns for row j are passed by reference to Util.CheckNotNullColumns, whose
                    // result decides the message below.
                    hasRequiredValues = Util.CheckNotNullColumns(this._flexD, j, ref checkColumns);

                    if (this._flexD.GetCheckState(j) == CHECK_STATE.Checked)
                    {
                        if (hasRequiredValues == false)
                        {
                            msg = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                                , "MFB0015", 1152, "개별법 운영시에는 품번, 사용수량, 사용공정, 사용작업장은");
                            msg += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                                , "MFB0015", 1153, "\n\r반드시 입력하셔야 합니다.");
                            IGlobal.IMFrame.ShowMsg(msg);
                            return false;
                        }

                        // Only Checked rows set isICM and lead to the question further down, while
                        // Checking rows only set isApply and are saved without asking.
                        isICM = true;
                    }
                    else if (this._flexD.GetCheckState(j) == CHECK_STATE.Checking)
                    {
                        if (hasRequiredValues == false)
                        {
                            msg = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                                , "MFB0015", 1152, "개별법 운영시에는 품번, 사용수량, 사용공정, 사용작업장은");
                            msg += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                                , "MFB0015", 1153, "\n\r반드시 입력하셔야 합니다.");
                            IGlobal.IMFrame.ShowMsg(msg);
                            return false;
                        }

                        isApply = true;
                    }
                }                

                // Each Checking row is pushed through the detail grid's DB handler one at a time,
                // and IsRaiseDBHandlerEvent is switched on only around each call.
                if (isApply == true)
                {
                    for (int i = this._flexD.Rows.Fixed; i <= this._flexD.RowCount; i++)
                    {
                        if (this._flexD.GetCheckState(i) == CHECK_STATE.Checking)
                        {
                            this._flexD.IsRaiseDBHandlerEvent = true;
                            this._flexD.RaiseDBHandler(i);
                            this._flexD.IsRaiseDBHandlerEvent = false;
                        }
                    }
                }
                

                // Because isICM comes only from Checked rows, a grid whose marked rows are all
                // Checking saves them and returns true without the question.
                if (isICM == true)
                {
                    msg = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                        , "MFB0015", 1142, "개별법 운영시에는 개별 입고 적용을 통해서 저장하셔야 합니다.");
                    msg += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                        , "MFB0015", 1143, "\n\r현재 개별 입고 적용을 하지 않은 데이터가 존재합니다.");
                    msg += LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                        , "MFB0015", 1144, "\n\r개별 입고 적용을 진행 하시겠습니까?");

                    DialogResult dr = IGlobal.IMFrame.ShowMsg(msg
                        , MessageBoxButtons.YesNoCancel, DialogResult.Yes);

                    if (DialogResult.Yes == dr)
                    {
                        // Yes hands only the Checked rows, as a table, to apply_ICM, and a false
                        // return from it fails the whole check.
                        if (!apply_ICM(this._flexD.GetDataTable(CHECK_STATE.Checked))) return false;

                        result = true;
                    }
                    else if (DialogResult.No == dr)
                    {
                        // Example: with type "3" and row_num 5, No reloads the detail grid for
                        // header row 5 and returns true, while type "1" reloads for _flexH.Row and
                        // returns false.
                        if(type == "1")
                        {
                            SelectList_D(this._flexH.Row);
                        }
                        else if (type == "2")
                        {
                            return true;
                        }
                        else if (type == "3")
                        {
                            SelectList_D(row_num);
                            return true;
                        }

                    }
                    else if (DialogResult.Cancel == dr)
                    {
                        // Cancel leaves result false, so the caller stays where it is.
                        result = false;
                    }
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Bom에 확정하는 메서드
        /// </summary>
        private void OnBOMConfirmEvneVan(string sbom_fg)
        {
            // Expands each header row ticked in column "S" through GetBatchSelect. Results with a
            // lot item (LOT_FG = '1') go into the dtBatchDetail buffer and mark their header row
            // Checking, while all other results are written straight into the detail grid.
            if (this._flexH != null && this._flexH.RowCount > 0)
            {
                // Refusing while dtBatchDetail still holds rows protects an earlier expansion,
                // because the buffer is set to null a few lines below before being refilled.
                if (this.dtBatchDetail != null && this.dtBatchDetail.Rows.Count > 0)
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1061, "기존에 전개한 데이터가 모두 저장되지 않았습니다.\n\n이전에 전개한 품목의 데이터를 모두 저장 후 전개할 수 있습니다."));
                    return;
                }

                #region Validate
                if (this._flexH.GetCheckedRows("S").Rows.Count <= 0)
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1051, "전개할 품목을 선택하세요."));
                    return;
                }
                #endregion

                // The values in param are read back by key inside the loop, so every ticked header
                // row is expanded with the same base location, location and remark-copy flag.
                Dictionary<string, string> param = new Dictionary<string, string>();

                param.Add("DIV_CD", this.oDIV_CD.AControlText);
                // For Belronex and mirovo, BASELOC_FG is always sent as "0", whatever is selected
                // on screen.
                param.Add("BASELOC_FG", (this.customize == eCustomize.Belronex || this.customize == eCustomize.mirovo) ? "0" : this.oBASELOC_FG.SelectedValue);
                param.Add("BASELOC_CD", this.oBASELOC_CD.AControlText);
                param.Add("BASELOC_NM", this.oBASELOC_CD.CControlText);
                param.Add("LOC_CD", this.oLOC_CD.AControlText);
                param.Add("LOC_NM", this.oLOC_CD.CControlText);
                param.Add("CUSTOMIZE", this.customize.ToString());
                param.Add("BOM_REMARK_DC_COPY", "0");

                this.dtBatchDetail = null;
                List<string> detailExistList = new List<string>();
                List<string> detailExistRoutingList = new List<string>();
                // GetDetailExistList runs one database query covering all ticked header rows
                // before the per-row expansion starts.
                List<string> detailExistBomList = new List<string>(GetDetailExistList());
                //bom 정보가 없는 데이터 리스트
                List<string> noBomList = new List<string>();

                for (int i = this._flexH.Rows.Fixed; i <= this._flexH.RowCount; i++)
                {
                    if (!this._flexH.GetCellCheck(i, "S")) continue;

                    int detailRowCount = 0;
                    //제일 중요한 디테일 정보를 가져온다.
                    DataTable detailDataTable = GetBatchSelect(i, param["BASELOC_CD"], param["LOC_CD"], sbom_fg, ref detailRowCount, param["BOM_REMARK_DC_COPY"]);

                    // A header row whose expansion returns no rows, or null after a failed query,
                    // adds nothing to grid or buffer and only has its DOC_CD recorded in
                    // noBomList.
                    if (detailDataTable == null || detailDataTable.Rows.Count <= 0)
                    {
                        noBomList.Add(this._flexH[i, "DOC_CD"].ToString());
                        continue;
                    }

                    //lot 품목이면, 실적 정보를 소모품으로 만들어 질 수 있도록. 
                    if (this.retZero(detailDataTable.Compute("COUNT(DOC_CD)", "LOT_FG = '1'")) > 0 && this.customize != eCustomize.Belronex && this.customize != eCustomize.mirovo)
                    {
                        if (this.customize != eCustomize.Eltelio)
                        {
                            this._flexH.SetCheckState(i, CHECK_STATE.Checking);

                            // The first buffered result is stored as a copy, so the buffer does
                            // not share detailDataTable. Later results are merged with
                            // preserveChanges and MissingSchemaAction.Ignore, so columns absent
                            // from the first table are dropped.
                            if (this.dtBatchDetail == null)
                            {
                                //소모품 테이블
                                this.dtBatchDetail = detailDataTable.Copy();
                            }
                            else
                            {
                                this.dtBatchDetail.Merge(detailDataTable, true, MissingSchemaAction.Ignore);
                            }
                        }


                        detailExistList.Add(this._flexH[i, "DOC_CD"].ToString());
                    }
                    else
                    {
                        // When the detail grid already has rows, results are appended one grid
                        // line per result row. Otherwise the grid is cleared and bound directly to
                        // the result table.
                        if (this._flexD.RowCount > 0)
                        {
                            // One line is added before the copy starts. Both branches of the check
                            // below set NewRowIndex to RowCount, so it is the same either way.
                            AddNewLineD("CITEM_CD", false, false);
                            int NewRowIndex = 1;

                            if (this._flexD[this._flexD.RowCount, "CITEM_CD"].ToString().Equals(""))
                            {
                                NewRowIndex = this._flexD.RowCount;
                            }
                            else
                            {
                                NewRowIndex = this._flexD.RowCount;
                            }

                            // A further line is added after every result row except the last.
                            // Three result rows therefore call AddNewLineD three times in all and
                            // fill rows NewRowIndex through NewRowIndex + 2.
                            for (int j = 0; j < detailDataTable.Rows.Count; j++)
                            {
                                this._flexD[NewRowIndex + j, "CO_CD"] = detailDataTable.Rows[j]["CO_CD"];
                                this._flexD[NewRowIndex + j, "DOC_CD"] = detailDataTable.Rows[j]["DOC_CD"];
                                this._flexD[NewRowIndex + j, "USE_SQ"] = detailDataTable.Rows[j]["USE_SQ"];
                                this._flexD[NewRowIndex + j, "CITEM_CD"] = detailDataTable.Rows[j]["CITEM_CD"];
                                this._flexD[NewRowIndex + j, "ACCT_FG"] = detailDataTable.Rows[j]["ACCT_FG"];
                                this._flexD[NewRowIndex + j, "USE_QT"] = detailDataTable.Rows[j]["USE_QT"];
                                this._flexD[NewRowIndex + j, "BASELOC_CD"] = detailDataTable.Rows[j]["BASELOC_CD"];
                                this._flexD[NewRowIndex + j, "LOC_CD"] = detailDataTable.Rows[j]["LOC_CD"];
                                this._flexD[NewRowIndex + j, "INSERT_DT"] = detailDataTable.Rows[j]["INSERT_DT"];
                                this._flexD[NewRowIndex + j, "MODIFY_DT"] = detailDataTable.Rows[j]["MODIFY_DT"];
                                this._flexD[NewRowIndex + j, this.CL("BASELOC_NM")] = detailDataTable.Rows[j][this.CL("BASELOC_NM")];
                                this._flexD[NewRowIndex + j, "BASELOC_FG"] = detailDataTable.Rows[j]["BASELOC_FG"];
                                this._flexD[NewRowIndex + j, this.CL("LOC_NM")] = detailDataTable.Rows[j][this.CL("LOC_NM")];
                                this._flexD[NewRowIndex + j, this.CL("ITEM_NM")] = detailDataTable.Rows[j][this.CL("ITEM_NM")];
                                this._flexD[NewRowIndex + j, this.CL("ITEM_DC")] = detailDataTable.Rows[j][this.CL("ITEM_DC")];
                                this._flexD[NewRowIndex + j, "UNIT_DC"] = detailDataTable.Rows[j]["UNIT_DC"];
                                this._flexD[NewRowIndex + j, "LOT_FG"] = detailDataTable.Rows[j]["LOT_FG"];

                                if ((j != detailDataTable.Rows.Count - 1))
                                {
                                    AddNewLineD("CITEM_CD", false, false);
                                }
                            }
                        }
                        else
                        {
                            //디테일 리스트 초기화
                            this._flexD.ClearRow();

                            //디테일 리스트 재 셋
                            this._flexD.SetDataSource(detailDataTable);
                        }
                        // After each expansion, every detail row whose DOC_CD is empty is set to
                        // Checked.
                        for (int j = this._flexD.Rows.Fixed; j <= this._flexD.RowCount; j++)
                        {
                            if (this._flexD[j, "DOC_CD"].ToString().Equals(""))
                            {
                                this._flexD.SetCheckState(j, CHECK_STATE.Checked);
                            }
                        }
                    }
                }

                // Lines buffered for the current result are shown from the buffer, as OnBOMConfirm does.
                if (this._flexH.GetCheckState() == CHECK_STATE.Checking) SelectList_D(this._flexH.Row);
                // Focus moves to the detail grid, and row 1, column CUST_NB is selected.
                this._flexD.Focus();
                this._flexD.Select(1, "CUST_NB");

            }
        }

        private string[] GetDetailExistList()
        {
            try
            {
                // Ticked DOC_CD values are joined with a trailing pipe each, e.g. "A01|B02|", and
                // sent as one string with the language and company code to
                // USP_MFB0015_SELECT_D_EXIST.
                StringBuilder queryBuilder = new StringBuilder();
                for (int i = this._flexH.Rows.Fixed; i <= this._flexH.RowCount; i++)
                {
                    if (this._flexH.GetCellCheck(i, "S"))
                    {
                        queryBuilder.Append(string.Format("{0}|", this._flexH[i, "DOC_CD"].ToString()));
                    }
                }

                object[] spParamList = new object[3];

                int j = 0;

                spParamList[j++] = IGlobal.GlobalConfig.CApplication.Language;
                spParamList[j++] = IGlobal.InfoCompany.CompanyCode;
                spParamList[j++] = queryBuilder.ToString();

                DataTable exBomList = (DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_SELECT_D_EXIST", spParamList);

                // Returns the DOC_CD column of the result. A null or empty result, and any
                // exception (shown to the user first), all give an empty array.
                if (exBomList != null && exBomList.Rows.Count > 0)
                {
                    List<string> returnValue = new List<string>();
                    for (int i = 0; i < exBomList.Rows.Count; i++)
                    {
                        returnValue.Add(exBomList.Rows[i]["DOC_CD"].ToString());
                    }
                    return returnValue.ToArray();
                }
                else
                {
                    return new string[0];
                }

            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }
            return new string[0];
        }

        private DataTable GetBatchSelect(int headerRow, string BASELOC_CD, string LOC_CD, string BOM_FG, ref int detailRowCount, string copyRemarkYN)
        {
            try
            {
                // Calls USP_MFB0015_BATCH_SELECT_D with 14 positional values built from the header
                // row, the given location codes, the BOM flag and the remark-copy flag. The order
                // must match the procedure's arguments.
                object[] spParamList = new object[14];

                int j = 0;

                spParamList[j++] = IGlobal.GlobalConfig.CApplication.Language;
                spParamList[j++] = retNull(this._flexH[headerRow, "CO_CD"]);
                spParamList[j++] = retNull(this._flexH[headerRow, "DOC_CD"]);
                // The fourth value is always zero, and PITEM_CD fills both the ninth and tenth
                // positions.
                spParamList[j++] = retZero(0);
                spParamList[j++] = retNull(this._flexH[headerRow, "DOC_DT"]);
                spParamList[j++] = retNull(BASELOC_CD);
                spParamList[j++] = retNull(LOC_CD);
                spParamList[j++] = retNull(this._flexH[headerRow, "REWORK_YN"]);
                spParamList[j++] = retNull(this._flexH[headerRow, "PITEM_CD"]);
                spParamList[j++] = retNull(this._flexH[headerRow, "PITEM_CD"]);
                // teltarex expands by batch quantity (WE_BATCH_QT). All other variants expand by
                // ITEM_QT.
                spParamList[j++] = this.customize == eCustomize.teltarex ? retZero(this._flexH[headerRow, "WE_BATCH_QT"]) : retZero(this._flexH[headerRow, "ITEM_QT"]);
                spParamList[j++] = retNull(this._flexH[headerRow, "LOT_NB"]);
                spParamList[j++] = BOM_FG;
                spParamList[j++] = copyRemarkYN;

                // On exception the error is shown and null is returned, which OnBOMConfirmEvneVan
                // treats the same as an empty result.
                return (DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_BATCH_SELECT_D", spParamList);
            }

            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }
            return null;
        }

        private void UpdateFlexDataToBufferData(int headerRow, bool isDeleteOnly)
        {
            //기존 버퍼데이터 중에서 headerRow는 기존에 있을 수 있으므로, 날려준다.
            for (int i = this.dtBatchDetail.Rows.Count - 1; i >= 0; i--)
            {
                // Walking the buffer from the end lets RemoveAt drop rows for this header's DOC_CD
                // without shifting rows not yet visited. dtBatchDetail must be non-null here. With
                // isDeleteOnly the removal is all that happens, otherwise the grid's current rows
                // take their place.
                if (this.dtBatchDetail.Rows[i]["DOC_CD"].ToString() == this._flexH[headerRow, "DOC_CD"].ToString())
                {
                    this.dtBatchDetail.Rows.RemoveAt(i);
                }
            }

            if(!isDeleteOnly)
            {
                //현재 번호의 디테일 바인딩 데이터를 읽어온다.(이때 읽어오는 것은 읽어온 시간 이후의 변경분은 적용되지 않지만,상관없다)
                DataTable currentDetailData = this._flexD.DataSource as DataTable;

                //해당 커스터마이징이 아니면, 전용 단가/금액 컬럼을 삭제해준다.
                if (this.customize != eCustomize.teltarex)
                {
                    // Outside teltarex, the teltarex-only price and amount columns are removed
                    // from both tables so the merge works on the same schema.
                    if (this.dtBatchDetail.Columns.Contains("WE_D_UM") || this.dtBatchDetail.Columns.Contains("WE_D_AM"))
                    {
                        this.dtBatchDetail.Columns.Remove("WE_D_UM");
                        this.dtBatchDetail.Columns.Remove("WE_D_AM");
                    }

                    // The "as" cast returns the detail grid's own bound table, not a copy, so
                    // removing the two columns here also removes them from the table the grid is
                    // showing.
                    if (currentDetailData.Columns.Contains("WE_D_UM") || currentDetailData.Columns.Contains("WE_D_AM"))
                    {
                        currentDetailData.Columns.Remove("WE_D_UM");
                        currentDetailData.Columns.Remove("WE_D_AM");
                    }
                }

                // Merge adds the detail grid's rows to the buffer, which no longer holds the old
                // rows for this DOC_CD.
                this.dtBatchDetail.Merge(currentDetailData);
            }

            // AcceptChanges marks every buffer row Unchanged, so the merged rows no longer show as
            // Added to later RowState checks.
            this.dtBatchDetail.AcceptChanges();

        }

        /// <summary>
        /// 지정한 LOT번호를 상위 실적품목의 LOT번호로 반영할지 재확인 메시지
        /// </summary>
        private DialogResult CopyLOT_NB(FlexGrid headerGrid, int rowIndex, string lot_nb)
        {
            // Only Belronex and mirovo are asked. Every other variant gets No without a prompt,
            // and the header LOT number is left alone.
            if (this.customize != eCustomize.Belronex && this.customize != eCustomize.mirovo)
            {
                return DialogResult.No;
            }

            DialogResult dr = IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language
                , "MFB0015", 1092, "지정한 LOT번호를 상위 실적품목의 LOT번호로 반영하시겠습니까?")
                , MessageBoxButtons.YesNo, DialogResult.Yes);

            if (dr == DialogResult.Yes)
            {
                // On Yes the header row's LOT_NB is overwritten with the given number and
                // Util.RaiseDBHandlerEventForce is called for that row. The answer is returned
                // either way so the caller can act on it.
                headerGrid[rowIndex, "LOT_NB"] = lot_nb;
                Util.RaiseDBHandlerEventForce(headerGrid, rowIndex);
            }
            return dr;
        }

        /// <summary>
        /// 그리드 Header데이터가 저장할 필요가 있는지 확인하고, 질문을 통해서 사용자로부터 YES
        /// 사인을 받으면 저장한다.
        /// </summary>
        /// <returns>현재상태를 계속 진행해도 되면 true, 다시 입력하도록 되돌아가야하면 false</returns>
        private bool SaveMsgH()
        {
            // The first check runs without messages, and the question is asked only when it does
            // not return NOT_SAVE, including when required fields are missing. Example: an empty
            // DOC_DT gives NOT_ACCEPT, the user answers Yes, the second check shows the DOC_DT
            // warning, and false is returned. Answering No returns true and nothing is saved.
            if (IsSaveType.NOT_SAVE !=  IsSaveDataH(this._flexH.Row, false)
                && DialogResult.Yes == IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1217, "저장되지 않은 항목이 있습니다. \n\n저장하시겠습니까?"), MessageBoxButtons.YesNo, Msg.IconType.Question))
            {
                // This second check repeats the validation with messages on, so the user sees
                // which field is missing.
                IsSaveType result = IsSaveDataH(this._flexH.Row, true);

                if (IsSaveType.NOT_ACCEPT == result)
                {
                    return false;
                }
                else if (IsSaveType.NOT_SAVE == result)
                {
                    return true;
                }

                // Only a YES_SAVE result reaches here, and the header row is saved through the
                // grid's DB handler with IsRaiseDBHandlerEvent on just for that call.
                this._flexH.IsRaiseDBHandlerEvent = true;

                this._flexH.RaiseDBHandler();

                this._flexH.IsRaiseDBHandlerEvent = false;
            }

            return true;
        }

        /// <summary>
        /// 그리드 Header데이터가 저장할 필요가 있는지 확인하고, 필수입력항목도 체크하여, 사용자에게 메시지도 보여준다.
        /// </summary>
        /// <param name="headerRow">체크할 헤더 그리드의 줄번호</param>
        private IsSaveType IsSaveDataH(int headerRow, bool bMsg)
        {
            IsSaveType result = IsSaveType.NOT_SAVE;

            // A row index before the fixed rows, or a grid with no data rows, returns NOT_SAVE at
            // once.
            if (this._flexH.Rows.Fixed > headerRow || this._flexH.Rows.Count <= this._flexH.Rows.Fixed)
            {
                return result;
            }

            try
            {
                //헤더 그리드 체크인지 확인
                if (this._flexH.EqualCheckState(headerRow, CHECK_STATE.Checked)
                    || this._flexH.EqualCheckState(headerRow, CHECK_STATE.Checking))
                {
                    //데이터로우
                    DataRow dataRow = this._flexH.GetDataRow(headerRow);

                    //실적일자
                    if (dataRow["DOC_DT"].ToString() == "")
                    {
                        if (bMsg)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1202, "실적일자는 필수입력입니다."), MessageBoxButtons.OK, Msg.IconType.Warning);
                        }
                        result = IsSaveType.NOT_ACCEPT;
                    }//품번
                    else if (dataRow["PITEM_CD"].ToString() == "")
                    {
                        if (bMsg)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1218, "실적품번은 필수입력입니다."), MessageBoxButtons.OK, Msg.IconType.Warning);
                        }
                        result = IsSaveType.NOT_ACCEPT;
                    }//재작업여부
                    else if (dataRow["REWORK_YN"].ToString() == "")
                    {
                        if (bMsg)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1203, "재작업여부는 필수입력입니다."), MessageBoxButtons.OK, Msg.IconType.Warning);
                        }
                        result = IsSaveType.NOT_ACCEPT;
                    }//LOT품목은 LOT번호가 필수
                    else if (dataRow["LOT_FG"].ToString() == "1" && dataRow["LOT_NB"].ToString() == "")
                    {
                        // LOT_NB is required only when LOT_FG is "1"; for other items an empty
                        // LOT_NB is accepted.
                        if (bMsg)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1219, "LOT품목은 LOT번호가 필수입력입니다."), MessageBoxButtons.OK, Msg.IconType.Warning);
                        }
                        result = IsSaveType.NOT_ACCEPT;
                    }
                    else
                    {
                        result = IsSaveType.YES_SAVE;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception is shown to the user, and result keeps whatever value it had, which
                // is NOT_SAVE unless a branch had already set it.
                IGlobal.IMFrame.ShowError(e);
            }
            return result;
        }

        private void PrintProc()
        {
            // Printing needs at least one header row and at least one row ticked in column "S",
            // and each missing condition shows its own message and stops.
            if (this._flexH == null || this._flexH.RowCount <= 0)
            {
                MSG.Show(MSG.msgType.notAvailablePrint);
                return;
            }

            if (this._flexH.GetCheckedRows("S").Rows.Count <= 0)
            {
                // 선택된 로우가 없습니다.
                MSG.Show(MSG.msgType.warnSelectedRowNotExist);
                return;
            }

            // customize
            this.printHelper.SetInit(PrintDialogOptionType.ShowPaperMargin, ePrintOptions.AutoFitReport);

            // The report file and paper orientation depend on the variant. Package, BrinoTia and
            // renvotix print MFB0015_0000 in landscape, and Belronex and mirovo print MFB0015_0100
            // in portrait.
            if (this.customize == eCustomize.Package || this.customize == eCustomize.BrinoTia || this.customize == eCustomize.renvotix)
            {
                this.printHelper.AddContentsString(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1056, "일괄생산실적등록"), "MFB0015_0000.rdf");
                this.printHelper.SetPrintPaperOrientation(PrintOrientation.Landscape);    //용지설정:가로
            }
            else if (this.customize == eCustomize.Belronex || this.customize == eCustomize.mirovo)
            {
                this.printHelper.AddContentsString(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1093, "꼬리표 출력"), "MFB0015_0100.rdf");
                this.printHelper.SetPrintPaperOrientation(PrintOrientation.Portrait);    //용지설정:세로
            }
            else if (this.customize == eCustomize.teltarex)
            {
                // Under teltarex, company code "2000" uses the 0300 layout and every other company
                // uses 0200.
                bool isBRAVITEC = IGlobal.InfoCompany.CompanyCode.Equals("2000");
                string reportFile = isBRAVITEC ? "MFB0015_0300.rdf" : "MFB0015_0200.rdf";

                this.printHelper.AddContentsString(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1056, "일괄생산실적등록"), reportFile);
                this.printHelper.SetPrintPaperOrientation(PrintOrientation.Landscape);    //용지설정:가로
            }

            // For a variant none of the branches names, no contents are added before the print
            // dialog is shown.
            this.printHelper.ShowPrintDialog();

        }

        #endregion
    }
}
