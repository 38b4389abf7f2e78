/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptSKISummary.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKISummary.
    /// </summary>
    public class rptSKISummary : ReportClass
    {
        public rptSKISummary()
        {
        }

        public override string ResourceName { get => @"rptSKISummary.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKISummary.rpt"; set { } }
    }
}
