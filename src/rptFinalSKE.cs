/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptFinalSKE.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptFinalSKE.
    /// </summary>
    public class rptFinalSKE : ReportClass
    {
        public rptFinalSKE()
        {
        }

        public override string ResourceName { get => @"rptFinalSKE.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptFinalSKE.rpt"; set { } }
    }
}
