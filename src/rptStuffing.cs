/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptStuffing.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptStuffing.
    /// </summary>
    public class rptStuffing : ReportClass
    {
        public rptStuffing()
        {
        }

        public override string ResourceName { get => @"rptStuffing.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptStuffing.rpt"; set { } }
    }
}
