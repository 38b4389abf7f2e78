/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptNew_SKIMatch.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptNew_SKIMatch.
    /// </summary>
    public class rptNew_SKIMatch : ReportClass
    {
        public rptNew_SKIMatch()
        {
        }

        public override string ResourceName { get => @"rptNew_SKIMatch.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptNew_SKIMatch.rpt"; set { } }
    }
}
