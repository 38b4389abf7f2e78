/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptInByLand.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptInByLand.
    /// </summary>
    public class rptInByLand : ReportClass
    {
        public rptInByLand()
        {
        }

        public override string ResourceName { get => @"rptInByLand.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptInByLand.rpt"; set { } }
    }
}
