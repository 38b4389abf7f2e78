/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptSKIYardLoc.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKIYardLoc.
    /// </summary>
    public class rptSKIYardLoc : ReportClass
    {
        public rptSKIYardLoc()
        {
        }

        public override string ResourceName { get => @"rptSKIYardLoc.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKIYardLoc.rpt"; set { } }
    }
}
