/*
 * Gives a report fixed resource names whose setters ignore assignments; unless a file is loaded,
 * the rendered "Report:" line shows rptSKI.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKI.
    /// </summary>
    public class rptSKI : ReportClass
    {
        public rptSKI()
        {
        }

        public override string ResourceName { get => @"rptSKI.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKI.rpt"; set { } }
    }
}
