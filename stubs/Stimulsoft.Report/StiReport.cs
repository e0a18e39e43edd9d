// Stand-in for Stimulsoft Reports, which no registry here serves: only the members that WindowsFormsApp1 calls.
// It reads a plain XML template, fills its data bands with the registered tables and shows the lines in a viewer.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        private static readonly Regex Expression = new Regex(@"\{\w+\.(\w+)\}");
        private readonly Dictionary<string, DataTable> data = new Dictionary<string, DataTable>();
        private XElement template;
        private List<(string DataSource, string Text)> bands;

        public StiReport()
        {
            Dictionary = new StiDictionary(data);
        }

        public StiDictionary Dictionary { get; }

        public void Load(string path)
        {
            template = XElement.Load(path.Replace('\\', Path.DirectorySeparatorChar));
            Dictionary.Clear();
            Dictionary.DataSources.UnionWith(template.Element("Dictionary").Elements("DataSource").Select(s => (string)s.Attribute("Name")));
        }

        public void Compile()
        {
            bands = template.Element("Page").Elements().Select(b => ((string)b.Attribute("DataSource"), (string)b.Attribute("Text"))).ToList();
        }

        public void RegData(DataTable table)
        {
            data[table.TableName] = table;
        }

        public void RegData(string name, DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
                RegData(table);
        }

        /// <summary>
        /// Unlike Stimulsoft, which renders the report's pages in its own viewer, this stub only
        /// writes each band's text, with row values in place of {Source.Column} fields, into a
        /// read-only text box.
        /// </summary>
        public void Show()
        {
            var lines = new List<string>();
            foreach (var band in bands)
            {
                if (band.DataSource == null)
                    lines.Add(band.Text);
                else if (Dictionary.DataSources.Contains(band.DataSource) && data.TryGetValue(band.DataSource, out var table))
                    foreach (DataRow row in table.Rows)
                        lines.Add(Expression.Replace(band.Text, m => row[m.Groups[1].Value].ToString()));
            }
            var viewer = new Form { Text = (string)template.Attribute("Name"), Width = 600, Height = 400 };
            viewer.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Lines = lines.ToArray() });
            viewer.Show();
        }
    }
}
