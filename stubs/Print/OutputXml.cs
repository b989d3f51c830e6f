// Stand-in support shared by the print and Excel stand-ins (I_PrintHelper, ExcelPrintHelper): the
// output folder "<ExecuteDir>/print-out", the XML form of a data table (byte[] images as base64),
// and the search conditions read from the condition panel's labelled controls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Selneza.Asp.Windows.BpControls;

namespace StandIn.Print
{
    /// <summary>One search condition: key (control name without its "o"), caption, text as shown.</summary>
    internal sealed class ConditionItem
    {
        public string Key;
        public string Caption;
        public string Text;
    }

    internal static class OutputXml
    {
        private static int counter;

        /// <summary>Creates the output folder and returns a new file path in it.</summary>
        public static string NewPath(string kind)
        {
            string dir = Path.Combine(Selneza.Asp.Windows.Base.IGlobal.InfoSys.ExecuteDir ?? AppDomain.CurrentDomain.BaseDirectory,
                "print-out");
            Directory.CreateDirectory(dir);
            counter++;
            return Path.Combine(dir, string.Format("{0}_{1:yyyyMMdd_HHmmss_fff}_{2}.xml", kind, DateTime.Now, counter));
        }

        public static XmlWriter Create(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            return XmlWriter.Create(path, settings);
        }

        public static void WriteTable(XmlWriter writer, DataTable table, string source)
        {
            writer.WriteStartElement("DataTable");
            if (source != null)
            {
                writer.WriteAttributeString("source", source);
            }
            if (table == null)
            {
                writer.WriteAttributeString("null", "true");
                writer.WriteEndElement();
                return;
            }
            writer.WriteAttributeString("name", table.TableName);
            writer.WriteAttributeString("rows", table.Rows.Count.ToString(CultureInfo.InvariantCulture));
            writer.WriteStartElement("Columns");
            foreach (DataColumn column in table.Columns)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("name", column.ColumnName);
                writer.WriteAttributeString("type", column.DataType.Name);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                writer.WriteStartElement("Row");
                foreach (DataColumn column in table.Columns)
                {
                    object value = row[column];
                    writer.WriteStartElement("Field");
                    writer.WriteAttributeString("name", column.ColumnName);
                    if (value == null || value == DBNull.Value)
                    {
                        writer.WriteAttributeString("null", "true");
                    }
                    else if (value is byte[])
                    {
                        writer.WriteAttributeString("encoding", "base64");
                        writer.WriteString(Convert.ToBase64String((byte[])value));
                    }
                    else
                    {
                        writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public static void WriteConditions(XmlWriter writer, List<ConditionItem> conditions)
        {
            writer.WriteStartElement("Conditions");
            foreach (ConditionItem item in conditions)
            {
                writer.WriteStartElement("Condition");
                writer.WriteAttributeString("key", item.Key);
                writer.WriteAttributeString("caption", item.Caption);
                writer.WriteAttributeString("value", item.Text);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>The labelled controls (L_Base) inside the condition panel, in control order.</summary>
        public static List<ConditionItem> Conditions(System.Windows.Forms.Control panel)
        {
            List<ConditionItem> items = new List<ConditionItem>();
            if (panel != null)
            {
                Collect(panel, items);
            }
            return items;
        }

        private static void Collect(System.Windows.Forms.Control parent, List<ConditionItem> items)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                L_Base condition = child as L_Base;
                if (condition == null)
                {
                    Collect(child, items);
                    continue;
                }
                string name = condition.Name ?? string.Empty;
                ConditionItem item = new ConditionItem();
                item.Key = name.Length > 1 && name[0] == 'o' && char.IsUpper(name[1]) ? name.Substring(1) : name;
                item.Caption = condition.Label != null ? condition.Label.Text : name;
                item.Text = condition.ConditionText ?? string.Empty;
                items.Add(item);
            }
        }
    }
}
