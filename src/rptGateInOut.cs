/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptGateInOut.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptGateInOut.
    /// </summary>
    public class rptGateInOut : ReportClass
    {
        public rptGateInOut()
        {
        }

        public override string ResourceName { get => @"rptGateInOut.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptGateInOut.rpt"; set { } }
    }
}
