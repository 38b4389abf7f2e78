/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptDailyGatePass.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDailyGatePass.
    /// </summary>
    public class rptDailyGatePass : ReportClass
    {
        public rptDailyGatePass()
        {
        }

        public override string ResourceName { get => @"rptDailyGatePass.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDailyGatePass.rpt"; set { } }
    }
}
