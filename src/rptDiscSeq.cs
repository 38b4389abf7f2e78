/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptDiscSeq.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDiscSeq.
    /// </summary>
    public class rptDiscSeq : ReportClass
    {
        public rptDiscSeq()
        {
        }

        public override string ResourceName { get => @"rptDiscSeq.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDiscSeq.rpt"; set { } }
    }
}
