/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptMiscVou.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptMiscVou.
    /// </summary>
    public class rptMiscVou : ReportClass
    {
        public rptMiscVou()
        {
        }

        public override string ResourceName { get => @"rptMiscVou.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptMiscVou.rpt"; set { } }
    }
}
