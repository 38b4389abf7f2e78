/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptSKEPlanLoc.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKEPlanLoc.
    /// </summary>
    public class rptSKEPlanLoc : ReportClass
    {
        public rptSKEPlanLoc()
        {
        }

        public override string ResourceName { get => @"rptSKEPlanLoc.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKEPlanLoc.rpt"; set { } }
    }
}
