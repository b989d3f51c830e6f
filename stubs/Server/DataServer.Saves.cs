// Stand-in for the host's data server: the DML procedures (USP_MFB0015_INSERT/UPDATE/DELETE_H and _D,
// BULK_INSERT_N5490, S1372_DML_DLG). They change the in-memory tables and return the output values
// the page reads.
using System;
using System.Collections.Generic;
using System.Data;

namespace StandIn.Server
{
    public sealed partial class DataServer
    {
        private static Exception Conflict(string message)
        {
            return Failure(ConflictNumber, message);
        }

        /// <summary>A new result number: "PR" + yyyyMM of the date + a 4-digit sequence.</summary>
        private string NewDocCode(string docDt)
        {
            string prefix = "PR" + (docDt.Length >= 6 ? docDt.Substring(0, 6) : DateTime.Today.ToString("yyyyMM"));
            int max = 0;
            foreach (DataRow row in Table("LPRODUCTION").Rows)
            {
                string code = Str(row["DOC_CD"]);
                int seq;
                if (code.StartsWith(prefix) && int.TryParse(code.Substring(prefix.Length), out seq) && seq > max)
                {
                    max = seq;
                }
            }
            return prefix + (max + 1).ToString("0000");
        }

        #region Headers

        // 42 slots: [1] CO_CD, [2] DOC_CD ("" = assign), [3] DOC_DT, [4]-[6] DIV/DEPT/EMP, [7] reserved,
        // [8] BASELOC_CD, [9] LOC_CD, [10] REWORK_YN, [11] SUB_TP, [12] PITEM_CD, [13] converted qty,
        // [14] ITEM_QT, [15] LOT_NB, [16] MGMT_CD, [17] PJT_CD, [18] QC_FG, [19] WR_WH_CD, [20] WR_LC_CD,
        // [21] PLN_CD, [22] EQUIP_CD, [23] REMARK_DC, [24] REMARK_DCK, [25] Eltelio flag, [26] CUST_FG,
        // [27] CUST_NB, [28] CUST_SQ, [29] EXPIRATION_DT, [30]-[32] user/IP/null, [33] TIME_FG or
        // USER_DEF_DC1, [34] TROUBLE_DC or USER_DEF_DC2, [35] P_NUMBER, [36] STATUS_FG, [37] EVSARA_UM,
        // [38]-[41] EXT_QT1..4. Returns DOC_CD, BASELOC_FG, INSERT_DT.
        private string[] InsertH(object[] a)
        {
            string company = S(a, 1);
            string docCd = S(a, 2);
            string docDt = DateKey(S(a, 3));
            if (docCd.Length == 0)
            {
                docCd = NewDocCode(docDt);
            }
            else if (FindHeader(company, docCd) != null)
            {
                throw Conflict("Result number " + docCd + " already exists.");
            }

            DataRow h = Table("LPRODUCTION").NewRow();
            h["CO_CD"] = company;
            h["DOC_CD"] = docCd;
            h["DOC_DT"] = docDt;
            h["DIV_CD"] = S(a, 4);
            h["DEPT_CD"] = S(a, 5);
            h["EMP_CD"] = S(a, 6);
            h["SUB_TP"] = S(a, 11).Length > 0 ? S(a, 11) : "0";
            h["CUST_NB"] = S(a, 27);
            h["CUST_SQ"] = D(a, 28);
            h["DETAIL_YN"] = "0";
            h["CTRL_YN_S5506"] = "0";
            h["INSERT_ID"] = S(a, 30);
            h["INSERT_IP"] = S(a, 31);
            h["INSERT_DT"] = Now();
            SetHeaderFields(h, S(a, 8), S(a, 9), S(a, 10), S(a, 12), D(a, 13), D(a, 14), S(a, 15), S(a, 16), S(a, 17), S(a, 18),
                S(a, 19), S(a, 20), S(a, 21), S(a, 22), S(a, 23), S(a, 24), S(a, 26), S(a, 29), a, 33);
            Table("LPRODUCTION").Rows.Add(h);
            return new[] { docCd, Str(h["BASELOC_FG"]), Str(h["INSERT_DT"]) };
        }

        // 35 slots: [1] CO_CD, [2] DOC_CD, [3] DOC_DT, [4] BASELOC_CD, [5] LOC_CD, [6] REWORK_YN,
        // [7] PITEM_CD, [8] CUST_QT, [9] ITEM_QT, [10] LOT_NB, [11] MGMT_CD, [12] PJT_CD, [13] QC_FG,
        // [14] WR_WH_CD, [15] WR_LC_CD, [16] PLN_CD, [17] EQUIP_CD, [18] REMARK_DC, [19] REMARK_DCK,
        // [20] Eltelio flag, [21] CUST_FG, [22] EXPIRATION_DT, [23]-[25] user/IP/null, [26]-[34] as
        // INSERT_H [33]-[41]. DIV/DEPT/EMP, SUB_TP and CUST_NB/SQ keep their inserted values.
        // Returns MODIFY_DT; a missing result is the 60001 conflict.
        private string[] UpdateH(object[] a)
        {
            DataRow h = FindHeader(S(a, 1), S(a, 2));
            if (h == null)
            {
                throw Conflict("Result " + S(a, 2) + " no longer exists.");
            }
            h["DOC_DT"] = DateKey(S(a, 3));
            SetHeaderFields(h, S(a, 4), S(a, 5), S(a, 6), S(a, 7), D(a, 8), D(a, 9), S(a, 10), S(a, 11), S(a, 12), S(a, 13),
                S(a, 14), S(a, 15), S(a, 16), S(a, 17), S(a, 18), S(a, 19), S(a, 21), S(a, 22), a, 26);
            h["MODIFY_ID"] = S(a, 23);
            h["MODIFY_IP"] = S(a, 24);
            h["MODIFY_DT"] = Now();
            return new[] { Str(h["MODIFY_DT"]) };
        }

        private void SetHeaderFields(DataRow h, string baselocCd, string locCd, string reworkYn, string pitemCd, decimal custQt,
            decimal itemQt, string lotNb, string mgmtCd, string pjtCd, string qcFg, string wrWhCd, string wrLcCd, string plnCd,
            string equipCd, string remarkDc, string remarkDck, string custFg, string expirationDt, object[] a, int first)
        {
            h["BASELOC_CD"] = baselocCd;
            h["BASELOC_FG"] = BaselocFlag(baselocCd);
            h["LOC_CD"] = locCd;
            h["REWORK_YN"] = reworkYn.Length > 0 ? reworkYn : "0";
            h["PITEM_CD"] = pitemCd;
            h["CUST_QT"] = custQt;
            h["ITEM_QT"] = itemQt;
            h["LOT_NB"] = lotNb;
            h["MGMT_CD"] = mgmtCd;
            h["PJT_CD"] = pjtCd;
            h["QC_FG"] = qcFg;
            h["WR_WH_CD"] = wrWhCd;
            h["WR_LC_CD"] = wrLcCd;
            h["PLN_CD"] = plnCd;
            h["EQUIP_CD"] = equipCd;
            h["REMARK_DC"] = remarkDc;
            h["REMARK_DCK"] = remarkDck;
            h["CUST_FG"] = custFg;
            h["EXPIRATION_DT"] = DateKey(expirationDt);
            h["USER_DEF_DC1"] = S(a, first);
            h["USER_DEF_DC2"] = S(a, first + 1);
            h["P_NUMBER"] = D(a, first + 2);
            h["STATUS_FG"] = S(a, first + 3);
            h["EVSARA_UM"] = D(a, first + 4);
            h["EXT_QT1"] = D(a, first + 5);
            h["EXT_QT2"] = D(a, first + 6);
            h["EXT_QT3"] = D(a, first + 7);
            h["EXT_QT4"] = D(a, first + 8);
        }

        // [1] CO_CD, [2] DOC_CD, [3] Eltelio flag: deletes the result and all of its lines.
        private string[] DeleteH(object[] a)
        {
            DataRow h = FindHeader(S(a, 1), S(a, 2));
            if (h == null)
            {
                throw Conflict("Result " + S(a, 2) + " no longer exists.");
            }
            foreach (DataRow d in Lines(S(a, 1), S(a, 2)))
            {
                Table("LPRODUCTION_D").Rows.Remove(d);
            }
            Table("LPRODUCTION").Rows.Remove(h);
            return new string[0];
        }

        #endregion

        #region Lines

        // 23 slots: [1] CO_CD, [2] DOC_CD, [3] USE_SQ (0), [4] BASELOC_FG, [5] BASELOC_CD, [6] LOC_CD,
        // [7] CITEM_CD, [8] USE_QT, [9] LOT_NB, [10] CUST_NB, [11] REMARK_DC, [12] REMARK_DCK,
        // [13] EVSARA_UM, [14] count flag, [15]-[17] INI_RCV_NB/SQ/FG, [18] WE_D_UM, [19] WE_D_AM,
        // [20]-[22] user/IP/null. Returns USE_SQ (max + 1 of the result) and INSERT_DT.
        private string[] InsertD(object[] a)
        {
            return InsertLine(S(a, 1), S(a, 2), a);
        }

        // As INSERT_D, but [2] is the pipe list of the checked results ("101|102|"): the line is
        // inserted under each of them. Returns the first result's USE_SQ and INSERT_DT.
        private string[] BulkInsertD(object[] a)
        {
            List<string> docs = SplitList(S(a, 2));
            if (docs.Count == 0)
            {
                throw Failure(ErrorNumber, "No result selected for the bulk insert.");
            }
            string[] first = null;
            foreach (string docCd in docs)
            {
                string[] output = InsertLine(S(a, 1), docCd, a);
                if (first == null)
                {
                    first = output;
                }
            }
            return first;
        }

        private string[] InsertLine(string company, string docCd, object[] a)
        {
            DataRow h = FindHeader(company, docCd);
            if (h == null)
            {
                throw Failure(ErrorNumber, "Result " + docCd + " does not exist; save the result first.");
            }
            decimal useSq = 0m;
            foreach (DataRow line in Lines(company, docCd))
            {
                useSq = Math.Max(useSq, Dec(line["USE_SQ"]));
            }
            useSq += 1m;

            DataRow d = Table("LPRODUCTION_D").NewRow();
            d["CO_CD"] = company;
            d["DOC_CD"] = docCd;
            d["USE_SQ"] = useSq;
            d["CNT_FG"] = S(a, 14);
            d["CTRL_YN_S5506"] = "0";
            d["INSERT_ID"] = S(a, 20);
            d["INSERT_IP"] = S(a, 21);
            d["INSERT_DT"] = Now();
            SetLineFields(d, a);
            d["EVSARA_AM"] = Dec(d["EVSARA_UM"]) * Dec(d["USE_QT"]);
            Table("LPRODUCTION_D").Rows.Add(d);
            h["DETAIL_YN"] = "1";
            return new[] { useSq.ToString(System.Globalization.CultureInfo.InvariantCulture), Str(d["INSERT_DT"]) };
        }

        // 23 slots as INSERT_D, with [3] USE_SQ of the line and [14] EVSARA_AM. Returns MODIFY_DT.
        private string[] UpdateD(object[] a)
        {
            DataRow d = FindLine(S(a, 1), S(a, 2), D(a, 3));
            SetLineFields(d, a);
            d["EVSARA_AM"] = D(a, 14);
            d["MODIFY_ID"] = S(a, 20);
            d["MODIFY_IP"] = S(a, 21);
            d["MODIFY_DT"] = Now();
            return new[] { Str(d["MODIFY_DT"]) };
        }

        private void SetLineFields(DataRow d, object[] a)
        {
            string baselocCd = S(a, 5);
            d["BASELOC_CD"] = baselocCd;
            d["BASELOC_FG"] = S(a, 4).Length > 0 ? S(a, 4) : BaselocFlag(baselocCd);
            d["LOC_CD"] = S(a, 6);
            d["CITEM_CD"] = S(a, 7);
            d["USE_QT"] = D(a, 8);
            d["LOT_NB"] = S(a, 9);
            d["CUST_NB"] = S(a, 10);
            d["REMARK_DC"] = S(a, 11);
            d["REMARK_DCK"] = S(a, 12);
            d["EVSARA_UM"] = D(a, 13);
            d["INI_RCV_NB"] = S(a, 15);
            d["INI_RCV_SQ"] = D(a, 16);
            d["INI_RCV_FG"] = S(a, 17);
            d["WE_D_UM"] = D(a, 18);
            d["WE_D_AM"] = D(a, 19);
        }

        // [1] CO_CD, [2] DOC_CD, [3] USE_SQ: deletes the line; the result shows DETAIL_YN "0" once
        // its last line is gone.
        private string[] DeleteD(object[] a)
        {
            DataRow d = FindLine(S(a, 1), S(a, 2), D(a, 3));
            Table("LPRODUCTION_D").Rows.Remove(d);
            DataRow h = FindHeader(S(a, 1), S(a, 2));
            if (h != null && Lines(S(a, 1), S(a, 2)).Count == 0)
            {
                h["DETAIL_YN"] = "0";
            }
            return new string[0];
        }

        private DataRow FindLine(string company, string docCd, decimal useSq)
        {
            foreach (DataRow d in Lines(company, docCd))
            {
                if (Dec(d["USE_SQ"]) == useSq)
                {
                    return d;
                }
            }
            throw Failure(ErrorNumber, "Line " + docCd + "/" + useSq + " does not exist.");
        }

        #endregion

        // [1] CO_CD, [2] time code ("DORMEVO"), [3] TIME_FG, [4] minutes: upserts the standard time.
        private string[] SaveStandardTime(object[] a)
        {
            DataRow row = Find("STD_TIME", "CO_CD", S(a, 1), "TIME_CD", S(a, 2), "TIME_FG", S(a, 3));
            if (row == null)
            {
                row = Table("STD_TIME").NewRow();
                row["CO_CD"] = S(a, 1);
                row["TIME_CD"] = S(a, 2);
                row["TIME_FG"] = S(a, 3);
                Table("STD_TIME").Rows.Add(row);
            }
            row["WORKING_TIME"] = D(a, 4);
            return new string[0];
        }
    }
}
