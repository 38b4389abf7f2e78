/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptMonthlyGate.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptMonthlyGate.
    /// </summary>
    public class rptMonthlyGate : ReportClass
    {
        public rptMonthlyGate()
        {
        }

        public override string ResourceName { get => @"rptMonthlyGate.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptMonthlyGate.rpt"; set { } }
    }
}
