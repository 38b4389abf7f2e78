// Stand-in for this project: the report engine. A report here is its name, margins, parameters,
// formulas and bound data; it is "rendered" as plain text (ReportDocument.RenderText), which the
// viewer shows and PrintToPrinter writes to standard output. No .rpt layout is read or written.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly PrintOptions printOptions = new PrintOptions();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly List<ReportDocument> subreports = new List<ReportDocument>();
        private DataSet dataSource;
        private string subreportName;   // set on documents handed out by OpenSubreport
        private string loadedFile;      // file name given to Load, without its folder

        public PrintOptions PrintOptions { get { return printOptions; } }
        public DataDefinition DataDefinition { get { return dataDefinition; } }
        public ReportDefinition ReportDefinition { get { return reportDefinition; } }

        public void SetParameterValue(string name, object val)
        {
            dataDefinition.ParameterFields.Set(name, val);
        }

        /// <summary>The same document is returned each time for a name.</summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            foreach (ReportDocument s in subreports)
                if (s.subreportName == subreportName) return s;
            var sub = new ReportDocument { subreportName = subreportName };
            subreports.Add(sub);
            return sub;
        }

        public void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        /// <summary>Writes the report's text to standard output, once per copy.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string text = RenderText();
            for (int i = 0; i < nCopies; i++) Console.Out.Write(text);
            Console.Out.Flush();
        }

        /// <summary>Keeps the file's name as the report's name; the file itself is not read.</summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename)) throw new FileNotFoundException("Report file not found: " + filename, filename);
            loadedFile = filename.Substring(filename.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        }

        internal string ReportName
        {
            get
            {
                if (loadedFile != null) return loadedFile;
                var rc = this as ReportClass;
                if (rc != null) return rc.ResourceName ?? "";
                return subreportName ?? "";
            }
        }

        /// <summary>
        /// The report as text, one item a line: "Report: name", "Margins: left l, top t, right r,
        /// bottom b", "Parameter: name = value" for each parameter set, "Formula: name = text" for
        /// each formula made, then for each bound table "Table: name", its column names and its
        /// rows (values joined by " | "), then "Subreport: name" and the tables bound to each.
        /// </summary>
        internal string RenderText()
        {
            var sb = new StringBuilder();
            string nl = Environment.NewLine;
            sb.Append("Report: ").Append(ReportName).Append(nl);
            PageMargins m = printOptions.PageMargins;
            sb.Append("Margins: left ").Append(m.Left).Append(", top ").Append(m.Top)
              .Append(", right ").Append(m.Right).Append(", bottom ").Append(m.Bottom).Append(nl);
            foreach (ParameterFieldDefinition p in dataDefinition.ParameterFields.Items)
                sb.Append("Parameter: ").Append(p.Name).Append(" = ").Append(Format(p.Value)).Append(nl);
            foreach (FormulaFieldDefinition f in dataDefinition.FormulaFields.Items)
                sb.Append("Formula: ").Append(f.Name).Append(" = ").Append(f.Text).Append(nl);
            AppendTables(sb, dataSource);
            foreach (ReportDocument s in subreports)
            {
                sb.Append("Subreport: ").Append(s.subreportName).Append(nl);
                AppendTables(sb, s.dataSource);
            }
            return sb.ToString();
        }

        private static void AppendTables(StringBuilder sb, DataSet ds)
        {
            if (ds == null) return;
            string nl = Environment.NewLine;
            var cells = new List<string>();
            foreach (DataTable t in ds.Tables)
            {
                sb.Append("Table: ").Append(t.TableName).Append(nl);
                cells.Clear();
                foreach (DataColumn c in t.Columns) cells.Add(c.ColumnName);
                sb.Append(string.Join(" | ", cells)).Append(nl);
                foreach (DataRow r in t.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    cells.Clear();
                    foreach (object v in r.ItemArray) cells.Add(Format(v));
                    sb.Append(string.Join(" | ", cells)).Append(nl);
                }
            }
        }

        internal static string Format(object v)
        {
            if (v == null) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            return v.ToString();
        }
    }

    /// <summary>Base of the generated report classes; the names are only kept.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class PrintOptions
    {
        private PageMargins margins = new PageMargins(0, 0, 0, 0);

        public PageMargins PageMargins { get { return margins; } }

        public void ApplyPageMargins(PageMargins margins)
        {
            this.margins = margins ?? new PageMargins(0, 0, 0, 0);
        }
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulas = new FormulaFieldDefinitions();
        private readonly ParameterFieldDefinitions parameters = new ParameterFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields { get { return formulas; } }
        public ParameterFieldDefinitions ParameterFields { get { return parameters; } }
    }

    /// <summary>Formulas by name; one that a layout would define is made on first use.</summary>
    public class FormulaFieldDefinitions
    {
        internal readonly List<FormulaFieldDefinition> Items = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                foreach (FormulaFieldDefinition f in Items)
                    if (f.Name == name) return f;
                var made = new FormulaFieldDefinition(name);
                Items.Add(made);
                return made;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        internal readonly string Name;
        private string text = "";

        internal FormulaFieldDefinition(string name) { Name = name; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }
    }

    /// <summary>Parameters in the order they are first set.</summary>
    public class ParameterFieldDefinitions
    {
        internal readonly List<ParameterFieldDefinition> Items = new List<ParameterFieldDefinition>();

        public IParameterField this[int index]
        {
            get { return Items[index]; }
        }

        internal void Set(string name, object value)
        {
            ParameterFieldDefinition field = Items.Find(p => p.Name == name);
            if (field == null)
                Items.Add(field = new ParameterFieldDefinition { Name = name });
            field.Value = value;
        }
    }

    internal class ParameterFieldDefinition : IParameterField
    {
        internal string Name;
        internal object Value;
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections { get { return sections; } }
    }

    /// <summary>Sections by position; one that a layout would define is made on first use.</summary>
    public class Sections
    {
        private readonly Dictionary<int, Section> items = new Dictionary<int, Section>();

        public Section this[int index]
        {
            get
            {
                Section s;
                if (!items.TryGetValue(index, out s)) items[index] = s = new Section();
                return s;
            }
        }
    }

    /// <summary>A report section; nothing of it is used.</summary>
    public class Section
    {
        internal Section() { }
    }
}
