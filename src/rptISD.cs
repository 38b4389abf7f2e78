/*
 * Gives a report fixed resource names whose setters ignore assignments; unless a file is loaded,
 * the rendered "Report:" line shows rptISD.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptISD.
    /// </summary>
    public class rptISD : ReportClass
    {
        public rptISD()
        {
        }

        public override string ResourceName { get => @"rptISD.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptISD.rpt"; set { } }
    }
}
