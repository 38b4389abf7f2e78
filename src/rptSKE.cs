/*
 * Gives a report fixed resource names whose setters ignore assignments; unless a file is loaded,
 * the rendered "Report:" line shows rptSKE.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptSKE.
    /// </summary>
    public class rptSKE : ReportClass
    {
        public rptSKE()
        {
        }

        public override string ResourceName { get => @"rptSKE.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKE.rpt"; set { } }
    }
}
