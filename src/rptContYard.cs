/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptContYard.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContYard.
    /// </summary>
    public class rptContYard : ReportClass
    {
        public rptContYard()
        {
        }

        public override string ResourceName { get => @"rptContYard.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContYard.rpt"; set { } }
    }
}
