/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptGatePass.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptGatePass.
    /// </summary>
    public class rptGatePass : ReportClass
    {
        public rptGatePass()
        {
        }

        public override string ResourceName { get => @"rptGatePass.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptGatePass.rpt"; set { } }
    }
}
