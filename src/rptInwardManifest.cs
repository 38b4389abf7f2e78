/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptInwardManifest.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptInwardManifest.
    /// </summary>
    public class rptInwardManifest : ReportClass
    {
        public rptInwardManifest()
        {
        }

        public override string ResourceName { get => @"rptInwardManifest.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptInwardManifest.rpt"; set { } }
    }
}
