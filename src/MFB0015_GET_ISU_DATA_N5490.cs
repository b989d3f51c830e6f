#region 작성정보

// 단위업무명 : 작업계획 > 생산계획/실적
// 작성내용 : 생산 실적 등록
//            - 작업 등록 프로그램
//

#endregion

#region USING문

using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Common.Prod;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;
using Selneza.BCL.Windows.Controls;
using System;
using System.Data;
using System.Windows.Forms;

#endregion;

namespace Selneza.Asp.Pages.Production
{
    /// <summary>
    /// MFB0015_GET_ISU_DATA_N5490에 대한 요약 설명입니다.
    /// </summary>
    public class MFB0015_GET_ISU_DATA_N5490 : PageDialog
    {
        /// <summary>
        /// A dialog opened from MFB0015 that loads issue rows for the chosen conditions into _flexH
        /// and takes one detail row of rework, location and equipment entries in _flexD.
        /// StartInitControl builds both grids and wires the events. StartInitData then copies the
        /// parent's defaults into the condition controls. Retrieving checks the conditions, runs
        /// USP_MFB0015_ISU_DATA_SELECT_N5490 and adds the single detail row. Apply stores the
        /// checked header rows and closes with DialogResult.OK, after which the caller reads
        /// GetApplyDataTable and GetDetailDataTable. m_parentForm supplies the default codes and
        /// the GetGrant level, so it must be set through the constructor that takes a parent.
        /// </summary>
        private MFB0015 m_parentForm;

        /// <summary>
        /// Wraps only _flexH, so index 0 in Binding and GetSelectedDataTable always refers to that
        /// grid.
        /// </summary>
        private BPM_ApplyGrids m_applyHelper;
        /// <summary>
        /// Used only to wrap the WHERE clause for the WR_WH_NM code help in _flexD_CodeHelp.
        /// </summary>
        private PageControledByEmpCodeHelper _controledEmp = null;
        /// <summary>
        /// Holds the checked header rows only after a successful Apply. Retrieve, Cancel and any
        /// exception in the button handler set it back to null, so a caller that gets null should
        /// treat the dialog as not applied.
        /// </summary>
        private DataTable m_dtApply;
        /// <summary>
        /// Recreated by AddNewRow on each retrieve that returns rows and bound to _flexD. It stays
        /// null until the first such retrieve, and a later empty retrieve does not replace it.
        /// </summary>
        private DataTable m_DetailDt;

        private FlexGrid _flexD;
        private System.ComponentModel.IContainer components;
        private PanelExt panelExt1;
        private LabelExt labelExt1;
        private OneGrid _oneCond;
        private FlexGrid _flexH;
        private OneGridItem oneGridItem1;
        private OneGridItem oneGridItem2;
        private OneGridItem oneGridItem3;
        private L_Text_Button_Text oCond_EMP_CD;
        private L_Text_Button_Text oCond_DEPT_CD;
        private L_Text_Button_Text oCond_DIV_CD;
        private L_Text_Button_Text oCond_LOC_CD;
        private L_Text_Button_Text oCond_BASELOC_CD;
        private L_Date_Date oCond_ISU_DT;

        private L_Text oCond_ITEM_LIKE;
        private L_Combo oCond_ITEM_FG;

        private RoundedButton _btnCancel;
        private RoundedButton _btnApply;
        private RoundedButton _btnRetireve;
        private L_Text_Button_Text oCond_PJT_CD;

        /// <summary>
        /// Leaves m_parentForm null. The parent-based defaults in StartInitData and the grant
        /// checks in SelectList then hit the exception handlers instead of working.
        /// </summary>
        public MFB0015_GET_ISU_DATA_N5490()
        {
            // This call is required by the Each Page Object.
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws if parent is not an MFB0015. The field is set before InitializeComponent
        /// so that later lifecycle steps can read it.
        /// </summary>
        public MFB0015_GET_ISU_DATA_N5490(object parent)
        {
            m_parentForm = (MFB0015)parent;

            // This call is required by the Each Page Object.
            InitializeComponent();
        }

        /// <summary>
        /// 사용자 컨트롤의 초기화를 수행합니다.
        /// </summary>
        protected override void StartInitControl()
        {
            // The steps run in order inside one try: grids first, then the helper that wraps the
            // configured _flexH, then events. An exception shows an error and skips every later
            // step, including event wiring.
            try
            {
                // ApplyStyle 지정을 기본 ON으로 설정
                this.IsApplyStyle = true;
                //컨트롤 초기화
                // 스타일 변경(그룹지역에 색상을 적용한다.)
                this.StyleID = this.PageID.ToString();
                // Registers the condition grid and both flex grids with the page base before their
                // columns are defined.
                this.SetGrid(_oneCond, _flexH, _flexD);
                
                // Each grid's UniqueID is set to its designer Name.
                _oneCond.UniqueID = _oneCond.Name;
                _flexH.UniqueID = _flexH.Name;
                _flexD.UniqueID = _flexD.Name;

                // Column layouts must exist before m_applyHelper binds data to _flexH and before
                // AddNewRow binds m_DetailDt to _flexD.
                InitGridH();
                InitGridD();

                m_applyHelper = new BPM_ApplyGrids(new BPM_ApplyGrid(_flexH));
                _controledEmp = new PageControledByEmpCodeHelper();


                // All three buttons share one handler, which tells them apart by comparing sender
                // to each field.
                _btnRetireve.Click += new EventHandler(_btnCommon_Click);
                _btnApply.Click += new EventHandler(_btnCommon_Click);
                _btnCancel.Click += new EventHandler(_btnCommon_Click);

                // Help clicks on the three location and division fields are cancelled, so their
                // popups never open. Only BASELOC and LOC are wired to OnHelpOK.
                oCond_BASELOC_CD.HelpButtonClick += new HelpButtonClickEventHandler(OnHelpButtonClick);
                oCond_LOC_CD.HelpButtonClick += new HelpButtonClickEventHandler(OnHelpButtonClick);
                oCond_DIV_CD.HelpButtonClick += new HelpButtonClickEventHandler(OnHelpButtonClick);
                oCond_BASELOC_CD.HelpOk += new HelpOkEventHandler(OnHelpOK);
                oCond_LOC_CD.HelpOk += new HelpOkEventHandler(OnHelpOK);

                // Lets pressing Tab on the last condition field start a query; see
                // oneGrid1_BeforeItemFocusChange.
                _oneCond.BeforeItemFocusChange += new ItemFocusEventHandler(this.oneGrid1_BeforeItemFocusChange);

                // The detail grid raises CodeHelp for the columns registered with SetCodeHelp in
                // InitGridD.
                _flexD.NotNullEvent += new NotNullEventHandler(this._flexD_NotNullEvent);
                _flexD.CodeHelp += new CodeHelpEventHandler(this._flexD_CodeHelp);
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// Fills each code (A) and name (C) pair from the parent form. m_parentForm must be
        /// non-null here, or the handler shows the exception and leaves the fields empty.
        /// </summary>
        protected override void StartInitData()
        {
            try
            {
                oCond_DIV_CD.AControlText = m_parentForm.GetDIV_CD;
                oCond_DEPT_CD.AControlText = m_parentForm.GetDEPT_CD;
                oCond_EMP_CD.AControlText = m_parentForm.GetEMP_CD;

                oCond_DIV_CD.CControlText = m_parentForm.GetDIV_NM;
                oCond_DEPT_CD.CControlText = m_parentForm.GetDEPT_NM;
                oCond_EMP_CD.CControlText = m_parentForm.GetEMP_NM;

                // The issue period defaults to the first day of the current month through today.
                oCond_ISU_DT.AControl.Text = IMFrame.Dt_MonthFirstDayShortString;
                oCond_ISU_DT.BControl.Text = IMFrame.Dt_TodayShortString;

                oCond_BASELOC_CD.AControlText = m_parentForm.GetBASELOC_CD;
                oCond_BASELOC_CD.CControlText = m_parentForm.GetBASELOC_NM;

                oCond_LOC_CD.AControlText = m_parentForm.GetLOC_CD;
                oCond_LOC_CD.CControlText = m_parentForm.GetLOC_NM;

                // 품번구분
                 oCond_ITEM_FG.SetDataSourceBind(
                     new Object[]
                    {
                        LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1190, "0. 품번")
                        , LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1191, "1. 품명")
                        , LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1192, "2. 규격")
                    }
                    ,
                    new Object[]
                    {
                         "0"
                        ,"1"
                        ,"2"
                    });

                 // The combo set up above carries the values "0", "1" and "2", which SelectList
                 // passes as the item-type parameter.
                 labelExt1.Text = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1193, "▶ 선택 된 품목을 일괄 등록합니다.");
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// 그리드 초기화(UDV 구성을 초기화)
        /// </summary>
        private void InitGridH()
        {
            // 스타트업 개수 결정
            string[] headName = {
                "S"                                     //0 선택
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1194, "출고번호") //1 출고번호
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1195, "출고일자") //2 출고일자
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1196, "거래처") //3 거래처
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1197, "출고품번") //4 출고품번
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1198, "출고품명") //5 출고품명
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1199, "품목구분") //6 품목구분
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1200, "수량") //7 수량
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1029, "LOT번호") //8 LOT번호
                ,"PROJECT"
            };

            //멀티언어 적용 적용
            //UDV 로 일부를 엔지니어가 적용할경우에는 그래도 멀티언어 처리는 적용.

            _flexH.SetStart(1, 1, headName.Length+1, 1, false);

            // headName has ten entries and SetStart was given Length+1, which is 11. The styles
            // below start at column 1 in the same order as headName, so adding a column means
            // adding it to both lists.
            _flexH.SetColHeadName(headName);
            //초기화
            int col = 1;

            // Check column S; m_applyHelper.GetSelectedDataTable reads the rows chosen here.
            _flexH.SetColStyleCheck(col++, "S");
            _flexH.SetColStyle(col++, "ISU_NB_ORG", 100, false, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);
            _flexH.SetColStyle(col++, "ISU_DT", 75, false, InfoConfig.SFormat.YearMonthDay);
            // CL wraps exactly the names later listed in SetMultiLanguage: ATTR_NM, ITEM_NM and
            // PJT_NM. A new multilingual column needs both.
            _flexH.SetColStyle(col++, CL("ATTR_NM"), 120, false, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);
            _flexH.SetColStyle(col++, "PITEM_CD", 100, false, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);
            _flexH.SetColStyle(col++, CL("ITEM_NM"), 120, false, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);
            _flexH.SetColStyle(col++, "ACCT_FG", 80, false, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);
            // Quantity is formatted with the system code pattern and summed in the footer set up
            // below.
            _flexH.SetColStyle(col++, "ITEM_QT", 80, false,
                InfoConfig.SFormat.GetSysCode("L", "02"), 17.6, true, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter);
            // LOT_NB and PJT_NM are the only header columns passed true here; every other column
            // is passed false.
            _flexH.SetColStyle(col++, "LOT_NB", 80, true, 20);
            _flexH.SetColStyle(col++, CL("PJT_NM"), 90, true, 30);

            //멀티언어 필드 설정
            _flexH.SetMultiLanguage(
                new string[] 
                {
                     "ATTR_NM"
                    ,"ITEM_NM"
                    ,"PJT_NM"
                    ,
                });
            //합계설정
            _flexH.SetFooter(0, "ITEM_QT", MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);

            // 콤보박스
            DataTable dtAcctFg = CtrlCode.GetCodeData2("ACCT_FG_01245678", null, CtrlDataType.GroupCodeHelp);
            // Shows FLAG_NM in place of the stored ACCT_FG code, taken from the ACCT_FG_01245678
            // code group.
            _flexH.SetDataMap(
                "ACCT_FG"
                , dtAcctFg
                , "FLAG_CD"
                , "FLAG_NM");

            // _flexH closes with NormalStyle, while _flexD uses HeaderStyle.
            _flexH.SetEnd(EndStyle.NormalStyle);
        }

        /// <summary>
        /// 그리드 초기화(UDV 구성을 초기화)
        /// </summary>
        private void InitGridD()
        {

            // 스타트업 개수 결정
            string[] headName = {
                LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1014, "재작업여부") //0 재작업여부
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1010, "관리구분") //1 관리구분
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1004, "실적공정") //2 실적공정
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1003, "실적작업장") //3 실적작업장
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1086, "작업자") //4 작업자
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1030, "설비") //5 설비
                ,LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1031, "비고") //6 비고
                
            };

            //멀티언어 적용 적용
            //UDV 로 일부를 엔지니어가 적용할경우에는 그래도 멀티언어 처리는 적용.

            _flexD.SetStart(1, 1, headName.Length+1, 1, false);
            // Header Text 설정
            _flexD.SetColHeadName(headName);
            //초기화
            int col = 1;

            // All seven detail columns are passed true, and REWORK_YN is also marked not-null
            // below.
            _flexD.SetColStyle(col++, "REWORK_YN", 80, true,
                C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
            _flexD.SetColStyle(col++, CL("MGMT_NM"), 90, true, 20 );
            _flexD.SetColStyle(col++, CL("WR_WH_NM"), 90, true);
            _flexD.SetColStyle(col++, CL("WR_LC_NM"), 90, true);
            _flexD.SetColStyle(col++, CL("PLN_NM"), 90, true);
            _flexD.SetColStyle(col++, CL("EQUIP_NM"), 90, true, 30);
            _flexD.SetColStyle(col++, CL("REMARK_DC"), 90, true, 60);
            
            //멀티언어 필드 설정
            _flexD.SetMultiLanguage(
                new string[] 
                {
                     "MGMT_NM"
                    ,"WR_WH_NM"
                    ,"WR_LC_NM"
                    ,"PLN_NM"
                    ,"EQUIP_NM"
                    ,"REMARK_DC"
                    ,
                });
            //필수 항복 체크
            _flexD.SetNotNullColumn("REWORK_YN");
            
            // Each registration links a displayed name column to the code column that
            // _flexD_CodeHelp fills. Those code columns must exist in m_DetailDt, which AddNewRow
            // creates.
            _flexD.SetCodeHelp(CL("MGMT_NM"), "MGMT_CD", CL("MGMT_NM")
                , CODEHELP_DEF.MGMTNM, new string[] { CL("MGMT_NM") });

            _flexD.SetCodeHelp(CL("WR_WH_NM"), "WR_WH_CD", CL("WR_WH_NM")
                , CODEHELP_DEF.BASELOC_PRS, new string[] { CL("WR_WH_NM") });

            _flexD.SetCodeHelp(CL("WR_LC_NM"), "WR_LC_CD", CL("WR_LC_NM")
                , CODEHELP_DEF.BASELOC_FG_MC, new string[] { CL("WR_LC_NM") });

            _flexD.SetCodeHelp(CL("PLN_NM"), "PLN_CD", CL("PLN_NM")
                , CODEHELP_DEF.BASELOC_LINE_CONTROL_SET00, new string[] { CL("PLN_NM") });

            // EQUIP_NM uses the same help definition as MGMT_NM. _flexD_CodeHelp separates them
            // through CTRL_CD 'P1' versus 'LP'.
            _flexD.SetCodeHelp(CL("EQUIP_NM"), "EQUIP_CD", CL("EQUIP_NM")
                , CODEHELP_DEF.MGMTNM, new string[] { CL("EQUIP_NM") });

            // 콤보박스
            DataTable dtReworkYn = CtrlCode.GetCodeData2("USR_YN", null, CtrlDataType.GroupCodeHelp);
            // REWORK_YN is picked from the USR_YN code group. Apply refuses to close while it is
            // empty.
            _flexD.SetDataMap(
                "REWORK_YN"
                , dtReworkYn
                , "FLAG_CD"
                , "FLAG_NM");

            _flexD.SetEnd(EndStyle.HeaderStyle);
        }

        #region ▶ Event
        /// <summary>
        /// 버튼 클릭 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnCommon_Click(object sender, EventArgs e)
        {

            try
            {
                // OnUIKeyDown also calls this handler, passing _btnRetireve as sender, so the cast
                // holds on that path too.
                RoundedButton btn = (RoundedButton)sender;
                if (btn.Equals(_btnRetireve))
                {
                    // m_dtApply is cleared after each retrieve so an earlier selection cannot
                    // outlive a new result set.
                    SelectList();
                    m_dtApply = null;
                }
                else if (btn.Equals(_btnApply))
                {
                    // Rows checked in _flexH; a null or empty result stops Apply with a message.
                    m_dtApply = m_applyHelper.GetSelectedDataTable(0);
                    if (m_dtApply == null || m_dtApply.Rows.Count < 1)
                    {
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1201, "적용할 항목을 선택해 주십시오."));
                        return;
                    }

                    // Reads the current row of _flexD, which is the single row AddNewRow created
                    // after a retrieve that returned rows.
                    if (String.IsNullOrEmpty(_flexD["REWORK_YN"].ToString()))
                    {
                        IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1203, "재작업여부는 필수입력입니다."));
                        // Puts focus back on the missing cell so the user can fill it and press
                        // Apply again.
                        _flexD.Select(_flexD.Row, "REWORK_YN", true);
                        return;
                    }

                    // OK is set before Close so the caller can tell Apply from Cancel and then
                    // read both getters.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (btn.Equals(this._btnCancel))
                {
                    // Cancel leaves m_DetailDt as it is; only m_dtApply is cleared.
                    m_dtApply = null;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure during a button action leaves nothing to apply.
                m_dtApply = null;
                IMFrame.ShowError(ex);
            }
        }

        private void OnHelpButtonClick(Object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            try
            {
                // Cancelling stops the popup. These codes can then change only through the parent
                // defaults or the cascades in OnHelpOK.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        private void OnHelpOK(Object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            try
            {
                // After a new BASELOC code is chosen, LOC is refilled with that location's default
                // in-location.
                if (sender.Equals(this.oCond_BASELOC_CD))
                {
                    // ReferenceEquals compares object identity, not string content. The same code
                    // returned as a new string instance still counts as a change and reloads LOC.
                    if (!Object.ReferenceEquals(e.OldValue, e.NewValue))
                    {
                        DataTable dt = BPM_Functions.Get_COMMON_BPM_GET_DEFAULT_LOCATION(InfoCompany.CompanyCode, e.NewValue.ToString());

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Only the first returned row is used.
                            oCond_LOC_CD.AControlText = dt.Rows[0]["INLOC_CD"].ToString();
                            oCond_LOC_CD.CControlText = dt.Rows[0][CL("INLOC_NM")].ToString();
                        }
                        else
                        {
                            // With no default, LOC is emptied, and CheckCond then blocks retrieval
                            // until a location is set.
                            oCond_LOC_CD.Clear();        
                        }
                    }
                }
                else if (sender.Equals(this.oCond_DIV_CD))
                {
                    if (!Object.ReferenceEquals(e.OldValue, e.NewValue))
                    {
                        // Changing the division clears both locations, which CheckCond requires,
                        // so they must be chosen again.
                        oCond_BASELOC_CD.Clear();
                        oCond_LOC_CD.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }
        #endregion;

        private void oneGrid1_BeforeItemFocusChange(object sender, ItemFocusEventArgs e)
        {
            try
            {
                // Tab on the last enabled condition control runs the query, and cancelling the
                // event keeps focus where it is.
                if (e.KeyDirection == KeyDirectionEnums.Tab)
                    if (Object.ReferenceEquals(e.Control, _oneCond.GetEnabledLastControl()))
                    {
                        SelectList();
                        e.Cancel = true;
                    }
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        

        private void _flexD_NotNullEvent(object sender, NotNullEventArgs e)
        {
            try
            {
                if (sender.Equals(_flexD))
                {
                    
                }
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        private void _flexD_CodeHelp(object sender, CodeHelpEventArgs e)
        {
            try
            {
                // Only typed codes (Code) and the F2 key are handled; any other source passes
                // through unchanged.
                if (e.Source == CodeHelpEnum.Code ||
                    e.Source == CodeHelpEnum.KeyF2)
                {
                    // result starts as Cancel, so an unmatched source path ends in the failure
                    // branch.
                    string codeFld = string.Empty, nameFld = string.Empty;
                    CODEHELP_RESULT result = CODEHELP_RESULT.Cancel;

                    if (e.ColumnName.Equals(CL("WR_WH_NM")))
                    {
                        codeFld = "WR_WH_CD";
                        nameFld = CL("WR_WH_NM");

                        // Warehouses are limited to the current division with BASELOC_FG 1 or 2.
                        // Quotes in the code are doubled, so a code A'1 becomes 'A''1' in the
                        // clause.
                        e.IHelpForm.WhereClause = _controledEmp.GetWorkProgressEtcWhere(string.Format("DIV_CD = '{0}' AND BASELOC_FG IN ('1','2')", (oCond_DIV_CD.AControlText ?? string.Empty).Replace("'", "''")));

                        Util.SetBaselocDialogName(e.IHelpForm, "12");
                    }
                    else if (e.ColumnName.Equals(CL("WR_LC_NM")))
                    {
                        // A location is chosen within a warehouse, so the current row must already
                        // hold WR_WH_CD.
                        if (String.IsNullOrEmpty(_flexD["WR_WH_CD"].ToString()))
                        {
                            string msg = LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1088, "실적공정을 먼저 입력해 주십시오.");
                            IMFrame.ShowMsg(msg);
                            e.Cancel = true;
                            return;
                        }

                        codeFld = "WR_LC_CD";
                        nameFld = CL("WR_LC_NM");

                        // Filters locations by the warehouse code, with quotes doubled in the same
                        // way.
                        e.IHelpForm.WhereClause = "BASELOC_CD = '" + _flexD["WR_WH_CD"].ToString().Replace("'", "''") + "'";

                        Util.SetBaselocDialogName(e.IHelpForm, "12");
                    }
                    else if (e.ColumnName == CL("MGMT_NM"))
                    {
                        codeFld = "MGMT_CD";
                        nameFld = CL("MGMT_NM");

                        // MGMT_NM and EQUIP_NM share one help definition, and this CTRL_CD filter
                        // is what separates their lists.
                        e.IHelpForm.WhereClause = "CTRL_CD = 'LP'";
                    }
                    else if (e.ColumnName == CL("EQUIP_NM"))
                    {
                        codeFld = "EQUIP_CD";
                        nameFld = CL("EQUIP_NM");

                        e.IHelpForm.WhereClause = "CTRL_CD = 'P1'";
                    }
                    else if (e.ColumnName == CL("PLN_NM"))
                    {
                        // PLN_NM sets no WhereClause here, so the help uses whatever filter it
                        // already carries.
                        codeFld = "PLN_CD";
                        nameFld = CL("PLN_NM");
                    }

                    // 코드로 도움창 검색
                    if (e.Source == CodeHelpEnum.Code)
                    {
                        // A typed value is searched directly as Code1, while F2 below opens the
                        // dialog instead.
                        e.IHelpForm.Code1 = e.EditValue;
                        result = e.IHelpForm.CodeSearch();
                    }
                    // 도움창 버튼 클릭으로 도움창 검색
                    else if (e.Source == CodeHelpEnum.KeyF2)
                    {
                        result = e.IHelpForm.ShowHelpDialog();
                    }

                    // 도움창 결과
                    if (result == CODEHELP_RESULT.OK)
                    {
                        // A new warehouse makes the old location invalid, so WR_LC_CD and WR_LC_NM
                        // are blanked before the new values are written.
                        if (e.ColumnName == CL("WR_WH_NM"))
                        {
                            _flexD[e.Row, CL("WR_LC_NM")] = _flexD[e.Row, "WR_LC_CD"] = string.Empty;
                        }
                        // 코드, 명칭 표시
                        _flexD[e.Row, codeFld] = e.IHelpForm.CodeValues[0].ToString();
                        // Only the first code and name returned by the help are written.
                        _flexD[e.Row, nameFld] = e.IHelpForm.CodeNames[0].ToString();

                    }
                    else // 실패
                    {
                        // 코드직접 입력에서 실패시
                        if (e.Source == CodeHelpEnum.Code)
                            IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1041, "코드가 존재하지 않습니다."));

                        // The "not found" message shows only for typed codes, while a closed F2
                        // dialog fails quietly. Either way focus returns to the name cell and the
                        // edit is cancelled.
                        _flexD.Select(e.Row, nameFld);
                        e.Cancel = true;
                    }

                    // F2, code 코드 도움창은 여기서 수행

                }

            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
                // Cancels the edit so a failed lookup leaves no partial value in the cell.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs three checks in order and stops at the first failure, showing its message. It
        /// returns true only when all pass.
        /// </summary>
        private bool CheckCond()
        {
            try
            {
                if (string.IsNullOrEmpty(oCond_DIV_CD.AControlText) ||
                    string.IsNullOrEmpty(oCond_DEPT_CD.AControlText) ||
                    string.IsNullOrEmpty(oCond_EMP_CD.AControlText))
                {
                    IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1204, "사업장/부서/사원은 필수입력입니다."), MessageBoxButtons.OK, Selneza.Asp.Windows.Forms.Msg.IconType.Information);
                    return false;
                }

                // Both dates must be exactly 8 characters, so a partly typed date fails here.
                if (string.IsNullOrEmpty(oCond_ISU_DT.AControlText) ||
                    oCond_ISU_DT.AControlText.Length != 8 ||
                    string.IsNullOrEmpty(oCond_ISU_DT.BControlText) ||
                    oCond_ISU_DT.BControlText.Length != 8)
                {
                    IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1205, "출고기간은 필수입력입니다."), MessageBoxButtons.OK, Selneza.Asp.Windows.Forms.Msg.IconType.Information);
                    return false;
                }

                // Both the warehouse and the location are needed; OnHelpOK can clear them.
                if (string.IsNullOrEmpty(oCond_BASELOC_CD.AControlText) ||
                    string.IsNullOrEmpty(oCond_LOC_CD.AControlText))
                {
                    IMFrame.ShowMsg(LangUtil.GetLangString(GlobalConfig.CApplication.Language, "MFB0015", 1206, "실적창고/실적장소는 필수입력입니다."), MessageBoxButtons.OK, Selneza.Asp.Windows.Forms.Msg.IconType.Information);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
                // An exception counts as failed validation, so SelectList does not query.
                return false;
            }
        }

        /// <summary>
        /// SELECT
        /// </summary>
        private void SelectList()
        {
            try
            {
                #region CHECK BLANK
                if (!CheckCond())
                {
                    return;
                }
                #endregion;

                // Both grids are cleared before the query, so the old detail row disappears even
                // when the new result is empty.
                _flexD.ClearRow();
                _flexH.ClearRow();
                
                // The 12 entries are positional and must follow the stored procedure's parameter
                // order.
                Object[] param = new Object[
                      12                                 //파라미터 수
                ];
                int i = 0;
                param[i++] = GlobalConfig.CApplication.Language;   //어플리케이션 언어
                param[i++] = InfoCompany.CompanyCode;              //회사코드
                param[i++] = oCond_DIV_CD.AControlText;                    //사업장
                // The parent's grant level decides the scope. At 3 only the department is sent, at
                // 4 both department and employee are sent, and below 3 both are null. CheckCond
                // still requires all three fields.
                param[i++] = this.m_parentForm.GetGrant >= 3 ? oCond_DEPT_CD.AControlText : null;              //부서
                param[i++] = this.m_parentForm.GetGrant == 4 ? oCond_EMP_CD.AControlText : null;               //사원
                param[i++] = oCond_ISU_DT.AControlText;              //출고일자FROM
                param[i++] = oCond_ISU_DT.BControlText;              //출고일자TO
                param[i++] = oCond_BASELOC_CD.AControlText;                    //실적창고
                param[i++] = oCond_LOC_CD.AControlText;                    //실적장소
                // The value "0", "1" or "2" from the combo bound in StartInitData.
                param[i++] = oCond_ITEM_FG.SelectedValue;                  //품목구분
                param[i++] = oCond_ITEM_LIKE.AControlText;                 //품목코드 명
                param[i++] = oCond_PJT_CD.AControlText;                    //프로젝트

                // The result is cast to DataTable; if Invoke returns some other type, the cast
                // throws and the handler shows the error.
                DataTable dt = (DataTable)IMFrame.Invoke("USP_MFB0015_ISU_DATA_SELECT_N5490",param);

                // Binding comes before the row check so _flexH shows the result even when no
                // detail row follows.
                m_applyHelper.Binding(0, dt);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // The detail row exists only when the query returned rows, so Apply's
                    // REWORK_YN check relies on a non-empty retrieve.
                    AddNewRow();
                }
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }
        #region IPersist Members

        protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs key)
        {
            try
            {
                // F12 acts like the retrieve button and is consumed here.
                if (key.Key == Keys.F12)
                {
                    _btnCommon_Click(this._btnRetireve, EventArgs.Empty);
                    key.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        #endregion

        private void AddNewRow()
        {
            try
            {   
                // 그리드 바인딩
                m_DetailDt = new DataTable();
                // Defines REWORK_YN, five code and name pairs and REMARK_DC, all strings. The
                // names match the _flexD columns and the codes match the SetCodeHelp targets, so a
                // column added to one place must be added to the others.
                m_DetailDt.BeginInit();
               
                m_DetailDt.Columns.Add("REWORK_YN", typeof(String));
                m_DetailDt.Columns.Add("MGMT_CD", typeof(String));
                m_DetailDt.Columns.Add("MGMT_NM", typeof(String));
                m_DetailDt.Columns.Add("WR_WH_CD", typeof(String));
                m_DetailDt.Columns.Add("WR_WH_NM", typeof(String));
                m_DetailDt.Columns.Add("WR_LC_CD", typeof(String));
                m_DetailDt.Columns.Add("WR_LC_NM", typeof(String));
                m_DetailDt.Columns.Add("PLN_CD", typeof(String));
                m_DetailDt.Columns.Add("PLN_NM", typeof(String));
                m_DetailDt.Columns.Add("EQUIP_CD", typeof(String));
                m_DetailDt.Columns.Add("EQUIP_NM", typeof(String));
                m_DetailDt.Columns.Add("REMARK_DC", typeof(String));

                m_DetailDt.EndInit();
                // Accepting changes on the empty table leaves no pending state before the grid
                // adds its row.
                m_DetailDt.AcceptChanges();

                _flexD.SetDataSource(m_DetailDt);
                // Exactly one data row is added; every applied header row shares these detail
                // values.
                _flexD.AddDataRow();
                _flexD.AddFinished("REWORK_YN", true);
            }
            catch (Exception ex)
            {
                IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns null unless Apply succeeded.
        /// </summary>
        public DataTable GetApplyDataTable()
        {
            return m_dtApply;
        }

        /// <summary>
        /// May be null if no retrieve has returned rows. It is not cleared by Cancel, so check
        /// DialogResult first.
        /// </summary>
        public DataTable GetDetailDataTable() 
        {
            return m_DetailDt;
        }

        /// <summary>
        /// 사용하는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the three buttons created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 코드 분석기에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._oneCond = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oCond_EMP_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oneGridItem2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oCond_LOC_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oCond_BASELOC_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oCond_ISU_DT = new Selneza.Asp.Windows.BpControls.L_Date_Date();
            this.oneGridItem3 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this._btnCancel = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
            this._btnApply = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
            this._btnRetireve = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
            this.oCond_ITEM_LIKE = new Selneza.Asp.Windows.BpControls.L_Text();
            this.oCond_ITEM_FG = new Selneza.Asp.Windows.BpControls.L_Combo();
            this._flexH = new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid();
            this._flexD = new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid();
            this.labelExt1 = new Selneza.BCL.Windows.Controls.LabelExt();
            this.panelExt1 = new Selneza.BCL.Windows.Controls.PanelExt();
            this.oCond_DEPT_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oCond_DIV_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this.oCond_PJT_CD = new Selneza.Asp.Windows.BpControls.L_Text_Button_Text();
            this._MainArea.SuspendLayout();
            this.oneGridItem1.SuspendLayout();
            this.oneGridItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oCond_ISU_DT)).BeginInit();
            this.oneGridItem3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexD)).BeginInit();
            this.panelExt1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _MainArea
            // 
            this._MainArea.Controls.Add(this._flexD);
            this._MainArea.Controls.Add(this.panelExt1);
            this._MainArea.Controls.Add(this._flexH);
            this._MainArea.Controls.Add(this._oneCond);
            this._MainArea.Location = new System.Drawing.Point(0, 0);
            this._MainArea.Size = new System.Drawing.Size(825, 479);
            // 
            // _oneCond
            // 
            this._oneCond.AutoScroll = true;
            this._oneCond.Dock = System.Windows.Forms.DockStyle.Top;
            this._oneCond.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem1,
            this.oneGridItem2,
            this.oneGridItem3});
            this._oneCond.Location = new System.Drawing.Point(0, 0);
            this._oneCond.Name = "_oneCond";
            this._oneCond.Size = new System.Drawing.Size(825, 82);
            this._oneCond.TabIndex = 0;
            // 
            // oneGridItem1
            // 
            this.oneGridItem1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem1.Controls.Add(this.oCond_EMP_CD);
            this.oneGridItem1.Controls.Add(this.oCond_DEPT_CD);
            this.oneGridItem1.Controls.Add(this.oCond_DIV_CD);
            this.oneGridItem1.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Column1ItemControlAutoSize;
            this.oneGridItem1.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem1.Name = "oneGridItem1";
            this.oneGridItem1.Size = new System.Drawing.Size(815, 22);
            this.oneGridItem1.SizeMode = ((Selneza.Asp.Windows.OneControls.OneGrids.SizeMode)(((Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemAnchor | Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemResizable) 
            | Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemSelectable)));
            this.oneGridItem1.TabIndex = 0;
            // 
            // oCond_EMP_CD
            // 
            // 
            // oCond_EMP_CD.AControl
            // 
            this.oCond_EMP_CD.AControl.AutoSkip = true;
            this.oCond_EMP_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_EMP_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_EMP_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_EMP_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_EMP_CD.AControl.Enabled = true;
            this.oCond_EMP_CD.AControl.FocusedSelectAll = true;
            this.oCond_EMP_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_EMP_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_EMP_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_EMP_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_EMP_CD.AControl.Name = "";
            this.oCond_EMP_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_EMP_CD.AControl.RequireInput = true;
            this.oCond_EMP_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_EMP_CD.AControl.SelectedAllEnabled = false;
            this.oCond_EMP_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oCond_EMP_CD.AControl.TabIndex = 1;
            this.oCond_EMP_CD.AControl.ValidCharacter = null;
            this.oCond_EMP_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_EMP_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_EMP_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oCond_EMP_CD.AControlValidCharacter = null;
            this.oCond_EMP_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oCond_EMP_CD.CControl
            // 
            this.oCond_EMP_CD.CControl.AutoSkip = true;
            this.oCond_EMP_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_EMP_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_EMP_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_EMP_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_EMP_CD.CControl.Enabled = false;
            this.oCond_EMP_CD.CControl.FocusedSelectAll = true;
            this.oCond_EMP_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_EMP_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_EMP_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oCond_EMP_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oCond_EMP_CD.CControl.Name = "";
            this.oCond_EMP_CD.CControl.ReadOnly = true;
            this.oCond_EMP_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_EMP_CD.CControl.RequireInput = false;
            this.oCond_EMP_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_EMP_CD.CControl.SelectedAllEnabled = false;
            this.oCond_EMP_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oCond_EMP_CD.CControl.TabIndex = 3;
            this.oCond_EMP_CD.CControl.ValidCharacter = null;
            this.oCond_EMP_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_EMP_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oCond_EMP_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.EMP_FIND_01;
            this.oCond_EMP_CD.IsRequireControl = true;
            this.oCond_EMP_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_EMP_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_EMP_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1000, "사원");
            this.oCond_EMP_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_EMP_CD.Location = new System.Drawing.Point(522, 1);
            this.oCond_EMP_CD.Name = "oCond_EMP_CD";
            this.oCond_EMP_CD.RequiredInput = true;
            this.oCond_EMP_CD.Size = new System.Drawing.Size(258, 18);
            this.oCond_EMP_CD.TabIndex = 2;
            this.oCond_EMP_CD.Text = "l_Text_Button_Text3";
            // 
            // oCond_DEPT_CD
            // 
            // 
            // oCond_DEPT_CD.AControl
            // 
            this.oCond_DEPT_CD.AControl.AutoSkip = true;
            this.oCond_DEPT_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_DEPT_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_DEPT_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_DEPT_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_DEPT_CD.AControl.Enabled = true;
            this.oCond_DEPT_CD.AControl.FocusedSelectAll = true;
            this.oCond_DEPT_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_DEPT_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_DEPT_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_DEPT_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_DEPT_CD.AControl.Name = "";
            this.oCond_DEPT_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_DEPT_CD.AControl.RequireInput = true;
            this.oCond_DEPT_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_DEPT_CD.AControl.SelectedAllEnabled = false;
            this.oCond_DEPT_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oCond_DEPT_CD.AControl.TabIndex = 1;
            this.oCond_DEPT_CD.AControl.ValidCharacter = null;
            this.oCond_DEPT_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_DEPT_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_DEPT_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oCond_DEPT_CD.AControlValidCharacter = null;
            this.oCond_DEPT_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oCond_DEPT_CD.CControl
            // 
            this.oCond_DEPT_CD.CControl.AutoSkip = true;
            this.oCond_DEPT_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_DEPT_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_DEPT_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_DEPT_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_DEPT_CD.CControl.Enabled = false;
            this.oCond_DEPT_CD.CControl.FocusedSelectAll = true;
            this.oCond_DEPT_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_DEPT_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_DEPT_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oCond_DEPT_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oCond_DEPT_CD.CControl.Name = "";
            this.oCond_DEPT_CD.CControl.ReadOnly = true;
            this.oCond_DEPT_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_DEPT_CD.CControl.RequireInput = false;
            this.oCond_DEPT_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_DEPT_CD.CControl.SelectedAllEnabled = false;
            this.oCond_DEPT_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oCond_DEPT_CD.CControl.TabIndex = 3;
            this.oCond_DEPT_CD.CControl.ValidCharacter = null;
            this.oCond_DEPT_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_DEPT_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oCond_DEPT_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.DEPT_PP;
            this.oCond_DEPT_CD.IsRequireControl = true;
            this.oCond_DEPT_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_DEPT_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_DEPT_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1001, "부서");
            this.oCond_DEPT_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_DEPT_CD.Location = new System.Drawing.Point(262, 1);
            this.oCond_DEPT_CD.Name = "oCond_DEPT_CD";
            this.oCond_DEPT_CD.RequiredInput = true;
            this.oCond_DEPT_CD.Size = new System.Drawing.Size(258, 18);
            this.oCond_DEPT_CD.TabIndex = 1;
            this.oCond_DEPT_CD.Text = "l_Text_Button_Text2";
            // 
            // oCond_DIV_CD
            // 
            // 
            // oCond_DIV_CD.AControl
            // 
            this.oCond_DIV_CD.AControl.AutoSkip = true;
            this.oCond_DIV_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_DIV_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_DIV_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_DIV_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_DIV_CD.AControl.Enabled = true;
            this.oCond_DIV_CD.AControl.FocusedSelectAll = true;
            this.oCond_DIV_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_DIV_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_DIV_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_DIV_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_DIV_CD.AControl.Name = "";
            this.oCond_DIV_CD.AControl.ReadOnly = true;
            this.oCond_DIV_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_DIV_CD.AControl.RequireInput = true;
            this.oCond_DIV_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_DIV_CD.AControl.SelectedAllEnabled = false;
            this.oCond_DIV_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oCond_DIV_CD.AControl.TabIndex = 1;
            this.oCond_DIV_CD.AControl.ValidCharacter = null;
            this.oCond_DIV_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_DIV_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_DIV_CD.AControlReadOnly = true;
            this.oCond_DIV_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oCond_DIV_CD.AControlValidCharacter = null;
            this.oCond_DIV_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oCond_DIV_CD.CControl
            // 
            this.oCond_DIV_CD.CControl.AutoSkip = true;
            this.oCond_DIV_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_DIV_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_DIV_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_DIV_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_DIV_CD.CControl.Enabled = false;
            this.oCond_DIV_CD.CControl.FocusedSelectAll = true;
            this.oCond_DIV_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_DIV_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_DIV_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oCond_DIV_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oCond_DIV_CD.CControl.Name = "";
            this.oCond_DIV_CD.CControl.ReadOnly = true;
            this.oCond_DIV_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_DIV_CD.CControl.RequireInput = false;
            this.oCond_DIV_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_DIV_CD.CControl.SelectedAllEnabled = false;
            this.oCond_DIV_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oCond_DIV_CD.CControl.TabIndex = 3;
            this.oCond_DIV_CD.CControl.ValidCharacter = null;
            this.oCond_DIV_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_DIV_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oCond_DIV_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.DIV;
            this.oCond_DIV_CD.IsRequireControl = true;
            this.oCond_DIV_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_DIV_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_DIV_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1002, "사업장");
            this.oCond_DIV_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_DIV_CD.Location = new System.Drawing.Point(2, 1);
            this.oCond_DIV_CD.Name = "oCond_DIV_CD";
            this.oCond_DIV_CD.RequiredInput = true;
            this.oCond_DIV_CD.Size = new System.Drawing.Size(258, 18);
            this.oCond_DIV_CD.TabIndex = 0;
            this.oCond_DIV_CD.Text = "l_Text_Button_Text1";
            // 
            // oneGridItem2
            // 
            this.oneGridItem2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem2.Controls.Add(this.oCond_LOC_CD);
            this.oneGridItem2.Controls.Add(this.oCond_BASELOC_CD);
            this.oneGridItem2.Controls.Add(this.oCond_ISU_DT);
            this.oneGridItem2.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Column1ItemControlAutoSize;
            this.oneGridItem2.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem2.Name = "oneGridItem2";
            this.oneGridItem2.Size = new System.Drawing.Size(815, 22);
            this.oneGridItem2.SizeMode = ((Selneza.Asp.Windows.OneControls.OneGrids.SizeMode)(((Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemAnchor | Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemResizable) 
            | Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemSelectable)));
            this.oneGridItem2.TabIndex = 1;
            // 
            // oCond_LOC_CD
            // 
            // 
            // oCond_LOC_CD.AControl
            // 
            this.oCond_LOC_CD.AControl.AutoSkip = true;
            this.oCond_LOC_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_LOC_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_LOC_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_LOC_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_LOC_CD.AControl.Enabled = true;
            this.oCond_LOC_CD.AControl.FocusedSelectAll = true;
            this.oCond_LOC_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_LOC_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_LOC_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_LOC_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_LOC_CD.AControl.Name = "";
            this.oCond_LOC_CD.AControl.ReadOnly = true;
            this.oCond_LOC_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_LOC_CD.AControl.RequireInput = true;
            this.oCond_LOC_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_LOC_CD.AControl.SelectedAllEnabled = false;
            this.oCond_LOC_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oCond_LOC_CD.AControl.TabIndex = 1;
            this.oCond_LOC_CD.AControl.ValidCharacter = null;
            this.oCond_LOC_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_LOC_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_LOC_CD.AControlReadOnly = true;
            this.oCond_LOC_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oCond_LOC_CD.AControlValidCharacter = null;
            this.oCond_LOC_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oCond_LOC_CD.CControl
            // 
            this.oCond_LOC_CD.CControl.AutoSkip = true;
            this.oCond_LOC_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_LOC_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_LOC_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_LOC_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_LOC_CD.CControl.Enabled = false;
            this.oCond_LOC_CD.CControl.FocusedSelectAll = true;
            this.oCond_LOC_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_LOC_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_LOC_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oCond_LOC_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oCond_LOC_CD.CControl.Name = "";
            this.oCond_LOC_CD.CControl.ReadOnly = true;
            this.oCond_LOC_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_LOC_CD.CControl.RequireInput = false;
            this.oCond_LOC_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_LOC_CD.CControl.SelectedAllEnabled = false;
            this.oCond_LOC_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oCond_LOC_CD.CControl.TabIndex = 3;
            this.oCond_LOC_CD.CControl.ValidCharacter = null;
            this.oCond_LOC_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_LOC_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oCond_LOC_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.BASELOC_FG_MC;
            this.oCond_LOC_CD.IsRequireControl = true;
            this.oCond_LOC_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_LOC_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_LOC_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1075, "실적장소");
            this.oCond_LOC_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_LOC_CD.Location = new System.Drawing.Point(522, 1);
            this.oCond_LOC_CD.Name = "oCond_LOC_CD";
            this.oCond_LOC_CD.RequiredInput = true;
            this.oCond_LOC_CD.Size = new System.Drawing.Size(258, 18);
            this.oCond_LOC_CD.TabIndex = 2;
            this.oCond_LOC_CD.Text = "l_Text_Button_Text5";
            // 
            // oCond_BASELOC_CD
            // 
            // 
            // oCond_BASELOC_CD.AControl
            // 
            this.oCond_BASELOC_CD.AControl.AutoSkip = true;
            this.oCond_BASELOC_CD.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_BASELOC_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_BASELOC_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_BASELOC_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_BASELOC_CD.AControl.Enabled = true;
            this.oCond_BASELOC_CD.AControl.FocusedSelectAll = true;
            this.oCond_BASELOC_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_BASELOC_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_BASELOC_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_BASELOC_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_BASELOC_CD.AControl.Name = "";
            this.oCond_BASELOC_CD.AControl.ReadOnly = true;
            this.oCond_BASELOC_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_BASELOC_CD.AControl.RequireInput = true;
            this.oCond_BASELOC_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_BASELOC_CD.AControl.SelectedAllEnabled = false;
            this.oCond_BASELOC_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oCond_BASELOC_CD.AControl.TabIndex = 1;
            this.oCond_BASELOC_CD.AControl.ValidCharacter = null;
            this.oCond_BASELOC_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_BASELOC_CD.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_BASELOC_CD.AControlReadOnly = true;
            this.oCond_BASELOC_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oCond_BASELOC_CD.AControlValidCharacter = null;
            this.oCond_BASELOC_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oCond_BASELOC_CD.CControl
            // 
            this.oCond_BASELOC_CD.CControl.AutoSkip = true;
            this.oCond_BASELOC_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_BASELOC_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_BASELOC_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_BASELOC_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_BASELOC_CD.CControl.Enabled = false;
            this.oCond_BASELOC_CD.CControl.FocusedSelectAll = true;
            this.oCond_BASELOC_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_BASELOC_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_BASELOC_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oCond_BASELOC_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oCond_BASELOC_CD.CControl.Name = "";
            this.oCond_BASELOC_CD.CControl.ReadOnly = true;
            this.oCond_BASELOC_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_BASELOC_CD.CControl.RequireInput = false;
            this.oCond_BASELOC_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_BASELOC_CD.CControl.SelectedAllEnabled = false;
            this.oCond_BASELOC_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oCond_BASELOC_CD.CControl.TabIndex = 3;
            this.oCond_BASELOC_CD.CControl.ValidCharacter = null;
            this.oCond_BASELOC_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_BASELOC_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oCond_BASELOC_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.BASELOC_PRS;
            this.oCond_BASELOC_CD.IsRequireControl = true;
            this.oCond_BASELOC_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_BASELOC_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_BASELOC_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1074, "실적창고");
            this.oCond_BASELOC_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_BASELOC_CD.Location = new System.Drawing.Point(262, 1);
            this.oCond_BASELOC_CD.Name = "oCond_BASELOC_CD";
            this.oCond_BASELOC_CD.RequiredInput = true;
            this.oCond_BASELOC_CD.Size = new System.Drawing.Size(258, 18);
            this.oCond_BASELOC_CD.TabIndex = 1;
            this.oCond_BASELOC_CD.Text = "l_Text_Button_Text4";
            // 
            // oCond_ISU_DT
            // 
            // 
            // oCond_ISU_DT.AControl
            // 
            this.oCond_ISU_DT.AControl.CalendarBackColor = System.Drawing.Color.White;
            this.oCond_ISU_DT.AControl.DayColor = System.Drawing.SystemColors.ControlText;
            this.oCond_ISU_DT.AControl.FriDayColor = System.Drawing.Color.Blue;
            this.oCond_ISU_DT.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_ISU_DT.AControl.Mask = "####/##/##";
            this.oCond_ISU_DT.AControl.MaskBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_ISU_DT.AControl.MaskEditBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_ISU_DT.AControl.MaskEditBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_ISU_DT.AControl.MaskEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_ISU_DT.AControl.MaskEditBox.ClipMode = Selneza.BCL.Windows.Controls.ClipModes.Exclude;
            this.oCond_ISU_DT.AControl.MaskEditBox.Culture = new System.Globalization.CultureInfo("");
            this.oCond_ISU_DT.AControl.MaskEditBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_ISU_DT.AControl.MaskEditBox.Enabled = true;
            this.oCond_ISU_DT.AControl.MaskEditBox.FocusedSelectAll = true;
            this.oCond_ISU_DT.AControl.MaskEditBox.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_ISU_DT.AControl.MaskEditBox.IsRaiseDataChangedEvent = false;
            this.oCond_ISU_DT.AControl.MaskEditBox.Location = new System.Drawing.Point(0, 0);
            this.oCond_ISU_DT.AControl.MaskEditBox.Mask = "####/##/##";
            this.oCond_ISU_DT.AControl.MaskEditBox.MaxLength = 10;
            this.oCond_ISU_DT.AControl.MaskEditBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oCond_ISU_DT.AControl.MaskEditBox.Name = "";
            this.oCond_ISU_DT.AControl.MaskEditBox.PaddingCharacterInt = 32;
            this.oCond_ISU_DT.AControl.MaskEditBox.PassivePromptCharacterInt = 95;
            this.oCond_ISU_DT.AControl.MaskEditBox.PromptCharacterInt = 95;
            this.oCond_ISU_DT.AControl.MaskEditBox.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_ISU_DT.AControl.MaskEditBox.RequireInput = true;
            this.oCond_ISU_DT.AControl.MaskEditBox.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_ISU_DT.AControl.MaskEditBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oCond_ISU_DT.AControl.MaskEditBox.SelectedAllEnabled = false;
            this.oCond_ISU_DT.AControl.MaskEditBox.Size = new System.Drawing.Size(67, 18);
            this.oCond_ISU_DT.AControl.MaskEditBox.SpecialCultureValue = Selneza.BCL.Windows.Controls.SpecialCultureValues.None;
            this.oCond_ISU_DT.AControl.MaskEditBox.TabIndex = 0;
            this.oCond_ISU_DT.AControl.MaskEditBox.UseLocaleDefault = false;
            this.oCond_ISU_DT.AControl.MaskEditBox.UseUserOverride = true;
            this.oCond_ISU_DT.AControl.MaskEditBox.ValidCharacter = null;
            this.oCond_ISU_DT.AControl.MaskEditBox.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_ISU_DT.AControl.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.oCond_ISU_DT.AControl.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.oCond_ISU_DT.AControl.Modified = false;
            this.oCond_ISU_DT.AControl.Name = "";
            this.oCond_ISU_DT.AControl.SelectedDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(228)))), ((int)(((byte)(153)))));
            this.oCond_ISU_DT.AControl.ShowToDay = true;
            this.oCond_ISU_DT.AControl.ShowTodayCircle = true;
            this.oCond_ISU_DT.AControl.ShowUpDown = false;
            this.oCond_ISU_DT.AControl.Size = new System.Drawing.Size(69, 18);
            this.oCond_ISU_DT.AControl.SunDayColor = System.Drawing.Color.Red;
            this.oCond_ISU_DT.AControl.TabIndex = 1;
            this.oCond_ISU_DT.AControl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.oCond_ISU_DT.AControl.TitleForeColor = System.Drawing.Color.Black;
            this.oCond_ISU_DT.AControl.ToDayColor = System.Drawing.Color.Red;
            this.oCond_ISU_DT.AControl.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
            this.oCond_ISU_DT.AControl.Value = new System.DateTime(0);
            this.oCond_ISU_DT.AControl.VisibleButton = false;
            this.oCond_ISU_DT.AControlButtonVisible = false;
            this.oCond_ISU_DT.AControlSize = new System.Drawing.Size(69, 18);
            this.oCond_ISU_DT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_ISU_DT.IsRequireControl = true;
            this.oCond_ISU_DT.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_ISU_DT.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_ISU_DT.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1207, "출고기간");
            this.oCond_ISU_DT.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_ISU_DT.Location = new System.Drawing.Point(2, 1);
            this.oCond_ISU_DT.Name = "oCond_ISU_DT";
            this.oCond_ISU_DT.RequiredInput = true;
            this.oCond_ISU_DT.Size = new System.Drawing.Size(258, 18);
            this.oCond_ISU_DT.TabIndex = 0;
            this.oCond_ISU_DT.Text = "l_Date_Date1";
            // 
            // oneGridItem3
            // 
            this.oneGridItem3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oneGridItem3.Controls.Add(this._btnCancel);
            this.oneGridItem3.Controls.Add(this._btnApply);
            this.oneGridItem3.Controls.Add(this._btnRetireve);
            this.oneGridItem3.Controls.Add(this.oCond_PJT_CD);
            this.oneGridItem3.Controls.Add(this.oCond_ITEM_LIKE);
            this.oneGridItem3.Controls.Add(this.oCond_ITEM_FG);
            this.oneGridItem3.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Column1ItemControlAutoSize;
            this.oneGridItem3.Location = new System.Drawing.Point(0, 44);
            this.oneGridItem3.Name = "oneGridItem3";
            this.oneGridItem3.Size = new System.Drawing.Size(815, 22);
            this.oneGridItem3.SizeMode = ((Selneza.Asp.Windows.OneControls.OneGrids.SizeMode)(((Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemAnchor | Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemResizable) 
            | Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.ItemSelectable)));
            this.oneGridItem3.TabIndex = 2;
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(705, 1);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 20);
            this._btnCancel.TabIndex = 4;
            this._btnCancel.TabStop = false;
            this._btnCancel.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1128, "취소[ESC]");
            // 
            // _btnApply
            // 
            this._btnApply.Location = new System.Drawing.Point(628, 1);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(75, 20);
            this._btnApply.TabIndex = 3;
            this._btnApply.TabStop = false;
            this._btnApply.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1129, "선택적용");
            // 
            // _btnRetireve
            // 
            this._btnRetireve.Location = new System.Drawing.Point(551, 1);
            this._btnRetireve.Name = "_btnRetireve";
            this._btnRetireve.Size = new System.Drawing.Size(75, 20);
            this._btnRetireve.TabIndex = 2;
            this._btnRetireve.TabStop = false;
            this._btnRetireve.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1130, "조회[F12]");
            // 
            // oCond_ITEM_LIKE
            // 
            this.oCond_ITEM_LIKE.AControl.AutoSkip = false;
            this.oCond_ITEM_LIKE.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oCond_ITEM_LIKE.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_ITEM_LIKE.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_ITEM_LIKE.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_ITEM_LIKE.AControl.Enabled = true;
            this.oCond_ITEM_LIKE.AControl.FocusedSelectAll = true;
            this.oCond_ITEM_LIKE.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_ITEM_LIKE.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_ITEM_LIKE.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_ITEM_LIKE.AControl.Location = new System.Drawing.Point(0, 0);
            this.oCond_ITEM_LIKE.AControl.MaxLength = 60;
            this.oCond_ITEM_LIKE.AControl.Name = "";
            this.oCond_ITEM_LIKE.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_ITEM_LIKE.AControl.RequireInput = false;
            this.oCond_ITEM_LIKE.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_ITEM_LIKE.AControl.SelectedAllEnabled = false;
            this.oCond_ITEM_LIKE.AControl.Size = new System.Drawing.Size(175, 18);
            this.oCond_ITEM_LIKE.AControl.TabIndex = 1;
            this.oCond_ITEM_LIKE.AControl.ValidCharacter = null;
            this.oCond_ITEM_LIKE.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_ITEM_LIKE.AControlAutoSkip = false;
            this.oCond_ITEM_LIKE.AControlMaxLength = 60;
            this.oCond_ITEM_LIKE.AControlSize = new System.Drawing.Size(175, 18);
            this.oCond_ITEM_LIKE.AControlValidCharacter = null;
            this.oCond_ITEM_LIKE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_ITEM_LIKE.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_ITEM_LIKE.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_ITEM_LIKE.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_ITEM_LIKE.Location = new System.Drawing.Point(85, 1);
            this.oCond_ITEM_LIKE.Name = "oCond_ITEM_LIKE";
            this.oCond_ITEM_LIKE.Size = new System.Drawing.Size(175, 18);
            this.oCond_ITEM_LIKE.TabIndex = 1;
            this.oCond_ITEM_LIKE.Text = "l_Text1";
            this.oCond_ITEM_LIKE.VisibleLabel = false;
            // 
            // oCond_ITEM_FG
            // 
            // 
            // oCond_ITEM_FG.AControl
            // 
            this.oCond_ITEM_FG.AControl.BackColor = System.Drawing.Color.White;
            this.oCond_ITEM_FG.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.oCond_ITEM_FG.AControl.Enabled = true;
            this.oCond_ITEM_FG.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_ITEM_FG.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_ITEM_FG.AControl.IsChangeableDropDownStyle = true;
            this.oCond_ITEM_FG.AControl.ItemHeight = 15;
            this.oCond_ITEM_FG.AControl.Location = new System.Drawing.Point(0, 0);
            this.oCond_ITEM_FG.AControl.Name = "";
            this.oCond_ITEM_FG.AControl.ReadOnlyBpControl = false;
            this.oCond_ITEM_FG.AControl.RequireInput = false;
            this.oCond_ITEM_FG.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_ITEM_FG.AControl.SelectTotalInclude = false;
            this.oCond_ITEM_FG.AControl.Size = new System.Drawing.Size(80, 18);
            this.oCond_ITEM_FG.AControl.TabIndex = 1;
            this.oCond_ITEM_FG.AControl.TimerIntervalu = 100;
            this.oCond_ITEM_FG.AControl.TotalInclude = false;
            this.oCond_ITEM_FG.AControlSize = new System.Drawing.Size(80, 18);
            this.oCond_ITEM_FG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_ITEM_FG.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_ITEM_FG.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_ITEM_FG.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_ITEM_FG.Location = new System.Drawing.Point(2, 1);
            this.oCond_ITEM_FG.Name = "oCond_ITEM_FG";
            this.oCond_ITEM_FG.Size = new System.Drawing.Size(81, 18);
            this.oCond_ITEM_FG.TabIndex = 0;
            this.oCond_ITEM_FG.Text = "l_Combo1";
            this.oCond_ITEM_FG.VisibleLabel = false;
            // 
            // _flexH
            // 
            this._flexH.Dock = System.Windows.Forms.DockStyle.Top;
            this._flexH.EnableShowScroll = true;
            this._flexH.Location = new System.Drawing.Point(0, 82);
            this._flexH.Name = "_flexH";
            this._flexH.Size = new System.Drawing.Size(825, 203);
            this._flexH.TabIndex = 1;
            this._flexH.Text = "flexGrid1";
            // 
            // _flexD
            // 
            this._flexD.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flexD.EnableShowScroll = true;
            this._flexD.Location = new System.Drawing.Point(0, 310);
            this._flexD.Name = "_flexD";
            this._flexD.Size = new System.Drawing.Size(825, 169);
            this._flexD.TabIndex = 3;
            this._flexD.Text = "flexGrid1";
            // 
            // labelExt1
            // 
            this.labelExt1.BorderColor = System.Drawing.Color.Empty;
            this.labelExt1.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 10F);
            this.labelExt1.Location = new System.Drawing.Point(3, 4);
            this.labelExt1.Name = "labelExt1";
            this.labelExt1.Resizeble = true;
            this.labelExt1.Size = new System.Drawing.Size(380, 18);
            this.labelExt1.TabIndex = 0;
            this.labelExt1.TextBold = true;
            // 
            // panelExt1
            // 
            this.panelExt1.Controls.Add(this.labelExt1);
            this.panelExt1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExt1.Location = new System.Drawing.Point(0, 285);
            this.panelExt1.Name = "panelExt1";
            this.panelExt1.Size = new System.Drawing.Size(825, 25);
            this.panelExt1.TabIndex = 2;
            // 
            // oCond_PJT_CD
            // 
            // 
            // oCond_PJT_CD.AControl
            // 
            this.oCond_PJT_CD.AControl.AutoSkip = true;
            this.oCond_PJT_CD.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_PJT_CD.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_PJT_CD.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_PJT_CD.AControl.Enabled = true;
            this.oCond_PJT_CD.AControl.FocusedSelectAll = true;
            this.oCond_PJT_CD.AControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_PJT_CD.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_PJT_CD.AControl.IsRaiseDataChangedEvent = false;
            this.oCond_PJT_CD.AControl.Location = new System.Drawing.Point(83, 0);
            this.oCond_PJT_CD.AControl.Name = "";
            this.oCond_PJT_CD.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_PJT_CD.AControl.RequireInput = false;
            this.oCond_PJT_CD.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_PJT_CD.AControl.SelectedAllEnabled = false;
            this.oCond_PJT_CD.AControl.Size = new System.Drawing.Size(50, 18);
            this.oCond_PJT_CD.AControl.TabIndex = 1;
            this.oCond_PJT_CD.AControl.ValidCharacter = null;
            this.oCond_PJT_CD.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_PJT_CD.AControlSize = new System.Drawing.Size(50, 18);
            this.oCond_PJT_CD.AControlValidCharacter = null;
            this.oCond_PJT_CD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            // 
            // oCond_PJT_CD.CControl
            // 
            this.oCond_PJT_CD.CControl.AutoSkip = true;
            this.oCond_PJT_CD.CControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_PJT_CD.CControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oCond_PJT_CD.CControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oCond_PJT_CD.CControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oCond_PJT_CD.CControl.Enabled = false;
            this.oCond_PJT_CD.CControl.FocusedSelectAll = true;
            this.oCond_PJT_CD.CControl.Font = new System.Drawing.Font(Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1182, "굴림체"), 9F);
            this.oCond_PJT_CD.CControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.Default;
            this.oCond_PJT_CD.CControl.IsRaiseDataChangedEvent = false;
            this.oCond_PJT_CD.CControl.Location = new System.Drawing.Point(155, 0);
            this.oCond_PJT_CD.CControl.Name = "";
            this.oCond_PJT_CD.CControl.ReadOnly = true;
            this.oCond_PJT_CD.CControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oCond_PJT_CD.CControl.RequireInput = false;
            this.oCond_PJT_CD.CControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oCond_PJT_CD.CControl.SelectedAllEnabled = false;
            this.oCond_PJT_CD.CControl.Size = new System.Drawing.Size(103, 18);
            this.oCond_PJT_CD.CControl.TabIndex = 3;
            this.oCond_PJT_CD.CControl.ValidCharacter = null;
            this.oCond_PJT_CD.CControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oCond_PJT_CD.CControlSize = new System.Drawing.Size(103, 18);
            this.oCond_PJT_CD.HelpID = Selneza.Asp.Windows.BpControls.CODEHELP_DEF.PJT;
            this.oCond_PJT_CD.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.oCond_PJT_CD.LabelSize = new System.Drawing.Size(80, 18);
            this.oCond_PJT_CD.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1009, "프로젝트");
            this.oCond_PJT_CD.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oCond_PJT_CD.Location = new System.Drawing.Point(262, 1);
            this.oCond_PJT_CD.Name = "oCond_PJT_CD";
            this.oCond_PJT_CD.Size = new System.Drawing.Size(287, 18);
            this.oCond_PJT_CD.TabIndex = 5;
            this.oCond_PJT_CD.Text = "l_Text_Button_Text1";
            // 
            // MFB0015_GET_ISU_DATA_N5490
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 536);
            this.Name = "MFB0015_GET_ISU_DATA_N5490";
            this.TitleText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1208, "출고 품목 적용");
            this._MainArea.ResumeLayout(false);
            this.oneGridItem1.ResumeLayout(false);
            this.oneGridItem2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oCond_ISU_DT)).EndInit();
            this.oneGridItem3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexD)).EndInit();
            this.panelExt1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion



    }	// end of public class MFB0015_GET_ISU_DATA_N5490 : Selneza.Asp.Windows.Forms.PageDialog
}	// end of namespace Selneza.Asp.Pages.Production
