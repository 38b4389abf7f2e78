/*
 * Pins a report's resource properties to constants whose setters discard assignments; with no file
 * loaded, the rendered text starts "Report: rptContainerList.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContainerList.
    /// </summary>
    public class rptContainerList : ReportClass
    {
        public rptContainerList()
        {
        }

        public override string ResourceName { get => @"rptContainerList.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContainerList.rpt"; set { } }
    }
}
