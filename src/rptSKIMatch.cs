/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptSKIMatch.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKIMatch.
    /// </summary>
    public class rptSKIMatch : ReportClass
    {
        public rptSKIMatch()
        {
        }

        public override string ResourceName { get => @"rptSKIMatch.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKIMatch.rpt"; set { } }
    }
}
