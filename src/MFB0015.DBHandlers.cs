/*
 * Saves the header and detail grids of this production page by turning each grid row's insert,
 * update or delete into a fixed-length object array and passing it to a stored procedure through
 * InvokeTransaction. Values the procedure returns, such as the new document code, sequence and
 * timestamps, are written back into the same DataRow so that later update and delete calls on that
 * row can use them. A detail insert also marks the current header row as having details, and keeps
 * that row's check state. Both handlers catch every exception, show it, and report failure through
 * e.Success and their return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1TrueDBGrid;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.CodeControls;
using Selneza.Asp.Windows.ExcelControls;
using Selneza.Asp.Windows.Filters;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.Layout;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.Exceptions;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.GenericControls;
using Selneza.Asp.Windows.OneControls.GridControls;
using Selneza.Asp.Windows.Print;
using Selneza.BCL.Util.Common;

using NLangCompany;

using static Selneza.Asp.Pages.Common.BaseConst.Texts;
using static Selneza.Asp.Pages.Common.BPM.BPM_Functions;

namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015 : PageBase
    {
        /// <summary>
        /// Header save handler. e.Value must be a DataRow, or the cast throws before the try block.
        /// The arrays carry no parameter names, so a value's position in the array is the only
        /// thing that identifies it.
        /// </summary>
        private bool OnDBHandler_H(FlexGrid grid, FlexGridDBEvents e)
        {
            Object[] oParam = null;
            DataRow oRow = (DataRow)e.Value;
            try
            {
                if (e.DBAction == DBAction.Insert)
                {
                    // The 42 i++ assignments below fill this array exactly. A slot added without
                    // raising this size throws IndexOutOfRangeException, which the catch block
                    // shows as an ordinary save error.
                    oParam = new Object[42];

                    int i = 0;
                    oParam[i++] = IGlobal.GlobalConfig.CApplication.Language;
                    // ToString turns a DBNull column into an empty string, so these string slots
                    // never carry null.
                    oParam[i++] = oRow["CO_CD"].ToString();
                    oParam[i++] = oRow["DOC_CD"].ToString();
                    oParam[i++] = oRow["DOC_DT"].ToString();
                    // Division, department and employee come from the page's controls, not from
                    // the row, so they reflect whatever is shown when the save runs.
                    oParam[i++] = oDIV_CD.AControlText;
                    oParam[i++] = oDEPT_CD.AControlText;
                    oParam[i++] = oEMP_CD.AControlText;
                    // A fixed empty string, sent whatever the row holds.
                    oParam[i++] = "";
                    oParam[i++] = oRow["BASELOC_CD"].ToString();
                    oParam[i++] = oRow["LOC_CD"].ToString();
                    oParam[i++] = oRow["REWORK_YN"].ToString();
                    oParam[i++] = oRow["SUB_TP"].ToString();
                    oParam[i++] = oRow["PITEM_CD"].ToString();
                    // The same slot carries KWCABLE_CUST_QT for lansazo and CUST_QT for everyone
                    // else. The procedure sees a single quantity either way.
                    oParam[i++] = customize == eCustomize.lansazo ?
                        retZero(oRow["KWCABLE_CUST_QT"]) : retZero(oRow["CUST_QT"]);
                    oParam[i++] = oRow["ITEM_QT"];
                    oParam[i++] = oRow["LOT_NB"].ToString();
                    oParam[i++] = oRow["MGMT_CD"].ToString();
                    oParam[i++] = oRow["PJT_CD"].ToString();
                    oParam[i++] = retNull(oRow["QC_FG"]);
                    oParam[i++] = oRow["WR_WH_CD"].ToString();
                    oParam[i++] = oRow["WR_LC_CD"].ToString();
                    oParam[i++] = oRow["PLN_CD"].ToString();
                    oParam[i++] = oRow["EQUIP_CD"].ToString();
                    oParam[i++] = oRow["REMARK_DC"].ToString();
                    oParam[i++] = oRow["REMARK_DCK"].ToString();
                    // The same Y/N flag, computed the same way, is sent by the update and delete
                    // branches too.
                    oParam[i++] = (customize == eCustomize.Eltelio ? "Y" : "N");
                    oParam[i++] = retNull(oRow["CUST_FG"]);
                    // Customizations other than the two named here send null for the number and 0
                    // for the sequence, whatever the row holds.
                    oParam[i++] = (customize == eCustomize.RalraNex || customize == eCustomize.TalvaBex ?
                        retNull(oRow["CUST_NB"]) : null);
                    oParam[i++] = (customize == eCustomize.RalraNex || customize == eCustomize.TalvaBex ?
                        retZero(oRow["CUST_SQ"]) : 0);
                    oParam[i++] = retNull(oRow["EXPIRATION_DT"]);
                    // The user code, the local IP address and a null slot close the common block.
                    // The update slots use the same values in the same order.
                    oParam[i++] = IGlobal.InfoUser.UserCode;
                    oParam[i++] = Functions.GetLocalComputerIP();
                    oParam[i++] = null;
                    // This slot and the next carry TIME_FG and TROUBLE_DC for renvotix, and the
                    // user-defined texts for other customers.
                    oParam[i++] = (customize == eCustomize.renvotix ?
                        retNull(oRow["TIME_FG"]) : retNull(oRow["USER_DEF_DC1"]));
                    oParam[i++] = (customize == eCustomize.renvotix ?
                        retNull(oRow["TROUBLE_DC"]) : retNull(oRow["USER_DEF_DC2"]));
                    oParam[i++] = retZero(oRow["P_NUMBER"]);
                    oParam[i++] = retNull(oRow["STATUS_FG"]);
                    // Only one customization sends EVSARA_UM. Every other customization sends 0.
                    oParam[i++] = (customize == eCustomize.EvsaRa ? retZero(oRow["EVSARA_UM"]) : 0);
                    // For renvotix, WORKING_TIME is read as HHMM and sent as minutes, so "0130"
                    // gives 1 * 60 + 30 = 90. Any text that is not exactly four characters long
                    // sends 0. For teltarex the same slot carries WE_BATCH_QT instead.
                    oParam[i++] = (customize == eCustomize.renvotix ? (
                        oRow["WORKING_TIME"].ToString().Length == 4 ?
                            retZero(oRow["WORKING_TIME"].ToString().Substring(0, 2)) * 60 + retZero(oRow["WORKING_TIME"].ToString().Substring(2, 2)) : 0
                            ) : (customize == eCustomize.teltarex ? retZero(oRow["WE_BATCH_QT"]) : 0));
                    // WORKING_PERSON or WE_QT depending on the customization, and 0 otherwise.
                    oParam[i++] = (customize == eCustomize.renvotix ? retZero(oRow["WORKING_PERSON"]) :
                        (customize == eCustomize.teltarex ? retZero(oRow["WE_QT"]) : 0)
                        );
                    // Same HHMM-to-minutes rule as WORKING_TIME, applied to TROUBLE_TIME. For
                    // teltarex this slot carries WE_UM.
                    oParam[i++] = (customize == eCustomize.renvotix ? (
                        oRow["TROUBLE_TIME"].ToString().Length == 4 ?
                            retZero(oRow["TROUBLE_TIME"].ToString().Substring(0, 2)) * 60 + retZero(oRow["TROUBLE_TIME"].ToString().Substring(2, 2)) : 0
                            ) : (customize == eCustomize.teltarex ? retZero(oRow["WE_UM"]) : 0));

                    // The last of the 42 slots. Only one customization sends a value here; every
                    // other one sends 0.
                    oParam[i++] = (customize == eCustomize.teltarex ? retZero(oRow["WE_AM"]) : 0);

                    // Three returned strings are used: the generated document code, BASELOC_FG and
                    // INSERT_DT. DOC_CD must be written back because the update and delete
                    // branches read it from this row.
                    string[] sParam = InvokeTransaction("USP_MFB0015_INSERT_H", oParam);

                    oRow["DOC_CD"] = sParam[0];
                    oRow["BASELOC_FG"] = sParam[1];
                    oRow["INSERT_DT"] = sParam[2];
                }
                else if (e.DBAction == DBAction.Update)
                {
                    // The update array has 35 slots. It leaves out the division, department and
                    // employee controls, the empty slot, SUB_TP and the customer number and
                    // sequence, so update slots sit at different positions from insert slots.
                    oParam = new Object[35];

                    int i = 0;
                    oParam[i++] = IGlobal.GlobalConfig.CApplication.Language;
                    oParam[i++] = oRow["CO_CD"].ToString();
                    oParam[i++] = oRow["DOC_CD"].ToString();
                    oParam[i++] = oRow["DOC_DT"].ToString();
                    oParam[i++] = oRow["BASELOC_CD"].ToString();
                    oParam[i++] = oRow["LOC_CD"].ToString();
                    oParam[i++] = oRow["REWORK_YN"].ToString();
                    oParam[i++] = oRow["PITEM_CD"].ToString();
                    oParam[i++] = customize == eCustomize.lansazo ?
                        retZero(oRow["KWCABLE_CUST_QT"]) : retZero(oRow["CUST_QT"]);
                    // ITEM_QT is parsed here, but the insert branch passes the raw column. Blank
                    // becomes "0" and then 0m, "12.5" becomes 12.5, and any other non-numeric text
                    // throws into the catch block.
                    oParam[i++] = (decimal.Parse(oRow["ITEM_QT"].ToString() == "" ? "0" : oRow["ITEM_QT"].ToString()));
                    oParam[i++] = oRow["LOT_NB"].ToString();
                    oParam[i++] = oRow["MGMT_CD"].ToString();
                    oParam[i++] = oRow["PJT_CD"].ToString();
                    oParam[i++] = retNull(oRow["QC_FG"]);
                    oParam[i++] = oRow["WR_WH_CD"].ToString();
                    oParam[i++] = oRow["WR_LC_CD"].ToString();
                    oParam[i++] = oRow["PLN_CD"].ToString();
                    oParam[i++] = oRow["EQUIP_CD"].ToString();
                    oParam[i++] = oRow["REMARK_DC"].ToString();
                    oParam[i++] = oRow["REMARK_DCK"].ToString();
                    oParam[i++] = customize == eCustomize.Eltelio ? "Y" : "N";
                    oParam[i++] = retNull(oRow["CUST_FG"]);
                    oParam[i++] = retNull(oRow["EXPIRATION_DT"]);
                    oParam[i++] = IGlobal.InfoUser.UserCode;
                    oParam[i++] = Functions.GetLocalComputerIP();
                    oParam[i++] = null;
                    oParam[i++] = (customize == eCustomize.renvotix ? retNull(oRow["TIME_FG"]) : retNull(oRow["USER_DEF_DC1"]));
                    oParam[i++] = (customize == eCustomize.renvotix ? retNull(oRow["TROUBLE_DC"]) : retNull(oRow["USER_DEF_DC2"]));
                    oParam[i++] = retZero(oRow["P_NUMBER"]);
                    oParam[i++] = retNull(oRow["STATUS_FG"]);
                    oParam[i++] = (customize == eCustomize.EvsaRa ? retZero(oRow["EVSARA_UM"]) : 0);
                    // This repeats the insert branch's HHMM-to-minutes and fallback logic. Both
                    // branches must change together or inserted and updated documents will
                    // disagree.
                    oParam[i++] = (customize == eCustomize.renvotix ? (
                        oRow["WORKING_TIME"].ToString().Length == 4 ?
                            retZero(oRow["WORKING_TIME"].ToString().Substring(0, 2)) * 60 + retZero(oRow["WORKING_TIME"].ToString().Substring(2, 2)) : 0
                            ) :
                        (customize == eCustomize.teltarex ? retZero(oRow["WE_BATCH_QT"]) : 0));
                    oParam[i++] = (customize == eCustomize.renvotix ? retZero(oRow["WORKING_PERSON"]) :
                        (customize == eCustomize.teltarex ? retZero(oRow["WE_QT"]) : 0)
                        );
                    oParam[i++] = (customize == eCustomize.renvotix ? (
                        oRow["TROUBLE_TIME"].ToString().Length == 4 ?
                            retZero(oRow["TROUBLE_TIME"].ToString().Substring(0, 2)) * 60 + retZero(oRow["TROUBLE_TIME"].ToString().Substring(2, 2)) : 0
                            ) :
                        (customize == eCustomize.teltarex ? retZero(oRow["WE_UM"]) : 0));
                    oParam[i++] = (customize == eCustomize.teltarex ? retZero(oRow["WE_AM"]) : 0);

                    string[] sParam = InvokeTransaction("USP_MFB0015_UPDATE_H", oParam);

                    // Only the modification timestamp comes back from an update.
                    oRow["MODIFY_DT"] = sParam[0];
                }
                else if (e.DBAction == DBAction.Delete)
                {
                    // The delete sends just four values, with DOC_CD passed through retNull rather
                    // than ToString.
                    oParam = new Object[4];

                    int i = 0;
                    oParam[i++] = IGlobal.GlobalConfig.CApplication.Language;
                    oParam[i++] = oRow["CO_CD"];
                    oParam[i++] = retNull(oRow["DOC_CD"]);
                    oParam[i++] = customize == eCustomize.Eltelio ? "Y" : "N";

                    InvokeTransaction("USP_MFB0015_DELETE_H", oParam);
                }
            }
            catch (Exception errR)
            {
                IGlobal.IMFrame.ShowError(errR);

                // Other exceptions, including non-SQL ones, only show the error and do not
                // re-query.
                if (errR is SqlException sqlError)
                {
                    if (sqlError.Number == 60001) // DATA 충돌시(CD,SEQ 체크) 재조회
                    {
                        SelectList();
                    }
                }

                // Failure is reported both by setting e.Success and by returning false. The
                // success path returns true and leaves e.Success as it was.
                e.Success = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Detail save handler, also taking a DataRow from e.Value. The insert and update arrays
        /// both have 23 slots, but some slots hold different things in each, as noted below.
        /// </summary>
        private bool OnDBHandler_D(FlexGrid grid, FlexGridDBEvents e)
        {
            Object[] oParam = null;
            DataRow oRow = (DataRow)e.Value;
            try
            {
                if (e.DBAction == DBAction.Insert)
                {
                    // The i++ assignments below fill all 23 slots, counting the document-code slot
                    // chosen by the if/else.
                    oParam = new Object[23];

                    int i = 0;
                    oParam[i++] = IGlobal.GlobalConfig.CApplication.Language;
                    oParam[i++] = oRow["CO_CD"].ToString();
                    // EvneVan takes the document code from the current header row rather than
                    // from the line itself.
                    if (customize == eCustomize.EvneVan)
                    {
                        oParam[i++] = _flexH["DOC_CD"].ToString();
                    }
                    else
                    {
                        // For RalraNex and TalvaBex with RalraNexChk set, the code in m_DOC_CD is
                        // used. These lines then go to the bulk procedure below.
                        oParam[i++] = ((customize == eCustomize.RalraNex || customize == eCustomize.TalvaBex) && RalraNexChk ? m_DOC_CD : oRow["DOC_CD"].ToString());
                    }    
                    // A new line has no sequence yet, so 0m is sent. The real USE_SQ comes back in
                    // sParam[0].
                    oParam[i++] = 0m;
                    oParam[i++] = oRow["BASELOC_FG"].ToString();
                    oParam[i++] = oRow["BASELOC_CD"].ToString();
                    oParam[i++] = oRow["LOC_CD"].ToString();
                    oParam[i++] = oRow["CITEM_CD"].ToString();
                    // A blank USE_QT is sent as 0, and any other non-numeric text throws into the
                    // catch block.
                    oParam[i++] = (decimal.Parse(oRow["USE_QT"].ToString() == "" ? "0" : oRow["USE_QT"].ToString()));
                    oParam[i++] = oRow["LOT_NB"].ToString();
                    oParam[i++] = oRow["CUST_NB"].ToString();
                    oParam[i++] = oRow["REMARK_DC"].ToString();
                    oParam[i++] = oRow["REMARK_DCK"].ToString();
                    oParam[i++] = customize == eCustomize.EvsaRa ? retZero(oRow["EVSARA_UM"]) : 0; // 단가
                    // This slot is a "1"/"0" string at insert but an amount from EVSARA_AM at
                    // update, so the two procedures read the same position differently.
                    oParam[i++] = customize == eCustomize.EvsaRa ? (EvsaRaChk ? "1" : "0") : "1"; // 건수
                    // When controlledCTR_CD_84 is 0, these three slots send null, 0 and null
                    // whatever the row holds.
                    oParam[i++] = controlledCTR_CD_84 == 0 ? null : retNull(oRow["INI_RCV_NB"]);
                    oParam[i++] = controlledCTR_CD_84 == 0 ? 0 : retZero(oRow["INI_RCV_SQ"]);
                    oParam[i++] = controlledCTR_CD_84 == 0 ? null : retNull(oRow["INI_RCV_FG"]);
                    oParam[i++] = (customize == eCustomize.teltarex ? retZero(oRow["WE_D_UM"]) : 0); //생산원가 단가
                    oParam[i++] = (customize == eCustomize.teltarex ? retZero(oRow["WE_D_AM"]) : 0); //생산원가 금액
                    oParam[i++] = IGlobal.InfoUser.UserCode;
                    oParam[i++] = Functions.GetLocalComputerIP();
                    oParam[i++] = null;

                    string[] sParam = null;

                    // The bulk procedure receives the same 23-slot array, and the same condition
                    // chose the document code above.
                    if ((customize == eCustomize.RalraNex || customize == eCustomize.TalvaBex) && RalraNexChk)
                        sParam = InvokeTransaction("USP_MFB0015_BULK_INSERT_N5490", oParam);
                    else
                        sParam = InvokeTransaction("USP_MFB0015_INSERT_D", oParam);

                    // Update and delete parse USE_SQ from this row, so it has to be stored here
                    // after the insert.
                    oRow["USE_SQ"] = sParam[0];
                    oRow["INSERT_DT"] = sParam[1];

                    //부하건수 반영
                    Selneza.Asp.Windows.OneControls.FlexGrids.CHECK_STATE flag = _flexH.GetCheckState();
                    _flexH["DETAIL_YN"] = "1";
                    _flexH.SetCheckState(flag);

                }
                else if (e.DBAction == DBAction.Update)
                {
                    oParam = new Object[23];

                    int i = 0;
                    oParam[i++] = IGlobal.GlobalConfig.CApplication.Language;
                    oParam[i++] = oRow["CO_CD"];
                    oParam[i++] = oRow["DOC_CD"].ToString();
                    // No blank-to-0 guard is applied to USE_SQ, unlike USE_QT, so it must hold
                    // numeric text here or Parse throws into the catch block.
                    oParam[i++] = decimal.Parse(oRow["USE_SQ"].ToString());
                    oParam[i++] = oRow["BASELOC_FG"].ToString();
                    oParam[i++] = oRow["BASELOC_CD"].ToString();
                    oParam[i++] = oRow["LOC_CD"].ToString();
                    oParam[i++] = oRow["CITEM_CD"].ToString();
                    oParam[i++] = (decimal.Parse(oRow["USE_QT"].ToString() == "" ? "0" : oRow["USE_QT"].ToString()));
                    oParam[i++] = oRow["LOT_NB"].ToString();
                    oParam[i++] = oRow["CUST_NB"].ToString();
                    oParam[i++] = oRow["REMARK_DC"].ToString();
                    oParam[i++] = oRow["REMARK_DCK"].ToString();
                    oParam[i++] = customize == eCustomize.EvsaRa ? retZero(oRow["EVSARA_UM"]) : 0; // 단가
                    // Update sends EVSARA_AM in the slot where insert sends its "1"/"0" value.
                    oParam[i++] = customize == eCustomize.EvsaRa ? retZero(oRow["EVSARA_AM"]) : 0; // 금액 
                    oParam[i++] = controlledCTR_CD_84 == 0 ? null : retNull(oRow["INI_RCV_NB"]);
                    oParam[i++] = controlledCTR_CD_84 == 0 ? 0 : retZero(oRow["INI_RCV_SQ"]);
                    oParam[i++] = controlledCTR_CD_84 == 0 ? null : retNull(oRow["INI_RCV_FG"]);
                    oParam[i++] = (customize == eCustomize.teltarex ? retZero(oRow["WE_D_UM"]) : 0); //생산원가 단가
                    oParam[i++] = (customize == eCustomize.teltarex ? retZero(oRow["WE_D_AM"]) : 0); //생산원가 금액
                    oParam[i++] = IGlobal.InfoUser.UserCode;
                    oParam[i++] = Functions.GetLocalComputerIP();
                    oParam[i++] = null;

                    string[] sParam = InvokeTransaction("USP_MFB0015_UPDATE_D", oParam);

                    // Only the modification timestamp comes back from a detail update.
                    oRow["MODIFY_DT"] = sParam[0];
                }
                else if (e.DBAction == DBAction.Delete && retZero(oRow["USE_SQ"]) != 0)
                {
                    oParam = new Object[4];

                    int i = 0;
                    oParam[i++] = IGlobal.GlobalConfig.CApplication.Language;
                    oParam[i++] = oRow["CO_CD"];
                    oParam[i++] = oRow["DOC_CD"];
                    // The sequence is parsed without a blank guard, but the condition above has
                    // already required a non-zero USE_SQ.
                    oParam[i++] = decimal.Parse(oRow["USE_SQ"].ToString());

                    InvokeTransaction("USP_MFB0015_DELETE_D", oParam);
                }
            }
            catch (Exception errR)
            {
                // Unlike the header handler, a detail failure never re-queries, whatever the
                // exception type.
                IGlobal.IMFrame.ShowError(errR);
                e.Success = false;
                return false;
            }
            return true;
        }
    }
}
