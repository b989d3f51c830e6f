namespace Selneza.Asp.Pages.Production
{
    partial class RoutingHelpDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oOneGrid1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oBASELOC_FG = new Selneza.Asp.Windows.BpControls.L_Combo();
            this.oneGridItem2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oBASELOC_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oneGridItem3 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oLOC_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.btnCancel = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
            this.btnOK = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
            this.oneGridItem4 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.chkCopyRemarkYN = new Selneza.BCL.Windows.Controls.CheckBoxExt();
            this._MainArea.SuspendLayout();
            this.oneGridItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_FG.AControl)).BeginInit();
            this.oneGridItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.CControl)).BeginInit();
            this.oneGridItem3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.CControl)).BeginInit();
            this.oneGridItem4.SuspendLayout();
            this.SuspendLayout();
            // 
            // _MainArea
            // 
            this._MainArea.Controls.Add(this.btnOK);
            this._MainArea.Controls.Add(this.btnCancel);
            this._MainArea.Controls.Add(this.oOneGrid1);
            this._MainArea.Size = new System.Drawing.Size(327, 137);
            // 
            // oOneGrid1
            // 
            this.oOneGrid1.AutoScroll = true;
            this.oOneGrid1.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem1,
            this.oneGridItem2,
            this.oneGridItem3,
            this.oneGridItem4});
            this.oOneGrid1.Location = new System.Drawing.Point(3, 3);
            this.oOneGrid1.Name = "oOneGrid1";
            this.oOneGrid1.Size = new System.Drawing.Size(321, 104);
            this.oOneGrid1.TabIndex = 0;
            // 
            // oneGridItem1
            // 
            this.oneGridItem1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem1.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oneGridItem1.Controls.Add(this.oBASELOC_FG);
            this.oneGridItem1.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.DesignedSize;
            this.oneGridItem1.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem1.Name = "oneGridItem1";
            this.oneGridItem1.Size = new System.Drawing.Size(311, 22);
            this.oneGridItem1.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.DesignedSize;
            this.oneGridItem1.TabIndex = 0;
            // 
            // oBASELOC_FG
            // 
            // 
            // oBASELOC_FG.AControl
            // 
            this.oBASELOC_FG.AControl.BackColor = System.Drawing.Color.White;
            this.oBASELOC_FG.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.oBASELOC_FG.AControl.Enabled = true;
            this.oBASELOC_FG.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oBASELOC_FG.AControl.IsChangeableDropDownStyle = true;
            this.oBASELOC_FG.AControl.ItemHeight = 15;
            this.oBASELOC_FG.AControl.Items.AddRange(new object[] {
            Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1005, "0.창고"),
            Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1006, "1.공정"),
            Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1007, "2.외주공정")});
            this.oBASELOC_FG.AControl.Location = new System.Drawing.Point(83, 0);
            this.oBASELOC_FG.AControl.Name = "";
            this.oBASELOC_FG.AControl.ReadOnlyBpControl = false;
            this.oBASELOC_FG.AControl.RequireInput = false;
            this.oBASELOC_FG.AControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oBASELOC_FG.AControl.SelectTotalInclude = false;
            this.oBASELOC_FG.AControl.Size = new System.Drawing.Size(100, 18);
            this.oBASELOC_FG.AControl.TabIndex = 1;
            this.oBASELOC_FG.AControl.TimerIntervalu = 100;
            this.oBASELOC_FG.AControl.TotalInclude = false;
            this.oBASELOC_FG.AControlSize = new System.Drawing.Size(100, 18);
            this.oBASELOC_FG.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oBASELOC_FG.Code1 = null;
            this.oBASELOC_FG.Code2 = null;
            this.oBASELOC_FG.Code3 = null;
            this.oBASELOC_FG.CompanyCode = null;
            this.oBASELOC_FG.Items = new string[] {
        Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1005, "0.창고"),
        Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1006, "1.공정"),
        Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1007, "2.외주공정")};
            this.oBASELOC_FG.LabelBackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oBASELOC_FG.LabelSize = new System.Drawing.Size(80, 18);
            this.oBASELOC_FG.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1008, "구분");
            this.oBASELOC_FG.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oBASELOC_FG.Location = new System.Drawing.Point(2, 1);
            this.oBASELOC_FG.Name = "oBASELOC_FG";
            this.oBASELOC_FG.SearchKeyword = null;
            this.oBASELOC_FG.Size = new System.Drawing.Size(305, 18);
            this.oBASELOC_FG.TabIndex = 1;
            this.oBASELOC_FG.Text = "l_Combo1";
            this.oBASELOC_FG.ValueItems = new string[] {
        "0",
        "1",
        "2"};
            this.oBASELOC_FG.WhereClause = null;
            this.oBASELOC_FG.SelectionChanged += new Selneza.Asp.Windows.BpControls.SelectionChangedEventHandler(this.oBASELOC_FG_SelectionChanged);
            // 
            // oneGridItem2
            // 
            this.oneGridItem2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem2.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oneGridItem2.Controls.Add(this.oBASELOC_CD);

            this.oneGridItem2.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.DesignedSize;
            this.oneGridItem2.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem2.Name = "oneGridItem2";
            this.oneGridItem2.Size = new System.Drawing.Size(311, 22);
            this.oneGridItem2.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.DesignedSize;
            this.oneGridItem2.TabIndex = 1;
            // 
            // oBASELOC_CD
            // 
            // 
            // oBASELOC_CD.AControl
            // 
            this.oBASELOC_CD.AControl.AutoSkip = true;
            this.oBASELOC_CD.AControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oBASELOC_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oBASELOC_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oBASELOC_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oBASELOC_CD.AControl.Enabled = true;
            this.oBASELOC_CD.AControl.FocusedSelectAll = true;
            this.oBASELOC_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oBASELOC_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.AlphaNumeric;
            this.oBASELOC_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oBASELOC_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oBASELOC_CD.AControl.Name = "";
            this.oBASELOC_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oBASELOC_CD.AControl.RequireInput = true;
            this.oBASELOC_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oBASELOC_CD.AControl.SelectedAllEnabled = false;
            this.oBASELOC_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oBASELOC_CD.AControl.TabIndex = 1;
            this.oBASELOC_CD.AControl.ValidCharacter = null;
            this.oBASELOC_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oBASELOC_CD.AControlBackColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oBASELOC_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oBASELOC_CD.AControlValidCharacter = null;
            this.oBASELOC_CD.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            // 
            // oBASELOC_CD.CControl
            // 
            this.oBASELOC_CD.CControl.AutoSkip = true;
            this.oBASELOC_CD.CControl.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oBASELOC_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oBASELOC_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oBASELOC_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oBASELOC_CD.CControl.Enabled = false;
            this.oBASELOC_CD.CControl.FocusedSelectAll = true;
            this.oBASELOC_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oBASELOC_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.AlphaNumeric;
            this.oBASELOC_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oBASELOC_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oBASELOC_CD.CControl.Name = "";
            this.oBASELOC_CD.CControl.ReadOnly = true;
            this.oBASELOC_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oBASELOC_CD.CControl.RequireInput = false;
            this.oBASELOC_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oBASELOC_CD.CControl.SelectedAllEnabled = false;
            this.oBASELOC_CD.CControl.TabIndex = 3;
            this.oBASELOC_CD.CControl.TabStop = false;
            this.oBASELOC_CD.CControl.ValidCharacter = null;
            this.oBASELOC_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oBASELOC_CD.Code1 = null;
            this.oBASELOC_CD.Code2 = null;
            this.oBASELOC_CD.Code3 = null;
            this.oBASELOC_CD.CompanyCode = null;
            this.oBASELOC_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.V_PRWOPROC;
            this.oBASELOC_CD.HelpOk += new Selneza.Asp.Windows.BpControls.HelpOkEventHandler(this.oBASELOC_CD_HelpOk);
            this.oBASELOC_CD.HelpButtonClick += new Selneza.Asp.Windows.BpControls.HelpButtonClickEventHandler(this.oBASELOC_CD_HelpButtonClick);
            this.oBASELOC_CD.IsRequireControl = true;
            this.oBASELOC_CD.LabelBackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oBASELOC_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oBASELOC_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1004, "실적공정");
            this.oBASELOC_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oBASELOC_CD.Location = new System.Drawing.Point(2, 1);
            this.oBASELOC_CD.Name = "oBASELOC_CD";
            this.oBASELOC_CD.RequiredInput = true;
            this.oBASELOC_CD.SearchKeyword = null;
            this.oBASELOC_CD.Size = new System.Drawing.Size(305, 18);
            this.oBASELOC_CD.TabIndex = 2;
            this.oBASELOC_CD.Text = "l_Text_Button_Text4";
            // 
            // oneGridItem3
            // 
            this.oneGridItem3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem3.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oneGridItem3.Controls.Add(this.oLOC_CD);
            this.oneGridItem3.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.DesignedSize;
            this.oneGridItem3.Location = new System.Drawing.Point(0, 44);
            this.oneGridItem3.Name = "oneGridItem3";
            this.oneGridItem3.Size = new System.Drawing.Size(311, 22);
            this.oneGridItem3.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.DesignedSize;
            this.oneGridItem3.TabIndex = 2;
            // 
            // oLOC_CD
            // 
            // 
            // oLOC_CD.AControl
            // 
            this.oLOC_CD.AControl.AutoSkip = true;
            this.oLOC_CD.AControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oLOC_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oLOC_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLOC_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oLOC_CD.AControl.Enabled = true;
            this.oLOC_CD.AControl.FocusedSelectAll = true;
            this.oLOC_CD.AControl.ForeColor = System.Drawing.Color.Black;
            this.oLOC_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.AlphaNumeric;
            this.oLOC_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oLOC_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oLOC_CD.AControl.Name = "";
            this.oLOC_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oLOC_CD.AControl.RequireInput = true;
            this.oLOC_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oLOC_CD.AControl.SelectedAllEnabled = false;
            this.oLOC_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oLOC_CD.AControl.TabIndex = 1;
            this.oLOC_CD.AControl.ValidCharacter = null;
            this.oLOC_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oLOC_CD.AControlBackColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oLOC_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oLOC_CD.AControlValidCharacter = null;
            this.oLOC_CD.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            // 
            // oLOC_CD.CControl
            // 
            this.oLOC_CD.CControl.AutoSkip = true;
            this.oLOC_CD.CControl.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oLOC_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oLOC_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLOC_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oLOC_CD.CControl.Enabled = false;
            this.oLOC_CD.CControl.FocusedSelectAll = true;
            this.oLOC_CD.CControl.ForeColor = System.Drawing.Color.Black;
            this.oLOC_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.AlphaNumeric;
            this.oLOC_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oLOC_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oLOC_CD.CControl.Name = "";
            this.oLOC_CD.CControl.ReadOnly = true;
            this.oLOC_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oLOC_CD.CControl.RequireInput = false;
            this.oLOC_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oLOC_CD.CControl.SelectedAllEnabled = false;
            this.oLOC_CD.CControl.TabIndex = 3;
            this.oLOC_CD.CControl.TabStop = false;
            this.oLOC_CD.CControl.ValidCharacter = null;
            this.oLOC_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oLOC_CD.Code1 = null;
            this.oLOC_CD.Code2 = null;
            this.oLOC_CD.Code3 = null;
            this.oLOC_CD.CompanyCode = null;
            this.oLOC_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.V_PRWORKCNTR;
            this.oLOC_CD.HelpButtonClick += new Selneza.Asp.Windows.BpControls.HelpButtonClickEventHandler(this.oLOC_CD_HelpButtonClick);
            this.oLOC_CD.IsRequireControl = true;
            this.oLOC_CD.LabelBackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oLOC_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oLOC_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1003, "실적작업장");
            this.oLOC_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLOC_CD.Location = new System.Drawing.Point(2, 1);
            this.oLOC_CD.Name = "oLOC_CD";
            this.oLOC_CD.RequiredInput = true;
            this.oLOC_CD.SearchKeyword = null;
            this.oLOC_CD.Size = new System.Drawing.Size(305, 18);
            this.oLOC_CD.TabIndex = 3;
            this.oLOC_CD.Text = "l_Text_Button_Text4";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(248, 113);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 20);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1020, "취소");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(167, 113);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 20);
            this.btnOK.TabIndex = 4;
            this.btnOK.TabStop = false;
            this.btnOK.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1021, "확인");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // oneGridItem4
            // 
            this.oneGridItem4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem4.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.oneGridItem4.Controls.Add(this.chkCopyRemarkYN);
            this.oneGridItem4.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Default;
            this.oneGridItem4.Location = new System.Drawing.Point(0, 66);
            this.oneGridItem4.Name = "oneGridItem4";
            this.oneGridItem4.Size = new System.Drawing.Size(311, 22);
            this.oneGridItem4.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.Default;
            this.oneGridItem4.TabIndex = 3;
            // 
            // chkCopyRemarkYN
            // 
            this.chkCopyRemarkYN.BackColor = System.Drawing.Color.FromArgb(238,241,245);
            this.chkCopyRemarkYN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCopyRemarkYN.Location = new System.Drawing.Point(86, -1);
            this.chkCopyRemarkYN.Name = "chkCopyRemarkYN";
            this.chkCopyRemarkYN.Size = new System.Drawing.Size(126, 20);
            this.chkCopyRemarkYN.TabIndex = 3;
            this.chkCopyRemarkYN.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1156, "BOM 비고 복사");
            this.chkCopyRemarkYN.UseVisualStyleBackColor = false;
            // 
            // RoutingHelpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 194);
            this.Name = "RoutingHelpDlg";
            this.TitleText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1022, "경로 선택 도움창");
            this._MainArea.ResumeLayout(false);
            this.oneGridItem1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_FG.AControl)).EndInit();
            this.oneGridItem2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBASELOC_CD.CControl)).EndInit();
            this.oneGridItem3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLOC_CD.CControl)).EndInit();
            this.oneGridItem4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Selneza.Asp.Windows.OneControls.OneGrids.OneGrid oOneGrid1;
        private Selneza.BCL.Windows.Controls.RoundedButton btnOK;
        private Selneza.BCL.Windows.Controls.RoundedButton btnCancel;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem1;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem2;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem3;
        private Selneza.Asp.Windows.BpControls.L_Combo oBASELOC_FG;
        public Selneza.Asp.Windows.BpControls.L_Text_Button_Text oBASELOC_CD;
        public Selneza.Asp.Windows.BpControls.L_Text_Button_Text oLOC_CD;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem4;
        private Selneza.BCL.Windows.Controls.CheckBoxExt chkCopyRemarkYN;




    }
}
