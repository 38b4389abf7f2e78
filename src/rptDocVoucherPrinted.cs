/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows ResourceName, rptDocVoucherPrinted.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDocVoucherPrinted.
    /// </summary>
    public class rptDocVoucherPrinted : ReportClass
    {
        public rptDocVoucherPrinted()
        {
        }

        public override string ResourceName { get => @"rptDocVoucherPrinted.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDocVoucherPrinted.rpt"; set { } }
    }
}
