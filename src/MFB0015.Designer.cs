namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015
    {
        private void InitializeComponent()
        {
            this.oneGrid1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oEMP_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oDEPT_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oDIV_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oneGridItem2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oLOC_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oBASELOC_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oBASELOC_FG = new Selneza.Asp.Windows.BpControls.L_Combo();
            this.oneGridItem3 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oPJT_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oMGMT_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oDOC_DT = new Selneza.Asp.Windows.BpControls.L_Date_Date();
            this.oneGridItem4 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oREWORK_YN = new Selneza.Asp.Windows.BpControls.L_Combo();
            this.oLOT_NB = new Selneza.Asp.Windows.BpControls.L_Text();
            this.oITEM_CD = new Selneza.Asp.Pages.Common.BPM.BpControls.MultiConditionHelp();
            this.oneGridItem5 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oTR_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oDETAIL_YN = new Selneza.Asp.Windows.BpControls.L_Combo();
            this.oneGridItem6 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oPLN_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.splitContainerExt1 = new Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt();
            this._flexH = new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid();
            this._flexD = new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid();
            this.btnBOM = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.btnBATCH_BOM = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.btnICM = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.btnISU = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.btnBulkInset = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.btnTIME = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this._MainArea.SuspendLayout();
            this.oneGridItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oEMP_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oEMP_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDEPT_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDEPT_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDIV_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDIV_CD.CControl)).BeginInit();
            this.oneGridItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_FG.AControl)).BeginInit();
            this.oneGridItem3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPJT_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oPJT_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oMGMT_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oMGMT_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDOC_DT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDOC_DT.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDOC_DT.AControl.MaskEditBox)).BeginInit();
            this.oneGridItem4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oREWORK_YN.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLOT_NB.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oITEM_CD)).BeginInit();
            this.oneGridItem5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oTR_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oTR_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDETAIL_YN.AControl)).BeginInit();
            this.oneGridItem6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPLN_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oPLN_CD.CControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerExt1)).BeginInit();
            this.splitContainerExt1.Panel1.SuspendLayout();
            this.splitContainerExt1.Panel2.SuspendLayout();
            this.splitContainerExt1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexD)).BeginInit();
            this.SuspendLayout();
            // 
            // _MainArea
            // 
            this._MainArea.Controls.Add(this.splitContainerExt1);
            this._MainArea.Controls.Add(this.oneGrid1);
            // 
            // oneGrid1
            // 
            this.oneGrid1.AllowDrop = true;
            this.oneGrid1.AutoScroll = true;
            this.oneGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oneGrid1.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem1,
            this.oneGridItem2,
            this.oneGridItem3,
            this.oneGridItem4,
            this.oneGridItem5,
            this.oneGridItem6});
            this.oneGrid1.Location = new System.Drawing.Point(0, 0);
            this.oneGrid1.Name = "oneGrid1";
            this.oneGrid1.Size = new System.Drawing.Size(792, 148);
            this.oneGrid1.TabIndex = 0;
            // 
            // oneGridItem1
            // 
            this.oneGridItem1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.oneGridItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem1.Controls.Add(this.oEMP_CD);
            this.oneGridItem1.Controls.Add(this.oDEPT_CD);
            this.oneGridItem1.Controls.Add(this.oDIV_CD);
            this.oneGridItem1.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.LabelFieldField;
            this.oneGridItem1.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem1.Name = "oneGridItem1";
            this.oneGridItem1.Size = new System.Drawing.Size(782, 22);
            this.oneGridItem1.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.FieldField;
            this.oneGridItem1.TabIndex = 0;
            // 
            // oEMP_CD
            // 
            // 
            // oEMP_CD.AControl
            // 
            this.oEMP_CD.AControl.AutoSkip = true;
            this.oEMP_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oEMP_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oEMP_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oEMP_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oEMP_CD.AControl.Enabled = true;
            this.oEMP_CD.AControl.FocusedSelectAll = true;
            this.oEMP_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oEMP_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oEMP_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oEMP_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oEMP_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oEMP_CD.AControl.Name = "";
            this.oEMP_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oEMP_CD.AControl.RequireInput = true;
            this.oEMP_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oEMP_CD.AControl.SelectedAllEnabled = false;
            this.oEMP_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oEMP_CD.AControl.TabIndex = 1;
            this.oEMP_CD.AControl.ValidCharacter = null;
            this.oEMP_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oEMP_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oEMP_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oEMP_CD.AControlValidCharacter = null;
            this.oEMP_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oEMP_CD.CControl
            // 
            this.oEMP_CD.CControl.AutoSkip = true;
            this.oEMP_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oEMP_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oEMP_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oEMP_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oEMP_CD.CControl.Enabled = false;
            this.oEMP_CD.CControl.FocusedSelectAll = true;
            this.oEMP_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oEMP_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oEMP_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oEMP_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oEMP_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oEMP_CD.CControl.Name = "";
            this.oEMP_CD.CControl.ReadOnly = true;
            this.oEMP_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oEMP_CD.CControl.RequireInput = false;
            this.oEMP_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oEMP_CD.CControl.SelectedAllEnabled = false;
            this.oEMP_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oEMP_CD.CControl.TabIndex = 3;
            this.oEMP_CD.CControl.TabStop = false;
            this.oEMP_CD.CControl.ValidCharacter = null;
            this.oEMP_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oEMP_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oEMP_CD.Code1 = null;
            this.oEMP_CD.Code2 = null;
            this.oEMP_CD.Code3 = null;
            this.oEMP_CD.CompanyCode = null;
            this.oEMP_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.EMP;
            this.oEMP_CD.IsRequireControl = true;
            this.oEMP_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oEMP_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oEMP_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1000, "사원");
            this.oEMP_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oEMP_CD.Location = new System.Drawing.Point(522, 1);
            this.oEMP_CD.Name = "oEMP_CD";
            this.oEMP_CD.RequiredInput = true;
            this.oEMP_CD.SearchKeyword = null;
            this.oEMP_CD.Size = new System.Drawing.Size(258, 18);
            this.oEMP_CD.TabIndex = 2;
            this.oEMP_CD.Text = "l_Text_Button_Text3";
            this.oEMP_CD.WhereClause = null;
            // 
            // oDEPT_CD
            // 
            // 
            // oDEPT_CD.AControl
            // 
            this.oDEPT_CD.AControl.AutoSkip = true;
            this.oDEPT_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDEPT_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oDEPT_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oDEPT_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDEPT_CD.AControl.Enabled = true;
            this.oDEPT_CD.AControl.FocusedSelectAll = true;
            this.oDEPT_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oDEPT_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oDEPT_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oDEPT_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oDEPT_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oDEPT_CD.AControl.Name = "";
            this.oDEPT_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oDEPT_CD.AControl.RequireInput = true;
            this.oDEPT_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDEPT_CD.AControl.SelectedAllEnabled = false;
            this.oDEPT_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oDEPT_CD.AControl.TabIndex = 1;
            this.oDEPT_CD.AControl.ValidCharacter = null;
            this.oDEPT_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oDEPT_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDEPT_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oDEPT_CD.AControlValidCharacter = null;
            this.oDEPT_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oDEPT_CD.CControl
            // 
            this.oDEPT_CD.CControl.AutoSkip = true;
            this.oDEPT_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDEPT_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oDEPT_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oDEPT_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDEPT_CD.CControl.Enabled = false;
            this.oDEPT_CD.CControl.FocusedSelectAll = true;
            this.oDEPT_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oDEPT_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oDEPT_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oDEPT_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oDEPT_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oDEPT_CD.CControl.Name = "";
            this.oDEPT_CD.CControl.ReadOnly = true;
            this.oDEPT_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oDEPT_CD.CControl.RequireInput = false;
            this.oDEPT_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDEPT_CD.CControl.SelectedAllEnabled = false;
            this.oDEPT_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oDEPT_CD.CControl.TabIndex = 3;
            this.oDEPT_CD.CControl.TabStop = false;
            this.oDEPT_CD.CControl.ValidCharacter = null;
            this.oDEPT_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oDEPT_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oDEPT_CD.Code1 = null;
            this.oDEPT_CD.Code2 = null;
            this.oDEPT_CD.Code3 = null;
            this.oDEPT_CD.CompanyCode = null;
            this.oDEPT_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.DEPT;
            this.oDEPT_CD.IsRequireControl = true;
            this.oDEPT_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oDEPT_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oDEPT_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1001, "부서");
            this.oDEPT_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oDEPT_CD.Location = new System.Drawing.Point(262, 1);
            this.oDEPT_CD.Name = "oDEPT_CD";
            this.oDEPT_CD.RequiredInput = true;
            this.oDEPT_CD.SearchKeyword = null;
            this.oDEPT_CD.Size = new System.Drawing.Size(258, 18);
            this.oDEPT_CD.TabIndex = 1;
            this.oDEPT_CD.Text = "l_Text_Button_Text2";
            this.oDEPT_CD.WhereClause = null;
            // 
            // oDIV_CD
            // 
            // 
            // oDIV_CD.AControl
            // 
            this.oDIV_CD.AControl.AutoSkip = true;
            this.oDIV_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDIV_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oDIV_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oDIV_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDIV_CD.AControl.Enabled = true;
            this.oDIV_CD.AControl.FocusedSelectAll = true;
            this.oDIV_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oDIV_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oDIV_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oDIV_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oDIV_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oDIV_CD.AControl.Name = "";
            this.oDIV_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oDIV_CD.AControl.RequireInput = true;
            this.oDIV_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDIV_CD.AControl.SelectedAllEnabled = false;
            this.oDIV_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oDIV_CD.AControl.TabIndex = 1;
            this.oDIV_CD.AControl.ValidCharacter = null;
            this.oDIV_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oDIV_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDIV_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oDIV_CD.AControlValidCharacter = null;
            this.oDIV_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oDIV_CD.CControl
            // 
            this.oDIV_CD.CControl.AutoSkip = true;
            this.oDIV_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDIV_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oDIV_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oDIV_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDIV_CD.CControl.Enabled = false;
            this.oDIV_CD.CControl.FocusedSelectAll = true;
            this.oDIV_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oDIV_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oDIV_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oDIV_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oDIV_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oDIV_CD.CControl.Name = "";
            this.oDIV_CD.CControl.ReadOnly = true;
            this.oDIV_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oDIV_CD.CControl.RequireInput = false;
            this.oDIV_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDIV_CD.CControl.SelectedAllEnabled = false;
            this.oDIV_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oDIV_CD.CControl.TabIndex = 3;
            this.oDIV_CD.CControl.TabStop = false;
            this.oDIV_CD.CControl.ValidCharacter = null;
            this.oDIV_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oDIV_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oDIV_CD.Code1 = null;
            this.oDIV_CD.Code2 = null;
            this.oDIV_CD.Code3 = null;
            this.oDIV_CD.CompanyCode = null;
            this.oDIV_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.DIV;
            this.oDIV_CD.IsRequireControl = true;
            this.oDIV_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oDIV_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oDIV_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1002, "사업장");
            this.oDIV_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oDIV_CD.Location = new System.Drawing.Point(2, 1);
            this.oDIV_CD.Name = "oDIV_CD";
            this.oDIV_CD.RequiredInput = true;
            this.oDIV_CD.SearchKeyword = null;
            this.oDIV_CD.Size = new System.Drawing.Size(258, 18);
            this.oDIV_CD.TabIndex = 0;
            this.oDIV_CD.Text = "l_Text_Button_Text1";
            this.oDIV_CD.WhereClause = null;
            // 
            // oneGridItem2
            // 
            this.oneGridItem2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.oneGridItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem2.Controls.Add(this.oLOC_CD);
            this.oneGridItem2.Controls.Add(this.oBASELOC_CD);
            this.oneGridItem2.Controls.Add(this.oBASELOC_FG);
            this.oneGridItem2.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.LabelFieldField;
            this.oneGridItem2.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem2.Name = "oneGridItem2";
            this.oneGridItem2.Size = new System.Drawing.Size(782, 22);
            this.oneGridItem2.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.FieldField;
            this.oneGridItem2.TabIndex = 1;
            // 
            // oLOC_CD
            // 
            // 
            // oLOC_CD.AControl
            // 
            this.oLOC_CD.AControl.AutoSkip = true;
            this.oLOC_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLOC_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oLOC_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLOC_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oLOC_CD.AControl.Enabled = true;
            this.oLOC_CD.AControl.FocusedSelectAll = true;
            this.oLOC_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oLOC_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oLOC_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oLOC_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oLOC_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oLOC_CD.AControl.Name = "";
            this.oLOC_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oLOC_CD.AControl.RequireInput = true;
            this.oLOC_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLOC_CD.AControl.SelectedAllEnabled = false;
            this.oLOC_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oLOC_CD.AControl.TabIndex = 1;
            this.oLOC_CD.AControl.ValidCharacter = null;
            this.oLOC_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oLOC_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLOC_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oLOC_CD.AControlValidCharacter = null;
            this.oLOC_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oLOC_CD.CControl
            // 
            this.oLOC_CD.CControl.AutoSkip = true;
            this.oLOC_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oLOC_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oLOC_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLOC_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oLOC_CD.CControl.Enabled = false;
            this.oLOC_CD.CControl.FocusedSelectAll = true;
            this.oLOC_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oLOC_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oLOC_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oLOC_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oLOC_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oLOC_CD.CControl.Name = "";
            this.oLOC_CD.CControl.ReadOnly = true;
            this.oLOC_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oLOC_CD.CControl.RequireInput = false;
            this.oLOC_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLOC_CD.CControl.SelectedAllEnabled = false;
            this.oLOC_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oLOC_CD.CControl.TabIndex = 3;
            this.oLOC_CD.CControl.TabStop = false;
            this.oLOC_CD.CControl.ValidCharacter = null;
            this.oLOC_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oLOC_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oLOC_CD.Code1 = null;
            this.oLOC_CD.Code2 = null;
            this.oLOC_CD.Code3 = null;
            this.oLOC_CD.CompanyCode = null;
            this.oLOC_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.WorkCenter;
            this.oLOC_CD.IsRequireControl = true;
            this.oLOC_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oLOC_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oLOC_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1003, "실적작업장");
            this.oLOC_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLOC_CD.Location = new System.Drawing.Point(522, 1);
            this.oLOC_CD.Name = "oLOC_CD";
            this.oLOC_CD.RequiredInput = true;
            this.oLOC_CD.SearchKeyword = null;
            this.oLOC_CD.Size = new System.Drawing.Size(258, 18);
            this.oLOC_CD.TabIndex = 4;
            this.oLOC_CD.Text = "l_Text_Button_Text4";
            // 
            // oBASELOC_CD
            // 
            // 
            // oBASELOC_CD.AControl
            // 
            this.oBASELOC_CD.AControl.AutoSkip = true;
            this.oBASELOC_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oBASELOC_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oBASELOC_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oBASELOC_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oBASELOC_CD.AControl.Enabled = true;
            this.oBASELOC_CD.AControl.FocusedSelectAll = true;
            this.oBASELOC_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oBASELOC_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oBASELOC_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oBASELOC_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oBASELOC_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oBASELOC_CD.AControl.Name = "";
            this.oBASELOC_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oBASELOC_CD.AControl.RequireInput = true;
            this.oBASELOC_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oBASELOC_CD.AControl.SelectedAllEnabled = false;
            this.oBASELOC_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oBASELOC_CD.AControl.TabIndex = 1;
            this.oBASELOC_CD.AControl.ValidCharacter = null;
            this.oBASELOC_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oBASELOC_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oBASELOC_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oBASELOC_CD.AControlValidCharacter = null;
            this.oBASELOC_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oBASELOC_CD.CControl
            // 
            this.oBASELOC_CD.CControl.AutoSkip = true;
            this.oBASELOC_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oBASELOC_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oBASELOC_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oBASELOC_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oBASELOC_CD.CControl.Enabled = false;
            this.oBASELOC_CD.CControl.FocusedSelectAll = true;
            this.oBASELOC_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oBASELOC_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oBASELOC_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oBASELOC_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oBASELOC_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oBASELOC_CD.CControl.Name = "";
            this.oBASELOC_CD.CControl.ReadOnly = true;
            this.oBASELOC_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oBASELOC_CD.CControl.RequireInput = false;
            this.oBASELOC_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oBASELOC_CD.CControl.SelectedAllEnabled = false;
            this.oBASELOC_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oBASELOC_CD.CControl.TabIndex = 3;
            this.oBASELOC_CD.CControl.TabStop = false;
            this.oBASELOC_CD.CControl.ValidCharacter = null;
            this.oBASELOC_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oBASELOC_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oBASELOC_CD.Code1 = null;
            this.oBASELOC_CD.Code2 = null;
            this.oBASELOC_CD.Code3 = null;
            this.oBASELOC_CD.CompanyCode = null;
            this.oBASELOC_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.OPER;
            this.oBASELOC_CD.IsRequireControl = true;
            this.oBASELOC_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oBASELOC_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oBASELOC_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1004, "실적공정");
            this.oBASELOC_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oBASELOC_CD.Location = new System.Drawing.Point(262, 1);
            this.oBASELOC_CD.Name = "oBASELOC_CD";
            this.oBASELOC_CD.RequiredInput = true;
            this.oBASELOC_CD.SearchKeyword = null;
            this.oBASELOC_CD.Size = new System.Drawing.Size(258, 18);
            this.oBASELOC_CD.TabIndex = 3;
            this.oBASELOC_CD.Text = "l_Text_Button_Text4";
            // 
            // oBASELOC_FG
            // 
            // 
            // oBASELOC_FG.AControl
            // 
            this.oBASELOC_FG.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oBASELOC_FG.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.oBASELOC_FG.AControl.Enabled = true;
            this.oBASELOC_FG.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oBASELOC_FG.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oBASELOC_FG.AControl.IsChangeableDropDownStyle = true;
            this.oBASELOC_FG.AControl.ItemHeight = 15;
            this.oBASELOC_FG.AControl.Location = new System.Drawing.Point(83, 0);
            this.oBASELOC_FG.AControl.Name = "";
            this.oBASELOC_FG.AControl.ReadOnlyBpControl = false;
            this.oBASELOC_FG.AControl.RequireInput = true;
            this.oBASELOC_FG.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oBASELOC_FG.AControl.SelectTotalInclude = false;
            this.oBASELOC_FG.AControl.Size = new System.Drawing.Size(175, 18);
            this.oBASELOC_FG.AControl.TabIndex = 1;
            this.oBASELOC_FG.AControl.TimerIntervalu = 100;
            this.oBASELOC_FG.AControl.TotalInclude = false;
            this.oBASELOC_FG.AControlRequiredInput = true;
            this.oBASELOC_FG.AControlSize = new System.Drawing.Size(175, 18);
            this.oBASELOC_FG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oBASELOC_FG.Code1 = null;
            this.oBASELOC_FG.Code2 = null;
            this.oBASELOC_FG.Code3 = null;
            this.oBASELOC_FG.CompanyCode = null;
            this.oBASELOC_FG.IsRequireControl = true;
            this.oBASELOC_FG.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oBASELOC_FG.LabelSize = new System.Drawing.Size(80, 18);
            this.oBASELOC_FG.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1008
                    , "구분");
            this.oBASELOC_FG.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oBASELOC_FG.Location = new System.Drawing.Point(2, 1);
            this.oBASELOC_FG.Name = "oBASELOC_FG";
            this.oBASELOC_FG.RequiredInput = true;
            this.oBASELOC_FG.SearchKeyword = null;
            this.oBASELOC_FG.Size = new System.Drawing.Size(258, 18);
            this.oBASELOC_FG.TabIndex = 0;
            this.oBASELOC_FG.Tag = "CHKCOMBO1";
            this.oBASELOC_FG.Text = "l_Combo1";
            this.oBASELOC_FG.ValueItems = new string[0];
            this.oBASELOC_FG.WhereClause = null;
            // 
            // oneGridItem3
            // 
            this.oneGridItem3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.oneGridItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem3.Controls.Add(this.oPJT_CD);
            this.oneGridItem3.Controls.Add(this.oMGMT_CD);
            this.oneGridItem3.Controls.Add(this.oDOC_DT);
            this.oneGridItem3.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.LabelFieldField;
            this.oneGridItem3.Location = new System.Drawing.Point(0, 44);
            this.oneGridItem3.Name = "oneGridItem3";
            this.oneGridItem3.Size = new System.Drawing.Size(782, 22);
            this.oneGridItem3.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.FieldField;
            this.oneGridItem3.TabIndex = 2;
            // 
            // oPJT_CD
            // 
            // 
            // oPJT_CD.AControl
            // 
            this.oPJT_CD.AControl.AutoSkip = true;
            this.oPJT_CD.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oPJT_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oPJT_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPJT_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPJT_CD.AControl.Enabled = true;
            this.oPJT_CD.AControl.FocusedSelectAll = true;
            this.oPJT_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oPJT_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oPJT_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oPJT_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oPJT_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oPJT_CD.AControl.Name = "";
            this.oPJT_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPJT_CD.AControl.RequireInput = false;
            this.oPJT_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oPJT_CD.AControl.SelectedAllEnabled = false;
            this.oPJT_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oPJT_CD.AControl.TabIndex = 1;
            this.oPJT_CD.AControl.ValidCharacter = null;
            this.oPJT_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oPJT_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oPJT_CD.AControlValidCharacter = null;
            this.oPJT_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oPJT_CD.CControl
            // 
            this.oPJT_CD.CControl.AutoSkip = true;
            this.oPJT_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPJT_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oPJT_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPJT_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPJT_CD.CControl.Enabled = false;
            this.oPJT_CD.CControl.FocusedSelectAll = true;
            this.oPJT_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oPJT_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oPJT_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oPJT_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oPJT_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oPJT_CD.CControl.Name = "";
            this.oPJT_CD.CControl.ReadOnly = true;
            this.oPJT_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPJT_CD.CControl.RequireInput = false;
            this.oPJT_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oPJT_CD.CControl.SelectedAllEnabled = false;
            this.oPJT_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oPJT_CD.CControl.TabIndex = 3;
            this.oPJT_CD.CControl.TabStop = false;
            this.oPJT_CD.CControl.ValidCharacter = null;
            this.oPJT_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oPJT_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oPJT_CD.Code1 = null;
            this.oPJT_CD.Code2 = null;
            this.oPJT_CD.Code3 = null;
            this.oPJT_CD.CompanyCode = null;
            this.oPJT_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.PROJECT;
            this.oPJT_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oPJT_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oPJT_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1009, "프로젝트");
            this.oPJT_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oPJT_CD.Location = new System.Drawing.Point(522, 1);
            this.oPJT_CD.Name = "oPJT_CD";
            this.oPJT_CD.SearchKeyword = null;
            this.oPJT_CD.Size = new System.Drawing.Size(258, 18);
            this.oPJT_CD.TabIndex = 5;
            this.oPJT_CD.Text = "l_Text_Button_Text4";
            this.oPJT_CD.WhereClause = null;
            // 
            // oMGMT_CD
            // 
            // 
            // oMGMT_CD.AControl
            // 
            this.oMGMT_CD.AControl.AutoSkip = true;
            this.oMGMT_CD.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oMGMT_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oMGMT_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oMGMT_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oMGMT_CD.AControl.Enabled = true;
            this.oMGMT_CD.AControl.FocusedSelectAll = true;
            this.oMGMT_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oMGMT_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oMGMT_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oMGMT_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oMGMT_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oMGMT_CD.AControl.Name = "";
            this.oMGMT_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oMGMT_CD.AControl.RequireInput = false;
            this.oMGMT_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oMGMT_CD.AControl.SelectedAllEnabled = false;
            this.oMGMT_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oMGMT_CD.AControl.TabIndex = 1;
            this.oMGMT_CD.AControl.ValidCharacter = null;
            this.oMGMT_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oMGMT_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oMGMT_CD.AControlValidCharacter = null;
            this.oMGMT_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oMGMT_CD.CControl
            // 
            this.oMGMT_CD.CControl.AutoSkip = true;
            this.oMGMT_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oMGMT_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oMGMT_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oMGMT_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oMGMT_CD.CControl.Enabled = false;
            this.oMGMT_CD.CControl.FocusedSelectAll = true;
            this.oMGMT_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oMGMT_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oMGMT_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oMGMT_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oMGMT_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oMGMT_CD.CControl.Name = "";
            this.oMGMT_CD.CControl.ReadOnly = true;
            this.oMGMT_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oMGMT_CD.CControl.RequireInput = false;
            this.oMGMT_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oMGMT_CD.CControl.SelectedAllEnabled = false;
            this.oMGMT_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oMGMT_CD.CControl.TabIndex = 3;
            this.oMGMT_CD.CControl.TabStop = false;
            this.oMGMT_CD.CControl.ValidCharacter = null;
            this.oMGMT_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oMGMT_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oMGMT_CD.Code1 = null;
            this.oMGMT_CD.Code2 = null;
            this.oMGMT_CD.Code3 = null;
            this.oMGMT_CD.CompanyCode = null;
            this.oMGMT_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.LP_COMPOSITE;
            this.oMGMT_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oMGMT_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oMGMT_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1010, "관리구분");
            this.oMGMT_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oMGMT_CD.Location = new System.Drawing.Point(262, 1);
            this.oMGMT_CD.Name = "oMGMT_CD";
            this.oMGMT_CD.SearchKeyword = null;
            this.oMGMT_CD.Size = new System.Drawing.Size(258, 18);
            this.oMGMT_CD.TabIndex = 3;
            this.oMGMT_CD.Text = "l_Text_Button_Text3";
            this.oMGMT_CD.WhereClause = "CTRL_CD = \'LP\'";
            // 
            // oDOC_DT
            // 
            // 
            // oDOC_DT.AControl
            // 
            this.oDOC_DT.AControl.CalendarBackColor = System.Drawing.Color.White;
            this.oDOC_DT.AControl.DayColor = System.Drawing.SystemColors.ControlText;
            this.oDOC_DT.AControl.FriDayColor = System.Drawing.Color.Blue;
            this.oDOC_DT.AControl.Location = new System.Drawing.Point(83, 0);
            this.oDOC_DT.AControl.Mask = "####/##/##";
            this.oDOC_DT.AControl.MaskBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDOC_DT.AControl.MaskEditBox.AccessibleDescription = "MaskedEdit TextBox";
            this.oDOC_DT.AControl.MaskEditBox.AccessibleName = "MaskedEditBox";
            this.oDOC_DT.AControl.MaskEditBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.oDOC_DT.AControl.MaskEditBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDOC_DT.AControl.MaskEditBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oDOC_DT.AControl.MaskEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oDOC_DT.AControl.MaskEditBox.ClipMode = Selneza.BCL.Windows.Controls.ClipModes.Value;
            this.oDOC_DT.AControl.MaskEditBox.Culture = new System.Globalization.CultureInfo("");
            this.oDOC_DT.AControl.MaskEditBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oDOC_DT.AControl.MaskEditBox.Enabled = true;
            this.oDOC_DT.AControl.MaskEditBox.FocusedSelectAll = true;
            this.oDOC_DT.AControl.MaskEditBox.ForeColor = System.Drawing.Color.Black;
            this.oDOC_DT.AControl.MaskEditBox.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oDOC_DT.AControl.MaskEditBox.IsRaiseDataChangedEvent = false;
            this.oDOC_DT.AControl.MaskEditBox.Location = new System.Drawing.Point(0, 0);
            this.oDOC_DT.AControl.MaskEditBox.Mask = "####/##/##";
            this.oDOC_DT.AControl.MaskEditBox.MaxLength = 10;
            this.oDOC_DT.AControl.MaskEditBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oDOC_DT.AControl.MaskEditBox.Name = "";
            this.oDOC_DT.AControl.MaskEditBox.PaddingCharacterInt = 32;
            this.oDOC_DT.AControl.MaskEditBox.PassivePromptCharacterInt = 95;
            this.oDOC_DT.AControl.MaskEditBox.PromptCharacterInt = 95;
            this.oDOC_DT.AControl.MaskEditBox.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oDOC_DT.AControl.MaskEditBox.RequireInput = true;
            this.oDOC_DT.AControl.MaskEditBox.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDOC_DT.AControl.MaskEditBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oDOC_DT.AControl.MaskEditBox.SelectedAllEnabled = false;
            this.oDOC_DT.AControl.MaskEditBox.Size = new System.Drawing.Size(67, 18);
            this.oDOC_DT.AControl.MaskEditBox.SpecialCultureValue = Selneza.BCL.Windows.Controls.SpecialCultureValues.None;
            this.oDOC_DT.AControl.MaskEditBox.TabIndex = 0;
            this.oDOC_DT.AControl.MaskEditBox.UseLocaleDefault = false;
            this.oDOC_DT.AControl.MaskEditBox.UseUserOverride = true;
            this.oDOC_DT.AControl.MaskEditBox.ValidCharacter = null;
            this.oDOC_DT.AControl.MaskEditBox.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oDOC_DT.AControl.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.oDOC_DT.AControl.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.oDOC_DT.AControl.Modified = false;
            this.oDOC_DT.AControl.Name = "";
            this.oDOC_DT.AControl.SelectedDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(228)))), ((int)(((byte)(153)))));
            this.oDOC_DT.AControl.ShowToDay = true;
            this.oDOC_DT.AControl.ShowTodayCircle = true;
            this.oDOC_DT.AControl.ShowUpDown = false;
            this.oDOC_DT.AControl.Size = new System.Drawing.Size(69, 18);
            this.oDOC_DT.AControl.SunDayColor = System.Drawing.Color.Red;
            this.oDOC_DT.AControl.TabIndex = 1;
            this.oDOC_DT.AControl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.oDOC_DT.AControl.TitleForeColor = System.Drawing.Color.Black;
            this.oDOC_DT.AControl.ToDayColor = System.Drawing.Color.Red;
            this.oDOC_DT.AControl.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
            this.oDOC_DT.AControl.Value = new System.DateTime(((long)(0)));
            this.oDOC_DT.AControl.VisibleButton = false;
            this.oDOC_DT.AControlButtonVisible = false;
            this.oDOC_DT.AControlSize = new System.Drawing.Size(69, 18);
            this.oDOC_DT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oDOC_DT.Code1 = null;
            this.oDOC_DT.Code2 = null;
            this.oDOC_DT.Code3 = null;
            this.oDOC_DT.CompanyCode = null;
            this.oDOC_DT.IsRequireControl = true;
            this.oDOC_DT.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oDOC_DT.LabelSize = new System.Drawing.Size(80, 18);
            this.oDOC_DT.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1011, "실적기간");
            this.oDOC_DT.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oDOC_DT.Location = new System.Drawing.Point(2, 1);
            this.oDOC_DT.Name = "oDOC_DT";
            this.oDOC_DT.RequiredInput = true;
            this.oDOC_DT.SearchKeyword = null;
            this.oDOC_DT.Size = new System.Drawing.Size(258, 18);
            this.oDOC_DT.TabIndex = 0;
            this.oDOC_DT.Text = "l_Date_Date1";
            this.oDOC_DT.WhereClause = null;
            // 
            // oneGridItem4
            // 
            this.oneGridItem4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.oneGridItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem4.Controls.Add(this.oREWORK_YN);
            this.oneGridItem4.Controls.Add(this.oLOT_NB);
            this.oneGridItem4.Controls.Add(this.oITEM_CD);
            this.oneGridItem4.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.LabelFieldField;
            this.oneGridItem4.Location = new System.Drawing.Point(0, 66);
            this.oneGridItem4.Name = "oneGridItem4";
            this.oneGridItem4.Size = new System.Drawing.Size(782, 22);
            this.oneGridItem4.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.FieldField;
            this.oneGridItem4.TabIndex = 3;
            // 
            // oREWORK_YN
            // 
            // 
            // oREWORK_YN.AControl
            // 
            this.oREWORK_YN.AControl.BackColor = System.Drawing.Color.White;
            this.oREWORK_YN.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.oREWORK_YN.AControl.Enabled = true;
            this.oREWORK_YN.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oREWORK_YN.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oREWORK_YN.AControl.IsChangeableDropDownStyle = true;
            this.oREWORK_YN.AControl.ItemHeight = 15;
            this.oREWORK_YN.AControl.Location = new System.Drawing.Point(83, 0);
            this.oREWORK_YN.AControl.Name = "";
            this.oREWORK_YN.AControl.ReadOnlyBpControl = false;
            this.oREWORK_YN.AControl.RequireInput = false;
            this.oREWORK_YN.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oREWORK_YN.AControl.SelectTotalInclude = true;
            this.oREWORK_YN.AControl.Size = new System.Drawing.Size(175, 18);
            this.oREWORK_YN.AControl.TabIndex = 1;
            this.oREWORK_YN.AControl.TimerIntervalu = 100;
            this.oREWORK_YN.AControl.TotalInclude = false;
            this.oREWORK_YN.AControlSize = new System.Drawing.Size(175, 18);
            this.oREWORK_YN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oREWORK_YN.Code1 = null;
            this.oREWORK_YN.Code2 = null;
            this.oREWORK_YN.Code3 = null;
            this.oREWORK_YN.CompanyCode = null;
            this.oREWORK_YN.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oREWORK_YN.LabelSize = new System.Drawing.Size(80, 18);
            this.oREWORK_YN.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1014, "재작업여부");
            this.oREWORK_YN.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oREWORK_YN.Location = new System.Drawing.Point(522, 1);
            this.oREWORK_YN.Name = "oREWORK_YN";
            this.oREWORK_YN.SearchKeyword = null;
            this.oREWORK_YN.SelectTotalInclude = true;
            this.oREWORK_YN.Size = new System.Drawing.Size(258, 18);
            this.oREWORK_YN.TabIndex = 6;
            this.oREWORK_YN.Text = "l_Combo1";
            this.oREWORK_YN.ValueItems = new string[0];
            this.oREWORK_YN.WhereClause = null;
            // 
            // oLOT_NB
            // 
            // 
            // oLOT_NB.AControl
            // 
            this.oLOT_NB.AControl.AutoSkip = true;
            this.oLOT_NB.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oLOT_NB.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oLOT_NB.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLOT_NB.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oLOT_NB.AControl.Enabled = true;
            this.oLOT_NB.AControl.FocusedSelectAll = true;
            this.oLOT_NB.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oLOT_NB.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oLOT_NB.AControl.IsRaiseDataChangedEvent = false;
            this.oLOT_NB.AControl.Location = new System.Drawing.Point(83, 0);
            this.oLOT_NB.AControl.Name = "";
            this.oLOT_NB.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oLOT_NB.AControl.RequireInput = false;
            this.oLOT_NB.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLOT_NB.AControl.SelectedAllEnabled = false;
            this.oLOT_NB.AControl.Size = new System.Drawing.Size(175, 18);
            this.oLOT_NB.AControl.TabIndex = 1;
            this.oLOT_NB.AControl.ValidCharacter = null;
            this.oLOT_NB.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oLOT_NB.AControlSize = new System.Drawing.Size(175, 18);
            this.oLOT_NB.AControlValidCharacter = null;
            this.oLOT_NB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oLOT_NB.Code1 = null;
            this.oLOT_NB.Code2 = null;
            this.oLOT_NB.Code3 = null;
            this.oLOT_NB.CompanyCode = null;
            this.oLOT_NB.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oLOT_NB.LabelSize = new System.Drawing.Size(80, 18);
            this.oLOT_NB.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1094, "실적LOT No");
            this.oLOT_NB.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLOT_NB.Location = new System.Drawing.Point(262, 1);
            this.oLOT_NB.Name = "oLOT_NB";
            this.oLOT_NB.SearchKeyword = null;
            this.oLOT_NB.Size = new System.Drawing.Size(258, 18);
            this.oLOT_NB.TabIndex = 5;
            this.oLOT_NB.Text = "l_Text1";
            this.oLOT_NB.WhereClause = null;
            // 
            // oITEM_CD
            // 
            this.oITEM_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oITEM_CD.Conditions.Add(new Selneza.Asp.Pages.Common.BPM.BpControls.Condition("0", Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1071, "0.품번")
                        , Selneza.Asp.Pages.Common.BPM.BpControls.ConditionCollection.ControlType.GridLPControlType));
            this.oITEM_CD.Conditions.Add(new Selneza.Asp.Pages.Common.BPM.BpControls.Condition("1", Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1072, "1.품명")
                        , Selneza.Asp.Pages.Common.BPM.BpControls.ConditionCollection.ControlType.GridLPControlType));
            this.oITEM_CD.Conditions.Add(new Selneza.Asp.Pages.Common.BPM.BpControls.Condition("2", Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1073, "2.규격")
                        , Selneza.Asp.Pages.Common.BPM.BpControls.ConditionCollection.ControlType.GridLPControlType));
            this.oITEM_CD.Conditions.Add(new Selneza.Asp.Pages.Common.BPM.BpControls.Condition("3", Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1095, "3.품번범위")
                        , Selneza.Asp.Pages.Common.BPM.BpControls.ConditionCollection.ControlType.Range));
            this.oITEM_CD.Conditions.Add(new Selneza.Asp.Pages.Common.BPM.BpControls.Condition("4", Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1096, "4.품번개별")
                        , Selneza.Asp.Pages.Common.BPM.BpControls.ConditionCollection.ControlType.Grid));
            this.oITEM_CD.ConditionSize = new System.Drawing.Size(156, 18);
            this.oITEM_CD.ConditionValue_Current = "";
            this.oITEM_CD.ConditionValue_Current_To = "";
            this.oITEM_CD.DateJpExpressionStyle = Selneza.BCL.Windows.Controls.ExpressionStyleEnums.DataFormat;
            this.oITEM_CD.DateJpShowEraComboButton = false;
            this.oITEM_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.ITEM2;
            this.oITEM_CD.LabelLeftPadding = 0;
            this.oITEM_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oITEM_CD.Location = new System.Drawing.Point(2, 1);
            this.oITEM_CD.Name = "oITEM_CD";
            this.oITEM_CD.SelectedIndex = 3;
            this.oITEM_CD.Size = new System.Drawing.Size(258, 18);
            this.oITEM_CD.SizeMode = Selneza.Asp.Pages.Common.BPM.BpControls.MultiConditionHelp.eSizeMode.Fixed;
            this.oITEM_CD.TabIndex = 3;
            this.oITEM_CD.TabStop = true;
            this.oITEM_CD.Text = "multiConditionHelp1";
            // 
            // oneGridItem5
            // 
            this.oneGridItem5.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.oneGridItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem5.Controls.Add(this.oTR_CD);
            this.oneGridItem5.Controls.Add(this.oDETAIL_YN);
            this.oneGridItem5.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.LabelFieldField;
            this.oneGridItem5.Location = new System.Drawing.Point(0, 88);
            this.oneGridItem5.Name = "oneGridItem5";
            this.oneGridItem5.Size = new System.Drawing.Size(782, 22);
            this.oneGridItem5.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.FieldField;
            this.oneGridItem5.TabIndex = 4;
            // 
            // oTR_CD
            // 
            // 
            // oTR_CD.AControl
            // 
            this.oTR_CD.AControl.AutoSkip = true;
            this.oTR_CD.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oTR_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oTR_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oTR_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oTR_CD.AControl.Enabled = true;
            this.oTR_CD.AControl.FocusedSelectAll = true;
            this.oTR_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oTR_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oTR_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oTR_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oTR_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oTR_CD.AControl.Name = "";
            this.oTR_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oTR_CD.AControl.RequireInput = false;
            this.oTR_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oTR_CD.AControl.SelectedAllEnabled = false;
            this.oTR_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oTR_CD.AControl.TabIndex = 1;
            this.oTR_CD.AControl.ValidCharacter = null;
            this.oTR_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oTR_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oTR_CD.AControlValidCharacter = null;
            this.oTR_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oTR_CD.CControl
            // 
            this.oTR_CD.CControl.AutoSkip = true;
            this.oTR_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oTR_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oTR_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oTR_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oTR_CD.CControl.Enabled = false;
            this.oTR_CD.CControl.FocusedSelectAll = true;
            this.oTR_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oTR_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oTR_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oTR_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oTR_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oTR_CD.CControl.Name = "";
            this.oTR_CD.CControl.ReadOnly = true;
            this.oTR_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oTR_CD.CControl.RequireInput = false;
            this.oTR_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oTR_CD.CControl.SelectedAllEnabled = false;
            this.oTR_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oTR_CD.CControl.TabIndex = 3;
            this.oTR_CD.CControl.TabStop = false;
            this.oTR_CD.CControl.ValidCharacter = null;
            this.oTR_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oTR_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oTR_CD.Code1 = null;
            this.oTR_CD.Code2 = null;
            this.oTR_CD.Code3 = null;
            this.oTR_CD.CompanyCode = null;
            this.oTR_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.CUST;
            this.oTR_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oTR_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oTR_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1196, "거래처");
            this.oTR_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oTR_CD.Location = new System.Drawing.Point(262, 1);
            this.oTR_CD.Name = "oTR_CD";
            this.oTR_CD.SearchKeyword = null;
            this.oTR_CD.Size = new System.Drawing.Size(258, 18);
            this.oTR_CD.TabIndex = 8;
            this.oTR_CD.Text = "l_Text_Button_Text3";
            // 
            // oDETAIL_YN
            // 
            // 
            // oDETAIL_YN.AControl
            // 
            this.oDETAIL_YN.AControl.BackColor = System.Drawing.Color.White;
            this.oDETAIL_YN.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.oDETAIL_YN.AControl.Enabled = true;
            this.oDETAIL_YN.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oDETAIL_YN.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oDETAIL_YN.AControl.IsChangeableDropDownStyle = true;
            this.oDETAIL_YN.AControl.ItemHeight = 15;
            this.oDETAIL_YN.AControl.Location = new System.Drawing.Point(83, 0);
            this.oDETAIL_YN.AControl.Name = "";
            this.oDETAIL_YN.AControl.ReadOnlyBpControl = false;
            this.oDETAIL_YN.AControl.RequireInput = false;
            this.oDETAIL_YN.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oDETAIL_YN.AControl.SelectTotalInclude = true;
            this.oDETAIL_YN.AControl.Size = new System.Drawing.Size(175, 18);
            this.oDETAIL_YN.AControl.TabIndex = 1;
            this.oDETAIL_YN.AControl.TimerIntervalu = 100;
            this.oDETAIL_YN.AControl.TotalInclude = false;
            this.oDETAIL_YN.AControlSize = new System.Drawing.Size(175, 18);
            this.oDETAIL_YN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oDETAIL_YN.Code1 = null;
            this.oDETAIL_YN.Code2 = null;
            this.oDETAIL_YN.Code3 = null;
            this.oDETAIL_YN.CompanyCode = null;
            this.oDETAIL_YN.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oDETAIL_YN.LabelSize = new System.Drawing.Size(80, 18);
            this.oDETAIL_YN.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1085, "사용보고");
            this.oDETAIL_YN.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oDETAIL_YN.Location = new System.Drawing.Point(2, 1);
            this.oDETAIL_YN.Name = "oDETAIL_YN";
            this.oDETAIL_YN.SearchKeyword = null;
            this.oDETAIL_YN.SelectTotalInclude = true;
            this.oDETAIL_YN.Size = new System.Drawing.Size(258, 18);
            this.oDETAIL_YN.TabIndex = 7;
            this.oDETAIL_YN.Text = "l_Combo1";
            this.oDETAIL_YN.WhereClause = null;
            // 
            // oneGridItem6
            // 
            this.oneGridItem6.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.oneGridItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem6.Controls.Add(this.oPLN_CD);
            this.oneGridItem6.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.LabelFieldField;
            this.oneGridItem6.Location = new System.Drawing.Point(0, 110);
            this.oneGridItem6.Name = "oneGridItem6";
            this.oneGridItem6.Size = new System.Drawing.Size(782, 22);
            this.oneGridItem6.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.FieldField;
            this.oneGridItem6.TabIndex = 5;
            // 
            // oPLN_CD
            // 
            // 
            // oPLN_CD.AControl
            // 
            this.oPLN_CD.AControl.AutoSkip = true;
            this.oPLN_CD.AControl.BackColor = System.Drawing.Color.White;
            this.oPLN_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oPLN_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPLN_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPLN_CD.AControl.Enabled = true;
            this.oPLN_CD.AControl.FocusedSelectAll = true;
            this.oPLN_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oPLN_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oPLN_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oPLN_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oPLN_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oPLN_CD.AControl.Name = "";
            this.oPLN_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPLN_CD.AControl.RequireInput = false;
            this.oPLN_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oPLN_CD.AControl.SelectedAllEnabled = false;
            this.oPLN_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oPLN_CD.AControl.TabIndex = 1;
            this.oPLN_CD.AControl.ValidCharacter = null;
            this.oPLN_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oPLN_CD.AControlBackColor = System.Drawing.Color.White;
            this.oPLN_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oPLN_CD.AControlValidCharacter = null;
            this.oPLN_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oPLN_CD.CControl
            // 
            this.oPLN_CD.CControl.AutoSkip = true;
            this.oPLN_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPLN_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oPLN_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPLN_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPLN_CD.CControl.Enabled = false;
            this.oPLN_CD.CControl.FocusedSelectAll = true;
            this.oPLN_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1182, "굴림체"), 9F);
            this.oPLN_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oPLN_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Normal;
            this.oPLN_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oPLN_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oPLN_CD.CControl.Name = "";
            this.oPLN_CD.CControl.ReadOnly = true;
            this.oPLN_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPLN_CD.CControl.RequireInput = false;
            this.oPLN_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oPLN_CD.CControl.SelectedAllEnabled = false;
            this.oPLN_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oPLN_CD.CControl.TabIndex = 3;
            this.oPLN_CD.CControl.TabStop = false;
            this.oPLN_CD.CControl.ValidCharacter = null;
            this.oPLN_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oPLN_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oPLN_CD.Code1 = null;
            this.oPLN_CD.Code2 = null;
            this.oPLN_CD.Code3 = null;
            this.oPLN_CD.CompanyCode = null;
            this.oPLN_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.CREGM0036;
            this.oPLN_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oPLN_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oPLN_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1086, "작업자");
            this.oPLN_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oPLN_CD.Location = new System.Drawing.Point(2, 1);
            this.oPLN_CD.Name = "oPLN_CD";
            this.oPLN_CD.SearchKeyword = null;
            this.oPLN_CD.Size = new System.Drawing.Size(258, 18);
            this.oPLN_CD.TabIndex = 2;
            this.oPLN_CD.Text = "l_Text_Button_Text1";
            this.oPLN_CD.WhereClause = null;
            // 
            // splitContainerExt1
            // 
            this.splitContainerExt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerExt1.Location = new System.Drawing.Point(0, 148);
            this.splitContainerExt1.Name = "splitContainerExt1";
            this.splitContainerExt1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerExt1.Panel1
            // 
            this.splitContainerExt1.Panel1.Controls.Add(this._flexH);
            this.splitContainerExt1.Panel1MinSize = 0;
            // 
            // splitContainerExt1.Panel2
            // 
            this.splitContainerExt1.Panel2.Controls.Add(this._flexD);
            this.splitContainerExt1.Panel2MinSize = 0;
            this.splitContainerExt1.Size = new System.Drawing.Size(792, 417);
            this.splitContainerExt1.SplitterDistance = 177;
            this.splitContainerExt1.TabIndex = 2;
            this.splitContainerExt1.TabStop = false;
            // 
            // _flexH
            // 
            this._flexH.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flexH.EnableShowScroll = true;
            this._flexH.Location = new System.Drawing.Point(0, 0);
            this._flexH.Name = "_flexH";
            this._flexH.Size = new System.Drawing.Size(792, 177);
            this._flexH.TabIndex = 0;
            this._flexH.Text = "flexGrid1";
            // 
            // _flexD
            // 
            this._flexD.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flexD.EnableShowScroll = true;
            this._flexD.Location = new System.Drawing.Point(0, 0);
            this._flexD.Name = "_flexD";
            this._flexD.Size = new System.Drawing.Size(792, 236);
            this._flexD.TabIndex = 0;
            this._flexD.Text = "flexGrid2";
            // 
            // btnBOM
            // 
            this.btnBOM.EnabledPullDownAutoChecked = true;
            this.btnBOM.EnabledPullDownChecked = false;
            this.btnBOM.EnabledPullDownMultiChecked = false;
            this.btnBOM.Name = "btnBOM";
            this.btnBOM.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1069, "일반 BOM[F10]");
            // 
            // btnBATCH_BOM
            // 
            this.btnBATCH_BOM.EnabledPullDownAutoChecked = true;
            this.btnBATCH_BOM.EnabledPullDownChecked = false;
            this.btnBATCH_BOM.EnabledPullDownMultiChecked = false;
            this.btnBATCH_BOM.Name = "btnBATCH_BOM";
            this.btnBATCH_BOM.Text = "BATCH BOM[F11]";
            // 
            // btnICM
            // 
            this.btnICM.EnabledPullDownAutoChecked = true;
            this.btnICM.EnabledPullDownChecked = false;
            this.btnICM.EnabledPullDownMultiChecked = false;
            this.btnICM.Name = "btnICM";
            this.btnICM.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1147, "개별입고적용[F3]");
            this.btnICM.Visible = false;
            // 
            // btnISU
            // 
            this.btnISU.EnabledPullDownAutoChecked = true;
            this.btnISU.EnabledPullDownChecked = false;
            this.btnISU.EnabledPullDownMultiChecked = false;
            this.btnISU.Name = "btnISU";
            this.btnISU.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1183, "출고적용");
            this.btnISU.Visible = false;
            // 
            // btnBulkInset
            // 
            this.btnBulkInset.EnabledPullDownAutoChecked = true;
            this.btnBulkInset.EnabledPullDownChecked = false;
            this.btnBulkInset.EnabledPullDownMultiChecked = false;
            this.btnBulkInset.Name = "btnBulkInset";
            this.btnBulkInset.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1184, "자재 일괄 등록");
            this.btnBulkInset.Visible = false;
            // 
            // btnTIME
            // 
            this.btnTIME.EnabledPullDownAutoChecked = true;
            this.btnTIME.EnabledPullDownChecked = false;
            this.btnTIME.EnabledPullDownMultiChecked = false;
            this.btnTIME.Name = "btnTIME";
            this.btnTIME.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015"
                    , 1228, "표준시간등록");
            this.btnTIME.Visible = false;
            // 
            // MFB0015
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CustomButtonItems.AddRange(new Selneza.Asp.Windows.Base.TitleBar.ButtonVS[] {
            this.btnTIME,
            this.btnBulkInset,
            this.btnISU,
            this.btnICM,
            this.btnBOM,
            this.btnBATCH_BOM});
            this.Name = "MFB0015";
            this._MainArea.ResumeLayout(false);
            this.oneGridItem1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oEMP_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oEMP_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDEPT_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDEPT_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDIV_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDIV_CD.CControl)).EndInit();
            this.oneGridItem2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_FG.AControl)).EndInit();
            this.oneGridItem3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oPJT_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oPJT_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oMGMT_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oMGMT_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDOC_DT.AControl.MaskEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDOC_DT.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDOC_DT)).EndInit();
            this.oneGridItem4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oREWORK_YN.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLOT_NB.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oITEM_CD)).EndInit();
            this.oneGridItem5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oTR_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oTR_CD.CControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDETAIL_YN.AControl)).EndInit();
            this.oneGridItem6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oPLN_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oPLN_CD.CControl)).EndInit();
            this.splitContainerExt1.Panel1.ResumeLayout(false);
            this.splitContainerExt1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerExt1)).EndInit();
            this.splitContainerExt1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexD)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
