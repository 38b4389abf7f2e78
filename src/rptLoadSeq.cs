/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptLoadSeq.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptLoadSeq.
    /// </summary>
    public class rptLoadSeq : ReportClass
    {
        public rptLoadSeq()
        {
        }

        public override string ResourceName { get => @"rptLoadSeq.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptLoadSeq.rpt"; set { } }
    }
}
