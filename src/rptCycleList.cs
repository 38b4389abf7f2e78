/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptCycleList.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptCycleList.
    /// </summary>
    public class rptCycleList : ReportClass
    {
        public rptCycleList()
        {
        }

        public override string ResourceName { get => @"rptCycleList.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptCycleList.rpt"; set { } }
    }
}
