/*
 * Shows a two-row grid of day and night standard working times for the current company, lets the
 * user edit each as four HHMM digits, and saves them as minutes. StartInitControl builds the grid
 * and attaches the edit, key and button handlers; StartInitData then maps the TIME_FG codes and
 * calls SelectList, which pads the result so both codes "0" and "1" appear. OK, or Tab through
 * OnUIKeyDown, sends one save call per row and then closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Selneza.Asp.Pages.Common; 
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.Forms.Msg;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.BCL.Windows.Controls;

namespace Selneza.Asp.Pages.Production
{
	/// <summary>
	/// 주야간 표준시간
	/// </summary>
	public class MFB0015_TimeDlg : Selneza.Asp.Windows.Forms.PageDialog
	{
		/// <summary>
		/// Owns both buttons, which are created with it, so Dispose releases them through this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid _flex;
		private Selneza.BCL.Windows.Controls.RoundedButton _btnCancel;
		private Selneza.BCL.Windows.Controls.RoundedButton _btnOK;

		public MFB0015_TimeDlg()
		{
			InitializeComponent();
		}

		#region dispose()
		protected override void Dispose( bool disposing )
		{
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

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._flex = new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid();
			this._btnCancel = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
			this._btnOK = new Selneza.BCL.Windows.Controls.RoundedButton(this.components);
			this._MainArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
			this.SuspendLayout();

			this._MainArea.Controls.Add(this._btnCancel);
			this._MainArea.Controls.Add(this._btnOK);
			this._MainArea.Controls.Add(this._flex);
			this._MainArea.Size = new System.Drawing.Size(358, 142);

			this._flex.Dock = System.Windows.Forms.DockStyle.Top;
			this._flex.EnableShowScroll = true;
			this._flex.Location = new System.Drawing.Point(0, 0);
			this._flex.Name = "_flex";
			this._flex.Size = new System.Drawing.Size(358, 106);
			this._flex.TabIndex = 0;
			this._flex.Text = "flexGrid1";

			this._btnCancel.Location = new System.Drawing.Point(280, 112);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(75, 23);
			this._btnCancel.TabIndex = 8;
			this._btnCancel.TabStop = false;
			this._btnCancel.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1128, "취소[ESC]");

			this._btnOK.Location = new System.Drawing.Point(199, 112);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(75, 23);
			this._btnOK.TabIndex = 7;
			this._btnOK.TabStop = false;
			this._btnOK.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1188, "확인[TAB]");

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 199);
			this.Name = "MFB0015_TimeDlg";
			this.TitleText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1228, "표준시간등록");
			this._MainArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region controlBase 이벤트 재정의
		/// <summary>
		/// The grid columns are named in InitGrid, and the ValidateEdit and KeyEnter handlers find
		/// their column by those names.
		/// </summary>
		protected override void StartInitControl()
		{
			try
			{
				#region skin
				base.IsApplyStyle = true;
				base.StyleID = "MFB0015_TimeDlg";
				
				
				base.SetGrid(_flex);
				#endregion

				_flex.UniqueID = _flex.Name;

				InitGrid();

				_flex.ValidateEdit  += new C1.Win.C1FlexGrid.ValidateEditEventHandler(_flex_ValidateEdit);
				_flex.KeyEnter		+= new Selneza.Asp.Windows.OneControls.FlexGrids.Events.GridKeyDownEventHandler(_flex_KeyEnter);
		
				// 이벤트
				_btnOK.Click       += new EventHandler(_btnCommon_Click);
				_btnCancel.Click   += new EventHandler(_btnCommon_Click);

			}
			catch(Exception ex)
			{
				IGlobal.IMFrame.ShowError(ex);
			}
		}

		protected override void StartInitData()
		{
			try
			{
				// Codes "0" and "1" are the two values SelectList pads for, so this map labels
				// every row it creates.
				_flex.SetDataMap("TIME_FG"	, new string[]{"0","1"}, new string[]{LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1220, "주간"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1221, "야간") });

				SelectList();
				
			}
			catch(Exception ex)
			{
				IGlobal.IMFrame.ShowError(ex);
			}
		}
		#endregion

		private void InitGrid()
		{
			try
			{
				string[] strh = {	LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1222, "주야간구분")
									, LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1229, "표준시간")
								};

				_flex.SetStart(1,1,strh.Length+1,1,false);
				_flex.SetColHeadName(strh);
				int i = 1;
				_flex.SetColStyle(i++, "TIME_FG"	, 100, false, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
				// ValidateEdit and the save loop read this column as four bare digits, such as
				// "0830" for 08:30.
				_flex.SetColStyle(i++, "WORKING_TIME"	, 150, true, "00:00", false, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);

				_flex.SetEnd(EndStyle.None);
			}
			catch(Exception ex)
			{
				IGlobal.IMFrame.ShowError(ex);
			}
		}

		private void _flex_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e )
		{
			string colName = _flex.Cols[e.Col].Name;

			if( colName.Equals("WORKING_TIME") )
			{
				// An empty entry becomes "0000", which the save turns into 0 minutes.
				if(_flex[e.Row, colName].ToString().Length == 0 )
					_flex[e.Row, colName] = "0000";
				else
				{
					// Only the last two digits are range-checked. For example, "0875" is rejected
					// because 75 >= 60, while "2530" passes.
					if( _flex[e.Row, colName].ToString().Length != 4 || retZero(_flex[e.Row, colName].ToString().Substring(2,2)) >= 60)
					{
						IGlobal.IMFrame.ShowMsg(  LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1227, "잘못된 시간형식입니다.") //잘못된 시간형식입니다.
													, MessageBoxButtons.OK
													, IconType.Warning);

						// Cancelling keeps the cell in edit mode so the user must correct the
						// value.
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// Grid Enter 이벤트
		/// </summary>
		private void _flex_KeyEnter(object sender, Selneza.Asp.Windows.OneControls.FlexGrids.Events.GridKeyDownEventArgs e)
		{
			// This repeats the empty-to-"0000" default when Enter is pressed on the time column.
			string colName = _flex.Cols[e.Col].Name;

			if( colName.Equals("WORKING_TIME") )
				if(_flex[e.Row, colName].ToString().Length == 0 )
					_flex[e.Row, colName] = "0000";
		}

		#region  버튼 클릭 이벤트---------------------------------------
		private void _btnCommon_Click(object sender, System.EventArgs e)
		{
			try
			{
			
				RoundedButton btn = (RoundedButton)sender;
				#region ▶저 장
				if (btn.Equals(_btnOK))	
				{
					object[] parm = null;
					// Each row is sent separately. If a call throws, the catch shows the error and
					// the dialog stays open with DialogResult unchanged, although rows before it
					// were already sent.
					for(int i = _flex.Rows.Fixed; i < _flex.Rows.Count; i++)
					{
						parm = new object[5];
						int c = 0;
						parm[c++] = IGlobal.GlobalConfig.CApplication.Language;
						parm[c++] = _flex[i,"CO_CD"].ToString();
						parm[c++] = "DORMEVO";
						parm[c++] = _flex[i,"TIME_FG"].ToString();
						// Converts HHMM to minutes. For example, "0830" gives 8*60+30 = 510. Any
						// length other than 4 stores 0.
						parm[c++] = _flex[i,"WORKING_TIME"].ToString().Length == 4 ? retZero(_flex[i,"WORKING_TIME"].ToString().Substring(0,2)) * 60 + retZero(_flex[i,"WORKING_TIME"].ToString().Substring(2,2)) : 0;

						BPM_Functions.InvokeTransaction("USP_MFB0015_S1372_DML_DLG", parm );
					}

					// DialogResult is set before Close so the caller sees OK.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
					#endregion
				#region ▶닫 기
				else if (btn.Equals(_btnCancel)) 
				{
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
					#endregion
			}
			catch(Exception ex)
			{
				IGlobal.IMFrame.ShowError(ex);
			}
		}
		#endregion


		/// <summary>
		/// 조회 메소드
		/// </summary>
		private void SelectList()
		{
			try
			{
				DataTable dt = new DataTable();
				_flex.ClearRow();

				object[] parm = new object[3];
				
				int i = 0;
				parm[i++] = IGlobal.GlobalConfig.CApplication.Language;
				parm[i++] = IGlobal.InfoCompany.CompanyCode;
				parm[i++] = "DORMEVO";

				_flex.ClearRow();
				
				DataTable dtTmp = (DataTable)IGlobal.IMFrame.Invoke("USP_MFB0015_S1372_SELECT_DLG", parm );
				
				// With fewer than two rows, a table with the same three columns is built so the
				// grid always shows both day and night.
				if(dtTmp == null || dtTmp.Rows.Count < 2)
				{
					dt.BeginInit();

					dt.Columns.Add("CO_CD", typeof(string));
					dt.Columns.Add("TIME_FG", typeof(string));
					dt.Columns.Add("WORKING_TIME", typeof(string));

					dt.EndInit();

					dt.AcceptChanges();				

					// For a single row, the row is imported and the missing counterpart code is
					// added. If its TIME_FG is neither "0" nor "1", it stays the only row.
					if(dtTmp != null && dtTmp.Rows.Count == 1)
					{
						dt.ImportRow(dtTmp.Rows[0]);

						if(dt.Rows[0]["TIME_FG"].ToString() == "0")
							dt.Rows.Add(new object[]{ IGlobal.InfoCompany.CompanyCode, "1" });

						else if(dt.Rows[0]["TIME_FG"].ToString() == "1")
							dt.Rows.Add(new object[]{ IGlobal.InfoCompany.CompanyCode, "0" });
					}
					else
					{
						// With no rows, both codes are added with only the company code filled, so
						// WORKING_TIME stays empty until edited.
						dt.Rows.Add(new object[]{ IGlobal.InfoCompany.CompanyCode, "0" });
						dt.Rows.Add(new object[]{ IGlobal.InfoCompany.CompanyCode, "1" });
					}

					_flex.SetDataSource(dt);

				}
				else
					_flex.SetDataSource(dtTmp);
			}
			catch(Exception ex)
			{
				IGlobal.IMFrame.ShowError(ex);
			}
		}

		#region 이벤트, 메서드 
		#region 팝업 단축키 구현 
		protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs key)
		{
			try
			{	// 확인 : TAB, (취소 : ESC - 재정의한 OnClosePopup에서 처리)
				// Tab runs the same path as clicking OK, and marking the key cancelled stops its
				// normal handling.
				if (key.Key == Keys.Tab)
				{
					_btnCommon_Click(this._btnOK, System.EventArgs.Empty);
					key.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				IGlobal.IMFrame.ShowError(ex);
			}
		}
		#endregion 
	 
		#region etc event
		private void AddNewLineD(string focusColumn, bool isFocus)
		{
			// The new row gets the current company code because the save loop reads CO_CD from
			// every row.
			DataRow row = _flex.AddDataRow();
			row["CO_CD"] = IGlobal.InfoCompany.CompanyCode;
			_flex.AddFinished(focusColumn, isFocus);
		}
		#endregion
		
		#region private method

		//값체크
		private string retNull(object o)
		{
			// Returns null for null or whitespace-only input. Otherwise it returns the untrimmed
			// string.
			if (o != null)
			{
				if (!o.ToString().Trim().Equals(""))
					return o.ToString();
				else
					return null;
			}
			else
				return null;
		}

		/// <summary>
		/// For example, "30" gives 30 and an empty value gives 0. Text that is not a number makes
		/// decimal.Parse throw FormatException, which reaches the caller's catch.
		/// </summary>
		private decimal retZero(object o)
		{
			if(retNull(o) != null)
				return decimal.Parse(retNull(o));
			else
				return 0;
		}
		#endregion
		#endregion

	}
}
