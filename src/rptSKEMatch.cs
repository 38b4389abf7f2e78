/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptSKEMatch.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKEMatch.
    /// </summary>
    public class rptSKEMatch : ReportClass
    {
        public rptSKEMatch()
        {
        }

        public override string ResourceName { get => @"rptSKEMatch.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKEMatch.rpt"; set { } }
    }
}
