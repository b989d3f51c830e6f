// Stand-in for the host framework's Excel output (ExcelPrintHelper, its event args and print info,
// EntityList). The frame's Excel button calls RunExcelPrint(page): each helper bound to a grid of
// that page raises OnExcelPrint as the user's Excel print would, then what the handler handed
// (conditions, table, column items) is written to one XML file in "<ExecuteDir>/print-out" and the
// file's path is printed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;

namespace Selneza.Asp.Pages.Common.ExcelPrint
{
    public enum ExcelPrintActionEnum
    {
        Print
    }

    /// <summary>An ordered key/value list.</summary>
    public class EntityList
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(string key, string value)
        {
            items.Add(new KeyValuePair<string, string>(key, value));
        }

        public void Clear()
        {
            items.Clear();
        }

        public string GetKey(int index)
        {
            return items[index].Key;
        }

        public string GetValue(int index)
        {
            return items[index].Value;
        }
    }

    /// <summary>What the page hands for the Excel sheet.</summary>
    public class ExcelPrintInfo
    {
        private readonly List<StandIn.Print.ConditionItem> conditions = new List<StandIn.Print.ConditionItem>();
        private readonly EntityList items = new EntityList();

        public DataTable Table { get; private set; }

        public void AddConditionItem(OneGrid oneGrid)
        {
            conditions.AddRange(StandIn.Print.OutputXml.Conditions(oneGrid));
        }

        public void SetTableDataSource(DataTable table)
        {
            Table = table;
        }

        public void AddTableItem(string caption, string columnName)
        {
            items.Add(columnName, caption);
        }

        internal void Write(XmlWriter writer)
        {
            StandIn.Print.OutputXml.WriteConditions(writer, conditions);
            writer.WriteStartElement("Columns");
            for (int i = 0; i < items.Count; i++)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("name", items.GetKey(i));
                writer.WriteAttributeString("caption", items.GetValue(i) ?? string.Empty);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            StandIn.Print.OutputXml.WriteTable(writer, Table, null);
        }
    }

    public class ExcelPrintEventArgs : EventArgs
    {
        public ExcelPrintEventArgs(ExcelPrintActionEnum action, string excelSetName)
        {
            Action = action;
            ExcelSetName = excelSetName;
            PrintInfo = new ExcelPrintInfo();
        }

        public ExcelPrintActionEnum Action { get; private set; }

        public string ExcelSetName { get; private set; }

        public ExcelPrintInfo PrintInfo { get; private set; }
    }

    public class ExcelPrintHelper
    {
        private static readonly List<ExcelPrintHelper> bound = new List<ExcelPrintHelper>();
        private FlexGrid grid;
        private string pageName;

        /// <summary>The path of the last file written by RunExcelPrint.</summary>
        public static string LastOutputPath;

        public event EventHandler<ExcelPrintEventArgs> OnExcelPrint;

        public void BindGrid(FlexGrid grid, string pageName)
        {
            this.grid = grid;
            this.pageName = pageName;
            if (!bound.Contains(this))
            {
                bound.Add(this);
            }
        }

        /// <summary>The frame's Excel button: runs every helper bound to a grid inside page.</summary>
        public static void RunExcelPrint(System.Windows.Forms.Control page)
        {
            bound.RemoveAll(delegate(ExcelPrintHelper helper) { return helper.grid == null || helper.grid.IsDisposed; });
            foreach (ExcelPrintHelper helper in bound.ToArray())
            {
                if (Inside(helper.grid, page))
                {
                    helper.Run();
                }
            }
        }

        private static bool Inside(System.Windows.Forms.Control control, System.Windows.Forms.Control page)
        {
            for (System.Windows.Forms.Control c = control; c != null; c = c.Parent)
            {
                if (c == page)
                {
                    return true;
                }
            }
            return false;
        }

        private void Run()
        {
            ExcelPrintEventArgs args = new ExcelPrintEventArgs(ExcelPrintActionEnum.Print, pageName ?? string.Empty);
            if (OnExcelPrint != null)
            {
                OnExcelPrint(this, args);
            }

            string path = StandIn.Print.OutputXml.NewPath("excel");
            using (XmlWriter writer = StandIn.Print.OutputXml.Create(path))
            {
                writer.WriteStartElement("ExcelJob");
                writer.WriteAttributeString("set", args.ExcelSetName);
                writer.WriteAttributeString("grid", grid.Name ?? string.Empty);
                writer.WriteAttributeString("created", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                args.PrintInfo.Write(writer);
                writer.WriteEndElement();
            }
            LastOutputPath = path;
            Console.WriteLine(path);
        }
    }
}
