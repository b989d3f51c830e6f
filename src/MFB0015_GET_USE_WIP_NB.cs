/*
 * Lets a user search work records by period, lot number and whether stock remains, then pick one
 * and hand it back to the caller. OpenDialog stores the caller's location and item codes and seeds
 * the period from the caller's dates. It then shows the form modally and returns the rows checked
 * in column "S" when Apply closes it with OK, and null otherwise. The search button, F12 and
 * moving forward past the last filter control all run DoSelect, which sends the filters in a fixed
 * order to one server call and binds the returned table to the result grid. StartInitControl
 * builds the grid columns and attaches the button handlers, so it has to run before any of this.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Pages.Common;

using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.FlexGrids.Events;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.BpControls;
using C1.Win.C1FlexGrid;

using Selneza.BCL.Windows.Controls;
using Melralia.SELNEZA.ICube.Service.Message;

namespace Selneza.Asp.Pages.Production 
{
    /// <summary>
    /// MFB0015_GET_USE_WIP_NB에 대한 요약 설명입니다.
    /// </summary>
    public class MFB0015_GET_USE_WIP_NB : Selneza.Asp.Windows.Forms.PageDialog
    {
        /// <summary>
        /// Set only by the constructor that takes the calling form; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private MFB0015 parentForm;

        /// <summary>
        /// The location, workplace and item codes come from OpenDialog and go into DoSelect's query
        /// unchanged; the two date fields are read only inside OpenDialog to seed the period.
        /// </summary>
        private string sBASELOC_CD;
        private string sLOC_CD;
        private string sWIP_DT_FROM;
        private string sWIP_DT_TO;
        private string sITEM_CD;
        private System.ComponentModel.IContainer components;
        private OneGrid oneGrid1;
        private OneGridItem oneGridItem1;
        private L_Text oLOT_NB;
        private L_Date_Date oWIP_DT;
        private OneGridItem oneGridItem2;
        /// <summary>
        /// Result grid; its column "S" holds the check boxes whose checked rows become the dialog's
        /// result.
        /// </summary>
        private FlexGrid _flexH;
        private L_Combo oREMAIN_YN;
        private RoundedButton _btnCancel;
        private RoundedButton _btnApply;
        private RoundedButton _btnRetireve;
		private L_Base l_Base1;

        public MFB0015_GET_USE_WIP_NB()
        {
            InitializeComponent();
        }

        public MFB0015_GET_USE_WIP_NB(MFB0015 Parent)
        {
            parentForm = Parent;

            InitializeComponent();
        }

        protected override void StartInitControl()
        {
            try
            {
                base.IsApplyStyle = true;				// 화면의 Language 적용
                this.StyleID       = this.Name;		// 각 화면별 Language 적용

                //grid 설정
                base.SetGrid(oneGrid1, _flexH);
                oneGrid1.UniqueID = oneGrid1.Name;
                _flexH.UniqueID = _flexH.Name ;

                oneGrid1.SetRelationGrid(RelationOption.VertDependent,_flexH);
                
                InitGrid();
                
                //초기화
                oREMAIN_YN.SelectedIndex = 0;

                //Event
                oneGrid1.BeforeItemFocusChange += new ItemFocusEventHandler(oneGrid1_BeforeItemFocusChange);

                // Handlers are attached here rather than in InitializeComponent, so the buttons do
                // nothing until StartInitControl has run; any exception during setup is shown by
                // the catch below instead of reaching the caller.
                _btnApply.Click += new System.EventHandler(this._btnApply_Click);
                _btnRetireve.Click += new System.EventHandler(this._btnRetireve_Click);
                _btnCancel.Click += new System.EventHandler(this._btnCancel_Click);

                // Lets pending window messages from the setup above be handled before returning.
                Application.DoEvents();
                
            }
            catch(Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex) ;
            }
        }


        /// <summary>
        /// 그리드 초기설정.
        /// </summary>
        private void InitGrid()
        {
            // headTitle has seven entries, so SetStart gets 7 + 1 = 8, and headIDX then runs from
            // 1 to 7. Each SetCol call below must keep the same order as these titles, or headers
            // and fields will not line up.
            string[] headTitle = new string[]{   "S"
					                             , LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1120, "작업번호" )
					                             , LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1121, "작업일자" )
					                             , LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1104, "공정" )
					                             , LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1105, "작업장" )
					                             , LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1122, "잔량" )
					                             , "LOT NO."
			                                };
            //grid 초기화
            _flexH.SetStart( 1, 1, headTitle.Length + 1, 1, false );
            _flexH.SetColHeadName( headTitle );

            //headerCheck 셋팅
            int headIDX = 1;
            // Column 1 is the "S" check column that GetCheckedRows("S") reads in Apply, OpenDialog
            // and the check handler.
            _flexH.SetColStyleCheck( headIDX++, "S" );

            //ReadOnly 상태
            _flexH.SetColStyle( headIDX++, "WIP_NB"	,100, false );
            // The field names given here, such as WIP_DT and REMAIN_QT, must match the column
            // names of the table DoSelect binds.
            _flexH.SetColStyle( headIDX++, "WIP_DT"	, 75, false, IGlobal.InfoConfig.SFormat.YearMonthDay );
            _flexH.SetColStyle( headIDX++, this.CL("BASELOC_NM")	, 100, false );
            _flexH.SetColStyle( headIDX++, this.CL("LOC_NM")   , 100, false );

            _flexH.SetColNumberCurrencyStyle( headIDX++, "REMAIN_QT", 75, false, IGlobal.InfoConfig.SFormat.Sys02, 17.6, true);
            _flexH.SetColStyle( headIDX++, "LOT_NB"				, 100, false );

            // grid 다국어 설정
            _flexH.SetMultiLanguage( new string[] { "BASELOC_NM", "LOC_NM" } );

            // The header check box is turned off, consistent with _flexH_CheckClick refusing a
            // check while another row is checked.
            _flexH.EnabledHeaderCheck = false;
            //Event
            _flexH.CheckClick += new CheckClickEventHandler(_flexH_CheckClick);

            _flexH.SetEnd( EndStyle.Simple );

        }

        /// <summary>
        /// 조회
        /// </summary>
        private void DoSelect()
        {
            try
            {
                DataTable dt = null;

                try
                {
                    MsgHandler.ShowMsgProgressAuto( LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1123, "조회중입니다." ) );

                    // Old rows are cleared before the call, so a failed search leaves the grid
                    // empty instead of showing stale results.
                    _flexH.ClearRow();

                    // Nine slots are filled in the order the server call expects: language,
                    // company, location, workplace, item, period start and end as typed in
                    // oWIP_DT, lot number, and the combo's value "0" or "1".
                    object[] obj = new object[9];
                    int idx = 0;

                    obj[idx++] = IGlobal.GlobalConfig.CApplication.Language;
                    obj[idx++] = IGlobal.InfoCompany.CompanyCode;
                    obj[idx++] = sBASELOC_CD;
                    obj[idx++] = sLOC_CD;
                    obj[idx++] = sITEM_CD;
                    obj[idx++] = oWIP_DT.AControl.Text;
                    obj[idx++] = oWIP_DT.BControl.Text;
                    // A blank or whitespace-only lot number is sent as null; any other text is
                    // sent untrimmed.
                    obj[idx++] = retNull(oLOT_NB.AControl.Text);
                    obj[idx++] = oREMAIN_YN.SelectedValue;

                    dt = (DataTable) IGlobal.IMFrame.Invoke("USP_MFB0015_GET_USE_WIP_NB_SELECT", obj);

                    _flexH.SetDataSource(dt);

                }
                catch(Exception ex)
                {
                    // Rethrowing lets the finally close the progress message before the outer
                    // catch shows the error.
                    throw ex;
                }
                finally
                {
                    MsgHandler.CloseMsgProgressAuto();
                }

                // A missing or empty table shows message M00006; a non-empty one moves focus to
                // the grid for picking.
                if (dt != null && dt.Rows.Count > 0)
                {
                     _flexH.Focus();
                }
                else
                {

                    MSG.Show(MSG.msgType.M00006);
                }

            }
            catch(Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex) ;
            }
        }

        /// <summary>
        /// opend Dialog
        /// </summary>
        /// <param name="m_sBASELOC_CD"></param>
        /// <returns></returns>
        public DataTable OpenDialog(string m_sBASELOC_CD, string m_sLOC_CD, string m_sWIP_DT_FROM, string m_sWIP_DT_TO, string m_sITEM_CD)
        {
            sBASELOC_CD = m_sBASELOC_CD;
            sLOC_CD = m_sLOC_CD;
            sWIP_DT_FROM = m_sWIP_DT_FROM;
            sWIP_DT_TO = m_sWIP_DT_TO;
            sITEM_CD = m_sITEM_CD;

            // When a from-date is passed it must be yyyyMMdd with at least 8 characters, or
            // Substring throws; the search start is then set six months earlier, e.g. "20240815"
            // shows as 2024/02/15.
            if(retNull(sWIP_DT_FROM) != null)
            {
                // Each part goes through retZero, so a blank part becomes 0, and non-numeric text
                // makes decimal.Parse throw FormatException, which OpenDialog does not catch.
                decimal iY = retZero(m_sWIP_DT_FROM.Substring(0,4));
                decimal iM = retZero(m_sWIP_DT_FROM.Substring(4,2));
                decimal iD = retZero(m_sWIP_DT_FROM.Substring(6,2));

                // DateTime throws ArgumentOutOfRangeException for a zero or out-of-range year,
                // month or day, such as month 13.
                DateTime dt = new DateTime((int)iY, (int)iM, (int)iD);

                // AddMonths clamps to the last valid day of the target month, so "20240831" gives
                // 20240229.
                oWIP_DT.AControl.Text = dt.AddMonths(-6).ToString("yyyyMMdd");
            }
            if(retNull(sWIP_DT_TO) != null)
            {
                // The to-date is copied unchanged, without the parsing applied to the from-date.
                oWIP_DT.BControl.Text = sWIP_DT_TO;
            }

            // Blocks until Apply or Cancel sets DialogResult and closes the form; closing the
            // window any other way gives Cancel, so null is returned.
            DialogResult dr = this.ShowDialog();

            if( dr == DialogResult.OK )
            {
                // Reads the checks again after the form has closed; _btnApply_Click has already
                // ensured at least one exists.
                return _flexH.GetCheckedRows("S");
            }
            else
            {
                return null;
            }
        }

        #region << Event >>

        private void oneGrid1_BeforeItemFocusChange(object sender, ItemFocusEventArgs e)
        {
            // Moving forward from the last enabled filter control runs the search and cancels the
            // focus change, so focus stays in the filter panel instead of leaving it.
            if( e.KeyDirection == KeyDirectionEnums.Forward
                && e.Control.Equals(oneGrid1.GetEnabledLastControl()))
            {
                this.DoSelect();
                e.Cancel = true;
            }
        }

        //취소
        private void _btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel makes OpenDialog return null.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //조회
        private void _btnRetireve_Click(object sender, System.EventArgs e)
        {
            this.DoSelect();
        }

        /// <summary>
        /// 선택적용 Click 이벤트
        /// </summary>
        private void _btnApply_Click(object sender, System.EventArgs e)
        {
            // 조회된 항목 또는 선택된 항목이 없으면 Message를 출력하고 반환한다.
            if( _flexH.RowCount <= 0 )
            {
                IGlobal.IMFrame.ShowMsg ( LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1124, "조회된 항목이 없습니다." ) );
                return;
            }

            // This is checked after RowCount, so an empty grid gets its own message first.
            if( _flexH.GetCheckedRows("S").Rows.Count <= 0 )
            {
                IGlobal.IMFrame.ShowMsg ( LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1125, "선택된 항목이 없습니다." ) );
                return;
            }

            // OK is the only result for which OpenDialog returns rows.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 항목 체크
        /// </summary>
        private void _flexH_CheckClick(object sender, CheckClickEventArgs e)
        {
            // 이미 체크된 항목이 있으면 새 체크를 취소한다. (한 항목만 체크 됨)
            if( _flexH.GetCheckedRows("S").Rows.Count < 1 )
            {
                // When nothing is checked yet the click is allowed, which is how the first row
                // gets checked.
                return;
            }

            // Only an attempt to check is refused; unchecking the checked row still passes, so the
            // user can switch rows by unchecking first.
            if(e.Checked == CheckEnum.Checked)
            {
                IGlobal.IMFrame.ShowMsg( LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1126, "한 항목만 선택할 수 있습니다." ), MessageBoxButtons.OK, Msg.IconType.AlertIcon );

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Function Key Event
        /// </summary>
        protected override void OnUIKeyDown(UIKeyEventArgs key)
        {
            switch( key.Key )
            {
                // F12 runs the same search as the search button; other keys are ignored here.
                case Keys.F12 :
                    this.DoSelect(); 
                    break;
            }
        }

        #endregion

        //Null값 검증
        #region << Functions >>
        private string retNull(object o)
        {
            // Returns the original text untrimmed if it has any non-space character, otherwise
            // null; for example " A1 " stays " A1 ", while "   " and null both become null.
            if(o != null)
            {
                if(!o.ToString().Trim().Equals(""))
                {
                    return o.ToString();
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Blank or null becomes 0; otherwise the text goes to decimal.Parse, so "12.5" gives 12.5
        /// and "abc" throws FormatException.
        /// </summary>
        private decimal retZero(object o)
        {
            if(retNull(o) != null)
                return decimal.Parse(retNull(o));
            else
                return 0;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 사용되고 있는 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only for explicit disposal, so the component container is released
            // only then, while base.Dispose runs in every case.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code
      
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oneGrid1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oLOT_NB = new Selneza.Asp.Windows.BpControls.L_Text();
            this.oWIP_DT = new Selneza.Asp.Windows.BpControls.L_Date_Date();
            this.oneGridItem2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this._flexH = new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid();
            this.oREMAIN_YN = new Selneza.Asp.Windows.BpControls.L_Combo();
			this.l_Base1 = new Selneza.Asp.Windows.BpControls.L_Base();
            this._btnRetireve = new Selneza.BCL.Windows.Controls.RoundedButton( this.components );
            this._btnApply  = new Selneza.BCL.Windows.Controls.RoundedButton( this.components );
            this._btnCancel    = new Selneza.BCL.Windows.Controls.RoundedButton( this.components );
            this._MainArea.SuspendLayout();
            this.oneGridItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oLOT_NB.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oWIP_DT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oWIP_DT.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oWIP_DT.AControl.MaskEditBox)).BeginInit();
			this.oneGridItem2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._flexH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oREMAIN_YN.AControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _MainArea
            //
            this._MainArea.Controls.Add(this._flexH);
            this._MainArea.Size = new System.Drawing.Size(600, 429);
            // 
            // oneGrid1
            // 
            this.oneGrid1.AutoScroll = true;
            this.oneGrid1.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem1,
            this.oneGridItem2});
            this.oneGrid1.Location = new System.Drawing.Point(7, 50);
            this.oneGrid1.Name = "oneGrid1";
            this.oneGrid1.Size = new System.Drawing.Size(600, 60);
            this.oneGrid1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.oneGrid1.TabIndex = 0;
            // 
            // oneGridItem1
            // 
            this.oneGridItem1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.oneGridItem1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oneGridItem1.Controls.Add(this.oLOT_NB);
            this.oneGridItem1.Controls.Add(this.oWIP_DT);
            this.oneGridItem1.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.WrapContents;
            this.oneGridItem1.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem1.Name = "oneGridItem1";
            this.oneGridItem1.Size = new System.Drawing.Size(590, 22);
            this.oneGridItem1.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.TopFixedSize;
            this.oneGridItem1.TabIndex = 0;
            // 
            // oLOT_NB
            // 
            this.oLOT_NB.AControl.AutoSkip = true;
            this.oLOT_NB.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oLOT_NB.AControl.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(138)), ((System.Byte)(170)), ((System.Byte)(206)));
            this.oLOT_NB.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLOT_NB.AControl.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.oLOT_NB.AControl.Enabled = true;
            this.oLOT_NB.AControl.FocusedSelectAll = true;
            this.oLOT_NB.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.AllInput;
            this.oLOT_NB.AControl.IsRaiseDataChangedEvent = false;
            this.oLOT_NB.AControl.Location = new System.Drawing.Point(79, 0);
            this.oLOT_NB.AControl.Name = "";
            this.oLOT_NB.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((System.Byte)(227)), ((System.Byte)(242)), ((System.Byte)(249)));
            this.oLOT_NB.AControl.RequireInput = false;
            this.oLOT_NB.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(199)));
            this.oLOT_NB.AControl.SelectedAllEnabled = false;
            this.oLOT_NB.AControl.Size = new System.Drawing.Size(174, 18);
            this.oLOT_NB.AControl.TabIndex = 1;
            this.oLOT_NB.AControl.ValidCharacter = null;
            this.oLOT_NB.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oLOT_NB.AControlSize = new System.Drawing.Size(174, 18);
            this.oLOT_NB.AControlValidCharacter = null;
            this.oLOT_NB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oLOT_NB.LabelBackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oLOT_NB.LabelSize = new System.Drawing.Size(76, 18);
            this.oLOT_NB.LabelText = "LOT NO.";
            this.oLOT_NB.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLOT_NB.Location = new System.Drawing.Point(260, 1);
            this.oLOT_NB.Name = "oLOT_NB";
            this.oLOT_NB.Size = new System.Drawing.Size(256, 18);
            this.oLOT_NB.TabIndex = 1;
            this.oLOT_NB.Text = "l_Text1";
            // 
            // oWIP_DT
            // 
            this.oWIP_DT.AControl.CalendarBackColor = System.Drawing.Color.White;
            this.oWIP_DT.AControl.DayColor = System.Drawing.SystemColors.ControlText;
            this.oWIP_DT.AControl.FriDayColor = System.Drawing.Color.Blue;
            this.oWIP_DT.AControl.Location = new System.Drawing.Point(79, 0);
            this.oWIP_DT.AControl.Mask = "####/##/##";
            this.oWIP_DT.AControl.MaskBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(199)));
            this.oWIP_DT.AControl.MaskEditBox.AccessibleDescription = "MaskedEdit TextBox";
            this.oWIP_DT.AControl.MaskEditBox.AccessibleName = "MaskedEditBox";
            this.oWIP_DT.AControl.MaskEditBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.oWIP_DT.AControl.MaskEditBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(199)));
            this.oWIP_DT.AControl.MaskEditBox.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(138)), ((System.Byte)(170)), ((System.Byte)(206)));
            this.oWIP_DT.AControl.MaskEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oWIP_DT.AControl.MaskEditBox.ClipMode = Selneza.BCL.Windows.Controls.ClipModes.ClipOnLostFocus;
            this.oWIP_DT.AControl.MaskEditBox.Culture = new System.Globalization.CultureInfo("");
            this.oWIP_DT.AControl.MaskEditBox.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.oWIP_DT.AControl.MaskEditBox.Enabled = true;
            this.oWIP_DT.AControl.MaskEditBox.FocusedSelectAll = true;
            this.oWIP_DT.AControl.MaskEditBox.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.AllInput;
            this.oWIP_DT.AControl.MaskEditBox.IsRaiseDataChangedEvent = false;
            this.oWIP_DT.AControl.MaskEditBox.Location = new System.Drawing.Point(0, 0);
            this.oWIP_DT.AControl.MaskEditBox.Mask = "####/##/##";
            this.oWIP_DT.AControl.MaskEditBox.MaxLength = 10;
            decimal minValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oWIP_DT.AControl.MaskEditBox.MinValue = minValue;
            this.oWIP_DT.AControl.MaskEditBox.Name = "";
            this.oWIP_DT.AControl.MaskEditBox.PaddingCharacterInt = 32;
            this.oWIP_DT.AControl.MaskEditBox.PassivePromptCharacterInt = 95;
            this.oWIP_DT.AControl.MaskEditBox.PromptCharacterInt = 95;
            this.oWIP_DT.AControl.MaskEditBox.ReadOnlyColor = System.Drawing.Color.FromArgb(((System.Byte)(227)), ((System.Byte)(242)), ((System.Byte)(249)));
            this.oWIP_DT.AControl.MaskEditBox.RequireInput = true;
            this.oWIP_DT.AControl.MaskEditBox.RequireInputColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(199)));
            this.oWIP_DT.AControl.MaskEditBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oWIP_DT.AControl.MaskEditBox.SelectedAllEnabled = false;
            this.oWIP_DT.AControl.MaskEditBox.Size = new System.Drawing.Size(67, 18);
            this.oWIP_DT.AControl.MaskEditBox.SpecialCultureValue = Selneza.BCL.Windows.Controls.SpecialCultureValues.None;
            this.oWIP_DT.AControl.MaskEditBox.TabIndex = 0;
            this.oWIP_DT.AControl.MaskEditBox.UseLocaleDefault = false;
            this.oWIP_DT.AControl.MaskEditBox.UseUserOverride = true;
            this.oWIP_DT.AControl.MaskEditBox.ValidCharacter = null;
            this.oWIP_DT.AControl.MaskEditBox.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.oWIP_DT.AControl.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.oWIP_DT.AControl.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.oWIP_DT.AControl.Modified = false;
            this.oWIP_DT.AControl.Name = "";
            this.oWIP_DT.AControl.SelectedDayColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(228)), ((System.Byte)(153)));
            this.oWIP_DT.AControl.ShowToDay = true;
            this.oWIP_DT.AControl.ShowTodayCircle = true;
            this.oWIP_DT.AControl.ShowUpDown = false;
            this.oWIP_DT.AControl.Size = new System.Drawing.Size(69, 18);
            this.oWIP_DT.AControl.SunDayColor = System.Drawing.Color.Red;
            this.oWIP_DT.AControl.TabIndex = 1;
            this.oWIP_DT.AControl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.oWIP_DT.AControl.TitleForeColor = System.Drawing.Color.Black;
            this.oWIP_DT.AControl.ToDayColor = System.Drawing.Color.Red;
            this.oWIP_DT.AControl.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
            this.oWIP_DT.AControl.Value = new System.DateTime(((long)(0)));
            this.oWIP_DT.AControl.VisibleButton = false;
            this.oWIP_DT.AControlButtonVisible = false;
            this.oWIP_DT.AControlSize = new System.Drawing.Size(69, 18);
            this.oWIP_DT.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oWIP_DT.IsRequireControl = true;
            this.oWIP_DT.LabelBackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oWIP_DT.LabelSize = new System.Drawing.Size(76, 18);
            this.oWIP_DT.LabelText = LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1127, "작업기간" );
            this.oWIP_DT.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oWIP_DT.Location = new System.Drawing.Point(2, 1);
            this.oWIP_DT.Name = "oWIP_DT";
            this.oWIP_DT.RequiredInput = true;
            this.oWIP_DT.Size = new System.Drawing.Size(256, 18);
            this.oWIP_DT.TabIndex = 0;
            this.oWIP_DT.Text = "l_Date_Date1";
            // 
            // oneGridItem2
            // 
            this.oneGridItem2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.oneGridItem2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oneGridItem2.Controls.Add(this._btnCancel);
            this.oneGridItem2.Controls.Add(this._btnApply);
            this.oneGridItem2.Controls.Add(this._btnRetireve);
			this.oneGridItem2.Controls.Add(this.l_Base1);
			this.oneGridItem2.Controls.Add(this.oREMAIN_YN);
            this.oneGridItem2.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.WrapContents;
            this.oneGridItem2.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem2.Name = "oneGridItem2";
            this.oneGridItem2.Size = new System.Drawing.Size(590, 22);
            this.oneGridItem2.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.TopFixedSize;
            this.oneGridItem2.TabIndex = 1;
            // 
            // _flexH
            // 
            this._flexH.EnableShowScroll = true;
            this._flexH.Location = new System.Drawing.Point(0, 66);
            this._flexH.Name = "_flexH";
            this._flexH.Size = new System.Drawing.Size(600, 363);
            this._flexH.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right);
            this._flexH.TabIndex = 0;
            this._flexH.Text = "flexGrid1";
            //
            // oREMAIN_YN
            //
            this.oREMAIN_YN.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(233)), ((System.Byte)(233)));
            this.oREMAIN_YN.AControl.Enabled = true;
            this.oREMAIN_YN.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(138)), ((System.Byte)(170)), ((System.Byte)(206)));
            this.oREMAIN_YN.AControl.IsChangeableDropDownStyle = true;
            this.oREMAIN_YN.AControl.ItemHeight = 15;
            this.oREMAIN_YN.AControl.Location = new System.Drawing.Point(79, 0);
            this.oREMAIN_YN.AControl.Name = "";
            this.oREMAIN_YN.AControl.ReadOnlyBpControl = false;
            this.oREMAIN_YN.AControl.RequireInput = false;
            this.oREMAIN_YN.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(199)));
            this.oREMAIN_YN.AControl.SelectTotalInclude = false;
            this.oREMAIN_YN.AControl.Size = new System.Drawing.Size(175, 18);
            this.oREMAIN_YN.AControl.TabIndex = 1;
            this.oREMAIN_YN.AControl.TimerIntervalu = 100;
            this.oREMAIN_YN.AControl.TotalInclude = true;
            this.oREMAIN_YN.AControlSize = new System.Drawing.Size(175, 18);
            this.oREMAIN_YN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oREMAIN_YN.Items = new string[] {
                                                    LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1159, "0. 무" ),
                                                    LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1160, "1. 유" )
                                                };
            this.oREMAIN_YN.LabelBackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.oREMAIN_YN.LabelSize = new System.Drawing.Size(76, 18);
            this.oREMAIN_YN.LabelText = LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1161, "잔량유무" );
            this.oREMAIN_YN.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oREMAIN_YN.Location = new System.Drawing.Point(2, 1);
            this.oREMAIN_YN.Name = "oREMAIN_YN";
            this.oREMAIN_YN.Size = new System.Drawing.Size(256, 18);
            this.oREMAIN_YN.TabIndex = 12;
            this.oREMAIN_YN.Text = "l_Combo1";
            this.oREMAIN_YN.TotalInclude = true;
            this.oREMAIN_YN.ValueItems = new string[] {
                                                          "0",
                                                          "1"
                                                     };
            //
            //l_Base1
            //
            this.l_Base1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.l_Base1.LabelBackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(240)), ((System.Byte)(245)));
            this.l_Base1.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Base1.Location = new System.Drawing.Point(260, 1);
            this.l_Base1.Name = "l_Base1";
            this.l_Base1.Size = new System.Drawing.Size(77, 18);
            this.l_Base1.TabIndex = 16;
            this.l_Base1.Text = "l_Base1";
            //
            // _btnRetireve
            //
            this._btnRetireve.Location = new System.Drawing.Point(339, 1);
            this._btnRetireve.Name = "_btnRetireve";
            this._btnRetireve.Size = new System.Drawing.Size(80, 20);
            this._btnRetireve.TabIndex = 17;
            this._btnRetireve.TabStop = false;
            this._btnRetireve.Text = LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1130, "조회[F12]" );
            //
            // _btnApply
            //
            this._btnApply.Location = new System.Drawing.Point(421, 1);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(80, 20);
            this._btnApply.TabIndex = 18;
            this._btnApply.TabStop = false;
            this._btnApply.Text = LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1129, "선택적용" );
            //
            // _btnCancel
            //
            this._btnCancel.Location = new System.Drawing.Point(503, 1);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(80, 20);
            this._btnCancel.TabIndex = 19;
            this._btnCancel.TabStop = false;
            this._btnCancel.Text = LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1128, "취소[ESC]" );
            

            // 
            // MFB0015_GET_USE_WIP_NB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 486);
            this.Controls.Add(this.oneGrid1);
            this.Name = "MFB0015_GET_USE_WIP_NB";
            this.TitleText = LangUtil.GetLangString( IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1131, "사용실적 도움창" );
            this.Controls.SetChildIndex(this._MainArea, 0);
            this.Controls.SetChildIndex(this.oneGrid1, 0);
            this._MainArea.ResumeLayout(false);
            this.oneGridItem1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oLOT_NB.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oWIP_DT.AControl.MaskEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oWIP_DT.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oWIP_DT)).EndInit();
            this.oneGridItem2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oREMAIN_YN.AControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
