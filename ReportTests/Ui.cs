using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using SolvoRio.SyriTia.Report;

namespace ReportTests
{
    /// <summary>
    /// Drives the program's windows as a user would: menu items, buttons, and the modal forms
    /// (message boxes and dialogs) that open meanwhile.
    /// </summary>
    public static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>Clicks a Reports menu item of the main window and returns the screen it opened, if any.</summary>
        public static Form Menu(frmMain main, string item)
        {
            ToolStripMenuItem reports = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
            reports.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            return main.MdiChildren.LastOrDefault();
        }

        /// <summary>
        /// Runs body; each dialog that opens meanwhile is handed to onDialog, and each message box is
        /// closed. Returns the message boxes' texts.
        /// </summary>
        public static List<string> Modal(Action body, Action<Form> onDialog = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        messages.Add((string)text.GetValue(f));
                    else if (onDialog != null)
                        onDialog(f);
                    if (f.Visible)
                        f.Close();
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>The viewers open under the main window.</summary>
        public static frmViewer[] Viewers(Form main)
        {
            return main.MdiChildren.OfType<frmViewer>().ToArray();
        }

        public static string Text(frmViewer viewer)
        {
            return viewer.cReportViewer.Text;
        }

        public static string Formula(ReportDocument rpt, string name)
        {
            return rpt.DataDefinition.FormulaFields[name].Text;
        }
    }

    /// <summary>Puts rows in the SQL Server (the replacement that run.sh starts) through SqlClient with parameters.</summary>
    public static class Db
    {
        static readonly string[] tables = { "KPCEGATEWAY.dbo.master_scn", "KPCREFTABLE.dbo.REF_TRADER_PROFILE", "KPCREFTABLE.dbo.ActivityCode",
            "contCurrentCY", "Storage", "gatepass", "Contactivities", "wicdishdr", "WIC", "importItem", "exportItem", "stuffhdr", "stuffitem",
            "unstuffhdr", "unstuffitem", "container", "wicDelay", "craneOperator", "WICHATCH", "isddoc", "manifest" };

        /// <summary>Empties every table.</summary>
        public static void Reset()
        {
            Exec("DELETE FROM " + string.Join("; DELETE FROM ", tables));
        }

        /// <summary>Inserts one row: columns is a comma separated list, values are sent as parameters.</summary>
        public static void Insert(string table, string columns, params object[] values)
        {
            Exec("INSERT INTO " + table + " (" + columns + ") VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")", values);
        }

        static void Exec(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["SqlServer"].ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
