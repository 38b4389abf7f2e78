/*
 * Collects filters for the import-by-land report and returns them through public fields. On load
 * it fills two trader tables, box operators and container agents, each keyed on Code. Generate
 * checks each non-empty code against its table, stores the codes and the picked date as text, sets
 * EventFired to "Preview" and closes. Cancel clears EventFired and the two codes, then closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using SolvoRio.SyriTia.Sql;

namespace SolvoRio.SyriTia.Report.Report_Filter {
    public partial class frmImportByLand : Form {
        public string DateSearch;
        public SolvoRio.MSSqlConnect.SqlBaseLib sql = new SolvoRio.MSSqlConnect.SqlBaseLib();
        public RefTableSql refsql = new RefTableSql();
        public string BoxOperator = "";
        /// <summary>
        /// Only a successful Generate sets this to "Preview"; Cancel sets it to "".
        /// </summary>
        public string EventFired = "";

        private System.Data.DataSet ds_BO = new DataSet();
        private System.Data.DataSet ds_SA = new DataSet();
        public string ContAgent = "";
        private ReportSql rptsql = new ReportSql();
        private reportUtil rptObj = new reportUtil();

        public frmImportByLand() {
            InitializeComponent();
        }

        private void frmImportByLand_Load(object sender, EventArgs e) {
            // Both helpers get the connection before the queries below run.
            refsql.SetConnection = sql.GetConnection;
            rptsql.SetConnection = sql.GetConnection;

            string strCmd = "Select distinct Trader_Name as Name," +
                "Trader_Code as Code,Short_Name from KPCREFTABLE.dbo.REF_TRADER_PROFILE " +
                "where box_operator=1 order by Trader_name";

            if (refsql.OpenTable("Trader_BO", strCmd, ref ds_BO)) {
                // Keying the table on Code is what lets butPreview_Click check a typed code with
                // Rows.Find.
                ds_BO.Tables["Trader_BO"].PrimaryKey = new DataColumn[] { ds_BO.Tables["Trader_BO"].Columns["Code"] };
            }
            else
                MessageBox.Show(refsql.GetErrorMsg);

            strCmd = "Select distinct Trader_Name as Name," +
               "Trader_Code as Code,Short_Name from KPCREFTABLE.dbo.REF_TRADER_PROFILE " +
               "where container_agent=1 order by Trader_name";

            if (refsql.OpenTable("Trader_SA", strCmd, ref ds_SA)) {
                ds_SA.Tables["Trader_SA"].PrimaryKey = new DataColumn[] { ds_SA.Tables["Trader_SA"].Columns["Code"] };
            }
            else
                MessageBox.Show(refsql.GetErrorMsg);
        }

        private void butPreview_Click(object sender, EventArgs e) {
            DataRow r = null;

            // An empty box means no filter, so r stays null and BoxOperator becomes "". A code not
            // in the table keeps the form open and selects the text for retyping.
            if (txtBoxOperator.Text != "") {
                r = ds_BO.Tables["Trader_BO"].Rows.Find(txtBoxOperator.Text);
                if (r == null) {
                    MessageBox.Show("Invalid Box Operator.");
                    txtBoxOperator.Focus();
                    txtBoxOperator.SelectAll();
                    return;
                }
            }
            BoxOperator = r == null ? "" : r["Code"].ToString();

            // Reset so a box-operator match is not read as a container-agent match.
            r = null;
            if (txtContAgent.Text != "") {
                r = ds_SA.Tables["Trader_SA"].Rows.Find(txtContAgent.Text);
                if (r == null) {
                    MessageBox.Show("Invalid Container Agent.");
                    txtContAgent.Focus();
                    txtContAgent.SelectAll();
                    return;
                }
            }
            ContAgent = r == null ? "" : r["Code"].ToString();
            // Invariant culture keeps the month abbreviation independent of the machine's locale
            // settings.
            DateSearch = dtpDateSearch.Value.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

            this.EventFired = "Preview";
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e) {
            // Clears the outputs; DateSearch keeps any earlier value.
            EventFired = "";
            BoxOperator = "";
            ContAgent = "";
            this.Close();
        }

        private void btnLookBoxOperator_Click(object sender, EventArgs e) {
            // Only a confirmed selection replaces the typed code. A form shown with ShowDialog is
            // not disposed on close, so it is disposed here.
            SolvoRio.SyriTia.Utilities.LookUpFrm Look = new SolvoRio.SyriTia.Utilities.LookUpFrm();
            Look.ds = ds_BO;
            Look.ShowDialog(this);
            if (Look.bSelected)
                txtBoxOperator.Text = Look.GetCode;
            Look.Dispose();
        }

        private void btnLookContAgent_Click(object sender, EventArgs e) {
            // Same flow as the box-operator lookup, over the container-agent table.
            SolvoRio.SyriTia.Utilities.LookUpFrm Look = new SolvoRio.SyriTia.Utilities.LookUpFrm();
            Look.ds = ds_SA;
            Look.ShowDialog(this);
            if (Look.bSelected)
                txtContAgent.Text = Look.GetCode;
            Look.Dispose();
        }
    }
}
