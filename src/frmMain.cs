using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SolvoRio.SyriTia.Inquiry;
using SolvoRio.SyriTia.Report.Report_Filter;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// The module's start: an MDI main window whose menu opens the report screens, handing each the
    /// user's name and the print right as the larger program's access module would. This module has
    /// no sign-in, so the user is the account that runs the program.
    /// </summary>
    public class frmMain : Form
    {
        private string sUser = Environment.UserName;

        public frmMain()
        {
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem reports = new ToolStripMenuItem("Reports");
            reports.DropDownItems.Add("Work Performance by Crane", null, new EventHandler(this.mnuBerthPerformByCrane_Click));
            reports.DropDownItems.Add("Container Movement", null, new EventHandler(this.mnuContainerMovement_Click));
            reports.DropDownItems.Add("Import By Land", null, new EventHandler(this.mnuImportByLand_Click));
            menu.Items.Add(reports);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
            this.IsMdiContainer = true;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Text = "SyriTia Reports";
        }

        private void mnuBerthPerformByCrane_Click(object sender, EventArgs e)
        {
            BerthPerformByCraneInq screen = new BerthPerformByCraneInq();
            screen.User = sUser;
            screen.right.Print = 1;
            screen.MdiParent = this;
            screen.Show();
        }

        private void mnuContainerMovement_Click(object sender, EventArgs e)
        {
            ContainerMovement screen = new ContainerMovement();
            screen.sUserName_p = sUser;
            screen.right.Print = 1;
            screen.MdiParent = this;
            screen.Show();
        }

        /// <summary>
        /// Asks for the day, box operator and container agent, then shows the Import By Land report
        /// of that day's rows.
        /// </summary>
        private void mnuImportByLand_Click(object sender, EventArgs e)
        {
            frmImportByLand dlg = new frmImportByLand();
            dlg.ShowDialog(this);
            if (dlg.EventFired != "Preview")
                return;

            DateTime day = DateTime.ParseExact(dlg.DateSearch, "dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            ReportSql sql = new ReportSql();
            string sFilter = "date >= @day AND date < @nextDay";
            sql.Parameters.Add(new SqlParameter("@day", day));
            sql.Parameters.Add(new SqlParameter("@nextDay", day.AddDays(1)));
            if (dlg.BoxOperator != "")
            {
                sFilter += " AND Operator = @operator";
                sql.Parameters.Add(new SqlParameter("@operator", dlg.BoxOperator));
            }
            if (dlg.ContAgent != "")
            {
                sFilter += " AND Contagent = @contagent";
                sql.Parameters.Add(new SqlParameter("@contagent", dlg.ContAgent));
            }

            if (!sql.OpenImportByLand(sFilter) || !sql.OpenImportByLandSum(sFilter))
            {
                MessageBox.Show(sql.GetErrorMsg);
                return;
            }
            new reportUtil().callReport("ImportByLand", false, this, ref sql.dsUser);
        }
    }
}
