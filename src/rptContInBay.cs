/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptContInBay.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContInBay.
    /// </summary>
    public class rptContInBay : ReportClass
    {
        public rptContInBay()
        {
        }

        public override string ResourceName { get => @"rptContInBay.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContInBay.rpt"; set { } }
    }
}
