/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptDocVoucherAdm.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDocVoucherAdm.
    /// </summary>
    public class rptDocVoucherAdm : ReportClass
    {
        public rptDocVoucherAdm()
        {
        }

        public override string ResourceName { get => @"rptDocVoucherAdm.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDocVoucherAdm.rpt"; set { } }
    }
}
