// Stand-in for the host framework's individual-cost-method help (IcmHelp): the cost-method setting,
// and the stock allocation dialog that lists the lots (STOCK rows of the in-process data server) of
// each expanded material line, lets the user pick lots/receipts and spreads each line's quantity
// over the picked lots. IcmHelpOption carries the dialog's options, IcmData one allocation.
using System;
using System.Collections.Generic;
using System.Data;
using StandIn.Lookups;

namespace Selneza.Asp.Pages.Common.BPM
{
    public class IcmHelpOption
    {
        public enum ParamType
        {
            cdDiv,
            mapFieldParent,
            mapFields,
            cdItem,
            cdWh,
            cdLoc,
            docDt,
            tmpBm,
            refDoc,
            temp
        }

        public IcmHelpOption(ParamType type, string value)
        {
            Type = type;
            Value = value;
        }

        public IcmHelpOption(ParamType type, string[] value)
        {
            Type = type;
            Value = value;
        }

        public IcmHelpOption(ParamType type, bool value)
        {
            Type = type;
            Value = value;
        }

        public ParamType Type { get; private set; }

        public object Value { get; private set; }
    }

    /// <summary>One lot allocation the dialog returns in the rows' temp column.</summary>
    public class IcmData
    {
        public string WH_CD { get; set; }
        public string WH_NM { get; set; }
        public string LC_CD { get; set; }
        public string LC_NM { get; set; }
        public string ITEM_CD { get; set; }
        public string ITEM_NM { get; set; }
        public string ITEM_DC { get; set; }
        public string UNIT_DC { get; set; }
        public string EXPIRATION_DT { get; set; }
        public string RCV_NB { get; set; }
        public object RCV_SQ { get; set; }
        public string RCV_FG { get; set; }
        public decimal APP_QT { get; set; }
        public string LOT_NB { get; set; }
    }

    public class IcmHelp
    {
        private static readonly string[] KeyColumns = new string[] { "ITEM_CD", "LOT_NB" };

        /// <summary>The individual cost method setting (control CTR_CD 84): 0 off, 2 also expiry dates.</summary>
        public static int IndividualCostMethod { get; set; }

        /// <summary>
        /// Lists the lots of every row of <paramref name="rows"/> (item column: mapFieldParent;
        /// needed quantity: cdItem; warehouse and location columns: cdWh, cdLoc; division: cdDiv; the
        /// year of docDt), lets the user pick lots and allocates each row's quantity over its picked
        /// lots in the order picked (the list is sorted by expiry date). On OK rows becomes one row per allocation: a
        /// copy of the source row with the quantity replaced by the allocated one, LOT_NB, the names
        /// BASELOC_NMK/LOC_NMK/ITEM_NMK, and an IcmData in the temp column. False means cancelled.
        /// </summary>
        public bool ShowMultiHelpDialog(ref DataTable rows, params IcmHelpOption[] options)
        {
            string division = Option(options, IcmHelpOption.ParamType.cdDiv, string.Empty);
            string itemColumn = Option(options, IcmHelpOption.ParamType.mapFieldParent, "ITEM_CD");
            string qtyColumn = Option(options, IcmHelpOption.ParamType.cdItem, "USE_QT");
            string whColumn = Option(options, IcmHelpOption.ParamType.cdWh, "BASELOC_CD");
            string locColumn = Option(options, IcmHelpOption.ParamType.cdLoc, "LOC_CD");
            string docDate = Option(options, IcmHelpOption.ParamType.docDt, string.Empty);
            string tempColumn = Option(options, IcmHelpOption.ParamType.temp, "ALL_DATA");
            string year = docDate.Length >= 4 ? docDate.Substring(0, 4) : null;

            DataTable candidates = Candidates(rows, division, itemColumn, qtyColumn, whColumn, locColumn, year);
            DataRow[] picked = HelpScript.Choose(candidates, "재고 LOT 선택", true, null, KeyColumns, null);
            if (picked == null)
            {
                return false;
            }

            // One source row can give several allocations, so keys and constraints are dropped.
            DataTable result = rows.Clone();
            result.PrimaryKey = null;
            result.Constraints.Clear();
            foreach (DataColumn column in result.Columns)
            {
                column.ReadOnly = false;
            }
            if (!result.Columns.Contains(tempColumn))
            {
                result.Columns.Add(tempColumn, typeof(object));
            }
            foreach (string column in new string[] { "LOT_NB", "BASELOC_NMK", "LOC_NMK", "ITEM_NMK" })
            {
                if (!result.Columns.Contains(column))
                {
                    result.Columns.Add(column, typeof(string));
                }
            }

            // Stock left per lot, so a lot picked for two lines is not used twice.
            Dictionary<string, decimal> left = new Dictionary<string, decimal>();
            for (int i = 0; i < rows.Rows.Count; i++)
            {
                DataRow source = rows.Rows[i];
                decimal need = Quantity(source, qtyColumn);
                foreach (DataRow lot in picked)
                {
                    if (need <= 0)
                    {
                        break;
                    }
                    if (Convert.ToInt32(lot["SRC_ROW"]) != i)
                    {
                        continue;
                    }
                    string lotKey = RowMatch.Text(lot, "STOCK_KEY");
                    if (!left.ContainsKey(lotKey))
                    {
                        left.Add(lotKey, Quantity(lot, "INV_QT"));
                    }
                    decimal quantity = Math.Min(need, left[lotKey]);
                    if (quantity <= 0)
                    {
                        continue;
                    }
                    left[lotKey] -= quantity;
                    need -= quantity;
                    result.Rows.Add(Allocation(result, source, lot, quantity, qtyColumn, tempColumn));
                }
            }
            rows = result;
            return true;
        }

        private static string Option(IcmHelpOption[] options, IcmHelpOption.ParamType type, string fallback)
        {
            foreach (IcmHelpOption option in options)
            {
                if (option.Type == type && option.Value is string)
                {
                    return (string)option.Value;
                }
            }
            return fallback;
        }

        private static DataTable Candidates(DataTable rows, string division, string itemColumn, string qtyColumn,
            string whColumn, string locColumn, string year)
        {
            DataTable candidates = new DataTable("ICM");
            foreach (string column in new string[] { "ITEM_CD", "ITEM_NM", "NEED_QT", "LOT_NB", "INV_QT",
                "EXPIRATION_DT", "WH_CD", "WH_NM", "LC_CD", "LC_NM", "RCV_NB", "RCV_SQ", "RCV_FG", "ITEM_DC",
                "UNIT_DC", "STOCK_KEY" })
            {
                candidates.Columns.Add(column, column == "NEED_QT" || column == "INV_QT" ? typeof(decimal)
                    : column == "RCV_SQ" ? typeof(object) : typeof(string));
            }
            candidates.Columns.Add("SRC_ROW", typeof(int));

            DataTable stock = StandIn.Server.DataServer.Current.Data.Tables["STOCK"];
            if (stock == null)
            {
                return candidates;
            }
            DataRow[] lots = stock.Select("", "EXPIRATION_DT, LOT_NB");
            for (int i = 0; i < rows.Rows.Count; i++)
            {
                DataRow source = rows.Rows[i];
                string item = RowMatch.Text(source, itemColumn);
                string warehouse = RowMatch.Text(source, whColumn);
                string location = RowMatch.Text(source, locColumn);
                if (item.Length == 0)
                {
                    continue;
                }
                foreach (DataRow lot in lots)
                {
                    decimal quantity = Quantity(lot, "INV_QT");
                    if (RowMatch.Text(lot, "ITEM_CD") != item || RowMatch.Text(lot, "WH_CD") != warehouse
                        || RowMatch.Text(lot, "LC_CD") != location || quantity <= 0
                        || (division.Length > 0 && RowMatch.Text(lot, "DIV_CD") != division)
                        || (year != null && RowMatch.Text(lot, "P_YR") != year))
                    {
                        continue;
                    }
                    DataRow row = candidates.NewRow();
                    row["ITEM_CD"] = item;
                    row["ITEM_NM"] = RowMatch.MasterName("ITEM", "ITEM_NM", "ITEM_CD", item);
                    row["NEED_QT"] = Quantity(source, qtyColumn);
                    row["LOT_NB"] = RowMatch.Text(lot, "LOT_NB");
                    row["INV_QT"] = quantity;
                    row["EXPIRATION_DT"] = RowMatch.Text(lot, "EXPIRATION_DT");
                    row["WH_CD"] = warehouse;
                    row["WH_NM"] = RowMatch.MasterName("BASELOC", "BASELOC_NM", "BASELOC_CD", warehouse);
                    row["LC_CD"] = location;
                    row["LC_NM"] = RowMatch.MasterName("LOC", "LOC_NM", "BASELOC_CD", warehouse, "LOC_CD", location);
                    row["RCV_NB"] = RowMatch.Text(lot, "RCV_NB");
                    row["RCV_SQ"] = lot.Table.Columns.Contains("RCV_SQ") ? lot["RCV_SQ"] : DBNull.Value;
                    row["RCV_FG"] = RowMatch.Text(lot, "RCV_FG");
                    row["ITEM_DC"] = RowMatch.MasterName("ITEM", "ITEM_DC", "ITEM_CD", item);
                    row["UNIT_DC"] = RowMatch.MasterName("ITEM", "UNIT_DC", "ITEM_CD", item);
                    row["STOCK_KEY"] = stock.Rows.IndexOf(lot).ToString();
                    row["SRC_ROW"] = i;
                    candidates.Rows.Add(row);
                }
            }
            return candidates;
        }

        private static DataRow Allocation(DataTable result, DataRow source, DataRow lot, decimal quantity,
            string qtyColumn, string tempColumn)
        {
            IcmData data = new IcmData();
            data.WH_CD = RowMatch.Text(lot, "WH_CD");
            data.WH_NM = RowMatch.Text(lot, "WH_NM");
            data.LC_CD = RowMatch.Text(lot, "LC_CD");
            data.LC_NM = RowMatch.Text(lot, "LC_NM");
            data.ITEM_CD = RowMatch.Text(lot, "ITEM_CD");
            data.ITEM_NM = RowMatch.Text(lot, "ITEM_NM");
            data.ITEM_DC = RowMatch.Text(lot, "ITEM_DC");
            data.UNIT_DC = RowMatch.Text(lot, "UNIT_DC");
            data.EXPIRATION_DT = RowMatch.Text(lot, "EXPIRATION_DT");
            data.RCV_NB = RowMatch.Text(lot, "RCV_NB");
            data.RCV_SQ = lot["RCV_SQ"] == DBNull.Value ? null : lot["RCV_SQ"];
            data.RCV_FG = RowMatch.Text(lot, "RCV_FG");
            data.APP_QT = quantity;
            data.LOT_NB = RowMatch.Text(lot, "LOT_NB");

            DataRow row = result.NewRow();
            foreach (DataColumn column in source.Table.Columns)
            {
                if (column.Expression.Length == 0)
                {
                    row[column.ColumnName] = source[column];
                }
            }
            if (result.Columns.Contains(qtyColumn))
            {
                row[qtyColumn] = quantity;
            }
            row["LOT_NB"] = data.LOT_NB;
            SetName(row, "BASELOC_NMK", data.WH_NM);
            SetName(row, "LOC_NMK", data.LC_NM);
            SetName(row, "ITEM_NMK", data.ITEM_NM);
            row[tempColumn] = data;
            return row;
        }

        private static decimal Quantity(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? BPM_Empty.EmptyToZero(row[column]) : 0;
        }

        private static void SetName(DataRow row, string column, string name)
        {
            if (RowMatch.Text(row, column).Length == 0)
            {
                row[column] = name;
            }
        }
    }
}
