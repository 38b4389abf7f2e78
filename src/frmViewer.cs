/*
 * Form filled by a docked report viewer that, once loaded, shows the report held in oRpt under the
 * title sHeader.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Shows the report built by reportUtil in a report viewer, titled sHeader.
    /// </summary>
    public class frmViewer : Form
    {
        public ReportDocument oRpt = null;
        public string sHeader = "", sType = "", sRefNo = "", sVoucherNo = "", sContAgent = "";
        public CrystalReportViewer cReportViewer = new CrystalReportViewer();

        public frmViewer()
        {
            this.cReportViewer.Dock = DockStyle.Fill;
            this.Controls.Add(this.cReportViewer);
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Name = "frmViewer";
            this.Load += new EventHandler(this.frmViewer_Load);
        }

        /// <summary>
        /// Title and report source are applied on Load, not in the constructor, so a caller can set
        /// oRpt and sHeader after creating the form and before showing it.
        /// </summary>
        private void frmViewer_Load(object sender, EventArgs e)
        {
            this.Text = sHeader;
            this.cReportViewer.ReportSource = oRpt;
        }
    }
}
