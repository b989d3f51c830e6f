// Stand-in for the host's data server: the SELECT procedures (USP_MFB0015_SELECT_* and the dialog
// lookups), computed from the in-memory tables and the positional arguments the page sends.
using System;
using System.Collections.Generic;
using System.Data;

namespace StandIn.Server
{
    public sealed partial class DataServer
    {
        // One header schema for every customization (SELECT_H, SELECT_H_JALMENEX). Name columns
        // come with their K twin; WORKING_TIME and TROUBLE_TIME are "HHMM" strings.
        private const string HeaderColumns =
            "CO_CD DOC_CD DOC_DT DIV_CD DEPT_CD EMP_CD BASELOC_CD BASELOC_NM BASELOC_NMK BASELOC_FG LOC_CD LOC_NM LOC_NMK "
            + "REWORK_YN DETAIL_YN SUB_TP PITEM_CD ITEM_NM ITEM_NMK ITEM_DC ITEM_DCK UNIT_DC ACCT_FG LOT_FG "
            + "CUST_QT:d WEIGHT_QT:d WEIGHT_UM ITEM_QT:d LOT_NB PJT_CD PJT_NM PJT_NMK MGMT_CD MGMT_NM MGMT_NMK "
            + "WR_WH_CD WR_WH_NM WR_WH_NMK WR_LC_CD WR_LC_NM WR_LC_NMK PLN_CD PLN_NM PLN_NMK EQUIP_CD EQUIP_NM EQUIP_NMK "
            + "QC_FG CUST_FG CUST_NB CUST_SQ:d EXPIRATION_DT TIME_FG WORKING_TIME WORKING_PERSON:d TROUBLE_TIME TROUBLE_DC "
            + "USER_DEF_DC1 USER_DEF_DC1_NM USER_DEF_DC1_NMK USER_DEF_DC2 P_NUMBER:d STATUS_FG EVSARA_UM:d "
            + "TYP PACK_PO_QT:d WE_BATCH_QT:d WE_QT:d WE_RT:d WE_UM:d WE_AM:d "
            + "KWCABLE_LENGTH_QT:d KWCABLE_CUST_QT:d SELSALIA_LENGTH_QT:d CTRL_YN_S5506 REMARK_DC REMARK_DCK INSERT_DT MODIFY_DT";

        // One detail schema for SELECT_D and BATCH_SELECT_D (the page merges the two).
        private const string DetailColumns =
            "CO_CD DOC_CD USE_SQ:d CITEM_CD ITEM_NM ITEM_NMK ITEM_DC ITEM_DCK UNIT_DC ACCT_FG LOT_FG CUST_NB USE_QT:d "
            + "EVSARA_UM:d EVSARA_AM:d WE_D_UM:d WE_D_AM:d BASELOC_FG BASELOC_CD BASELOC_NM BASELOC_NMK "
            + "LOC_CD LOC_NM LOC_NMK LOT_NB EXPIRATION_DT REMARK_DC REMARK_DCK URL "
            + "INI_RCV_NB INI_RCV_SQ:d INI_RCV_FG CTRL_YN_S5506 INSERT_DT MODIFY_DT";

        // Print columns that carry a "P" (header) or "C" (detail) prefix, as SetXmlPrtInfo names them.
        private static readonly string[] PrintPrefixed = { "ITEM_NM", "ITEM_NMK", "ITEM_DC", "ITEM_DCK", "LOT_NB", "REMARK_DC" };

        // Detail values that win over the header's in a print row (where the material was used).
        private static readonly string[] PrintDetailWins = { "BASELOC_FG", "BASELOC_CD", "BASELOC_NM", "BASELOC_NMK", "LOC_CD", "LOC_NM", "LOC_NMK" };

        #region Headers and lines

        private DataRow FindHeader(string company, string docCd)
        {
            return Find("LPRODUCTION", "CO_CD", company, "DOC_CD", docCd);
        }

        private List<DataRow> Lines(string company, string docCd)
        {
            List<DataRow> lines = FindAll("LPRODUCTION_D", "CO_CD", company, "DOC_CD", docCd);
            lines.Sort((x, y) => Dec(x["USE_SQ"]).CompareTo(Dec(y["USE_SQ"])));
            return lines;
        }

        /// <summary>Fills a header result row from a stored result, joining the masters.</summary>
        private void FillHeader(DataRow r, DataRow h)
        {
            foreach (DataColumn col in r.Table.Columns)
            {
                if (h.Table.Columns.Contains(col.ColumnName))
                {
                    r[col] = h[col.ColumnName];
                }
            }
            string company = Str(h["CO_CD"]);
            string docCd = Str(h["DOC_CD"]);
            r["DETAIL_YN"] = Find("LPRODUCTION_D", "CO_CD", company, "DOC_CD", docCd) != null ? "1" : "0";

            DataRow item = Find("ITEM", "ITEM_CD", Str(h["PITEM_CD"]));
            SetName(r, "ITEM_NM", item == null ? "" : Str(item["ITEM_NM"]));
            SetName(r, "ITEM_DC", item == null ? "" : Str(item["ITEM_DC"]));
            r["UNIT_DC"] = item == null ? "" : Str(item["UNIT_DC"]);
            r["ACCT_FG"] = item == null ? "" : Str(item["ACCT_FG"]);
            r["LOT_FG"] = item == null ? "0" : Str(item["LOT_FG"]);
            r["WEIGHT_QT"] = item == null ? 0m : Dec(item["WEIGHT_QT"]);
            r["WEIGHT_UM"] = item == null ? "" : Str(item["WEIGHT_UM"]);
            r["PACK_PO_QT"] = item == null ? 0m : Dec(item["PACK_PO_QT"]);
            r["KWCABLE_LENGTH_QT"] = item == null ? 0m : Dec(item["LENGTH_QT"]);
            r["SELSALIA_LENGTH_QT"] = r["KWCABLE_LENGTH_QT"];
            r["KWCABLE_CUST_QT"] = Dec(h["CUST_QT"]);

            string wh = Str(h["BASELOC_CD"]);
            SetName(r, "BASELOC_NM", BaselocName(wh));
            SetName(r, "LOC_NM", LocName(wh, Str(h["LOC_CD"])));
            string wrWh = Str(h["WR_WH_CD"]);
            SetName(r, "WR_WH_NM", BaselocName(wrWh));
            SetName(r, "WR_LC_NM", LocName(wrWh, Str(h["WR_LC_CD"])));
            SetName(r, "PJT_NM", MasterName("PJT", "PJT_CD", Str(h["PJT_CD"]), "PJT_NM"));
            SetName(r, "PLN_NM", MasterName("PLN", "PLN_CD", Str(h["PLN_CD"]), "PLN_NM"));
            SetName(r, "MGMT_NM", MgmtName("LP", Str(h["MGMT_CD"])));
            SetName(r, "EQUIP_NM", MgmtName("P1", Str(h["EQUIP_CD"])));
            SetName(r, "USER_DEF_DC1_NM", MasterName("TR", "TR_CD", Str(h["USER_DEF_DC1"]), "TR_NM"));
            SetName(r, "REMARK_DC", Str(h["REMARK_DC"]));
            r["REMARK_DCK"] = Str(h["REMARK_DCK"]);

            // The shared slots, under the names each customization reads.
            r["TIME_FG"] = Str(h["USER_DEF_DC1"]);
            r["TROUBLE_DC"] = Str(h["USER_DEF_DC2"]);
            r["WORKING_TIME"] = Hhmm(Dec(h["EXT_QT1"]));
            r["WORKING_PERSON"] = Dec(h["EXT_QT2"]);
            r["TROUBLE_TIME"] = Hhmm(Dec(h["EXT_QT3"]));
            r["WE_BATCH_QT"] = Dec(h["EXT_QT1"]);
            r["WE_QT"] = Dec(h["EXT_QT2"]);
            r["WE_UM"] = Dec(h["EXT_QT3"]);
            r["WE_AM"] = Dec(h["EXT_QT4"]);
            r["WE_RT"] = Dec(h["EXT_QT2"]) == 0 ? 0m : Math.Round(Dec(h["ITEM_QT"]) / Dec(h["EXT_QT2"]) * 100m, 2);
            r["TYP"] = "";
        }

        /// <summary>Fills a detail result row from a stored line, joining the masters.</summary>
        private void FillDetail(DataRow r, DataRow d)
        {
            foreach (DataColumn col in r.Table.Columns)
            {
                if (d.Table.Columns.Contains(col.ColumnName))
                {
                    r[col] = d[col.ColumnName];
                }
            }
            string itemCd = Str(d["CITEM_CD"]);
            FillItem(r, itemCd);
            string wh = Str(d["BASELOC_CD"]);
            SetName(r, "BASELOC_NM", BaselocName(wh));
            SetName(r, "LOC_NM", LocName(wh, Str(d["LOC_CD"])));
            SetName(r, "REMARK_DC", Str(d["REMARK_DC"]));
            r["REMARK_DCK"] = Str(d["REMARK_DCK"]);
            string lot = Str(d["LOT_NB"]);
            DataRow stock = lot.Length == 0 ? null : Find("STOCK", "CO_CD", Str(d["CO_CD"]), "ITEM_CD", itemCd, "LOT_NB", lot);
            r["EXPIRATION_DT"] = stock == null ? "" : Str(stock["EXPIRATION_DT"]);
        }

        private void FillItem(DataRow r, string itemCd)
        {
            DataRow item = Find("ITEM", "ITEM_CD", itemCd);
            SetName(r, "ITEM_NM", item == null ? "" : Str(item["ITEM_NM"]));
            SetName(r, "ITEM_DC", item == null ? "" : Str(item["ITEM_DC"]));
            r["UNIT_DC"] = item == null ? "" : Str(item["UNIT_DC"]);
            r["ACCT_FG"] = item == null ? "" : Str(item["ACCT_FG"]);
            r["LOT_FG"] = item == null ? "0" : Str(item["LOT_FG"]);
            r["URL"] = item == null ? "" : Str(item["URL"]);
        }

        #endregion

        #region USP_MFB0015_SELECT_H / _JALMENEX / _D / _D_EXIST / BATCH_SELECT_D

        // [0] lang, [1] company, [2] DIV_CD, [3] DEPT_CD, [4] EMP_CD, [5] DOC_DT from, [6] DOC_DT to,
        // [7] BASELOC_CD, [8] LOC_CD, [9] REWORK_YN, [10] MGMT_CD, [11] PJT_CD, [12] item condition type
        // (0 codes, 1 name, 2 spec, 3 range, 4 individual codes), [13] type-0 codes, [14]/[15] type-3
        // range, [16] type-4 codes, [17] LOT_NB (contains), [18] PLN_CD, [19] DETAIL_YN, [20] TR_CD.
        // Blank filters are not applied. withTotals (teltarex) adds per-date subtotal (TYP 2) and
        // running total (TYP 3) rows after each date.
        private DataTable SelectH(object[] a, bool withTotals)
        {
            string company = S(a, 1);
            string from = DateKey(S(a, 5));
            string to = DateKey(S(a, 6));
            string itemType = S(a, 12);
            List<string> codes0 = SplitList(S(a, 13));
            string rangeFrom = S(a, 14);
            string rangeTo = S(a, 15);
            List<string> codes4 = SplitList(S(a, 16));
            string lot = S(a, 17);
            string detail = S(a, 19);
            string partner = S(a, 20);

            List<DataRow> found = new List<DataRow>();
            foreach (DataRow h in Table("LPRODUCTION").Rows)
            {
                string docDt = Str(h["DOC_DT"]);
                string item = Str(h["PITEM_CD"]);
                if (Str(h["CO_CD"]) != company
                    || !Optional(h, "DIV_CD", S(a, 2)) || !Optional(h, "DEPT_CD", S(a, 3)) || !Optional(h, "EMP_CD", S(a, 4))
                    || (from.Length > 0 && string.CompareOrdinal(docDt, from) < 0)
                    || (to.Length > 0 && string.CompareOrdinal(docDt, to) > 0)
                    || !Optional(h, "BASELOC_CD", S(a, 7)) || !Optional(h, "LOC_CD", S(a, 8))
                    || !Optional(h, "REWORK_YN", S(a, 9)) || !Optional(h, "MGMT_CD", S(a, 10)) || !Optional(h, "PJT_CD", S(a, 11))
                    || !Optional(h, "PLN_CD", S(a, 18)) || !Optional(h, "USER_DEF_DC1", partner))
                {
                    continue;
                }
                if ((itemType == "0" && codes0.Count > 0 && !codes0.Contains(item))
                    || (itemType == "3" && rangeFrom.Length > 0 && string.CompareOrdinal(item, rangeFrom) < 0)
                    || (itemType == "3" && rangeTo.Length > 0 && string.CompareOrdinal(item, rangeTo) > 0)
                    || (itemType == "4" && codes4.Count > 0 && !codes4.Contains(item)))
                {
                    continue;
                }
                if (lot.Length > 0 && !Contains(Str(h["LOT_NB"]), lot))
                {
                    continue;
                }
                if (detail.Length > 0 && (Find("LPRODUCTION_D", "CO_CD", company, "DOC_CD", Str(h["DOC_CD"])) != null ? "1" : "0") != detail)
                {
                    continue;
                }
                found.Add(h);
            }
            found.Sort((x, y) => string.CompareOrdinal(Str(x["DOC_DT"]) + Str(x["DOC_CD"]), Str(y["DOC_DT"]) + Str(y["DOC_CD"])));

            DataTable result = NewTable(withTotals ? "SELECT_H_JALMENEX" : "SELECT_H", HeaderColumns);
            DataRow subtotal = null;
            DataRow total = null;
            for (int i = 0; i < found.Count; i++)
            {
                DataRow r = result.NewRow();
                FillHeader(r, found[i]);
                result.Rows.Add(r);
                if (!withTotals)
                {
                    continue;
                }
                r["TYP"] = "1";
                if (subtotal == null)
                {
                    subtotal = TotalRow(result, company, Str(r["DOC_DT"]), "2", "소계");
                }
                if (total == null)
                {
                    total = TotalRow(result, company, Str(r["DOC_DT"]), "3", "누계");
                }
                AddToTotal(subtotal, r);
                AddToTotal(total, r);
                // After the last result of a date come its subtotal and the running total.
                if (i == found.Count - 1 || Str(found[i + 1]["DOC_DT"]) != Str(r["DOC_DT"]))
                {
                    result.Rows.Add(subtotal);
                    DataRow running = result.NewRow();
                    running.ItemArray = total.ItemArray;
                    running["DOC_DT"] = r["DOC_DT"];
                    result.Rows.Add(running);
                    subtotal = null;
                }
            }
            result.AcceptChanges();
            return result;
        }

        private static bool Optional(DataRow row, string column, string value)
        {
            return value.Length == 0 || Str(row[column]) == value;
        }

        private static DataRow TotalRow(DataTable table, string company, string docDt, string typ, string caption)
        {
            DataRow row = table.NewRow();
            foreach (DataColumn col in table.Columns)
            {
                row[col] = col.DataType == typeof(decimal) ? (object)0m : "";
            }
            row["CO_CD"] = company;
            row["DOC_DT"] = docDt;
            row["TYP"] = typ;
            SetName(row, "ITEM_NM", caption);
            return row;
        }

        private static void AddToTotal(DataRow total, DataRow r)
        {
            foreach (string col in new[] { "ITEM_QT", "WE_BATCH_QT", "WE_QT", "WE_AM" })
            {
                total[col] = Dec(total[col]) + Dec(r[col]);
            }
            total["WE_RT"] = Dec(total["WE_QT"]) == 0 ? 0m : Math.Round(Dec(total["ITEM_QT"]) / Dec(total["WE_QT"]) * 100m, 2);
        }

        // [0] lang, [1] company, [2] DOC_CD. Lines by USE_SQ; none for an empty or unknown DOC_CD.
        private DataTable SelectD(object[] a)
        {
            DataTable result = NewTable("SELECT_D", DetailColumns);
            foreach (DataRow d in Lines(S(a, 1), S(a, 2)))
            {
                DataRow r = result.NewRow();
                FillDetail(r, d);
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] "D1|D2|": the listed DOC_CDs that already have lines.
        private DataTable SelectDExist(object[] a)
        {
            DataTable result = NewTable("SELECT_D_EXIST", "DOC_CD");
            foreach (string docCd in SplitList(S(a, 2)))
            {
                if (Find("LPRODUCTION_D", "CO_CD", S(a, 1), "DOC_CD", docCd) != null)
                {
                    result.Rows.Add(docCd);
                }
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] DOC_CD, [3] start seq (0), [4] DOC_DT, [5] consuming BASELOC_CD,
        // [6] consuming LOC_CD, [7] REWORK_YN, [8]/[9] PITEM_CD, [10] quantity to expand, [11] header
        // LOT_NB, [12] BOM_FG "1" normal / "2" batch, [13] copy BOM remark "1"/"0".
        // Expands without saving: one line per BOM component, USE_QT = BOM_QT x quantity; a rework
        // result consumes the produced item itself. No BOM gives an empty table.
        private DataTable BatchSelectD(object[] a)
        {
            string company = S(a, 1);
            string docCd = S(a, 2);
            string wh = S(a, 5);
            string loc = S(a, 6);
            string pitem = S(a, 8).Length > 0 ? S(a, 8) : S(a, 9);
            decimal qty = D(a, 10);
            string bomFg = S(a, 12).Length > 0 ? S(a, 12) : "1";
            bool copyRemark = S(a, 13) == "1";

            List<string[]> parts = new List<string[]>();
            if (S(a, 7) == "1")
            {
                parts.Add(new[] { pitem, "1", "" });
            }
            else
            {
                List<DataRow> bom = FindAll("BOM", "PITEM_CD", pitem, "BOM_FG", bomFg);
                bom.Sort((x, y) => Dec(x["BOM_SQ"]).CompareTo(Dec(y["BOM_SQ"])));
                foreach (DataRow b in bom)
                {
                    parts.Add(new[] { Str(b["CITEM_CD"]), Str(b["BOM_QT"]), Str(b["REMARK_DC"]) });
                }
            }

            DataTable result = NewTable("BATCH_SELECT_D", DetailColumns);
            foreach (string[] part in parts)
            {
                DataRow r = result.NewRow();
                foreach (DataColumn col in result.Columns)
                {
                    r[col] = col.DataType == typeof(decimal) ? (object)0m : "";
                }
                decimal useQt = Dec(part[1]) * qty;
                r["CO_CD"] = company;
                r["DOC_CD"] = docCd;
                r["USE_SQ"] = 0m;
                r["CITEM_CD"] = part[0];
                FillItem(r, part[0]);
                r["USE_QT"] = useQt;
                r["BASELOC_FG"] = BaselocFlag(wh);
                r["BASELOC_CD"] = wh;
                SetName(r, "BASELOC_NM", BaselocName(wh));
                r["LOC_CD"] = loc;
                SetName(r, "LOC_NM", LocName(wh, loc));
                SetName(r, "REMARK_DC", copyRemark ? part[2] : "");
                r["REMARK_DCK"] = copyRemark ? part[2] : "";
                decimal price = LastReceiptPrice(company, part[0]);
                r["EVSARA_UM"] = price;
                r["EVSARA_AM"] = price * useQt;
                DataRow item = Find("ITEM", "ITEM_CD", part[0]);
                decimal saleUm = item == null ? 0m : Dec(item["SALE_UM"]);
                r["WE_D_UM"] = saleUm;
                r["WE_D_AM"] = saleUm * useQt;
                r["CTRL_YN_S5506"] = "0";
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        #endregion

        #region USP_MFB0015_SELECT_PRINT / _CUSTOM

        // [0] lang, [1] company, [2] "D1|D2|". One row per result line with the header and line
        // fields side by side (ITEM_NM, ITEM_DC, LOT_NB, REMARK_DC and their K twins prefixed P / C);
        // a result without lines appears once. The line's unit is also given as CUNIT_DC.
        private DataTable SelectPrint(object[] a)
        {
            string company = S(a, 1);
            DataTable header = NewTable("H", HeaderColumns);
            DataTable detail = NewTable("D", DetailColumns);
            DataTable result = new DataTable("SELECT_PRINT");
            foreach (DataColumn col in header.Columns)
            {
                result.Columns.Add(PrintName(col.ColumnName, "P"), col.DataType);
            }
            foreach (DataColumn col in detail.Columns)
            {
                if (!result.Columns.Contains(PrintName(col.ColumnName, "C")))
                {
                    result.Columns.Add(PrintName(col.ColumnName, "C"), col.DataType);
                }
            }
            result.Columns.Add("CUNIT_DC", typeof(string));

            List<string> docs = SplitList(S(a, 2));
            docs.Sort(string.CompareOrdinal);
            foreach (string docCd in docs)
            {
                DataRow h = FindHeader(company, docCd);
                if (h == null)
                {
                    continue;
                }
                DataRow hr = header.NewRow();
                FillHeader(hr, h);
                List<DataRow> lines = Lines(company, docCd);
                if (lines.Count == 0)
                {
                    lines.Add(null);
                }
                foreach (DataRow d in lines)
                {
                    DataRow r = result.NewRow();
                    foreach (DataColumn col in header.Columns)
                    {
                        r[PrintName(col.ColumnName, "P")] = hr[col];
                    }
                    if (d != null)
                    {
                        DataRow dr = detail.NewRow();
                        FillDetail(dr, d);
                        foreach (DataColumn col in detail.Columns)
                        {
                            string name = PrintName(col.ColumnName, "C");
                            if (!header.Columns.Contains(name) || Array.IndexOf(PrintDetailWins, name) >= 0)
                            {
                                r[name] = dr[col];
                            }
                        }
                        r["CUNIT_DC"] = dr["UNIT_DC"];
                    }
                    result.Rows.Add(r);
                }
            }
            result.AcceptChanges();
            return result;
        }

        private static string PrintName(string column, string prefix)
        {
            return Array.IndexOf(PrintPrefixed, column) >= 0 ? prefix + column : column;
        }

        // [0] lang, [1] company, [2] "D1|D2|", [3] option. Without option: one tag row per listed
        // result (product item, lot, quantity and the barcode sources). Option "R": the results
        // related to each listed one (PARENT_DOC_CD): the result itself and the results that
        // produced the lots its lines consumed.
        private DataTable SelectPrintCustom(object[] a)
        {
            string company = S(a, 1);
            List<string> docs = SplitList(S(a, 2));
            if (S(a, 3) == "R")
            {
                DataTable mix = NewTable("SELECT_PRINT_CUSTOM_R",
                    "PARENT_DOC_CD DOC_CD DOC_DT PITEM_CD LOT_NB BASELOC_NM BASELOC_NMK PLN_NM PLN_NMK EQUIP_NM EQUIP_NMK REMARK_DC REMARK_DCK");
                foreach (string docCd in docs)
                {
                    DataRow h = FindHeader(company, docCd);
                    if (h == null)
                    {
                        continue;
                    }
                    List<DataRow> related = new List<DataRow>();
                    related.Add(h);
                    foreach (DataRow d in Lines(company, docCd))
                    {
                        if (Str(d["LOT_NB"]).Length == 0)
                        {
                            continue;
                        }
                        foreach (DataRow source in FindAll("LPRODUCTION", "CO_CD", company, "PITEM_CD", Str(d["CITEM_CD"]), "LOT_NB", Str(d["LOT_NB"])))
                        {
                            if (!related.Contains(source))
                            {
                                related.Add(source);
                            }
                        }
                    }
                    foreach (DataRow rel in related)
                    {
                        DataRow r = mix.NewRow();
                        r["PARENT_DOC_CD"] = docCd;
                        r["DOC_CD"] = rel["DOC_CD"];
                        r["DOC_DT"] = rel["DOC_DT"];
                        r["PITEM_CD"] = rel["PITEM_CD"];
                        r["LOT_NB"] = rel["LOT_NB"];
                        SetName(r, "BASELOC_NM", BaselocName(Str(rel["BASELOC_CD"])));
                        SetName(r, "PLN_NM", MasterName("PLN", "PLN_CD", Str(rel["PLN_CD"]), "PLN_NM"));
                        SetName(r, "EQUIP_NM", MgmtName("P1", Str(rel["EQUIP_CD"])));
                        SetName(r, "REMARK_DC", Str(rel["REMARK_DC"]));
                        mix.Rows.Add(r);
                    }
                }
                mix.AcceptChanges();
                return mix;
            }

            DataTable result = NewTable("SELECT_PRINT_CUSTOM",
                "DOC_CD DOC_DT ITEM_H_CD ITEM_H_NM ITEM_H_NMK ITEM_H_DC ITEM_H_DCK UNIT_DC LOT_H_NB ITEM_QT:d "
                + "BASELOC_CD BASELOC_NM BASELOC_NMK LOC_CD LOC_NM LOC_NMK PLN_NM PLN_NMK EQUIP_CD EQUIP_NM EQUIP_NMK "
                + "EMP_CD EMP_NM REMARK_DC REMARK_DCK BARCODE_DOC_DT BARCODE_EQUIP_CD");
            foreach (string docCd in docs)
            {
                DataRow h = FindHeader(company, docCd);
                if (h == null)
                {
                    continue;
                }
                string docDt = Str(h["DOC_DT"]);
                string wh = Str(h["BASELOC_CD"]);
                DataRow item = Find("ITEM", "ITEM_CD", Str(h["PITEM_CD"]));
                DataRow r = result.NewRow();
                r["DOC_CD"] = docCd;
                r["DOC_DT"] = docDt;
                r["ITEM_H_CD"] = h["PITEM_CD"];
                SetName(r, "ITEM_H_NM", item == null ? "" : Str(item["ITEM_NM"]));
                SetName(r, "ITEM_H_DC", item == null ? "" : Str(item["ITEM_DC"]));
                r["UNIT_DC"] = item == null ? "" : Str(item["UNIT_DC"]);
                r["LOT_H_NB"] = h["LOT_NB"];
                r["ITEM_QT"] = h["ITEM_QT"];
                r["BASELOC_CD"] = wh;
                SetName(r, "BASELOC_NM", BaselocName(wh));
                r["LOC_CD"] = h["LOC_CD"];
                SetName(r, "LOC_NM", LocName(wh, Str(h["LOC_CD"])));
                SetName(r, "PLN_NM", MasterName("PLN", "PLN_CD", Str(h["PLN_CD"]), "PLN_NM"));
                r["EQUIP_CD"] = h["EQUIP_CD"];
                SetName(r, "EQUIP_NM", MgmtName("P1", Str(h["EQUIP_CD"])));
                r["EMP_CD"] = h["EMP_CD"];
                r["EMP_NM"] = MasterName("EMP", "EMP_CD", Str(h["EMP_CD"]), "EMP_NM");
                SetName(r, "REMARK_DC", Str(h["REMARK_DC"]));
                r["BARCODE_DOC_DT"] = docDt.Length == 8 ? docDt.Substring(2) : docDt;
                r["BARCODE_EQUIP_CD"] = h["EQUIP_CD"];
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        #endregion

        #region Item and location lookups

        // [0] lang, [1] company, [2] ITEM_CD: the item's document URL (no row when it has none).
        private DataTable SelectUrl(object[] a)
        {
            DataTable result = NewTable("SELECT_URL", "ITEM_CD URL");
            DataRow item = Find("ITEM", "ITEM_CD", S(a, 2));
            if (item != null && Str(item["URL"]).Length > 0)
            {
                result.Rows.Add(item["ITEM_CD"], item["URL"]);
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] ITEM_CD: the item's latest receipt unit price (no row when none).
        private DataTable SelectBeforeDanga(object[] a)
        {
            DataTable result = NewTable("SELECT_BEFORE_DANGA", "ITEM_CD RCV_NB RCV_DT RCV_UM:d");
            DataRow last = null;
            foreach (DataRow row in FindAll("RCV", "CO_CD", S(a, 1), "ITEM_CD", S(a, 2)))
            {
                if (last == null || string.CompareOrdinal(Str(row["RCV_DT"]) + Str(row["RCV_NB"]), Str(last["RCV_DT"]) + Str(last["RCV_NB"])) > 0)
                {
                    last = row;
                }
            }
            if (last != null)
            {
                result.Rows.Add(last["ITEM_CD"], last["RCV_NB"], last["RCV_DT"], last["RCV_UM"]);
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] ITEM_CD: the item's conversion factor and unit.
        private DataTable SelectWeightUm(object[] a)
        {
            DataTable result = NewTable("SELECT_SITEM_WEIGHT_UM", "ITEM_CD WEIGHT_QT:d WEIGHT_UM");
            DataRow item = Find("ITEM", "ITEM_CD", S(a, 2));
            if (item != null)
            {
                result.Rows.Add(item["ITEM_CD"], item["WEIGHT_QT"], item["WEIGHT_UM"]);
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] DIV_CD, [3] BASELOC_CD, [4] LOC_CD: the names, one row when the
        // warehouse is in the division (and the location in the warehouse, when one is given).
        private DataTable GetWhLcName(object[] a)
        {
            DataTable result = NewTable("GET_WHLC_NM", "BASELOC_CD BASELOC_NM BASELOC_NMK LOC_CD LOC_NM LOC_NMK");
            DataRow wh = Find("BASELOC", "CO_CD", S(a, 1), "DIV_CD", S(a, 2), "BASELOC_CD", S(a, 3));
            string loc = S(a, 4);
            if (wh != null && (loc.Length == 0 || Find("LOC", "BASELOC_CD", S(a, 3), "LOC_CD", loc) != null))
            {
                DataRow r = result.NewRow();
                r["BASELOC_CD"] = wh["BASELOC_CD"];
                SetName(r, "BASELOC_NM", Str(wh["BASELOC_NM"]));
                r["LOC_CD"] = loc;
                SetName(r, "LOC_NM", LocName(S(a, 3), loc));
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        #endregion

        #region Dialog lookups

        // [0] lang, [1] company, [2] DIV_CD, [3] DEPT_CD or null, [4] EMP_CD or null, [5]/[6] issue
        // date range, [7] warehouse, [8] location (issued from), [9] field "0" code / "1" name /
        // "2" spec, [10] text it contains, [11] PJT_CD. Issue lines already taken by a result
        // (its CUST_NB / CUST_SQ) are left out. No DOC_CD or other header keys are returned.
        private DataTable SelectIssues(object[] a)
        {
            string company = S(a, 1);
            string from = DateKey(S(a, 5));
            string to = DateKey(S(a, 6));
            string field = S(a, 9);
            string like = S(a, 10);

            List<DataRow> found = new List<DataRow>();
            foreach (DataRow isu in Table("ISU").Rows)
            {
                string isuDt = Str(isu["ISU_DT"]);
                if (Str(isu["CO_CD"]) != company
                    || !Optional(isu, "DIV_CD", S(a, 2)) || !Optional(isu, "DEPT_CD", S(a, 3)) || !Optional(isu, "EMP_CD", S(a, 4))
                    || (from.Length > 0 && string.CompareOrdinal(isuDt, from) < 0)
                    || (to.Length > 0 && string.CompareOrdinal(isuDt, to) > 0)
                    || !Optional(isu, "WH_CD", S(a, 7)) || !Optional(isu, "LC_CD", S(a, 8)) || !Optional(isu, "PJT_CD", S(a, 11)))
                {
                    continue;
                }
                DataRow item = Find("ITEM", "ITEM_CD", Str(isu["ITEM_CD"]));
                if (like.Length > 0)
                {
                    string text = field == "1" ? (item == null ? "" : Str(item["ITEM_NM"]))
                        : field == "2" ? (item == null ? "" : Str(item["ITEM_DC"]))
                        : Str(isu["ITEM_CD"]);
                    if (!Contains(text, like))
                    {
                        continue;
                    }
                }
                bool used = false;
                foreach (DataRow h in FindAll("LPRODUCTION", "CO_CD", company, "CUST_NB", Str(isu["ISU_NB"])))
                {
                    used = used || Dec(h["CUST_SQ"]) == Dec(isu["ISU_SQ"]);
                }
                if (!used)
                {
                    found.Add(isu);
                }
            }
            found.Sort((x, y) => string.CompareOrdinal(Str(x["ISU_DT"]) + Str(x["ISU_NB"]) + Dec(x["ISU_SQ"]).ToString("00000"),
                Str(y["ISU_DT"]) + Str(y["ISU_NB"]) + Dec(y["ISU_SQ"]).ToString("00000")));

            DataTable result = NewTable("ISU_DATA_SELECT",
                "ISU_NB_ORG ISU_SQ_ORG:d ISU_DT TR_CD ATTR_NM ATTR_NMK PITEM_CD ITEM_NM ITEM_NMK ITEM_DC ITEM_DCK UNIT_DC "
                + "ACCT_FG LOT_FG ITEM_QT:d SO_QT_DSP:d LOT_NB PJT_CD PJT_NM PJT_NMK");
            foreach (DataRow isu in found)
            {
                DataRow r = result.NewRow();
                r["ISU_NB_ORG"] = isu["ISU_NB"];
                r["ISU_SQ_ORG"] = isu["ISU_SQ"];
                r["ISU_DT"] = isu["ISU_DT"];
                r["TR_CD"] = isu["TR_CD"];
                SetName(r, "ATTR_NM", MasterName("TR", "TR_CD", Str(isu["TR_CD"]), "TR_NM"));
                r["PITEM_CD"] = isu["ITEM_CD"];
                DataRow item = Find("ITEM", "ITEM_CD", Str(isu["ITEM_CD"]));
                SetName(r, "ITEM_NM", item == null ? "" : Str(item["ITEM_NM"]));
                SetName(r, "ITEM_DC", item == null ? "" : Str(item["ITEM_DC"]));
                r["UNIT_DC"] = item == null ? "" : Str(item["UNIT_DC"]);
                r["ACCT_FG"] = item == null ? "" : Str(item["ACCT_FG"]);
                r["LOT_FG"] = item == null ? "0" : Str(item["LOT_FG"]);
                r["ITEM_QT"] = isu["ITEM_QT"];
                r["SO_QT_DSP"] = isu["ITEM_QT"];
                r["LOT_NB"] = isu["LOT_NB"];
                r["PJT_CD"] = isu["PJT_CD"];
                SetName(r, "PJT_NM", MasterName("PJT", "PJT_CD", Str(isu["PJT_CD"]), "PJT_NM"));
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] warehouse, [3] location, [4] ITEM_CD, [5]/[6] WIP date range
        // (any shown date form), [7] lot (contains) or null, [8] "1" remaining > 0 / "0" nothing
        // remaining / blank all. REMAIN_QT = WIP_QT less the result lines that used the WIP_NB
        // (their CUST_NB).
        private DataTable SelectWip(object[] a)
        {
            string company = S(a, 1);
            string from = DateKey(S(a, 5));
            string to = DateKey(S(a, 6));
            string lot = S(a, 7);
            string remain = S(a, 8);

            DataTable result = NewTable("GET_USE_WIP_NB",
                "WIP_NB WIP_DT TWH_CD BASELOC_NM BASELOC_NMK TLC_CD LOC_NM LOC_NMK ITEM_CD ITEM_NM ITEM_NMK LOT_NB WIP_QT:d USE_QT:d REMAIN_QT:d");
            List<DataRow> wips = new List<DataRow>();
            foreach (DataRow w in Table("WIP").Rows)
            {
                string wipDt = Str(w["WIP_DT"]);
                if (Str(w["CO_CD"]) != company
                    || !Optional(w, "TWH_CD", S(a, 2)) || !Optional(w, "TLC_CD", S(a, 3)) || !Optional(w, "ITEM_CD", S(a, 4))
                    || (from.Length > 0 && string.CompareOrdinal(wipDt, from) < 0)
                    || (to.Length > 0 && string.CompareOrdinal(wipDt, to) > 0)
                    || (lot.Length > 0 && !Contains(Str(w["LOT_NB"]), lot)))
                {
                    continue;
                }
                wips.Add(w);
            }
            wips.Sort((x, y) => string.CompareOrdinal(Str(x["WIP_DT"]) + Str(x["WIP_NB"]), Str(y["WIP_DT"]) + Str(y["WIP_NB"])));
            foreach (DataRow w in wips)
            {
                decimal used = 0m;
                foreach (DataRow d in FindAll("LPRODUCTION_D", "CO_CD", company, "CUST_NB", Str(w["WIP_NB"])))
                {
                    used += Dec(d["USE_QT"]);
                }
                decimal left = Dec(w["WIP_QT"]) - used;
                if ((remain == "1" && left <= 0) || (remain == "0" && left > 0))
                {
                    continue;
                }
                DataRow r = result.NewRow();
                string wh = Str(w["TWH_CD"]);
                r["WIP_NB"] = w["WIP_NB"];
                r["WIP_DT"] = w["WIP_DT"];
                r["TWH_CD"] = wh;
                SetName(r, "BASELOC_NM", BaselocName(wh));
                r["TLC_CD"] = w["TLC_CD"];
                SetName(r, "LOC_NM", LocName(wh, Str(w["TLC_CD"])));
                r["ITEM_CD"] = w["ITEM_CD"];
                SetName(r, "ITEM_NM", MasterName("ITEM", "ITEM_CD", Str(w["ITEM_CD"]), "ITEM_NM"));
                r["LOT_NB"] = w["LOT_NB"];
                r["WIP_QT"] = w["WIP_QT"];
                r["USE_QT"] = used;
                r["REMAIN_QT"] = left;
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        // [0] lang, [1] company, [2] time code ("DORMEVO"): the day ("0") and night ("1") standard
        // working times, WORKING_TIME as "HHMM".
        private DataTable SelectStandardTime(object[] a)
        {
            DataTable result = NewTable("S1372_SELECT_DLG", "CO_CD TIME_FG WORKING_TIME");
            List<DataRow> rows = FindAll("STD_TIME", "CO_CD", S(a, 1), "TIME_CD", S(a, 2));
            rows.Sort((x, y) => string.CompareOrdinal(Str(x["TIME_FG"]), Str(y["TIME_FG"])));
            foreach (DataRow row in rows)
            {
                result.Rows.Add(row["CO_CD"], row["TIME_FG"], Hhmm(Dec(row["WORKING_TIME"])));
            }
            result.AcceptChanges();
            return result;
        }

        #endregion
    }
}
