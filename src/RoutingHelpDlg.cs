/*
 * Lets the user choose a base location type, a base location code and a location code, starting
 * from values in a caller-supplied option dictionary and writing a choice back into it.
 * StartInitControl creates the employee-scope helper and the settings reader, and StartInitData
 * then uses that reader to restore the checkbox before filling the controls. The selected type and
 * the base location code build the filters for the two code lookups, and changing an upstream
 * choice clears the codes below it. OK requires both codes, and every close saves the checkbox
 * state to the settings file and to the option dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.BCL.Windows.Controls;
using Selneza.BCL.Util.ICube;

namespace Selneza.Asp.Pages.Production {
    public partial class RoutingHelpDlg : PageDialog {
        /// <summary>
        /// Stored as the caller's own dictionary object, not a copy. Keys CUSTOMIZE, BASELOC_FG,
        /// the codes, the names and DIV_CD are read from it, and BOM_REMARK_DC_COPY is written into
        /// it on close, so the caller can read that value after the dialog returns.
        /// </summary>
        private Dictionary<string, string> option;
        /// <summary>
        /// Settings section for this dialog in the executable directory. It is created in
        /// StartInitControl and then used by StartInitData and OnClosing.
        /// </summary>
        private NeoICubeIniReader reader;

        /// <summary>
        /// Wraps the base location lookup filters with the extra conditions this helper returns.
        /// </summary>
        private Selneza.Asp.Pages.Common.BPM.PageControledByEmpCodeHelper _controledEmp;

        public RoutingHelpDlg(Dictionary<string, string> option) {
            this.option = option;
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }
		protected override void StartInitControl()
		{
    		_controledEmp = new PageControledByEmpCodeHelper();
			this.oOneGrid1.UniqueID = "oOneGrid1";
            this.oOneGrid1.BeforeItemFocusChange += new ItemFocusEventHandler(this.oneGrid1_BeforeItemFocusChange);


            this.reader = new NeoICubeIniReader(IGlobal.InfoSys.ExecuteDir, "MFB0015_RoutingHelpDlg");

            Application.DoEvents();
        }

		protected override void StartInitData() {
            // Restores the last saved checkbox state, or unchecked when nothing is stored.
            this.chkCopyRemarkYN.Checked = reader.ReadBoolean("chkCopyRemarkYN", false);

            this.SetControlData();
		}

        private void SetControlData()
        {
            // For the three listed customization values, the type is fixed to warehouse ("0") and
            // locked, and both labels switch to the warehouse and place wording. Any other value
            // takes its type from the caller's BASELOC_FG. The type is set before the codes
            // because a SelectionChanged from the type change would clear both codes.
            if (option["CUSTOMIZE"] == MFB0015.eCustomize.Belronex.ToString() || option["CUSTOMIZE"] == MFB0015.eCustomize.mirovo.ToString() || option["CUSTOMIZE"] == MFB0015.eCustomize.Eltelio.ToString())
            {
                this.oBASELOC_FG.SelectedValue = "0";
                this.oBASELOC_FG.Enabled = false;
                this.oBASELOC_CD.LabelText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1074, "실적창고");
                this.oLOC_CD.LabelText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1075, "실적장소");
            }
            else
            {
                this.oBASELOC_FG.SelectedValue = option["BASELOC_FG"];
            }

            // Eltelio starts with empty codes. Every other customization prefills both codes and
            // names from the option dictionary.
            if (option["CUSTOMIZE"] != MFB0015.eCustomize.Eltelio.ToString())
            {
                this.oBASELOC_CD.AControlText = option["BASELOC_CD"];
                this.oBASELOC_CD.CControlText = option["BASELOC_NM"];
                this.oLOC_CD.AControlText = option["LOC_CD"];
                this.oLOC_CD.CControlText = option["LOC_NM"];
            }
        }

        #region COntrol Event Handler

        private void oneGrid1_BeforeItemFocusChange(object sender, ItemFocusEventArgs e)
        {
            // A Down key on the last enabled control submits through OK. Setting Cancel keeps
            // focus from moving on.
            if (e.KeyDirection == KeyDirectionEnums.Down)
            {
                if (e.Control == this.oOneGrid1.GetEnabledLastControl())
                {
                    this.btnOK.PerformClick();

                    e.Cancel = true;
                }
            }
        }

		private void btnOK_Click(object sender, EventArgs e) {
            try
            {
                Selneza.Asp.Windows.BpControls.L_Base invalidControl = null;

                // Only one missing field is reported, and the base location code is checked first.
                // If both are empty, the message and focus go to the base location control.
                if (this.oBASELOC_CD.AControl.Text.Equals(""))
                {
                    invalidControl = this.oBASELOC_CD;
                }
                else if (this.oLOC_CD.AControl.Text.Equals(""))
                {
                    invalidControl = this.oLOC_CD;
                }

                if (invalidControl != null)
                {
                    IGlobal.IMFrame.ShowMsg(invalidControl.Label.Text + LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1019, "은(는) 필수 입력값 입니다."));
                    invalidControl.Focus();

                    return;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.DialogResult  = DialogResult.Cancel;
			this.Close();
		}

        private void oBASELOC_CD_HelpButtonClick(object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            // A null DIV_CD becomes empty, and single quotes are doubled before the value is
            // placed inside the quoted filter literal.
            string divCd = (option["DIV_CD"] ?? "").Replace("'", "''");

            // The type value picks the caption, the filter helper and the dialog name. "1" and "2"
            // share the work-progress helper and differ only in the BASELOC_FG literal. Any other
            // value leaves the help form as it is.
            if (this.oBASELOC_FG.SelectedValue == "0")
            {
                e.IHelpForm.CaptionText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1132, "창고코드도움");
                e.IHelpForm.WhereClause = _controledEmp.GetWarehouseEtcWhere(string.Format("BASELOC_FG = '0' AND DIV_CD = '{0}'", divCd));
                Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "0");
            }
            else if (this.oBASELOC_FG.SelectedValue == "1")
            {
                e.IHelpForm.CaptionText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1133, "공정코드도움");
                e.IHelpForm.WhereClause = _controledEmp.GetWorkProgressEtcWhere(string.Format("BASELOC_FG = '1' AND DIV_CD = '{0}'", divCd));
                Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "1");
            }
            else if (this.oBASELOC_FG.SelectedValue == "2")
            {
                e.IHelpForm.CaptionText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"MFB0015", 1134, "외주공정코드도움");
                e.IHelpForm.WhereClause = _controledEmp.GetWorkProgressEtcWhere(string.Format("BASELOC_FG = '2' AND DIV_CD = '{0}'", divCd));
                Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "2");
            }
        }

        private void oLOC_CD_HelpButtonClick(object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            // The location lookup filters on the base location code, so it is cancelled until that
            // code is entered.
            if (this.oBASELOC_CD.AControl.Text.Equals(""))
            {
                e.Cancel = true;
                return;
            }

            // For example, code A'B gives the filter BASELOC_CD = 'A''B'.
            e.IHelpForm.WhereClause = "BASELOC_CD = '" + this.oBASELOC_CD.AControl.Text.Replace("'", "''") + "'";
            if (this.oBASELOC_FG.SelectedValue == "0")
            {
                Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "0");
            }
            else if (this.oBASELOC_FG.SelectedValue == "1")
            {
                Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "1");
            }
            else if (this.oBASELOC_FG.SelectedValue == "2")
            {
                Common.Prod.Util.SetBaselocDialogName(e.IHelpForm, "2");
            }
        }

        private void oBASELOC_CD_HelpOk(object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            // A newly chosen base location makes the previously chosen location stale.
            this.oLOC_CD.Clear();
        }

		private void oBASELOC_FG_SelectionChanged(object sender, Selneza.Asp.Windows.BpControls.SelectionChangedEventArgs e) {
			// A new type makes both codes stale.
			this.oBASELOC_CD.Clear();
			this.oLOC_CD.Clear();
		}
        #endregion

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // This runs on both the OK and the Cancel close, so the checkbox is saved whatever the
            // dialog result is.
            this.reader.Write("chkCopyRemarkYN", this.chkCopyRemarkYN.Checked);

            option["BOM_REMARK_DC_COPY"] = (this.chkCopyRemarkYN.Checked ? "1" : "0");

            base.OnClosing(e);
        }
    }
}
