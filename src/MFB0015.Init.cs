/*
 * Sets up a production entry page with a condition panel above a header grid and a detail grid.
 * StartInitControl maps the customer code to one customize value, registers the grids, wires their
 * events and builds the header grid layout, which some customizations rebuild or rearrange.
 * StartInitData then fills the combo choices in SetFlagData and the default conditions in
 * SetControlData. Both read the customize value and the INI reader, so they depend on
 * StartInitControl having run first. When page-call arguments are present, SetControlData also
 * runs a search and moves to the matching header and detail rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Selneza.BCL.Util;

using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.Print;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.FlexGrids.Events;
using Selneza.Asp.Windows.OneControls.FlexGrids.DataMap;
using Selneza.Asp.Windows.OneControls.Context;
using Melralia.SELNEZA.ICube.Service.Message;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;

namespace Selneza.Asp.Pages.Production
{
	public partial class MFB0015 : PageBase
	{
		/// <summary>
		/// The field initializers run before InitializeComponent, so the cost-method value and the
		/// Excel print helpers already exist when the designer code runs.
		/// </summary>
		public MFB0015()
		{
			InitializeComponent();
		}

		#region 변수 선언
		/// <summary>
		/// Grant level of the current page. StartInitControl sets it, using 4 when the grant text
		/// is empty, and GetGrant exposes it.
		/// </summary>
		internal int m_nGlobalGrant;
		/// <summary>
		/// When not null, SetControlData copies the search conditions from it, runs a search and
		/// moves to the row it names.
		/// </summary>
		private object m_dtPageCallArgs = null;

		/// <summary>
		/// Set once by the customer-code chain in StartInitControl. Every later branch in this page
		/// reads it, so it must be set before SetFlagData or SetControlData run.
		/// </summary>
		private eCustomize customize;
        private I_PrintHelper printHelper;

        private string m_DOC_CD = string.Empty;
        private int controlledCTR_CD_84 = IcmHelp.IndividualCostMethod;

        private BarcodePDF417 barcodePDF4171;
        /// <summary>
        /// Null until StartInitControl creates it. Both the header layout section name and the
        /// default BASELOC_FG selection read the same BASELOC_FG key through it.
        /// </summary>
        public Selneza.BCL.Util.ICube.NeoICubeIniReader IniReader;
        private bool RalraNexChk;
        private bool EvsaRaChk;

        private object lockObject = new object();
        private string magicString = "over twelve letters magic string. this string unify the special action witch like close page, reselect etc..";

        private System.ComponentModel.IContainer components;
        private OneGrid oneGrid1;
        private Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt splitContainerExt1;
        private OneGridItem oneGridItem1;
        private OneGridItem oneGridItem2;
        private OneGridItem oneGridItem3;
        private OneGridItem oneGridItem4;
        private FlexGrid _flexH;
        private FlexGrid _flexD;
        private L_Text_Button_Text oEMP_CD;
        private L_Text_Button_Text oDEPT_CD;
        private L_Text_Button_Text oDIV_CD;
        private L_Date_Date oDOC_DT;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS btnBOM;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS btnBATCH_BOM;
        private L_Combo oBASELOC_FG;
        private L_Text_Button_Text oLOC_CD;
        private L_Text_Button_Text oBASELOC_CD;
        private L_Text_Button_Text oMGMT_CD;
        private Selneza.Asp.Pages.Common.BPM.BpControls.MultiConditionHelp oITEM_CD;
        private L_Combo oREWORK_YN;
        private L_Text oLOT_NB;
        private OneGridItem oneGridItem5;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS btnICM;
        private L_Combo oDETAIL_YN;
        private OneGridItem oneGridItem6;
        private L_Text_Button_Text oPLN_CD;
        private L_Text_Button_Text oPJT_CD;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS btnISU;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS btnBulkInset;
        private L_Text_Button_Text oTR_CD;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS btnTIME;

        /// <summary>
        /// Each getter reads the control's A text or C text at the moment of the call, so other
        /// code always sees what is currently typed or chosen.
        /// </summary>
        public string GetDIV_CD { get { return this.oDIV_CD.AControlText; } }
        public string GetDEPT_CD { get { return this.oDEPT_CD.AControlText; } }
        public string GetEMP_CD { get { return this.oEMP_CD.AControlText; } }
        public string GetDIV_NM { get { return this.oDIV_CD.CControlText; } }
        public string GetDEPT_NM { get { return this.oDEPT_CD.CControlText; } }
        public string GetEMP_NM { get { return this.oEMP_CD.CControlText; } }
        public string GetBASELOC_CD { get { return this.oBASELOC_CD.AControlText; } }
        public string GetBASELOC_NM { get { return this.oBASELOC_CD.CControlText; } }
        public string GetLOC_CD { get { return this.oLOC_CD.AControlText; } }
        public string GetLOC_NM { get { return this.oLOC_CD.CControlText; } }


        private System.Data.DataTable dtBatchDetail;

        public int GetGrant
        {
            get { return m_nGlobalGrant; }
        }

        /// <summary>
        /// Created in StartInitControl. SetControlData asks it whether the user has exactly one
        /// warehouse, process or outsourced process to prefill.
        /// </summary>
        private Selneza.Asp.Pages.Common.BPM.PageControledByEmpCodeHelper _controledEmp;

        /// <summary>
        /// Created with the page. StartInitControl binds it to the header grid and subscribes to
        /// its print event.
        /// </summary>
        private Selneza.Asp.Pages.Common.ExcelPrint.ExcelPrintHelper m_ExcelPrintHelper = new Selneza.Asp.Pages.Common.ExcelPrint.ExcelPrintHelper();
        private Selneza.Asp.Pages.Common.ExcelPrint.EntityList m_XmlPrtList = new Selneza.Asp.Pages.Common.ExcelPrint.EntityList();
        #endregion

        #region StartEven
        protected override void StartInitControl()
        {
            // The first matching code wins and any unmatched code falls to Package. "N4162" maps
            // to EvneVan only when the company code is "1100"; with company "1200" no later branch
            // matches it, so it becomes Package.
            string Custcode = Selneza.Asp.Pages.Common.BPM.BPM_Functions.GetCustCodekNumber();
            if (Custcode.Equals("38345"))
            {
                this.customize = eCustomize.Belronex;
            }
            else if (Custcode.Equals("0260"))
            {
                this.customize = eCustomize.Eltelio;
            }
            else if (Custcode.Equals("N4162") && IGlobal.InfoCompany.CompanyCode == "1100")
            {
                this.customize = eCustomize.EvneVan;
            }
            else if (Custcode.Equals("N4457"))
            {
                this.customize = eCustomize.BrinoTia;
            }
            else if (Custcode.Equals("0290"))
            {
                this.customize = eCustomize.RenriTix;
            }
            else if (Custcode.Equals("N7329"))
            {
                this.customize = eCustomize.FenbeNex;
            }
            else if (Custcode.Equals("N5561"))
            {
                this.customize = eCustomize.EvsaRa;
            }
            else if (Custcode.Equals("N5490"))
            {
                this.customize = eCustomize.RalraNex;
            }
            else if (Custcode.Equals("30789"))
            {
                this.customize = eCustomize.TalvaBex;
            }
            else if (Custcode.Equals("30317"))
            {
                this.customize = eCustomize.quamenix;
            }
            else if (Custcode.Equals("N9313"))
            {
                this.customize = eCustomize.mirovo;
            }
            else if (Custcode.Equals("S1372"))
            {
                this.customize = eCustomize.renvotix;
            }
            else if (Custcode.Equals("S0056"))
            {
                this.customize = eCustomize.quanovik;
            }
            else if (Custcode.Equals("S2843"))
            {
                this.customize = eCustomize.teltarex;
            }
            else if(Custcode.Equals("S5506"))
            {
                this.customize = eCustomize.obbelix;
                // These are set on the global configuration object, so the language change
                // outlives this page.
                IGlobal.GlobalConfig.CApplication.GlobalFrom.PreLanguage = "KOR";
                IGlobal.GlobalConfig.CApplication.GlobalFrom.Language = "KOR";
            }
            else if (Custcode.Equals("N6392"))
            {
                this.customize = eCustomize.lorvomex;
            }
            else if (Custcode.Equals("S6039"))
            {
                this.customize = eCustomize.lansazo;
            }
            else
            {
                this.customize = eCustomize.Package;
            }

            // Must exist before StartInitData, because SetControlData calls it to prefill the
            // warehouse.
            _controledEmp = new PageControledByEmpCodeHelper();

            // The three grids are registered with the base page before their UniqueIDs are
            // assigned and before any layout is built.
            base.SetGrid(new System.Windows.Forms.Control[] { this.oneGrid1, this._flexH, this._flexD });
            oneGrid1.UniqueID = "oneGrid1";
            _flexH.UniqueID = "_flexH";
            _flexD.UniqueID = "_flexD";

            // An empty grant text becomes "4". Any other text is parsed as is, so a grant of "2"
            // gives 2, and non-numeric text would make int.Parse throw.
            this.m_nGlobalGrant = int.Parse((IGlobal.CurrentPage.Grant.ToString() == string.Empty) ? "4" : IGlobal.CurrentPage.Grant.ToString());
            this.IniReader = new Selneza.BCL.Util.ICube.NeoICubeIniReader(IGlobal.InfoSys.ExecuteDir, "MFB0015");

            // Links the condition grid to the header and detail grids as parent to child.
            oneGrid1.SetRelationGrid(RelationOption.Parent2Child, _flexH, _flexD);
            oneGrid1.UserEnter += this.oneGrid1_UserEnter;
            oneGrid1.BeforeItemFocusChange += this.oneGrid1_BeforeItemFocusChange;

            this.oDIV_CD.HelpOk += new HelpOkEventHandler(this.OnHelpOK);
            this.oBASELOC_FG.SelectionChanged += new SelectionChangedEventHandler(this.oBASELOC_FG_SelectionChanged);
            this.oREWORK_YN.SelectionChanged += new SelectionChangedEventHandler(this.oREWORK_YN_SelectionChanged);

            this.oBASELOC_CD.HelpButtonClick += new HelpButtonClickEventHandler(this.OnHelpButtonClick);
            this.oLOC_CD.HelpButtonClick += new HelpButtonClickEventHandler(this.OnHelpButtonClick);
            this.oBASELOC_CD.HelpOk += new HelpOkEventHandler(this.OnHelpOK);
            this.oLOC_CD.HelpOk += new HelpOkEventHandler(this.OnHelpOK);

            // An empty INI value gives "1". For a grid named "_flexH" the section is then
            // "_flexH_1_Type"; an INI value of "2" gives "_flexH_2_Type".
            string ini_section = string.Format("{0}_{1}_Type", this._flexH.Name, (this.IniReader.ReadString("MFB0015", "BASELOC_FG").Equals("")) ? "1" : this.IniReader.ReadString("MFB0015", "BASELOC_FG"));
            // The header grid gets a layout before its handlers are attached. Some branches below
            // rebuild it, and SetFlagData rebuilds it again from the combo selection.
            InitGridH(_flexH, ini_section);

            // Handlers are attached once here; the later InitGridH calls in this page do not
            // attach them again.
            this._flexH.AddRow += new EventHandler(this.grid_AddRow);
            this._flexH.AfterRowChange += new RangeEventHandler(this.grid_AfterRowChange);
            this._flexH.BeforeRowChange += new RangeEventHandler(this.grid_BeforeRowChange);
            this._flexH.CellSkip += new CellSkipEventHandler(this.grid_CellSkip);
            this._flexH.CodeHelp += new CodeHelpEventHandler(this.grid_CodeHelp);
            this._flexH.DBHandler += new FlexGridDBEventHandler(this.grid_DBHandler);
            this._flexH.NotNullEvent += new NotNullEventHandler(this.grid_NotNullEvent);
            this._flexH.OwnerDrawCell2 += new OwnerDrawCell2EventHandler(this.grid_OwnerDrawCell2);
            this._flexH.StartEdit += new RowColEventHandler(this.grid_StartEdit);
            this._flexH.BeforeColChange += new RangeEventHandler(this.grid_BeforeColChange);
            this._flexH.ContextMenuCustomAdd += new GridContextEventHandler(OnFlexGridContextMenuCustomAdd);
            this._flexH.ValidateEdit += new ValidateEditEventHandler(this.grid_ValidateEdit);
            this._flexH.KeyEnter += new GridKeyDownEventHandler(this._flexH_KeyEnter);
            this._flexH.AfterColChange += new RangeEventHandler(this._flexH_AfterColChange);
            this._flexH.CustomDropDown += new CustomDropDownEventHandler(this._flexH_CustomDropDown);
            this._flexH.AfterEdit += new RowColEventHandler(this._flexH_AfterEdit);
            // The detail grid must be initialized before the Belronex/mirovo branch renames its
            // BASELOC_NM and LOC_NM columns.
            InitGridD(_flexD);

            this.printHelper = new I_PrintHelper();
            this.printHelper.OnPrintDialogEventProc += new I_PrintHelper.PrintDialogEventHandler(this.printHelper_OnPrintDialogEventProc);
            this.printHelper.OnPrintEventProc += new I_PrintHelper.PrintEventHandler(this.printHelper_OnPrintEventProc);

            // The BASELOC_FG combo is detached here. Because of that, SetControlData skips the
            // single-warehouse prefill and uses the overload without the combo, and SetFlagData
            // leaves its selection alone.
            if (this.customize == eCustomize.Belronex || (this.customize == eCustomize.mirovo))
            {
                this.btnBATCH_BOM.Enabled = this.btnBATCH_BOM.Visible = false;

                this.oBASELOC_FG.Parent = null;

                // The date and plan controls move into the second and third condition items so
                // they take the detached combo's place in the layout.
                this.oneGridItem2.Controls.Add(this.oDOC_DT);
                this.oneGridItem3.Controls.Add(this.oPLN_CD);

                // Replaces the INI-based section. In this branch the header layout is built a
                // second time, now as Type 0 (warehouse).
                ini_section = string.Format("{0}_{1}_Type", this._flexH.Name, "0");
                InitGridH(_flexH, ini_section);

                //2013.01.17 Flec/mirovo 실적/사용창고,실적장소 요청 사항 반영
                this.oBASELOC_CD.LabelText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1074, "실적창고");
                this.oLOC_CD.LabelText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1075, "실적장소");
                this._flexD.Cols[this.CL("BASELOC_NM")].Caption = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1076, "사용창고");
                this._flexD.Cols[this.CL("LOC_NM")].Caption = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1077, "사용장소");
            }
            else if (this.customize == eCustomize.Eltelio)
            {
                // The detail panel is hidden entirely. Later, SetFlagData builds the header layout
                // once more from the selected combo value, after this Type 0 build.
                this.splitContainerExt1.Panel2Collapsed = true;

                ini_section = string.Format("{0}_{1}_Type", this._flexH.Name, "0");
                InitGridH(_flexH, ini_section);

                this.oPLN_CD.Visible = this.oPLN_CD.Enabled = false;

                // The current not-null columns are copied first so adding the two warehouse
                // columns keeps the existing required columns.
                List<string> notNullCol = new List<string>(this._flexH.GetNotNullColumn());
                notNullCol.AddRange(new string[] { CL("WR_WH_NM"), CL("WR_LC_NM") });
                this._flexH.SetNotNullColumn(notNullCol.ToArray());

                this._flexH.Cols[this.CL("WR_WH_NM")].Caption = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1113, "입고창고");   //2013.02.21 Eltelio (입고창고,입고창소 추가)
                this._flexH.Cols[this.CL("WR_LC_NM")].Caption = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1114, "입고장소");
            }
            else if (this.customize == eCustomize.RalraNex || this.customize == eCustomize.TalvaBex)
            {
                // These buttons are only made visible here. SetControlData decides whether they
                // are enabled.
                this.btnISU.Visible = true;
                this.btnBulkInset.Visible = true;
            }
            else if (this.customize == eCustomize.renvotix)
            {
                // Only renvotix shows the time button.
                this.btnTIME.Visible = true;
            }
            else
            {
                // This repeats the build from the same INI section used above. RalraNex, TalvaBex
                // and renvotix keep the first build until SetFlagData runs.
                InitGridH(_flexH, ini_section);
                this.oPLN_CD.Visible = this.oPLN_CD.Enabled = false;                
            }

            // The instances are not stored, so whatever they attach happens in their constructors.
            // Header rows are keyed by DOC_CD and detail rows by DOC_CD plus USE_SQ.
            new BPM_FunAndValue(new BPM_FunAndValueItem[] {
                new BPM_FunAndValueItem(BPM_FunAndValueItem.eType.Production, "MFB0015", "LPRODUCTION", this._flexH, new string[] { "DOC_CD" }),
                new BPM_FunAndValueItem(BPM_FunAndValueItem.eType.Production, "MFB0015", "LPRODUCTION_D", this._flexD, new string[] { "DOC_CD", "USE_SQ" })
            });
            // Checks header document numbers for duplicates in LPRODUCTION using DOC_CD together
            // with DOC_DT.
            new BPM_NumberDuplicateCheck(this._flexH, "LPRODUCTION", "DOC_CD", "DOC_DT");

            // The sibling control and size preset are set before InitCustomLayout, which builds
            // the layout from them.
            this.oneGrid1.UseCustomLayout = true;
            this.oneGrid1.CustomLayoutSiblingControl = this.splitContainerExt1;
            this.oneGrid1.CustomLayoutControlSizePreset = true;
            this.oneGrid1.InitCustomLayout();

            // The plan control stays only for Belronex and mirovo, and the partner control only
            // for quamenix. Every other customization removes them from the form, not just hides
            // them.
            if (this.customize != eCustomize.Belronex && this.customize != eCustomize.mirovo)
            {
                BPM_Functions.RemoveMeFromParent(this.oPLN_CD);
            }
            if (this.customize != eCustomize.quamenix)
            {
                BPM_Functions.RemoveMeFromParent(this.oTR_CD);
            }

            // Excel printing reads from the header grid only, under the current page name.
            this.m_ExcelPrintHelper.BindGrid(this._flexH, IGlobal.CurrentPage.PageName);
            this.m_ExcelPrintHelper.OnExcelPrint += new EventHandler<Selneza.Asp.Pages.Common.ExcelPrint.ExcelPrintEventArgs>(this.m_ExcelPrintHelper_OnExcelPrint);

            // Pending window messages are processed before the custom data binder is set up.
            Application.DoEvents();

            this.InitCustomDataBinder();
        }

        /// <summary>
        /// The combo data is bound first, because SetControlData reads the BASELOC_FG selection to
        /// choose the prefill and to enable the buttons.
        /// </summary>
        protected override void StartInitData()
        {
            this.SetFlagData();
            this.SetControlData();
        }
        #endregion

        #region SetControlData
        private void SetControlData()
        {
            // Receives the message that SetCondtionByPageCallArgsV2 produces when it refuses the
            // arguments.
            string text = null;
            
            // The cost-method value is read once, when the page is constructed. Zero hides the ICM
            // button, any other value shows it.
            this.btnICM.Visible = (this.controlledCTR_CD_84 != 0);

            // The default date range runs from the first day of the current month to today.
            this.oDOC_DT.AControl.Text = IGlobal.IMFrame.Dt_MonthFirstDayShortString;
            this.oDOC_DT.BControl.Text = IGlobal.IMFrame.Dt_TodayShortString;

            new BPM_Functions().SetAuthorize(new System.Windows.Forms.Control[] { this.oDIV_CD, this.oDEPT_CD, this.oEMP_CD });

            //#318407 실행시 포커스가 부서에 가있어서 창고로
            if (this.oBASELOC_FG.Parent != null)
            {
                string warehouseCode = string.Empty;
                string warehouseName = string.Empty;
                bool isOnlyOne = false;

                // The three checks are independent, but the combo holds one value, so at most one
                // lookup runs. An unexpected value leaves isOnlyOne false.
                if (this.oBASELOC_FG.SelectedValue.Equals("0"))
                {
                    isOnlyOne = this._controledEmp.IfOnlyOneWarehouseThenGiveMe(ref warehouseCode, ref warehouseName);
                }
                if (this.oBASELOC_FG.SelectedValue.Equals("1"))
                {
                    isOnlyOne = this._controledEmp.IfOnlyOneWorkProgressProductionThenGiveMe(ref warehouseCode, ref warehouseName);
                }
                if (this.oBASELOC_FG.SelectedValue.Equals("2"))
                {
                    isOnlyOne = this._controledEmp.IfOnlyOneWorkProgressOutsideOrderThenGiveMe(ref warehouseCode, ref warehouseName);
                }
                // A warehouse is filled in only when the lookup finds exactly one candidate;
                // otherwise the code and name stay empty.
                if (isOnlyOne)
                {
                    this.oBASELOC_CD.AControlText = warehouseCode;
                    this.oBASELOC_CD.CControlText = warehouseName;
                }
            }
            // Focus goes to the warehouse control even when the combo is detached or nothing was
            // prefilled.
            this.oBASELOC_CD.Focus();

            // The buttons are enabled only for RalraNex or TalvaBex with warehouse mode "0". With
            // the INI value "1", for example, they stay visible but disabled.
            if ((this.customize == eCustomize.RalraNex || this.customize == eCustomize.TalvaBex) && this.oBASELOC_FG.SelectedValue.Equals("0"))
            {
                this.btnISU.Enabled = true;
                this.btnBulkInset.Enabled = true;
            }
            else
            {
                this.btnISU.Enabled = false;
                this.btnBulkInset.Enabled = false;
            }

            // The detached-combo customizations use the overload without BASELOC_FG, so the
            // arguments cannot set a combo that is not on the form.
            if (m_dtPageCallArgs != null)
            {
                bool enableOpenEditMenu = true;
                if (this.oBASELOC_FG.Parent != null)
                {
                    enableOpenEditMenu = OpenEditMenuInFlexGrid.SetCondtionByPageCallArgsV2(m_dtPageCallArgs, ref text, this.oDIV_CD, this.oDEPT_CD, this.oEMP_CD, this.oBASELOC_FG, this.oBASELOC_CD, this.oLOC_CD, this.oDOC_DT);
                }
                else
                {
                    enableOpenEditMenu = OpenEditMenuInFlexGrid.SetCondtionByPageCallArgsV2(m_dtPageCallArgs, ref text, this.oDIV_CD, this.oDEPT_CD, this.oEMP_CD, this.oBASELOC_CD, this.oLOC_CD, this.oDOC_DT);
                }

                // A refusal shows the message and returns, which also skips the warehouse
                // auto-bind at the end of this method.
                if (!enableOpenEditMenu)
                {
                    IGlobal.IMFrame.ShowMsg(text, MessageBoxButtons.OK, Selneza.Asp.Windows.Forms.Msg.IconType.Error);
                    return;
                }
                // The optional filters are cleared so that only the copied conditions narrow the
                // search that follows.
                OpenEditMenuInFlexGrid.ClearCondtions(new System.Windows.Forms.Control[] { this.oMGMT_CD, this.oPJT_CD, this.oITEM_CD, this.oLOT_NB, this.oREWORK_YN, this.oPLN_CD });
                this.OnToolBarSelect();

                // The detail row is searched by DOC_CD and USE_SQ only if the header row with that
                // DOC_CD was found.
                if (OpenEditMenuInFlexGrid.MoveToFindFlexGrid(this._flexH, m_dtPageCallArgs, "DOC_CD"))
                {
                    OpenEditMenuInFlexGrid.MoveToFindFlexGrid(this._flexD, m_dtPageCallArgs, "DOC_CD", "USE_SQ");
                }
            }

            // quanovik and obbelix both bind the warehouse and location automatically. They only
            // reach this point if no page-call arguments were refused above.
            if (this.customize == eCustomize.quanovik)
            {
                SetAutoBind_WHLC_CD();
            }
            if(this.customize == eCustomize.obbelix)
            {
                SetAutoBind_WHLC_CD();
            }
        }
        #endregion

        #region SetFlagData
        /// <summary>
        /// Eltelio offers only the process and outsourced process codes "1" and "2"; every other
        /// customization also gets "0". Each label comes from LangUtil with a Korean fallback text.
        /// </summary>
        private void SetFlagData()
        {
            string[] labels;
            string[] codes;

            if (this.customize == eCustomize.Eltelio)
            {
                codes = new string[] { "1", "2" };
                labels = new string[] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1079, "1. 공정"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1080, "2. 외주공정") };       //2013.03.12 Eltelio (공정/외주공정 명칭 변경)
            }
            else
            {
                codes = new string[] { "0", "1", "2" };
                labels = new string[] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1078, "0. 창고"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1079, "1. 공정"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1080, "2. 외주공정") };
            }

            this.oBASELOC_FG.SetDataSourceBind(labels, codes);

            // Both yes/no combos use the codes "0" and "1".
            this.oREWORK_YN.SetDataSourceBind(new string[] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1081, "0. 부"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1082, "1. 여") }, new string[] { "0", "1" });
            this.oDETAIL_YN.SetDataSourceBind(new string[] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1159, "0. 무"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1160, "1. 유") }, new string[] { "0", "1" });

            if (this.customize != eCustomize.Belronex && this.customize != eCustomize.mirovo)
            {
                // An empty INI entry gives "1" (process). The two customizations that detached the
                // combo stay at "0" (warehouse).
                this.oBASELOC_FG.SelectedValue = (this.IniReader.ReadString("MFB0015", "BASELOC_FG").Equals("")) ? "1" : this.IniReader.ReadString("MFB0015", "BASELOC_FG");
                // Binding already selects the first entry, and selecting it again raises no change, so
                // its labels are applied here.
                if (this.oBASELOC_FG.SelectedIndex == 0)
                    this.oBASELOC_FG_SelectionChanged(this.oBASELOC_FG, new SelectionChangedEventArgs(0, this.oBASELOC_FG.SelectedValue));

                // This is the last header layout build for every customization except Belronex and
                // mirovo. A selected value of "2" uses the section "<grid name>_2_Type".
                string ini_section = string.Format("{0}_{1}_Type", this._flexH.Name, this.oBASELOC_FG.SelectedValue);
                InitGridH(_flexH, ini_section);
            }
        }
        #endregion
    }
}
