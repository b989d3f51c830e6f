/*
 * Handles the events of a production screen's two linked grids, the header grid _flexH and the
 * detail grid _flexD. When either grid changes row, the code validates required columns and pushes
 * the row being left to the database handler. The path depends on controlledCTR_CD_84 (zero or
 * non-zero) and on whether dtBatchDetail holds rows. Edit-start, validate-edit and after-edit
 * handlers lock cells, recompute quantities, rates and amounts, and copy item columns between rows
 * or from header to detail, many only for one value of the shared customize field. Editing CUST_FG
 * can change customize itself, so later handlers take other branches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.Implements;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.Prod;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Forms;

using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.FlexGrids.DataMap;
using Selneza.Asp.Windows.OneControls.FlexGrids.Events;
using Selneza.Asp.Windows.OneControls.Context;
using Selneza.Asp.Windows.OneControls.Drawing;

namespace Selneza.Asp.Pages.Production
{
    /// <summary>
    /// MFB0015 에 대한 요약 설명입니다.
    /// </summary>
    public partial class MFB0015 : PageBase
    {
        #region 페이지 생성사 삽입 부분
        #region | 폼 로드 |
        #endregion 폼 로드
        #region 그리드 이벤트/메소드
        #region | grid_BeforeRowChange |
        /// <summary>
        /// Runs before either grid moves to another row, and setting e.Cancel keeps the current
        /// row. For the header it validates and saves the row being left (e.OldRange.r1) together
        /// with the detail grid. For the detail it saves only the row being left.
        /// </summary>
        private void grid_BeforeRowChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (sender.Equals(_flexH))
            {
                if (customize == eCustomize.teltarex)
                {
                    // For teltarex, rows with TYP 2 or 3 are left without any validation or save.
                    string val = _flexH[e.OldRange.r1, "TYP"].ToString();
                    if (val == "2" || val == "3") return;
                }

                // A zero controlledCTR_CD_84 takes the not-null validate-and-save path. Any other
                // value relies on isSaveICM and the row's check state instead.
                if (controlledCTR_CD_84 == 0)
                {
                    // With no batch detail rows loaded, the header row and then the whole detail
                    // grid must pass the not-null check. Each check runs only if the previous one
                    // did not cancel, so a failed header row skips the detail check.
                    if (dtBatchDetail == null || dtBatchDetail.Rows.Count <= 0)
                    {
                        if (!CheckNotNullColumn(_flexH, e.OldRange.r1))
                            e.Cancel = true;


                        if (!e.Cancel && !CheckNotNullColumn(_flexD))
                            e.Cancel = true;


                        if (!e.Cancel)
                        {
                            // Reached only when both checks passed. The header row is forced
                            // through the DB handler first and then all detail data is saved, so a
                            // cancelled move writes nothing.
                            Util.RaiseDBHandlerEventForce(_flexH, e.OldRange.r1);
                            Util.SaveAllGridData(_flexD);
                        }
                    }
                    else
                    {
                        // With batch detail rows present, the dialog result from OnCheckedLotItem
                        // for the left row's DOC_CD decides. Yes and Cancel keep the current row,
                        // and No lets the move go ahead. Any other result leaves e.Cancel
                        // unchanged.
                        DialogResult dr = OnCheckedLotItem(_flexH[e.OldRange.r1, "DOC_CD"].ToString());

                        if (dr == DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }

                        else if (dr == DialogResult.No)
                        {
                            e.Cancel = false;
                            return;
                        }

                        else if (dr == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                }
                else
                {
                    // isSaveICM receives "3" and the target row (e.NewRange.r1). A false result
                    // cancels the move.
                    if (isSaveICM("3", e.NewRange.r1))
                    {
                        // Only a CHECKED or EDITCHECKED current row is sent. IsRaiseDBHandlerEvent
                        // is set to true just for the RaiseDBHandler call and reset to false right
                        // after it.
                        if (_flexH.GetCheckState(_flexH.Row) == CHECK_STATE.CHECKED || _flexH.GetCheckState(_flexH.Row) == CHECK_STATE.EDITCHECKED)
                        {
                            _flexH.IsRaiseDBHandlerEvent = true;
                            _flexH.RaiseDBHandler(_flexH.Row);
                            _flexH.IsRaiseDBHandlerEvent = false;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

            }
            else if (sender.Equals(_flexD))
            {
                // On the detail grid, the zero path validates the left row and saves it only when
                // the header's current DOC_CD is non-empty. Detail rows are therefore not pushed
                // under a header without a code.
                if (controlledCTR_CD_84 == 0)
                {
                    if (!CheckNotNullColumn(_flexD, e.OldRange.r1))
                        e.Cancel = true;


                    //master 항목의 항목코드가 없을 시 리턴
                    if (!e.Cancel && !_flexH["DOC_CD"].ToString().Equals(""))
                        Util.RaiseDBHandlerEventForce(_flexD, e.OldRange.r1);
                }
                else
                {
                    // The non-zero path runs no not-null check. Only an EDITCHECKED row is raised,
                    // not a plain CHECKED one.
                    if (_flexD.GetCheckState(e.OldRange.r1).Equals(CHECK_STATE.EDITCHECKED))
                    {
                        _flexD.IsRaiseDBHandlerEvent = true;
                        _flexD.RaiseDBHandler(e.OldRange.r1);
                        _flexD.IsRaiseDBHandlerEvent = false;
                    }
                }
            }
        }
        #endregion
        #region | grid_CellSkip |
        private void grid_CellSkip(object sender, CellSkipEventArgs e)
        {
            if (sender.Equals(_flexH))
            {

            }
        }
        #endregion
        #region | grid_CodeHelp |
        /// <summary>
        /// Routes a code-help request to the handler for the grid that raised it. Events from any
        /// other sender are ignored.
        /// </summary>
        private void grid_CodeHelp(object sender, CodeHelpEventArgs e)
        {
            if (sender.Equals(_flexH))
            {
                _flexH_CodeHelp(sender, e);
            }
            else if (sender.Equals(_flexD))
            {
                _flexD_CodeHelp(sender, e);
            }
        }
        #endregion
        #region | grid_DBHandler |
        /// <summary>
        /// Dispatches the DB handler event to OnDBHandler_H or OnDBHandler_D, passing the grid
        /// field rather than the raw sender.
        /// </summary>
        private void grid_DBHandler(object sender, FlexGridDBEvents e)
        {
            if (sender.Equals(_flexH))
            {
                OnDBHandler_H(_flexH, e);
            }
            else if (sender.Equals(_flexD))
            {
                OnDBHandler_D(_flexD, e);
            }
        }
        #endregion
        #region | grid_NotNullEvent |
        /// <summary>
        /// Called for an empty required column. For the header's DOC_DT it first runs
        /// grid_StartEdit with a built RowColEventArgs so the same edit locks apply. If that does
        /// not cancel, today's short date string is written and e.Skip is set to true.
        /// </summary>
        private void grid_NotNullEvent(object sender, NotNullEventArgs e)
        {
            if (sender.Equals(_flexH))
            {
                if (e.Column == "DOC_DT")
                {
                    // The column name is converted to its index because grid_StartEdit reads e.Col
                    // as a column number.
                    C1.Win.C1FlexGrid.RowColEventArgs rowcols = new C1.Win.C1FlexGrid.RowColEventArgs(e.Row, _flexH.Cols[e.Column].Index);

                    grid_StartEdit(sender, rowcols);

                    if (!rowcols.Cancel)
                    {
                        _flexH[e.Row, e.Column] = IGlobal.IMFrame.Dt_TodayShortString;
                        e.Skip = true;
                    }
                }
            }
            else if (sender.Equals(_flexD))
            {

            }
        }
        #endregion
        #region | _flexH_AfterColChange |
        private void _flexH_AfterColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // For EvneVan, entering REWORK_YN fills the item columns from the row above.
            if (customize == eCustomize.EvneVan && _flexH.Cols[_flexH.Col].Name == "REWORK_YN")
            {
                this.copy_ITEM_CD(this._flexH.Row);
            }
        }
        #endregion
        #region | _flexH_CustomDropDown |
        /// <summary>
        /// For EvneVan, sets the CUST_FG drop-down default to "1" when the drop-down button is
        /// shown. Any exception is passed to the frame's error display instead of propagating.
        /// </summary>
        private void _flexH_CustomDropDown(object sender, CustomDropDownEventArgs e)
        {
            try
            {

                if (customize == eCustomize.EvneVan && e.Mode == DropDownMode.showDropDownButton && e.ColumnName.Equals("CUST_FG"))
                {
                    e.CustomDropDown.SetDefaultValue("1");
                }
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }


        }
        #endregion
        #region | copy_ITEM_CD |
        /// <summary>
        /// Copies PITEM_CD, CL("ITEM_NM"), CL("ITEM_DC"), UNIT_DC and ACCT_FG from the row above.
        /// This happens only when the row is not the first data row (Rows.Fixed), its PITEM_CD is
        /// empty and it is CHECKED. For example, with one fixed row, row 3 copies from row 2, while
        /// row 1 is skipped so that no fixed row is read.
        /// </summary>
        private void copy_ITEM_CD(int current_row)
        {
            if (current_row != this._flexH.Rows.Fixed
                && _flexH[current_row, "PITEM_CD"].ToString().Equals("")
                && _flexH.GetCheckState(current_row) == CHECK_STATE.CHECKED
                )
            {
                _flexH[current_row, "PITEM_CD"] = _flexH[current_row - 1, "PITEM_CD"];
                // ITEM_NM and ITEM_DC are addressed through CL() on both sides of the copy, while
                // the other columns use literal names.
                _flexH[current_row, CL("ITEM_NM")] = _flexH[current_row - 1, CL("ITEM_NM")];
                _flexH[current_row, CL("ITEM_DC")] = _flexH[current_row - 1, CL("ITEM_DC")];
                _flexH[current_row, "UNIT_DC"] = _flexH[current_row - 1, "UNIT_DC"];
                _flexH[current_row, "ACCT_FG"] = _flexH[current_row - 1, "ACCT_FG"];
            }
        }
        #endregion
        #region | _flexH_AfterEdit |
        /// <summary>
        /// For lansazo only, editing KWCABLE_CUST_QT sets ITEM_QT to KWCABLE_LENGTH_QT times
        /// KWCABLE_CUST_QT, with empty values read as zero. For example, 12.5 and 4 give 50, and an
        /// empty length gives 0.
        /// </summary>
        private void _flexH_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            string column = _flexH.Cols[e.Col].Name;
            if (customize == eCustomize.lansazo && column.Equals("KWCABLE_CUST_QT"))
            {
                decimal KWCABLE_LENGTH_QT = BPM_Empty.EmptyToZero(_flexH[e.Row, "KWCABLE_LENGTH_QT"].ToString()); //길이
                decimal KWCABLE_CUST_QT = BPM_Empty.EmptyToZero(_flexH[e.Row, "KWCABLE_CUST_QT"].ToString()); //단위수량
                _flexH[e.Row, "ITEM_QT"] = KWCABLE_LENGTH_QT * KWCABLE_CUST_QT;
            }

        }
        #endregion
        #region | grid_OwnerDrawCell2 |
        /// <summary>
        /// Adjusts cell painting. Unchecked header data rows show no text, and teltarex header rows
        /// with TYP 2 or 3 get a gray background. On any FlexGrid sender, rows with LOT_FG "1" and
        /// no LOT_NB get the ERROR style, and lorvomex URL cells are painted by hand.
        /// </summary>
        private void grid_OwnerDrawCell2(object sender, OwnerDrawCell2EventArgs e)
        {
            if (sender.Equals(_flexH))
            {
                // The check state is read before the fixed-row test, so fixed rows are queried
                // too, but their text is never blanked.
                if (_flexH.GetCheckState(e.Row) == CHECK_STATE.UNCHECKED && e.Row >= _flexH.Rows.Fixed)
                    e.Text = "";

                // The bounds checks keep the TYP lookup and style change inside the data area,
                // because draw events also come for fixed rows and columns.
                if (customize == eCustomize.teltarex
                    && e.Row >= _flexH.Rows.Fixed && _flexH.Rows.Count - 1 >= e.Row
                    && e.Col >= _flexH.Cols.Fixed && _flexH.Cols.Count - 1 >= e.Col)
                {
                    string val = _flexH[e.Row, "TYP"].ToString();
                    if (val == "2" || val == "3")
                    {
                        _flexH.SetStyleColor(e, UserStyle.BACK_GRAY4);
                    }
                }
            }
            else if (sender.Equals(_flexD))
            {
            }

            FlexGrid flex = sender as FlexGrid;
            if (flex != null)
            {
                if (e.Row >= flex.Rows.Fixed)
                {
                    // This runs for whichever grid raised the event, as long as the sender is a
                    // FlexGrid.
                    if (flex[e.Row, "LOT_FG"].ToString().Equals("1") && string.IsNullOrEmpty(flex[e.Row, "LOT_NB"].ToString()))
                    {
                        flex.SetStyleColor(e, UserStyle.ERROR);
                    }
                }
            }

            // The cell is painted by hand here, so e.Graphics must be non-null. e.Handled = true
            // then tells the grid the cell is already drawn.
            if (customize == eCustomize.lorvomex
                && flex.Rows.Fixed <= e.Row && flex.Rows.Count > e.Row
                && e.Graphics != null && flex.Cols[e.Col].Name.Equals("URL"))
            {
                Rectangle rect = e.Bounds;
                Rectangle rect2 = rect;
                // A new underlined font is created for each drawn URL cell and disposed right
                // after the text is rendered.
                Font newFont = new Font(flex.Font, FontStyle.Underline);
                rect2.Width -= 5;
                e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Background);
                e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Border);
                string val = e.Text;
                // For lorvomex, the URL column is drawn as blue underlined text centered over the
                // normal background and border.
                TextRenderer.DrawText(e.Graphics, val, newFont, rect, Color.Blue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                newFont.Dispose();

                e.Handled = true;
            }
        }
        #endregion
        #region | grid_StartEdit |
        /// <summary>
        /// Runs before a cell edit begins, and setting e.Cancel blocks the edit. grid_NotNullEvent
        /// also calls it to decide whether DOC_DT may be auto-filled.
        /// </summary>
        private void grid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (sender.Equals(_flexH))
            {
                // LOT_NB can be edited only on rows whose LOT_FG is "1". Otherwise message 1087 is
                // shown and the edit is cancelled.
                if (_flexH.Cols[e.Col].Name == "LOT_NB" && _flexH[e.Row, "LOT_FG"].ToString() != "1")
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1087, "해당 품목은 LOT 품목이 아닙니다."));
                    e.Cancel = true;
                }

                // For obbelix, a row with CTRL_YN_S5506 = 1 is locked in every column except S.
                if (customize == eCustomize.obbelix && _flexH.Cols[e.Col].Name != "S" &&
                     BPM_Empty.EmptyToNull(_flexH[e.Row, "CTRL_YN_S5506"]) != null &&
                     _flexH[e.Row, "CTRL_YN_S5506"].ToString() == "1")
                {
                    e.Cancel = true;
                    return;
                }


            }
            else if (sender.Equals(_flexD))
            {
                // In zero mode the detail grid repeats the LOT_NB rule and allows CUST_NB only
                // when ACCT_FG is "2" or "4", showing message 1117 otherwise. ACCT_FG is read from
                // the grid's current row, not from e.Row.
                if (controlledCTR_CD_84 == 0)
                {
                    if (_flexD.Cols[e.Col].Name == "LOT_NB" && _flexD[e.Row, "LOT_FG"].ToString() != "1")
                    {
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1087, "해당 품목은 LOT 품목이 아닙니다."));
                        e.Cancel = true;
                    }
                    if (!_flexD["ACCT_FG"].ToString().Equals("2") && !_flexD["ACCT_FG"].ToString().Equals("4") && _flexD.Cols[e.Col].Name == "CUST_NB")
                    {
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1117, "해당 품목은 사용실적번호를 적용할 수 없습니다."));
                        e.Cancel = true;
                    }
                }
                else
                {
                    // In non-zero mode LOT_NB is never editable on the detail grid, and when the
                    // value is 2, EXPIRATION_DT is locked as well.
                    if (_flexD.Cols[e.Col].Name == "LOT_NB")
                    {
                        e.Cancel = true;
                    }

                    //유효기간일때 수정불가
                    if (controlledCTR_CD_84 == 2)
                    {
                        if (_flexD.Cols[e.Col].Name == "EXPIRATION_DT")
                        {
                            e.Cancel = true;
                        }
                    }

                }

                // This is the same CTRL_YN_S5506 lock as on the header. It sits after the mode
                // branches, so it applies in either mode.
                if (customize == eCustomize.obbelix && _flexD.Cols[e.Col].Name != "S" &&
                    BPM_Empty.EmptyToNull(_flexD[e.Row, "CTRL_YN_S5506"]) != null &&
                    _flexD[e.Row, "CTRL_YN_S5506"].ToString() == "1")
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region | OnFlexGridContextMenuCustomAdd |
        /// <summary>
        /// Adds context menu entries only in code-helper mode. First comes an added-function parent
        /// item, then the Add_SITEM_DETAIL entry under it for the current row's item code, PITEM_CD
        /// on the header and CITEM_CD on any other grid.
        /// </summary>
        private void OnFlexGridContextMenuCustomAdd(object sender, GridContextEventArgs e)
        {
            if (e.ContextMode == ContextMode.Context_CODEHELPER)
            {
                string Col = sender.Equals(_flexH) ? "PITEM_CD" : "CITEM_CD";
                ToolStripMenuItem parentToolStripMenuItem = BPM_ContextMenu.Add_AddedFunction(sender, e.GridContext.Items);
                BPM_ContextMenu.Add_SITEM_DETAIL(sender, parentToolStripMenuItem, ((FlexGrid)sender)[Col]);
            }
        }
        #endregion
        #region | _flexD_ValidateEdit |
        /// <summary>
        /// Checks a finished detail edit. With a non-zero controlledCTR_CD_84, USE_QT must be above
        /// zero, or the edit is rejected and nothing else here runs.
        /// </summary>
        private void _flexD_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (controlledCTR_CD_84 != 0)
            {
                if (_flexD.Cols[e.Col].Name == "USE_QT")
                {
                    if (retZero(_flexD[e.Row, "USE_QT"]) <= 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // For EvneVan, leaving LOC_NM on the last detail row moves focus back to the header
            // grid.
            if (customize == eCustomize.EvneVan && e.Row == _flexD.Rows.Count - 1
                && _flexD.Cols[e.Col].Name == CL("LOC_NM"))
            {
                _flexH.Focus();
            }
            if (customize == eCustomize.EvsaRa)
            {
                if (_flexD.Cols[e.Col].Name.Equals("USE_QT") || _flexD.Cols[e.Col].Name.Equals("EVSARA_UM") || _flexD.Cols[e.Col].Name.Equals("CITEM_CD"))
                {
                    decimal EVSARA_AM = 0;
                    // Each row's amount is USE_QT × EVSARA_UM. The header unit price becomes the
                    // quantity-weighted average of all detail rows. For example, rows of 10 × 100
                    // and 30 × 200 give 7000 / 40 = 175.
                    EVSARA_AM = retZero(_flexD[e.Row, "USE_QT"]) * retZero(_flexD[e.Row, "EVSARA_UM"]);
                    _flexD[e.Row, "EVSARA_AM"] = EVSARA_AM;

                    decimal sum_EVSARA_AM = 0;
                    decimal sum_USE_QT = 0;
                    // The sums cover every data row, including the amount just written above, so
                    // the header price reflects the new value.
                    for (int i = _flexD.Rows.Fixed; i < _flexD.Rows.Count; i++)
                    {
                        sum_EVSARA_AM += retZero(_flexD[i, "EVSARA_AM"]);
                        sum_USE_QT += retZero(_flexD[i, "USE_QT"]);
                    }

                    // If either total is zero, the header price is set to 0 instead of dividing.
                    // This also covers a grid whose quantities are all empty.
                    if (sum_EVSARA_AM == 0 || sum_USE_QT == 0)
                    {
                        _flexH["EVSARA_UM"] = 0;
                        return;
                    }

                    // The result is a decimal division with no rounding applied here, so 7000 / 40
                    // stores exactly 175.
                    _flexH["EVSARA_UM"] = sum_EVSARA_AM / sum_USE_QT;
                }
            }
            else if (customize == eCustomize.teltarex)
            {
                if (_flexD.Cols[e.Col].Name == "USE_QT" || _flexD.Cols[e.Col].Name == "WE_D_UM")
                {
                    // For teltarex, changing USE_QT or WE_D_UM recomputes that row's amount
                    // through SetWeDAm.
                    SetWeDAm(e.Row);

                }
            }
        }
        #endregion
        #region | grid_ValidateEdit |
        /// <summary>
        /// Header validate-edit. CUST_FG may switch customize; for other columns in non-zero mode,
        /// ITEM_QT must be above zero. The customize branches below read the field afterwards, so a
        /// mode just switched by CUST_FG already applies to them.
        /// </summary>
        private void grid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (_flexH.Cols[e.Col].Name == "CUST_FG") // 회계그룹 선택 시 회계그룹에 따라 작업지시 유형 변경
            {
                // Choosing CUST_FG switches the screen's customize mode for this one customer code
                // and company. A value of 1 selects EvneVan and 0 selects Package, and the new
                // mode then drives every later check on this screen.
                if (BPM_Functions.GetCustCodekNumber() == "N4162" && IGlobal.InfoCompany.CompanyCode == "1100" && _flexH[e.Row, "CUST_FG"].ToString().Equals("1"))
                {
                    customize = eCustomize.EvneVan;
                }
                else if (BPM_Functions.GetCustCodekNumber() == "N4162" && IGlobal.InfoCompany.CompanyCode == "1100" && _flexH[e.Row, "CUST_FG"].ToString().Equals("0"))
                {
                    customize = eCustomize.Package;
                }
            }
            else if (controlledCTR_CD_84 != 0)
            {
                if (_flexH.Cols[e.Col].Name == "ITEM_QT")
                {
                    if (retZero(_flexH[e.Row, "ITEM_QT"]) <= 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // For EvneVan and a CHECKED row, two edits trigger a copy: setting REWORK_YN to "1"
            // when PITEM_CD is non-empty, or editing PITEM_CD while REWORK_YN is "1". Either one
            // reloads the detail list via SelectList_D and copies the header item columns into the
            // detail's current row, with PITEM_CD becoming CITEM_CD.
            if (customize == eCustomize.EvneVan && _flexH.GetCheckState(e.Row) == CHECK_STATE.CHECKED)
            {
                if (_flexH["REWORK_YN"].ToString().Equals("1") && _flexH.Cols[e.Col].Name == "REWORK_YN" && !_flexH["PITEM_CD"].ToString().Equals(""))
                {
                    this.SelectList_D(_flexH.Row);
                    _flexD["CITEM_CD"] = retNull(_flexH["PITEM_CD"]);
                    _flexD[CL("ITEM_NM")] = retNull(_flexH[CL("ITEM_NM")]);
                    _flexD[CL("ITEM_DC")] = retNull(_flexH[CL("ITEM_DC")]);
                    _flexD["UNIT_DC"] = retNull(_flexH["UNIT_DC"]);
                    _flexD["ACCT_FG"] = retNull(_flexH["ACCT_FG"]);
                }
                else if (_flexH["REWORK_YN"].ToString().Equals("1") && _flexH.Cols[e.Col].Name == "PITEM_CD")
                {
                    //재작업일때만 적용


                    this.SelectList_D(_flexH.Row);
                    _flexD["CITEM_CD"] = retNull(_flexH["PITEM_CD"]);
                    _flexD[CL("ITEM_NM")] = retNull(_flexH[CL("ITEM_NM")]);
                    _flexD[CL("ITEM_DC")] = retNull(_flexH[CL("ITEM_DC")]);
                    _flexD["UNIT_DC"] = retNull(_flexH["UNIT_DC"]);
                    _flexD["ACCT_FG"] = retNull(_flexH["ACCT_FG"]);
                }

                // Entering ITEM_QT on a row whose REWORK_YN is "0" checks column 1 and calls
                // OnBOMConfirmEvneVan("1"). The retNull null test comes first, so Equals is never
                // called on null.
                if (retNull(_flexH["REWORK_YN"]) != null && retNull(_flexH["REWORK_YN"]).Equals("0") && _flexH.Cols[e.Col].Name == "ITEM_QT")
                {
                    _flexH.SetCellCheck(e.Row, 1, C1.Win.C1FlexGrid.CheckEnum.Checked);
                    this.OnBOMConfirmEvneVan("1");
                }
            }
            else if (customize == eCustomize.BrinoTia)
            {
                // Digits and rounding mode come from system config, and a value that does not
                // parse falls back to 0. Mode 0 floors, 1 ceils, and any other value uses Rfg.ALL.
                uint digits;
                digits = uint.TryParse(IGlobal.InfoConfig.GetSysCfg("S", "02"), out digits) ? digits : 0;

                int roundingMode;
                roundingMode = int.TryParse(IGlobal.InfoConfig.GetSysCfg("S", "10"), out roundingMode) ? roundingMode : 0;

                // Editing CUST_QT sets ITEM_QT to CUST_QT × WEIGHT_QT, skipped when WEIGHT_QT is
                // zero. For example, 3 × 2.5 gives 7.5 before rounding to the configured digits.
                if (_flexH.Cols[e.Col].Name == "CUST_QT")
                {
                    if (retZero(_flexH["WEIGHT_QT"]) == 0)
                    {
                        return;
                    }
                    if (roundingMode == 0)
                    {
                        _flexH[e.Row, "ITEM_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal(retZero(_flexH[e.Row, "CUST_QT"]) * retZero(_flexH["WEIGHT_QT"]), digits, SCalculator.Rfg.FLOOR);
                    }
                    else if (roundingMode == 1)
                    {
                        _flexH[e.Row, "ITEM_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal(retZero(_flexH[e.Row, "CUST_QT"]) * retZero(_flexH["WEIGHT_QT"]), digits, SCalculator.Rfg.CEIL);
                    }
                    else
                    {
                        _flexH[e.Row, "ITEM_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal(retZero(_flexH[e.Row, "CUST_QT"]) * retZero(_flexH["WEIGHT_QT"]), digits, SCalculator.Rfg.ALL);
                    }
                }
                else if (_flexH.Cols[e.Col].Name == "ITEM_QT" && _flexH["CUST_QT"].ToString().Equals("")
                    && retZero(_flexH["WEIGHT_QT"]) != 0)
                {
                    // The reverse, CUST_QT = ITEM_QT / WEIGHT_QT, runs only while CUST_QT is empty
                    // and WEIGHT_QT is non-zero, so a typed CUST_QT is kept. For example, 10 / 4
                    // gives 2.5.
                    if (roundingMode == 0)
                    {
                        _flexH[e.Row, "CUST_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal(retZero(_flexH[e.Row, "ITEM_QT"]) / retZero(_flexH["WEIGHT_QT"]), digits, SCalculator.Rfg.FLOOR);
                    }
                    else if (roundingMode == 1)
                    {
                        _flexH[e.Row, "CUST_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal(retZero(_flexH[e.Row, "ITEM_QT"]) / retZero(_flexH["WEIGHT_QT"]), digits, SCalculator.Rfg.CEIL);
                    }
                    else
                    {
                        _flexH[e.Row, "CUST_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal(retZero(_flexH[e.Row, "ITEM_QT"]) / retZero(_flexH["WEIGHT_QT"]), digits, SCalculator.Rfg.ALL);
                    }
                }


            }
            else if (customize == eCustomize.FenbeNex)
            {
                if (_flexH.Cols[e.Col].Name == "USER_DEF_DC1")
                {
                    return;
                }
            }
            else if (customize == eCustomize.renvotix)
            {
                // For renvotix, WORKING_TIME and TROUBLE_TIME must be four characters, and an
                // empty value becomes "0000". Any other length, or last two digits of 60 or more,
                // is rejected with message 1227. For example, "0130" passes and "0175" fails; the
                // first two digits are not range-checked.
                var columnName = _flexH.Cols[e.Col].Name;
                if (columnName.Equals("WORKING_TIME") || columnName.Equals("TROUBLE_TIME"))
                {
                    if (_flexH[e.Row, columnName].ToString().Length == 0)
                    {
                        _flexH[e.Row, columnName] = "0000";
                        return;
                    }
                    else if (_flexH[e.Row, columnName].ToString().Length != 4 || retZero(_flexH[e.Row, columnName].ToString().Substring(2, 2)) >= 60)
                    {
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1227, "잘못된 시간형식입니다."), MessageBoxButtons.OK, Msg.IconType.Information);
                        e.Cancel = true;
                    }
                }
            }
            else if (customize == eCustomize.teltarex)
            {
                var columnName = _flexH.Cols[e.Col].Name;

                if (columnName.Equals("WE_BATCH_QT"))
                {

                    // For teltarex, WE_QT becomes WE_BATCH_QT × PACK_PO_QT, rounded by the
                    // "S"/"02" config, and WE_RT becomes ITEM_QT / WE_QT × 100. For example, 4 ×
                    // 25 gives 100, and ITEM_QT 95 then gives WE_RT 95. A zero WE_QT sets WE_RT to
                    // 0 instead of dividing.
                    _flexH[e.Row, "WE_QT"] = IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal("S", "02", retZero(_flexH[e.Row, "WE_BATCH_QT"]) * retZero(_flexH[e.Row, "PACK_PO_QT"]));
                    _flexH[e.Row, "WE_RT"] = retZero(_flexH[e.Row, "WE_QT"]) == 0 ? 0
                        : IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal("S", "02", retZero(_flexH[e.Row, "ITEM_QT"]) / retZero(_flexH[e.Row, "WE_QT"]) * 100);

                }
                else if (columnName.Equals("WE_QT") || columnName.Equals("ITEM_QT"))
                {
                    // Editing WE_QT or ITEM_QT recomputes the rate. An ITEM_QT edit also refreshes
                    // the amount through SetWeAm, as does a WE_UM edit.
                    _flexH[e.Row, "WE_RT"] = retZero(_flexH[e.Row, "WE_QT"]) == 0 ? 0
                           : IGlobal.InfoConfig.SCalculator.GetFloorCeilToDecimal("S", "02", retZero(_flexH[e.Row, "ITEM_QT"]) / retZero(_flexH[e.Row, "WE_QT"]) * 100);
                    if(columnName.Equals("ITEM_QT")) SetWeAm(e.Row); 
                }
                else if (columnName.Equals("WE_UM"))
                {
                    SetWeAm(e.Row);
                }
            }
        }
        #endregion
        #region | _flexH_KeyEnter |
        /// <summary>
        /// On Enter in the header, renvotix time columns that are empty get "0000", the same
        /// default grid_ValidateEdit applies, but without its format check.
        /// </summary>
        private void _flexH_KeyEnter(object sender, GridKeyDownEventArgs e)
        {
            var columnName = _flexH.Cols[e.Col].Name;
            if (customize == eCustomize.renvotix)
            {
                if (columnName.Equals("WORKING_TIME") || columnName.Equals("TROUBLE_TIME"))
                {
                    if (_flexH[e.Row, columnName].ToString().Length == 0)
                    {
                        _flexH[e.Row, columnName] = "0000";
                    }
                }
            }
        }
        #endregion
        #region | _flexD_CellDoubleClick |
        /// <summary>
        /// For lorvomex, double-clicking a non-empty URL cell on the detail grid opens it through
        /// Functions.ExecuteUrl in a normal window. This matches the underlined URL drawing in
        /// grid_OwnerDrawCell2.
        /// </summary>
        private void _flexD_CellDoubleClick(object sender, CellDoubleClickEventArgs e)
        {
            if (customize == eCustomize.lorvomex
                && e.ColName.Equals("URL") && !string.IsNullOrEmpty(_flexD[e.Row, "URL"].ToString()))
            {
                Functions.ExecuteUrl(_flexD[e.Row, "URL"].ToString(), System.Diagnostics.ProcessWindowStyle.Normal);
            }
        }
        #endregion
        #endregion
        #endregion

    }
}
