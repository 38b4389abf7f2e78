/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptFinalSKI.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptFinalSKI.
    /// </summary>
    public class rptFinalSKI : ReportClass
    {
        public rptFinalSKI()
        {
        }

        public override string ResourceName { get => @"rptFinalSKI.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptFinalSKI.rpt"; set { } }
    }
}
