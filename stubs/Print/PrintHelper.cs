// Stand-in for the host framework's report printing (I_PrintHelper and its argument, option and
// enum types, and PrintAssist, which reads the search conditions for the report). It raises the
// page's print event as the user's Print would, then writes everything the page handed it (report
// title and layout, orientation, @@ strings, column list, multi-language columns, data tables with
// their images) to one XML file in "<ExecuteDir>/print-out" and prints the file's path.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Selneza.Asp.Windows.OneControls.OneGrids;

namespace Selneza.Asp.Windows.Print
{
    public enum PrintActionEnum
    {
        Print
    }

    public enum PrintDialogOptionType
    {
        ShowPaperMargin
    }

    public enum ePrintOptions
    {
        AutoFitReport
    }

    public enum PrintOrientation
    {
        Portrait,
        Landscape
    }

    public class PrintArgs : EventArgs
    {
        public PrintActionEnum Action { get; set; }
    }

    public class PrintDialogArgs : EventArgs
    {
    }

    public class PrintOption
    {
    }

    public class PrintAssist
    {
        /// <summary>
        /// The search conditions of the panel: key = the condition control's name without its
        /// leading "o" (oDOC_DT gives "DOC_DT"; the page prefixes "@@"), value = the text shown.
        /// </summary>
        public Dictionary<string, string> GetConditionString(OneGrid oneGrid, PrintOption option)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (StandIn.Print.ConditionItem item in StandIn.Print.OutputXml.Conditions(oneGrid))
            {
                result[item.Key] = item.Text;
            }
            return result;
        }
    }

    public class I_PrintHelper
    {
        public delegate bool PrintEventHandler(object sender, PrintArgs args);

        public delegate void PrintDialogEventHandler(object sender, PrintDialogArgs args);

        private readonly List<string[]> contents = new List<string[]>();
        private readonly List<KeyValuePair<string, string>> strings = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<int, DataTable>> tables = new List<KeyValuePair<int, DataTable>>();
        private string[] multiLanguage = new string[0];
        private PrintDialogOptionType dialogOption;
        private ePrintOptions printOption;
        private PrintOrientation orientation;
        private bool photoDBLoad;

        /// <summary>The path of the last file written by any print helper.</summary>
        public static string LastOutputPath;

        public event PrintEventHandler OnPrintEventProc;

        public event PrintDialogEventHandler OnPrintDialogEventProc;

        /// <summary>Starts a new print job: everything handed before is dropped.</summary>
        public void SetInit(PrintDialogOptionType dialogOption, ePrintOptions printOption)
        {
            this.dialogOption = dialogOption;
            this.printOption = printOption;
            orientation = PrintOrientation.Portrait;
            photoDBLoad = false;
            multiLanguage = new string[0];
            contents.Clear();
            strings.Clear();
            columns.Clear();
            tables.Clear();
        }

        public void AddContentsString(string title, string layoutFile)
        {
            contents.Add(new string[] { title, layoutFile });
        }

        public void SetPrintPaperOrientation(PrintOrientation orientation)
        {
            this.orientation = orientation;
        }

        public void SetStringData(string key, string value)
        {
            strings.Add(new KeyValuePair<string, string>(key, value));
        }

        public void SetColumnInfo(string columnName, string caption)
        {
            columns.Add(new KeyValuePair<string, string>(columnName, caption));
        }

        public void SetMultiLanguage(string[] columnNames)
        {
            multiLanguage = columnNames ?? new string[0];
        }

        public void SetDataTable(DataTable table, int sourceNo)
        {
            tables.Add(new KeyValuePair<int, DataTable>(sourceNo, table));
        }

        public void SetPhotoDBLoad(bool load)
        {
            photoDBLoad = load;
        }

        /// <summary>
        /// Plays the user's Print in the print dialog: raises OnPrintDialogEventProc, then
        /// OnPrintEventProc with Action Print; unless the handler returns false, writes the job.
        /// </summary>
        public void ShowPrintDialog()
        {
            if (OnPrintDialogEventProc != null)
            {
                OnPrintDialogEventProc(this, new PrintDialogArgs());
            }
            PrintArgs args = new PrintArgs();
            args.Action = PrintActionEnum.Print;
            if (OnPrintEventProc != null && !OnPrintEventProc(this, args))
            {
                return;
            }
            Write();
        }

        private void Write()
        {
            string path = StandIn.Print.OutputXml.NewPath("print");
            using (XmlWriter writer = StandIn.Print.OutputXml.Create(path))
            {
                writer.WriteStartElement("PrintJob");
                writer.WriteAttributeString("page", Selneza.Asp.Windows.Base.IGlobal.CurrentPage.PageName ?? string.Empty);
                writer.WriteAttributeString("created", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                writer.WriteStartElement("Options");
                writer.WriteAttributeString("dialog", dialogOption.ToString());
                writer.WriteAttributeString("print", printOption.ToString());
                writer.WriteAttributeString("orientation", orientation.ToString());
                writer.WriteAttributeString("photoDBLoad", photoDBLoad ? "true" : "false");
                writer.WriteEndElement();

                writer.WriteStartElement("Contents");
                foreach (string[] content in contents)
                {
                    writer.WriteStartElement("Content");
                    writer.WriteAttributeString("title", content[0]);
                    writer.WriteAttributeString("layout", content[1]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                WritePairs(writer, "Strings", "String", "key", "value", strings);
                WritePairs(writer, "Columns", "Column", "name", "caption", columns);

                writer.WriteStartElement("MultiLanguage");
                foreach (string name in multiLanguage)
                {
                    writer.WriteStartElement("Column");
                    writer.WriteAttributeString("name", name);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("DataTables");
                foreach (KeyValuePair<int, DataTable> table in tables)
                {
                    StandIn.Print.OutputXml.WriteTable(writer, table.Value, table.Key.ToString());
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
            LastOutputPath = path;
            Console.WriteLine(path);
        }

        private static void WritePairs(XmlWriter writer, string listName, string itemName, string keyName,
            string valueName, List<KeyValuePair<string, string>> pairs)
        {
            writer.WriteStartElement(listName);
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                writer.WriteStartElement(itemName);
                writer.WriteAttributeString(keyName, pair.Key);
                writer.WriteAttributeString(valueName, pair.Value ?? string.Empty);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
