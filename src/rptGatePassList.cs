/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptGatePassList.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptGatePassList.
    /// </summary>
    public class rptGatePassList : ReportClass
    {
        public rptGatePassList()
        {
        }

        public override string ResourceName { get => @"rptGatePassList.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptGatePassList.rpt"; set { } }
    }
}
