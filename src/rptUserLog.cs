/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptUserLog.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptUserLog.
    /// </summary>
    public class rptUserLog : ReportClass
    {
        public rptUserLog()
        {
        }

        public override string ResourceName { get => @"rptUserLog.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptUserLog.rpt"; set { } }
    }
}
