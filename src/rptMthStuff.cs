/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptMthStuff.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptMthStuff.
    /// </summary>
    public class rptMthStuff : ReportClass
    {
        public rptMthStuff()
        {
        }

        public override string ResourceName { get => @"rptMthStuff.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptMthStuff.rpt"; set { } }
    }
}
