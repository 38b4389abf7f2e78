/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptDocVoucher.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDocVoucher.
    /// </summary>
    public class rptDocVoucher : ReportClass
    {
        public rptDocVoucher()
        {
        }

        public override string ResourceName { get => @"rptDocVoucher.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDocVoucher.rpt"; set { } }
    }
}
