/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptImportByLand.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptImportByLand.
    /// </summary>
    public class rptImportByLand : ReportClass
    {
        public rptImportByLand()
        {
        }

        public override string ResourceName { get => @"rptImportByLand.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptImportByLand.rpt"; set { } }
    }
}
