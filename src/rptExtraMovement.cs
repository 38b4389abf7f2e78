/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptExtraMovement.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptExtraMovement.
    /// </summary>
    public class rptExtraMovement : ReportClass
    {
        public rptExtraMovement()
        {
        }

        public override string ResourceName { get => @"rptExtraMovement.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptExtraMovement.rpt"; set { } }
    }
}
