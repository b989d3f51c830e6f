/*
 * Sets up the grid of used items (item, quantity, storage, location, lot) shown under the selected
 * row of the header grid, and handles the toolbar Select, Insert, Delete, Print and Close commands
 * for both grids. InitGridD defines every column for all customizations, then removes those the
 * active customize value does not use, adds sum footers and wires grid events. The toolbar
 * handlers share the header grid _flexH, the detail grid _flexD and the dtBatchDetail buffer.
 * Select and Close first pass a save or lot check. Delete writes expanded detail rows to the
 * buffer, removes checked rows and reloads the buffer. controlledCTR_CD_84 switches Select, Close
 * and the required columns between two modes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Forms;

using Selneza.Asp.Windows.OneControls.FlexGrids;
using C1.Win.C1FlexGrid;

using BpControls = Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.Util;
using Selneza.Asp.Pages.Common.Prod;

namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015 : PageBase
    {
        #region 초기화
        /// <summary>
        /// Lays out the grid in three phases: place every column by position with idx counting from
        /// 1, set keys, required columns and code helps by column name, then drop the columns the
        /// active customization does not show. Removal comes after all SetColStyle calls, so idx
        /// stays aligned with the cols array; the later steps refer to columns by name and do not
        /// depend on positions.
        /// </summary>
        private void InitGridD(FlexGrid grid)
        {
            // Header text must follow the same order as the SetColStyle calls below. Only the
            // EvneVan list includes the extra column after the unit.
            string[] cols = null;

            // EvneVan gets 18 captions and every other customization gets 17; the extra caption
            // sits right after the unit and lines up with the CUST_NB column that is added only
            // for EvneVan below.
            if (customize == eCustomize.EvneVan)
                cols = new string[] { "S", "NO", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1032, "사용품번"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1033, "사용품명"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1017, "규격"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1027, "단위"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1116, "사용실적번호"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1034, "사용수량"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1174, "사용단가"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1175, "사용금액"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1234, "품목단가"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1235, "금액"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1035, "사용공정"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1036, "사용작업장"),
                                                 "LOT NO",
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1141, "유효기한"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1031, "비고"),
                                                 "URL" };
            else
                cols = new string[] { "S", "NO", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1032, "사용품번"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1033, "사용품명"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1017, "규격"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1027, "단위"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1034, "사용수량"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1174, "사용단가"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1175, "사용금액"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1234, "품목단가"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1235, "금액"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1035, "사용공정"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1036, "사용작업장"),
                                                 "LOT NO",
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1141, "유효기한"),
                                                 LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1031, "비고"),
                                                 "URL" };


            // The third argument, cols.Length + 1, matches the columns styled below, which run
            // from index 1 to cols.Length; for example, 17 captions give 18 columns, with the last
            // one styled at index 17.
            grid.SetStart(1, 1, cols.Length + 1, 1, false);
            grid.SetColHeadName(cols);

            //ColStyle
            int idx = 1;
            // Each call uses the current idx and then advances it, so S gets 1, USE_SQ 2, CITEM_CD
            // 3 and so on; under EvneVan, CUST_NB takes 7 and USE_QT moves from 7 to 8.
            grid.SetColStyleCheck(idx++, "S");                                                              // 0    S

            grid.SetColStyle(idx++, "USE_SQ", 40, false, TextAlignEnum.RightCenter);                        // 0    Col0
            grid.SetColStyle(idx++, "CITEM_CD", 100, true, 30);                                             // 0    Col1
            grid.SetColStyle(idx++, CL("ITEM_NM"), 200, false, 40);                                         // 0    Col2
            grid.SetColStyle(idx++, CL("ITEM_DC"), 150, false, 40);                                         // 0    Col3
            grid.SetColStyle(idx++, "UNIT_DC", 60, false, 40);                                              // 0    Col5

            if (customize == eCustomize.EvneVan)
                grid.SetColStyle(idx++, "CUST_NB", 150, true); // 거래처

            grid.SetColNumberCurrencyStyle(idx++, "USE_QT", 100, true, IGlobal.InfoConfig.SFormat.Sys02, 17.6, true);
            grid.SetColNumberCurrencyStyle(idx++, "EVSARA_UM", 100, true, IGlobal.InfoConfig.SFormat.Sys03, 17.6, true);
            grid.SetColNumberCurrencyStyle(idx++, "EVSARA_AM", 100, false, IGlobal.InfoConfig.SFormat.Sys06, 17.4, true);
            grid.SetColStyle(idx++, "WE_D_UM", 100, true, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColStyle(idx++, "WE_D_AM", 100, false, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColStyle(idx++, CL("BASELOC_NM"), 100, true, 40);                                       // 0    BASELOC_CD
            grid.SetColStyle(idx++, CL("LOC_NM"), 100, true, 40);                                           // 0    LOC_CD
            grid.SetColStyle(idx++, "LOT_NB", 100, true, 20);                                               // 0    LOT_NO
            grid.SetColStyle(idx++, "EXPIRATION_DT", 80, true, IGlobal.InfoConfig.SFormat.YearMonthDay);    // 0    유효기한
            grid.SetColStyle(idx++, CL("REMARK_DC"), 100, true, 60);                                        // 0    REMARK
            grid.SetColStyle(idx++, "URL", 150, false);                                                     // 0    URL

            // USE_SQ is the key column; Delete later treats detail rows whose USE_SQ is nonzero as
            // existing details.
            grid.SetPKColumn(new string[] { "USE_SQ" });
            // When controlledCTR_CD_84 is nonzero, the used quantity becomes required along with
            // the item, storage and location.
            if (controlledCTR_CD_84 != 0)
                grid.SetNotNullColumn(new string[] { "CITEM_CD", CL("BASELOC_NM"), CL("LOC_NM"), "USE_QT" });
            else
                grid.SetNotNullColumn(new string[] { "CITEM_CD", CL("BASELOC_NM"), CL("LOC_NM") });

            grid.SetSkipColumn(new string[] { CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC" }); // 스킵방지
            // Multi-language columns are given by their base names without CL, while the other
            // column references here pass through CL.
            grid.SetMultiLanguage(new string[] { "ITEM_NM", "ITEM_DC", "BASELOC_NM", "LOC_NM", "REMARK_DC" });
            grid.SetCodeHelp("CITEM_CD", "CITEM_CD", CL("ITEM_NM"), BpControls.CODEHELP_DEF.ITEMP, new string[] { "CITEM_CD" });  // 품목(지정품포함)
            grid.SetCodeHelp(CL("BASELOC_NM"), "BASELOC_CD", CL("BASELOC_NM"), BpControls.CODEHELP_DEF.BASELOC, new string[] { CL("BASELOC_NM") }); // 창고
            grid.SetCodeHelp(CL("LOC_NM"), "LOC_CD", CL("LOC_NM"), BpControls.CODEHELP_DEF.LOC, new string[] { CL("LOC_NM") }); // 상세위치
            grid.SetCodeHelp("LOT_NB", "LOT_NB", "LOT_NB", BpControls.CODEHELP_DEF.ItemLot, new string[] { "LOT_NB" }); // LOT번호코드
            grid.SetCodeHelp("CUST_NB", "CUST_NB", "CUST_NB", BpControls.CODEHELP_DEF.CUSTP, new string[] { "CUST_NB" }); // 거래처

            // Columns are removed by name: the EVSARA price and amount stay only for EvsaRa, the
            // WE_D pair only for teltarex, and URL only for lorvomex.
            if (customize != eCustomize.EvsaRa)
            {
                grid.Cols.Remove("EVSARA_UM");    // 사용품 단가
                grid.Cols.Remove("EVSARA_AM");    // 사용품 금액
            }

            if (customize != eCustomize.teltarex)
            {
                grid.Cols.Remove("WE_D_UM");
                grid.Cols.Remove("WE_D_AM");
            }
            if (customize != eCustomize.lorvomex)
                grid.Cols.Remove("URL");

            // The expiration date column stays only when controlledCTR_CD_84 is exactly 2.
            if (controlledCTR_CD_84 != 2)
            {
                grid.Cols.Remove("EXPIRATION_DT");           // 유효기한
            }

            // The first footer call spans columns 1 to 6, anchored at S, with no calculation; it
            // holds the total label that SetFooterValue writes below.
            grid.SetFooter(0, 1, 6, "S", MergeSort.CalcuEnums.None, HorizontalAlignment.Right);                                  
            // Sum footers are added only for columns that survive removal: quantity always,
            // EVSARA_AM under EvsaRa and WE_D_AM under teltarex, the same conditions used for
            // removal above.
            grid.SetFooter(0, "USE_QT", MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);
            if (customize == eCustomize.EvsaRa)
                grid.SetFooter(0, "EVSARA_AM", MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);

            if (customize == eCustomize.teltarex)
                grid.SetFooter(0, "WE_D_AM", MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);

            grid.SetFooterValue(0, "S", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1157, "합계"));

            grid.SetEnd(EndStyle.Selected);

            // These handlers are attached to the grid passed in, but the ValidateEdit and
            // CellDoubleClick handlers below are attached to the _flexD field directly.
            grid.AddRow += new EventHandler(grid_AddRow);
            grid.StartEdit += new RowColEventHandler(grid_StartEdit);
            grid.AfterRowChange += new RangeEventHandler(grid_AfterRowChange);
            grid.CodeHelp += new CodeHelpEventHandler(grid_CodeHelp);
            grid.DBHandler += new FlexGridDBEventHandler(grid_DBHandler);
            grid.BeforeRowChange += new RangeEventHandler(grid_BeforeRowChange);
            grid.OwnerDrawCell2 += new Selneza.Asp.Windows.OneControls.FlexGrids.Events.OwnerDrawCell2EventHandler(grid_OwnerDrawCell2);
            grid.BeforeColChange += new RangeEventHandler(grid_BeforeColChange);
            grid.ContextMenuCustomAdd += new Selneza.Asp.Windows.OneControls.Context.GridContextEventHandler(OnFlexGridContextMenuCustomAdd);

            _flexD.ValidateEdit += new ValidateEditEventHandler(_flexD_ValidateEdit);
            _flexD.CellDoubleClick += new Selneza.Asp.Windows.OneControls.FlexGrids.Events.CellDoubleClickEventHandler(_flexD_CellDoubleClick);

            // With IsRaiseDBHandlerEvent false, saving is left to explicit calls such as the ones
            // OnToolBarSelect makes before reloading.
            grid.IsRaiseDBHandlerEvent = false;
        }
        #endregion

        #region OnToolBar(Select, Insert, Delete, Filter, Print, Close)
        /// <summary>
        /// Reloads the data only after pending edits are handled; each branch returns early,
        /// without reloading, if its save or confirmation step fails.
        /// </summary>
        protected override void OnToolBarSelect()
        {
            // 생산지시번호 관리
            if (controlledCTR_CD_84 != 0)
            {
                // 상세내역이 수정된 경우 메세지 공용함수 호출
                 if (!isSaveICM("1", _flexH.Row)) return;
                // Sets every detail row's state to CHECKED before handing _flexH and _flexD to the
                // common select routine, which then runs SelectList.
                for (int i = _flexD.Rows.Fixed; i < _flexD.RowCount; i++)
                    _flexD.SetCheckState(i, CHECK_STATE.CHECKED);

                Util.OnToolBarSelectCommon(new Util.delNoPara(SelectList), _flexH, _flexD);
            }
            else
            {
                // EvsaRa saves each header row that is MODIFIED or CHECK_MODIFIED one at a time,
                // then the detail grid; any failed save stops the reload, so the edits stay on
                // screen.
                if (customize == eCustomize.EvsaRa)
                {
                    for (int i = _flexH.Rows.Fixed; i < _flexH.Rows.Count; i++)
                    {
                        if (_flexH.GetCheckState(i) == CHECK_STATE.MODIFIED ||
                            _flexH.GetCheckState(i) == CHECK_STATE.CHECK_MODIFIED)
                        {
                            if (!Util.RaiseDBHandlerEventForce(_flexH, i)) return;
                        }
                    }

                    // Only the current detail row's state is tested, but when that row is modified
                    // the whole detail grid is saved.
                    if (_flexD.GetCheckState(_flexD.Row) == CHECK_STATE.MODIFIED ||
                        _flexD.GetCheckState(_flexD.Row) == CHECK_STATE.CHECK_MODIFIED)
                    {
                        if (!Util.SaveAllGridData(_flexD)) return;
                    }

                    SelectList();
                }
                else
                {
                    // Other customizations leave the decision to SaveMsgH, and SelectList runs
                    // only when it returns true.
                    if (SaveMsgH())
                        SelectList();
                }
            }
        }

        /// <summary>
        /// Insert always adds a line to the header grid through AddNewLineH, whichever grid has
        /// focus.
        /// </summary>
        protected override void OnToolBarInsert()
        {
            AddNewLineH("DOC_DT", false);
        }

        /// <summary>
        /// Deletes the checked rows of whichever grid has focus. Before any row is removed, it
        /// blocks non-detail deletes while batch detail is buffered, requires at least one checked
        /// row and asks for confirmation. The header grid gets the message warning that its details
        /// are deleted too.
        /// </summary>
        protected override void OnToolBarDelete()
        {
            FlexGrid grid = (FlexGrid)this.FocusedGrid;

            Dictionary<FlexGrid, string> dicMsg = new Dictionary<FlexGrid, string>();
            dicMsg.Add(_flexH, LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1057, "삭제하시겠습니까?\n\n실적데이터를 삭제하면 상세정보도 함께 삭제 됩니다."));

            string askDelete = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1037, "삭제하시겠습니까?");
            string isEmptyRow = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1039, "삭제할 행을 선택해 주십시오.");

            if (grid != null)
            {
                try
                {
                    // A non-empty dtBatchDetail buffer blocks deletes on any grid other than
                    // _flexD until the buffered detail rows are saved.
                    if (this.dtBatchDetail != null && this.dtBatchDetail.Rows.Count > 0 && !grid.Equals(this._flexD))
                    {
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1058, "전개한 데이터가 모두 저장되지 않았습니다.\n\n전개한 품목의 데이터를 모두 저장 후 삭제할 수 있습니다."));
                        return;
                    }

                    if (grid.GetCheckedRows("S").Rows.Count <= 0)
                    {
                        IGlobal.IMFrame.ShowMsg(isEmptyRow);
                        return;
                    }

                    // Grids with no entry in dicMsg, such as _flexD, get the plain question.
                    string Msg = dicMsg.ContainsKey(grid) ? dicMsg[grid] : askDelete;

                    if (DialogResult.No == IGlobal.IMFrame.ShowMsg(Msg, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.DialogResult.No))
                        return;

                    // In teltarex, typ 2 and 3 mark subtotal or cumulative rows. The user can stop
                    // here or go on, and those rows are skipped below.
                    if (customize == eCustomize.teltarex && grid.Equals(_flexH))
                    {
                        bool IsContinue = false;
                        // The scan stops at the first checked subtotal or cumulative row, because
                        // one such row is enough to need the extra question.
                        for (int i = grid.RowCount; i >= grid.Rows.Fixed; i--)
                        {
                            string CheckTyp = grid[i, "typ"].ToString();

                            if (grid.GetCellCheck(i, "S") && (CheckTyp == "2" || CheckTyp == "3"))
                            {
                                IsContinue = true;
                                break;
                            }
                        }

                        if (IsContinue)
                        {
                            Msg = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1236, "체크된 항목에 소계/누계 데이터가 포함되어 있습니다.\n해당 건은 제외하고 삭제하시겠습니까?");
                            if (DialogResult.No == IGlobal.IMFrame.ShowMsg(Msg, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.DialogResult.No))
                                return;
                        }

                    }

                    // subAmt and qt are reset after each recalculation, so every deleted detail
                    // row starts its sums from zero.
                    decimal amt = 0;
                    decimal subAmt = 0;
                    decimal qt = 0;
                    bool notified = false;
                    // The loop walks upward from RowCount, so when Util.RemoveForce removes a row,
                    // the indices of rows not yet visited do not shift.
                    for (int i = grid.RowCount; i >= grid.Rows.Fixed; i--)
                    {
                        if (grid.GetCellCheck(i, "S"))
                        {
                            // 사용금액 총합계 계산
                            if (customize == eCustomize.EvsaRa)
                            {
                                if (grid.Equals(_flexD))
                                {
                                    // The header's unit price is recomputed as the remaining
                                    // amount divided by the remaining quantity. For example, with
                                    // EVSARA_AM of 100 and 50 and USE_QT of 10 and 5, deleting the
                                    // second row gives (150 - 50) / (15 - 5) = 10, which is
                                    // written to the header's current row.
                                    for (int j = grid.Rows.Fixed; j < grid.Rows.Count; j++)
                                    {
                                        subAmt = subAmt + this.retZero(grid[j, "EVSARA_AM"]);
                                        qt = qt + this.retZero(grid[j, "USE_QT"]);
                                    }


                                    subAmt = subAmt - this.retZero(grid[i, "EVSARA_AM"]);
                                    qt = qt - this.retZero(grid[i, "USE_QT"]);

                                    // When either sum is zero, the price is set to 0 instead of
                                    // dividing, which also avoids a decimal divide-by-zero once
                                    // all the quantity is gone.
                                    if (subAmt == 0 || qt == 0)
                                        _flexH["EVSARA_UM"] = 0;
                                    else
                                        _flexH["EVSARA_UM"] = subAmt / qt;
                                    subAmt = 0;
                                    qt = 0;
                                }
                                else
                                {
                                    // amt is never changed from 0, so deleting a header row under
                                    // EvsaRa first sets that row's EVSARA_UM to 0.
                                    _flexH[i, "EVSARA_UM"] = amt;
                                }
                            }

                            if (customize == eCustomize.teltarex && grid.Equals(_flexH))
                            {
                                string CheckTyp = grid[i, "TYP"].ToString();

                                // Subtotal and cumulative rows are unchecked and skipped, so
                                // removal and the buffer updates below do not run for them.
                                if (CheckTyp == "2" || CheckTyp == "3")
                                {
                                    grid.SetCellCheck(i, "S", C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                                    continue;
                                }
                            }

                            // 생산실적등록_조립에서 입력된 항목 제외
                            if (customize == eCustomize.obbelix)
                            {
                                // Only non-empty CTRL_YN_S5506 values are compared with "1".
                                // Matching rows are unchecked so the removal check below passes
                                // over them, and the notified flag makes the message appear once
                                // per delete, however many such rows there are.
                                if ((BPM_Empty.EmptyToNull(grid[i, "CTRL_YN_S5506"]) != null) && grid[i, "CTRL_YN_S5506"].ToString() == "1")
                                {
                                    if (!notified)
                                    {
                                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1237, "다음 실적 건은 생산실적등록_조립 메뉴를 통하여 입력되었습니다.\n[생산실적등록_조립] 메뉴에서 작업취소로 삭제할 수 있습니다."));
                                        notified = true;
                                    }

                                    grid.SetCellCheck(i, "S", C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                                }
                            }

                            // 1. 전개된 품목을 _bDetail에 저장
                            if (grid.Equals(_flexD) && this.dtBatchDetail != null)
                                UpdateFlexDataToBufferData(_flexH.Row, true);

                            //2. 체크된 레코드 삭제.
                            if (grid.GetCellCheck(i, "S"))
                                Util.RemoveForce(grid, i, Util.eRemoveType.SelectList);

                            //3. _bDetail에 저장되어있는 것을 다시 보여줌.
                            if (grid.Equals(_flexD) && this.dtBatchDetail != null)
                                UpdateFlexDataToBufferData(_flexH.Row, false);

                            // 전개되어 있는 품목이 없다면 현재 라인의 체크를 푼다
                            if (grid.Equals(_flexD) && _flexD.DataTable.Select("ISNULL(USE_SQ,0) <> 0").Length <= 0)
                            {
                                // The header row's check state is read before the write and
                                // restored after it, so changing DETAIL_YN leaves that state as it
                                // was.
                                var currState = _flexH.GetCheckState();
                                _flexH["DETAIL_YN"] = "0";
                                _flexH.SetCheckState(currState);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop and is shown to the user; rows removed before it
                    // are not put back by this method.
                    IGlobal.IMFrame.ShowError(ex);
                }
            }
        }

        protected override void OnToolBarPrint()
        {
            PrintProc();
        }

        /// <summary>
        /// Under controlledCTR_CD_84, it returns false when isSaveICM fails or when focus moves out
        /// of a grid. In the other mode, it returns false when the lot check gives any answer other
        /// than No or when a grid has focus. Every other path returns true.
        /// </summary>
        public override bool OnToolBarClose()
        {
            bool bWorked = false;

            //생산지시번호 관리
            if (controlledCTR_CD_84 != 0)
            {
                // 상세내역이 수정된 경우 메세지 공용함수 호출
                if (isSaveICM("2", _flexH.Row))
                {
                    bWorked = true;

                    // After isSaveICM passes, a header grid with rows moves focus to the first
                    // control instead of closing while a grid has focus, as below.
                    if (_flexH != null && _flexH.RowCount > 0 && base.FocusedGrid != null)
                    {
                        this.oneGrid1.SetFocusEnabledFirstControl();
                        return false;
                    }
                }
            }
            else
            {
                bWorked = true;

                // Any result other than No from the lot check, including Cancel, returns false at
                // once.
                if (OnCheckedLotItem(magicString, true, true) != System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
                if (base.FocusedGrid != null)
                {
                    // Clearing dtBatchDetail here also lifts the block that a non-empty buffer
                    // places on non-detail deletes in OnToolBarDelete.
                    dtBatchDetail = null;
                    this.oneGrid1.SetFocusEnabledFirstControl();
                    return false;
                }
            }

            return bWorked;
        }
        #endregion
    }
}
