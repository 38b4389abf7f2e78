/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptStuffSummary.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptStuffSummary.
    /// </summary>
    public class rptStuffSummary : ReportClass
    {
        public rptStuffSummary()
        {
        }

        public override string ResourceName { get => @"rptStuffSummary.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptStuffSummary.rpt"; set { } }
    }
}
