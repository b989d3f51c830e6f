/*
 * Handles printing, Excel export, function keys, edit-menu page calls, warehouse defaults and
 * amount recalculation for the MFB0015 page. The print handler and the Excel handler both call
 * SetXmlPrtInfo, which refills the shared m_XmlPrtList with grid column captions. They also both
 * call GetPrintDataTable, which turns grid rows into a "|"-joined DOC_CD list for a stored
 * procedure. The customize value decides which procedure runs and how the print data is shaped.
 * For one group that data is header fields plus grid-built tables, and for another it is rows with
 * generated barcode images. The retNull/retZero helpers feed the WE_AM and WE_D_AM products.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.Print;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM.Engine;
using Selneza.Asp.Pages.Common.BPM.Engine.OneGrid;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.BPM.Print;
using Selneza.Asp.Pages.Common.I_Base;
using Selneza.Asp.Pages.Common.I_Base.General.Production;
using Selneza.Asp.Pages.Common.I_Base.General;
using System.Drawing.Printing;

using System.Drawing.Imaging;
using Selneza.Asp.Pages.Common.ExcelPrint;
using Selneza.Asp.Pages.Common.Prod.Prod00.FlowLabelDefinition;


namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015 : PageBase
    {
        /// <summary>
        /// Returns true on every path and only does work for PrintActionEnum.Print. Customize
        /// values outside the two groups below, and any other action, leave printHelper untouched.
        /// </summary>
        private bool printHelper_OnPrintEventProc(object sender, PrintArgs args)
        {
            if (args.Action == PrintActionEnum.Print)
            {
                if (customize == eCustomize.Package ||
                    customize == eCustomize.BrinoTia ||
                    customize == eCustomize.renvotix ||
                    customize == eCustomize.teltarex )
                {
                    PrintOption     po = new PrintOption();
                    PrintAssist     pa = new PrintAssist();
                    // Each condition taken from oneGrid1 becomes a placeholder named "@@" plus its
                    // key. For example, key DOC_DT is set as @@DOC_DT.
                    Dictionary<string, string> dic = pa.GetConditionString(oneGrid1, po);
                    foreach (KeyValuePair<string, string> keyValuePair in dic)
                    {
                        printHelper.SetStringData(string.Format("@@{0}", keyValuePair.Key), keyValuePair.Value);
                    }

                    // m_XmlPrtList is cleared and rebuilt here from the current grid columns, so
                    // this call must come before the loop that reads it.
                    SetXmlPrtInfo(true);

                    for (int i = 0; i < m_XmlPrtList.Count; i++)
                    {
                        printHelper.SetColumnInfo(m_XmlPrtList.GetKey(i), m_XmlPrtList.GetValue(i));
                    }

                    // These names follow the key scheme of SetXmlPrtInfo. The P prefix marks
                    // header-grid ITEM_NM/ITEM_DC and the C prefix marks detail-grid columns,
                    // while MGMT_NM and EQUIP_NM keep their plain names.
                    printHelper.SetMultiLanguage(new string[] { "PITEM_NM", "PITEM_DC", "MGMT_NM", "EQUIP_NM", "CITEM_NM", "CITEM_DC" });

                    // For teltarex under company code "2000", the report is built from the current
                    // header row plus the checked rows. Every other case in this branch uses the
                    // print query.
                    if (customize == eCustomize.teltarex && IGlobal.InfoCompany.CompanyCode == "2000")
                    {
                        string docCode      = _flexH[_flexH.Row, "DOC_CD"].ToString();
                        string docDate      = _flexH[_flexH.Row, "DOC_DT"].ToString();
                        string reworkYn     = _flexH[_flexH.Row, "REWORK_YN"].ToString();
                        string lotNb        = _flexH[_flexH.Row, "LOT_NB"].ToString();
                        string pjtName      = _flexH[_flexH.Row, "PJT_NM"].ToString();
                        string mgmtName     = _flexH[_flexH.Row, "MGMT_NM"].ToString();
                        string equipName    = _flexH[_flexH.Row, "EQUIP_NM"].ToString();
                        string remarkDc     = _flexH[_flexH.Row, "REMARK_DC"].ToString();                       

                        printHelper.SetStringData("@@DOC_CD", docCode);
                        printHelper.SetStringData("@@DOC_DT", docDate);
                        // A REWORK_YN of exactly "0" selects language string 1139. Any other
                        // value, including an empty one, selects 1138.
                        printHelper.SetStringData("@@REWORK_YN_NM", reworkYn == "0" ? LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1139, "부") : LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1138, "여"));
                        printHelper.SetStringData("@@PLOT_NB", lotNb);
                        printHelper.SetStringData("@@PJT_NM", pjtName);
                        printHelper.SetStringData("@@MGMT_NM", mgmtName);
                        printHelper.SetStringData("@@EQUIP_NM", equipName);
                        printHelper.SetStringData("@@PREMARK_DC", remarkDc);

                        // Table 1 holds the current header row first, then the other checked rows.
                        // Table 2 holds the detail grid rows without the last one.
                        printHelper.SetDataTable(GetPrtDtJalmenexH(), 1);
                        printHelper.SetDataTable(GetPrtDtJalmenexD(), 2);
                    }
                    else
                    {
                        // Uses every row checked in column S. When the query fails or returns
                        // null, no data table is set for the report.
                        DataTable dt = GetPrintDataTable(null, false);

                        if (dt != null)
                        {
                            printHelper.SetDataTable(dt, 1);
                        }
                    }


                }
                else if (customize == eCustomize.Belronex ||
                    customize == eCustomize.mirovo)
                {
                    // The first call passes a null option for the main rows. The second passes "R"
                    // for rows whose text is merged into REMARK_TOTAL below. Either may be null
                    // after GetPrintDataTable shows an error.
                    DataTable srcData = this.GetPrintDataTable(null, false);
                    DataTable mixData = this.GetPrintDataTable("R", false);

                    string lastId = "";
                    if (srcData != null)
                    {
                        // The PDF417 control is created and configured in code on each print and
                        // kept in the barcodePDF4171 field.
                        barcodePDF4171 = new BarcodePDF417();
                        barcodePDF4171.BackColor = System.Drawing.Color.White;
                        barcodePDF4171.ForeColor = System.Drawing.Color.Black;
                        barcodePDF4171.Location = new System.Drawing.Point(32, 12);
                        barcodePDF4171.Name = "barcodePDF4171";
                        barcodePDF4171.PDFColumns = 10;
                        barcodePDF4171.PDFRows = 0;
                        barcodePDF4171.Size = new System.Drawing.Size(300, 200);
                        barcodePDF4171.TabIndex = 0;

                        // Two byte[] image columns and the encoded text column are appended to the
                        // procedure result before rows are filled.
                        srcData.Columns.Add("BAR_CODE", typeof(byte[]));
                        srcData.Columns.Add("BAR_CODE_PDF417", typeof(byte[]));
                        srcData.Columns.Add("BAR_CODE_PDF417_DATA", typeof(string));
                        
                        for (int i = 0; i < srcData.Rows.Count; i++)
                        {
                            // The key joins six fields, each followed by "|", for example
                            // "A1|L7|10|D|BD|E1|". Images are made only when the key differs from
                            // the previous row's key. So a run of adjacent identical rows gets
                            // images on its first row only, and the rest stay DBNull.
                            string preId = lastId;
                            lastId = srcData.Rows[i]["ITEM_H_CD"].ToString() + "|" + 
                                srcData.Rows[i]["LOT_H_NB"].ToString() + "|" + 
                                srcData.Rows[i]["ITEM_QT"].ToString() + "|" +
                                srcData.Rows[i]["DOC_DT"].ToString() + "|" +
                                srcData.Rows[i]["BARCODE_DOC_DT"].ToString() + "|" +
                                srcData.Rows[i]["BARCODE_EQUIP_CD"].ToString() + "|";
                            
                            if (!lastId.Equals(preId))
                            {
                                // The Code39 image encodes DOC_CD while the PDF417 image encodes
                                // the joined key. Each Code39 helper is disposed right after its
                                // bytes are taken.
                                BarCode39 bc39 = new BarCode39(Production.Properties.Resources.FREE3OF9);

                                barcodePDF4171.Data = lastId;
                                barcodePDF4171.Refresh();

                                byte[] barcode = bc39.GetBarCodeByte(srcData.Rows[i]["DOC_CD"].ToString());
                                bc39.Dispose();
                                byte[] barcode2 = barcodePDF4171.GetBarCodeBytePdf417();

                                srcData.Rows[i]["BAR_CODE"] = barcode;
                                srcData.Rows[i]["BAR_CODE_PDF417"] = barcode2;
                                srcData.Rows[i]["BAR_CODE_PDF417_DATA"] = lastId;
                            }
                        }

                        // Clearing the sort and calling ToTable copies the view into a new table.
                        // REMARK_TOTAL is added to this copy, not to the procedure result.
                        srcData.DefaultView.Sort = "";
                        srcData = srcData.DefaultView.ToTable();


                        Dictionary<string, string>  mixSource = new Dictionary<string,string>();
                        if (mixData != null && mixData.Rows.Count > 0)
                        {
                            // Sorting by PARENT_DOC_CD ascending, then DOC_CD descending, makes
                            // each parent's text build up in descending DOC_CD order.
                            DataRow[] drSelected = mixData.Select("", "PARENT_DOC_CD asc, DOC_CD desc");

                            for (int i = 0; i < drSelected.Length; i++)
                            {
                                if (!mixSource.ContainsKey(drSelected[i]["PARENT_DOC_CD"].ToString()))
                                {
                                    mixSource.Add(drSelected[i]["PARENT_DOC_CD"].ToString(), string.Empty);
                                }

                                // Each mix row appends "BASELOC PLN EQUIP REMARK" followed by two
                                // line breaks. Two rows for parent D1 therefore give two blocks,
                                // each ending in "\r\n\r\n".
                                mixSource[drSelected[i]["PARENT_DOC_CD"].ToString()] = 
                                    mixSource[drSelected[i]["PARENT_DOC_CD"].ToString()] + string.Format("{0} {1} {2} {3}\r\n\r\n", drSelected[i]["BASELOC_NM"].ToString(), drSelected[i]["PLN_NM"].ToString(), drSelected[i]["EQUIP_NM"].ToString(), drSelected[i]["REMARK_DC"].ToString());
                            }
                        }


                        srcData.Columns.Add("REMARK_TOTAL", typeof(string));


                        for (int i = 0; i < srcData.Rows.Count; i++)
                        {
                            // Only rows whose DOC_CD matches some PARENT_DOC_CD receive text. The
                            // rest keep DBNull in REMARK_TOTAL.
                            if (mixSource.ContainsKey(srcData.Rows[i]["DOC_CD"].ToString()))
                            {
                                srcData.Rows[i]["REMARK_TOTAL"] = mixSource[srcData.Rows[i]["DOC_CD"].ToString()];
                            }

                        }

                        printHelper.SetPhotoDBLoad(true);

                        // The same table instance is bound as both data table 1 and data table 2.
                        printHelper.SetDataTable(srcData, 1);
                        printHelper.SetDataTable(srcData, 2);
                    }
                }
            }

            return true;
        }

        private void printHelper_OnPrintDialogEventProc(object sender, PrintDialogArgs args)
        {
        }

        /// <summary>
        /// Builds docList as DOC_CD values each followed by "|", for example "D1|D2|". With
        /// isCurrentRow only the grid's current row is used; otherwise every row checked in S is
        /// used, and no checked rows gives an empty list. option is passed only to the custom
        /// procedure. Null comes back for other customize values, or after an exception has been
        /// shown.
        /// </summary>
        private DataTable GetPrintDataTable(string option, bool isCurrentRow)
        {
            // Checked rows are fetched even when isCurrentRow is true, although that branch
            // ignores them.
            DataTable dtSelecteds = _flexH.GetCheckedRows("S");

            string docList = string.Empty;

            if (isCurrentRow)
            {
                docList = docList + _flexH["DOC_CD"].ToString() + "|";
            }
            else
            {
                for (int i = 0; i < dtSelecteds.Rows.Count; i++)
                {
                    docList = docList + dtSelecteds.Rows[i]["DOC_CD"].ToString() + "|";
                }
            }

            try
            {
                DataTable dt = null;

                if (customize == eCustomize.Package ||
                    customize == eCustomize.BrinoTia || 
                    customize == eCustomize.renvotix ||
                    customize == eCustomize.teltarex  )
                {
                    dt = (DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_SELECT_PRINT", new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode, docList });
                }
                else if (customize == eCustomize.Belronex ||
                    customize == eCustomize.mirovo)
                {
                    dt = (DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_SELECT_PRINT_CUSTOM", new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode, docList, option });
                }


                return dt;
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }

            return null;
        }

        /// <summary>
        /// Builds one table from header-grid values. The first row comes from the current row, then
        /// every other row checked in S follows in grid order. The current row is skipped in the
        /// loop so it is never added twice, even when checked. PITEM_NM/PITEM_DC are filled from
        /// the grid's ITEM_NM/ITEM_DC columns, and numeric cells pass through
        /// BPM_Empty.EmptyToZero.
        /// </summary>
        private DataTable GetPrtDtJalmenexH()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("PITEM_CD", typeof(string));
            dt.Columns.Add("PITEM_NM", typeof(string));
            dt.Columns.Add("PITEM_DC", typeof(string));
            dt.Columns.Add("WE_BATCH_QT", typeof(decimal));
            dt.Columns.Add("WE_QT", typeof(decimal));
            dt.Columns.Add("ITEM_QT", typeof(decimal));
            dt.Columns.Add("WE_UM", typeof(decimal));
            dt.Columns.Add("WE_RT", typeof(decimal));
            dt.Columns.Add("WE_AM", typeof(decimal)); 
            dt.Columns.Add("LOT_NB", typeof(string));
            string pItemCode  = _flexH[_flexH.Row, "PITEM_CD"].ToString();
            string pItemName  = _flexH[_flexH.Row, "ITEM_NM"].ToString();
            string pItemDc    = _flexH[_flexH.Row, "ITEM_DC"].ToString();
            decimal weBatchQt = BPM_Empty.EmptyToZero(_flexH[_flexH.Row, "WE_BATCH_QT"]);
            decimal weQt      = BPM_Empty.EmptyToZero(_flexH[_flexH.Row, "WE_QT"]);
            decimal itemQt    = BPM_Empty.EmptyToZero(_flexH[_flexH.Row, "ITEM_QT"]);
            decimal weUm      = BPM_Empty.EmptyToZero(_flexH[_flexH.Row, "WE_UM"]);
            decimal weRt      = BPM_Empty.EmptyToZero(_flexH[_flexH.Row, "WE_RT"]);
            decimal weAm      = BPM_Empty.EmptyToZero(_flexH[_flexH.Row, "WE_AM"]);
            string lotNb      = _flexH[_flexH.Row, "LOT_NB"].ToString();

            dt.Rows.Add(pItemCode, pItemName, pItemDc, weBatchQt, weQt, itemQt, weUm, weRt, weAm, lotNb);
            

            // The loop starts at Rows.Fixed so the fixed header rows are never read as data.
            for (int i = _flexH.Rows.Fixed; i < _flexH.Rows.Count; i++)
            {
                if (i != _flexH.Row)
                {
                    if (_flexH.GetCellCheck(i, "S"))
                    {
                       pItemCode  = _flexH[i, "PITEM_CD"].ToString();
                       pItemName  = _flexH[i, "ITEM_NM"].ToString();
                       pItemDc    = _flexH[i, "ITEM_DC"].ToString();
                       weBatchQt  = BPM_Empty.EmptyToZero(_flexH[i, "WE_BATCH_QT"]);
                       weQt       = BPM_Empty.EmptyToZero(_flexH[i, "WE_QT"]);
                       itemQt     = BPM_Empty.EmptyToZero(_flexH[i, "ITEM_QT"]);
                       weUm       = BPM_Empty.EmptyToZero(_flexH[i, "WE_UM"]);
                       weRt       = BPM_Empty.EmptyToZero(_flexH[i, "WE_RT"]);
                       weAm       = BPM_Empty.EmptyToZero(_flexH[i, "WE_AM"]);
                       lotNb      = _flexH[i, "LOT_NB"].ToString();
                        dt.Rows.Add(pItemCode, pItemName, pItemDc,weBatchQt,weQt,itemQt,weUm,weRt,weAm,lotNb);
                    }
                }
            }

            return dt;
        }

        private DataTable GetPrtDtJalmenexD()
        {
            // Takes all detail rows and removes the row at index _flexD.RowCount - 1. The count
            // check skips removal when the table is empty.
            DataTable dt = _flexD.GetDataTable(DT_OUTPUT.All);
            if (dt.Rows.Count > 0) dt.Rows.RemoveAt(_flexD.RowCount - 1);

            return dt;
        }

        /// <summary>
        /// Always returns true, so the check in ExecuteCall never blocks StartInitData.
        /// </summary>
        private bool SaveMsgAction()
        {
            return true;
        }

        public override object ExecuteCall(PageCallArgs args)
        {
            // Cleared on every call, so a call with any other parameter type leaves no stale row
            // from an earlier edit-menu call.
            m_dtPageCallArgs = null;
            if (args.Parameter is OpenEditMenuInFlexGrid.PageCalledParam) // OPEN EDIT MENU
            {
                this.m_dtPageCallArgs = ((OpenEditMenuInFlexGrid.PageCalledParam)args.Parameter).CalledDataRow;
                // StartInitData runs only when the page has a parent. base.ExecuteCall runs
                // afterwards in every case.
                if (this.Parent != null && this.SaveMsgAction())
                {
                    StartInitData();
                }
            }
            return base.ExecuteCall(args);
        }

        protected override void OnUIKeyDown(UIKeyEventArgs key)
        {
            // F2 Down Edit Move
            BPM_Functions.TabMoveGridMove(key, this.FocusedGrid2, _flexH, _flexD);

            // F10 and F11 act only when their button is both enabled and visible. F3 calls the
            // btnICM handler without any such check, and base handling always runs last.
            if (key.Key == Keys.F10 && btnBOM.Enabled && btnBOM.Visible)
                OnToolBarCustom(this.btnBOM, new EventArgs());
            else if (key.Key == Keys.F11 && btnBATCH_BOM.Enabled && btnBATCH_BOM.Visible)
                OnToolBarCustom(this.btnBATCH_BOM, new EventArgs());
            else if (key.Key == Keys.F3)
                OnToolBarCustom(this.btnICM, new EventArgs());

            base.OnUIKeyDown(key);
        }

        /// <summary>
        /// Null and whitespace-only values become null. Anything else is returned untrimmed, so " 5
        /// " stays " 5 ".
        /// </summary>
        private string retNull(Object o)
        {
            if (o != null)
            {
                if (o.ToString().Trim().Equals(""))
                {
                    return null;
                }
                else
                {
                    return o.ToString();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 0 for null or blank input. Other text goes through decimal.Parse, which accepts
        /// surrounding spaces (" 5 " gives 5) but throws on non-numeric text. The callers below
        /// catch that exception.
        /// </summary>
        private decimal retZero(Object o)
        {
            if (this.retNull(o) != null)
            {
                return decimal.Parse(this.retNull(o));
            }
            else
            {
                return 0;
            }
        }


        private void m_ExcelPrintHelper_OnExcelPrint(object sender, ExcelPrintEventArgs e)
        {
            // Acts only on a Print action whose set name equals the current page name. Unlike
            // printing, it uses only the current header row.
            if (e.Action == ExcelPrintActionEnum.Print && e.ExcelSetName.Equals(IGlobal.CurrentPage.PageName))
            {
                e.PrintInfo.AddConditionItem(oneGrid1);
                DataTable dt = GetPrintDataTable(null, true);
                e.PrintInfo.SetTableDataSource(dt);


                SetXmlPrtInfo(false);
                for (int i = 0; i < m_XmlPrtList.Count; i++)
                {
                    // The caption is passed first and the key second here, the reverse of the
                    // order used with SetColumnInfo in the print handler.
                    e.PrintInfo.AddTableItem(m_XmlPrtList.GetValue(i), m_XmlPrtList.GetKey(i));
                }
            }
        }

        /// <summary>
        /// Clears and refills m_XmlPrtList with key/caption pairs from every non-fixed column of
        /// _flexH, then _flexD, skipping the S check column. Names in except get a grid prefix, so
        /// ITEM_NM becomes PITEM_NM in the header and CITEM_NM in the detail. All other names are
        /// kept as they are.
        /// </summary>
        private void SetXmlPrtInfo(bool isPrint)
        {
            m_XmlPrtList.Clear();

            string[] except = new string[] { "ITEM_NM", "ITEM_NMK", "ITEM_DC", "ITEM_DCK", "LOT_NB", "REMARK_DC" };
            string pre; string key;
            foreach (FlexGrid flex in new FlexGrid[] { _flexH, _flexD })
            {
                pre = flex.Equals(_flexH) ? "P" : "C";

                for (int i = flex.Cols.Fixed; i < flex.Cols.Count; i++)
                {
                    if (!flex.Cols[i].Name.Equals("S"))
                    {
                        if (Array.IndexOf<string>(except, flex.Cols[i].Name) == -1)
                        {
                            m_XmlPrtList.Add(flex.Cols[i].Name, flex.Cols[i].Caption);
                        }
                        else
                        {
                            m_XmlPrtList.Add(pre + flex.Cols[i].Name, flex.Cols[i].Caption);
                        }
                    }
                }
            }

            // BrinoTia adds two extra columns after the grid columns.
            if (customize == eCustomize.BrinoTia)
            {
                m_XmlPrtList.Add("CUST_QT", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1135, "환산수량"));
                m_XmlPrtList.Add("WEIGHT_QT", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1137, "환산계수"));
            }
        }

        /// <summary>
        /// Does anything only for company code "1000" when oBASELOC_FG has index 0 selected.
        /// Division "1000" sets only the base location, and "5000" sets both base location and
        /// location. Other divisions keep the codes already entered but still look up their names.
        /// </summary>
        private void SetAutoBind_WHLC_CD()
        {
            try
            {
                if (IGlobal.InfoCompany.CompanyCode.Equals("1000"))
                {
                    if (oBASELOC_FG.SelectedIndex == 0)
                    {
                        switch (oDIV_CD.AControlText)
                        {
                            case "1000":
                                oBASELOC_CD.AControlText = "1010";
                                break;
                            case "5000":
                                oBASELOC_CD.AControlText = "5040";
                                oLOC_CD.AControlText = "5041";
                                break;
                        }

                        object[] ToParams = new object[] {
				            IGlobal.GlobalConfig.CApplication.Language,
				            IGlobal.InfoCompany.CompanyCode,
				            oDIV_CD.AControlText,
				            oBASELOC_CD.AControlText,
				            oLOC_CD.AControlText };

                        DataTable dt = IGlobal.IMFrame.Invoke("USP_MFB0015_GET_WHLC_NM_SELECT", ToParams) as DataTable;

                        // Names are copied through CL only when exactly one row comes back. Zero
                        // or several rows leave the name texts unchanged.
                        if (dt.Rows.Count == 1)
                        {
                            oBASELOC_CD.CControlText = this.CL(dt.Rows[0]["BASELOC_NM"].ToString());
                            oLOC_CD.CControlText = this.CL(dt.Rows[0]["LOC_NM"].ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }
        }

        /// <summary>
        /// WE_AM is ITEM_QT times WE_UM, with blanks counted as 0. For example, 3 and 2.5 give 7.5.
        /// When a cell holds non-numeric text, the error is shown and WE_AM keeps its old value.
        /// </summary>
        private void SetWeAm(int rowIdx)
        {
            try
            {
                _flexH[rowIdx, "WE_AM"] = retZero(_flexH[rowIdx, "ITEM_QT"]) * retZero(_flexH[rowIdx, "WE_UM"]);
            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }
        }

        /// <summary>
        /// The detail counterpart of SetWeAm: WE_D_AM is USE_QT times WE_D_UM. Blanks count as 0,
        /// and a parse failure is shown and leaves the cell unchanged.
        /// </summary>
        private void SetWeDAm(int rowIdx)
        {
            try
            {
                _flexD[rowIdx, "WE_D_AM"] = retZero(_flexD[rowIdx, "USE_QT"]) * retZero(_flexD[rowIdx, "WE_D_UM"]);
            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only on an explicit dispose. The base
            // class is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
