// Stand-in for the host's data server: a small in-process replacement. It keeps the master and
// transaction tables in memory (a DataSet seeded from seed.xml next to the assembly), runs every
// USP_MFB0015_* procedure the page calls (DataServer.Procedures.cs, DataServer.Saves.cs) and serves
// the code-help lookups (Help) and code tables (CodeData).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace StandIn.Server
{
    public sealed partial class DataServer
    {
        public const int ConflictNumber = 60001;
        public const int ErrorNumber = 50000;
        private const int SeedYear = 2026;

        /// <summary>
        /// A failed procedure, raised as a database server's error reaches its client: a SqlException
        /// with the error number (60001 is the data conflict on which the page reloads its list).
        /// The client library only builds these itself, so its internal constructors are used.
        /// </summary>
        private static Exception Failure(int number, string message)
        {
            const BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Instance;
            SqlError error = (SqlError)typeof(SqlError).GetConstructor(inner, null,
                new[] { typeof(int), typeof(byte), typeof(byte), typeof(string), typeof(string), typeof(string), typeof(int), typeof(Exception) }, null)
                .Invoke(new object[] { number, (byte)0, (byte)16, "DataServer", message, "", 0, null });
            SqlErrorCollection errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            typeof(SqlErrorCollection).GetMethod("Add", inner).Invoke(errors, new object[] { error });
            return (Exception)typeof(SqlException).GetConstructor(inner, null,
                new[] { typeof(string), typeof(SqlErrorCollection), typeof(Exception), typeof(Guid) }, null)
                .Invoke(new object[] { message, errors, null, Guid.Empty });
        }

        // Stored tables: name, then columns (":d" marks a decimal column, all others are strings).
        // Strings default to "" and decimals to 0, so stored rows never hold DBNull.
        private static readonly string[][] StoredTables =
        {
            new[] { "CO", "CO_CD CO_NM" },
            new[] { "SYS_CFG", "CO_CD CFG_FG CFG_CD CFG_VAL CFG_NM" },
            new[] { "DIV", "CO_CD DIV_CD DIV_NM" },
            new[] { "DEPT", "CO_CD DEPT_CD DEPT_NM DIV_CD" },
            new[] { "EMP", "CO_CD EMP_CD EMP_NM DEPT_CD DIV_CD" },
            new[] { "EMP_WH", "EMP_CD BASELOC_CD BASELOC_FG" },
            new[] { "BASELOC", "CO_CD DIV_CD BASELOC_CD BASELOC_NM BASELOC_FG INLOC_CD" },
            new[] { "LOC", "BASELOC_CD LOC_CD LOC_NM" },
            new[] { "ITEM", "ITEM_CD ITEM_NM ITEM_DC UNIT_DC ACCT_FG LOT_FG SALE_UM:d PACK_PO_QT:d LENGTH_QT:d WEIGHT_QT:d WEIGHT_UM URL" },
            new[] { "BOM", "PITEM_CD BOM_FG BOM_SQ:d CITEM_CD BOM_QT:d REMARK_DC" },
            new[] { "STOCK", "CO_CD ITEM_CD LOT_NB DIV_CD WH_CD LC_CD P_YR INV_QT:d RCV_NB RCV_SQ:d RCV_FG EXPIRATION_DT" },
            new[] { "RCV", "CO_CD RCV_NB RCV_SQ:d RCV_DT ITEM_CD RCV_QT:d RCV_UM:d" },
            new[] { "TR", "TR_CD TR_NM" },
            new[] { "PJT", "PJT_CD PJT_NM" },
            new[] { "MGMT", "CTRL_CD MGMT_CD MGMT_NM" },
            new[] { "PLN", "DIV_CD PLN_CD PLN_NM PLN_DT ITEM_CD PLN_QT:d" },
            new[] { "CODE", "GROUP_CD FLAG_CD FLAG_NM" },
            new[] { "ISU", "CO_CD DIV_CD DEPT_CD EMP_CD ISU_NB ISU_SQ:d ISU_DT TR_CD WH_CD LC_CD ITEM_CD ITEM_QT:d LOT_NB PJT_CD" },
            new[] { "WIP", "CO_CD WIP_NB WIP_DT TWH_CD TLC_CD ITEM_CD LOT_NB WIP_QT:d" },
            new[] { "STD_TIME", "CO_CD TIME_CD TIME_FG WORKING_TIME:d" },
            // Production results. EXT_QT1..4 keep INSERT_H slots 38-41 / UPDATE_H slots 31-34, which carry
            // WORKING_TIME minutes / WE_BATCH_QT, WORKING_PERSON / WE_QT, TROUBLE_TIME minutes / WE_UM and
            // WE_AM depending on the customization; USER_DEF_DC1/2 likewise carry TIME_FG / TROUBLE_DC.
            new[] { "LPRODUCTION", "CO_CD DOC_CD DOC_DT DIV_CD DEPT_CD EMP_CD BASELOC_CD BASELOC_FG LOC_CD REWORK_YN SUB_TP PITEM_CD "
                + "CUST_QT:d ITEM_QT:d LOT_NB MGMT_CD PJT_CD QC_FG WR_WH_CD WR_LC_CD PLN_CD EQUIP_CD REMARK_DC REMARK_DCK "
                + "CUST_FG CUST_NB CUST_SQ:d EXPIRATION_DT USER_DEF_DC1 USER_DEF_DC2 P_NUMBER:d STATUS_FG EVSARA_UM:d "
                + "EXT_QT1:d EXT_QT2:d EXT_QT3:d EXT_QT4:d DETAIL_YN CTRL_YN_S5506 "
                + "INSERT_ID INSERT_IP INSERT_DT MODIFY_ID MODIFY_IP MODIFY_DT" },
            new[] { "LPRODUCTION_D", "CO_CD DOC_CD USE_SQ:d BASELOC_FG BASELOC_CD LOC_CD CITEM_CD USE_QT:d LOT_NB CUST_NB "
                + "REMARK_DC REMARK_DCK EVSARA_UM:d EVSARA_AM:d CNT_FG INI_RCV_NB INI_RCV_SQ:d INI_RCV_FG WE_D_UM:d WE_D_AM:d "
                + "CTRL_YN_S5506 INSERT_ID INSERT_IP INSERT_DT MODIFY_ID MODIFY_IP MODIFY_DT" },
        };

        // Help kinds: help ids (CODEHELP_DEF names), master table, CODE column, NAME column.
        private static readonly string[][] HelpKinds =
        {
            new[] { "EMP EMP_FIND_01", "EMP", "EMP_CD", "EMP_NM" },
            new[] { "DEPT DEPT_PP", "DEPT", "DEPT_CD", "DEPT_NM" },
            new[] { "DIV", "DIV", "DIV_CD", "DIV_NM" },
            new[] { "OPER BASELOC WR_WH BASELOC_PRS V_PRWOPROC", "BASELOC", "BASELOC_CD", "BASELOC_NM" },
            new[] { "WorkCenter LOC WR_LC_CD BASELOC_FG_MC V_PRWORKCNTR", "LOC", "LOC_CD", "LOC_NM" },
            new[] { "ITEM ITEM2 ITEMP ITEM_MAB", "ITEM", "ITEM_CD", "ITEM_NM" },
            new[] { "PROJECT PJT PJT_MB", "PJT", "PJT_CD", "PJT_NM" },
            new[] { "LP_COMPOSITE MGMT_UMP MGMTNM", "MGMT", "MGMT_CD", "MGMT_NM" },
            new[] { "CUST CUSTP DEFINE_CODE", "TR", "TR_CD", "TR_NM" },
            new[] { "CREGM0036 PLN_CD_PHG BASELOC_LINE_CONTROL_SET00", "PLN", "PLN_CD", "PLN_NM" },
            // Lot helps: CODE is the lot number, NAME the lot's stock quantity as text.
            new[] { "MFB0015_SITEM_LOT_H MFB0015_SITEM_LOT_H2 P_G_STOCK_HELP P_G_STOCK_HELP2 ItemLot LOT LOTNEW", "STOCK", "LOT_NB", "INV_QT" },
        };

        private static DataServer current;
        private readonly DataSet data;

        private DataServer()
        {
            data = new DataSet("DataServer");
            foreach (string[] def in StoredTables)
            {
                DataTable table = NewTable(def[0], def[1]);
                foreach (DataColumn col in table.Columns)
                {
                    col.DefaultValue = col.DataType == typeof(decimal) ? (object)0m : "";
                }
                data.Tables.Add(table);
            }
            LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
        }

        /// <summary>The live server, seeded on first use.</summary>
        public static DataServer Current
        {
            get
            {
                if (current == null)
                {
                    current = new DataServer();
                }
                return current;
            }
        }

        /// <summary>Drops every change and reloads the seed.</summary>
        public static void Reset()
        {
            current = new DataServer();
        }

        /// <summary>The live tables.</summary>
        public DataSet Data
        {
            get { return data; }
        }

        #region Seed

        // seed.xml: <seed><table name="ITEM"><row ITEM_CD="..." .../></table>...</seed>. Attributes are
        // column values (decimals written with a dot); a missing attribute keeps the column default.
        // STOCK rows without P_YR are stock of the seed's year, carried into every year up to the current one.
        private void LoadSeed(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The data server's seed file is missing.", path);
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement tableElement in doc.DocumentElement.SelectNodes("table"))
            {
                string name = tableElement.GetAttribute("name");
                DataTable table = data.Tables[name];
                if (table == null)
                {
                    throw new InvalidDataException("seed.xml: unknown table " + name);
                }
                foreach (XmlElement rowElement in tableElement.SelectNodes("row"))
                {
                    DataRow row = table.NewRow();
                    foreach (XmlAttribute attr in rowElement.Attributes)
                    {
                        DataColumn col = table.Columns[attr.Name];
                        if (col == null)
                        {
                            throw new InvalidDataException("seed.xml: table " + name + " has no column " + attr.Name);
                        }
                        row[col] = col.DataType == typeof(decimal)
                            ? (object)decimal.Parse(attr.Value, CultureInfo.InvariantCulture)
                            : attr.Value;
                    }
                    table.Rows.Add(row);
                }
            }
            DataTable stock = data.Tables["STOCK"];
            foreach (DataRow row in stock.Select("P_YR = ''"))
            {
                row["P_YR"] = SeedYear;
                for (int year = SeedYear + 1; year <= DateTime.Today.Year; year++)
                {
                    DataRow carried = stock.Rows.Add(row.ItemArray);
                    carried["P_YR"] = year.ToString();
                }
            }
            data.AcceptChanges();
        }

        #endregion

        #region Entry points

        /// <summary>Runs a SELECT procedure and returns a new table (never a live one).</summary>
        public DataTable Invoke(string procedure, object[] args)
        {
            object[] a = args ?? new object[0];
            switch (procedure)
            {
                case "USP_MFB0015_SELECT_H": return SelectH(a, false);
                case "USP_MFB0015_SELECT_H_JALMENEX": return SelectH(a, true);
                case "USP_MFB0015_SELECT_D": return SelectD(a);
                case "USP_MFB0015_SELECT_D_EXIST": return SelectDExist(a);
                case "USP_MFB0015_BATCH_SELECT_D": return BatchSelectD(a);
                case "USP_MFB0015_SELECT_PRINT": return SelectPrint(a);
                case "USP_MFB0015_SELECT_PRINT_CUSTOM": return SelectPrintCustom(a);
                case "USP_MFB0015_SELECT_URL_N6392": return SelectUrl(a);
                case "USP_MFB0015_SELECT_BEFORE_DANGA_N5561": return SelectBeforeDanga(a);
                case "USP_MFB0015_SELECT_SITEM_WEIGHT_UM": return SelectWeightUm(a);
                case "USP_MFB0015_GET_WHLC_NM_SELECT": return GetWhLcName(a);
                case "USP_MFB0015_ISU_DATA_SELECT_N5490": return SelectIssues(a);
                case "USP_MFB0015_GET_USE_WIP_NB_SELECT": return SelectWip(a);
                case "USP_MFB0015_S1372_SELECT_DLG": return SelectStandardTime(a);
            }
            // An unknown procedure name raises error number 50000 here, whereas SQL Server itself
            // reports a stored procedure it cannot find as error 2812.
            throw Failure(ErrorNumber, "Unknown procedure: " + procedure);
        }

        /// <summary>Runs a DML procedure and returns its output values.</summary>
        public string[] InvokeTransaction(string procedure, object[] args)
        {
            object[] a = args ?? new object[0];
            string[] result;
            switch (procedure)
            {
                case "USP_MFB0015_INSERT_H": result = InsertH(a); break;
                case "USP_MFB0015_UPDATE_H": result = UpdateH(a); break;
                case "USP_MFB0015_DELETE_H": result = DeleteH(a); break;
                case "USP_MFB0015_INSERT_D": result = InsertD(a); break;
                case "USP_MFB0015_BULK_INSERT_N5490": result = BulkInsertD(a); break;
                case "USP_MFB0015_UPDATE_D": result = UpdateD(a); break;
                case "USP_MFB0015_DELETE_D": result = DeleteD(a); break;
                case "USP_MFB0015_S1372_DML_DLG": result = SaveStandardTime(a); break;
                default: throw Failure(ErrorNumber, "Unknown procedure: " + procedure);
            }
            data.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Lookup rows for a CODEHELP_DEF name: every row of its master table matching whereClause
        /// (DataTable.Select syntax), as a copy with CODE and NAME first. LOC rows also carry their
        /// warehouse's DIV_CD, BASELOC_FG and BASELOC_NM; lot rows the item's names and unit.
        /// </summary>
        public DataTable Help(string helpId, string whereClause)
        {
            string[] kind = null;
            foreach (string[] k in HelpKinds)
            {
                if (Array.IndexOf(k[0].Split(' '), helpId) >= 0)
                {
                    kind = k;
                }
            }
            if (kind == null)
            {
                throw new ArgumentException("Unknown help id: " + helpId, "helpId");
            }

            DataTable source = data.Tables[kind[1]];
            DataTable all = source.Clone();
            all.TableName = helpId;
            foreach (DataColumn col in all.Columns)
            {
                col.DefaultValue = DBNull.Value;
            }
            all.Columns.Add("CODE", typeof(string)).SetOrdinal(0);
            all.Columns.Add("NAME", typeof(string)).SetOrdinal(1);
            if (kind[1] == "LOC")
            {
                all.Columns.Add("DIV_CD", typeof(string));
                all.Columns.Add("BASELOC_FG", typeof(string));
                all.Columns.Add("BASELOC_NM", typeof(string));
            }
            else if (kind[1] == "STOCK")
            {
                all.Columns.Add("ITEM_NM", typeof(string));
                all.Columns.Add("ITEM_DC", typeof(string));
                all.Columns.Add("UNIT_DC", typeof(string));
            }

            foreach (DataRow src in source.Rows)
            {
                DataRow row = all.NewRow();
                foreach (DataColumn col in source.Columns)
                {
                    row[col.ColumnName] = src[col];
                }
                row["CODE"] = Str(src[kind[2]]);
                row["NAME"] = Str(src[kind[3]]);
                if (kind[1] == "LOC")
                {
                    DataRow wh = Find("BASELOC", "BASELOC_CD", Str(src["BASELOC_CD"]));
                    row["DIV_CD"] = wh == null ? "" : Str(wh["DIV_CD"]);
                    row["BASELOC_FG"] = wh == null ? "" : Str(wh["BASELOC_FG"]);
                    row["BASELOC_NM"] = wh == null ? "" : Str(wh["BASELOC_NM"]);
                }
                else if (kind[1] == "STOCK")
                {
                    DataRow item = Find("ITEM", "ITEM_CD", Str(src["ITEM_CD"]));
                    row["ITEM_NM"] = item == null ? "" : Str(item["ITEM_NM"]);
                    row["ITEM_DC"] = item == null ? "" : Str(item["ITEM_DC"]);
                    row["UNIT_DC"] = item == null ? "" : Str(item["UNIT_DC"]);
                }
                all.Rows.Add(row);
            }

            DataTable result = all.Clone();
            foreach (DataRow row in all.Select(string.IsNullOrEmpty(whereClause) ? null : whereClause))
            {
                result.ImportRow(row);
            }
            result.AcceptChanges();
            return result;
        }

        /// <summary>The codes of a code group: FLAG_CD, FLAG_NM (empty for an unknown group).</summary>
        public DataTable CodeData(string groupCode)
        {
            DataTable result = NewTable(groupCode ?? "CODE", "FLAG_CD FLAG_NM");
            foreach (DataRow row in data.Tables["CODE"].Rows)
            {
                if (Str(row["GROUP_CD"]) == groupCode)
                {
                    result.Rows.Add(row["FLAG_CD"], row["FLAG_NM"]);
                }
            }
            result.AcceptChanges();
            return result;
        }

        #endregion

        #region Helpers

        /// <summary>A table with the given columns; a ":d" suffix makes a decimal column.</summary>
        private static DataTable NewTable(string name, string columns)
        {
            DataTable table = new DataTable(name);
            foreach (string spec in columns.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (spec.EndsWith(":d"))
                {
                    table.Columns.Add(spec.Substring(0, spec.Length - 2), typeof(decimal));
                }
                else
                {
                    table.Columns.Add(spec, typeof(string));
                }
            }
            return table;
        }

        private DataTable Table(string name)
        {
            return data.Tables[name];
        }

        /// <summary>The first row whose columns equal the values (pairs of column, value).</summary>
        private DataRow Find(string table, params string[] pairs)
        {
            foreach (DataRow row in data.Tables[table].Rows)
            {
                if (Matches(row, pairs))
                {
                    return row;
                }
            }
            return null;
        }

        private List<DataRow> FindAll(string table, params string[] pairs)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in data.Tables[table].Rows)
            {
                if (Matches(row, pairs))
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static bool Matches(DataRow row, string[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (Str(row[pairs[i]]) != (pairs[i + 1] ?? ""))
                {
                    return false;
                }
            }
            return true;
        }

        private static string Str(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static decimal Dec(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0m;
            }
            if (value is string)
            {
                string text = ((string)value).Trim();
                decimal d;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d)
                    || decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                {
                    return d;
                }
                return 0m;
            }
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Argument i as text ("" when missing, null or DBNull).</summary>
        private static string S(object[] a, int i)
        {
            return i < a.Length ? Str(a[i]) : "";
        }

        /// <summary>Argument i as a number (0 when missing or blank).</summary>
        private static decimal D(object[] a, int i)
        {
            return i < a.Length ? Dec(a[i]) : 0m;
        }

        /// <summary>A date in any shown form as yyyyMMdd ("" when it is not a date).</summary>
        private static string DateKey(string text)
        {
            string digits = "";
            foreach (char c in text)
            {
                if (char.IsDigit(c))
                {
                    digits += c;
                }
            }
            DateTime date;
            if (digits.Length == 8 && DateTime.TryParseExact(digits, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return digits;
            }
            if (text.Trim().Length > 0 && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("yyyyMMdd");
            }
            return digits;
        }

        /// <summary>A pipe (or comma/semicolon) separated list, e.g. "D1|D2|".</summary>
        private static List<string> SplitList(string text)
        {
            List<string> list = new List<string>();
            foreach (string part in text.Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string value = part.Trim();
                if (value.Length > 0 && !list.Contains(value))
                {
                    list.Add(value);
                }
            }
            return list;
        }

        private static bool Contains(string text, string part)
        {
            return text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Minutes as "HHMM", e.g. 510 gives "0830".</summary>
        private static string Hhmm(decimal minutes)
        {
            int total = (int)Math.Round(minutes);
            return (total / 60).ToString("00") + (total % 60).ToString("00");
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>Sets a name column and, when the table has it, its K twin.</summary>
        private static void SetName(DataRow row, string column, string value)
        {
            row[column] = value;
            if (row.Table.Columns.Contains(column + "K"))
            {
                row[column + "K"] = value;
            }
        }

        private string MasterName(string table, string codeColumn, string code, string nameColumn)
        {
            if (code.Length == 0)
            {
                return "";
            }
            DataRow row = Find(table, codeColumn, code);
            return row == null ? "" : Str(row[nameColumn]);
        }

        private string BaselocName(string baselocCd)
        {
            return MasterName("BASELOC", "BASELOC_CD", baselocCd, "BASELOC_NM");
        }

        private string BaselocFlag(string baselocCd)
        {
            return MasterName("BASELOC", "BASELOC_CD", baselocCd, "BASELOC_FG");
        }

        private string LocName(string baselocCd, string locCd)
        {
            if (locCd.Length == 0)
            {
                return "";
            }
            DataRow row = Find("LOC", "BASELOC_CD", baselocCd, "LOC_CD", locCd);
            return row == null ? "" : Str(row["LOC_NM"]);
        }

        private string MgmtName(string ctrlCd, string mgmtCd)
        {
            if (mgmtCd.Length == 0)
            {
                return "";
            }
            DataRow row = Find("MGMT", "CTRL_CD", ctrlCd, "MGMT_CD", mgmtCd);
            return row == null ? "" : Str(row["MGMT_NM"]);
        }

        /// <summary>The item's latest receipt unit price (0 when it has none).</summary>
        private decimal LastReceiptPrice(string company, string itemCd)
        {
            DataRow last = null;
            foreach (DataRow row in FindAll("RCV", "CO_CD", company, "ITEM_CD", itemCd))
            {
                if (last == null || string.CompareOrdinal(Str(row["RCV_DT"]) + Str(row["RCV_NB"]), Str(last["RCV_DT"]) + Str(last["RCV_NB"])) > 0)
                {
                    last = row;
                }
            }
            return last == null ? 0m : Dec(last["RCV_UM"]);
        }

        #endregion
    }
}
