/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows ResourceName, rptContSKIUpdLoc.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContSKIUpdLoc.
    /// </summary>
    public class rptContSKIUpdLoc : ReportClass
    {
        public rptContSKIUpdLoc()
        {
        }

        public override string ResourceName { get => @"rptContSKIUpdLoc.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContSKIUpdLoc.rpt"; set { } }
    }
}
