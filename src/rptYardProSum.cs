/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptYardProSum.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptYardProSum.
    /// </summary>
    public class rptYardProSum : ReportClass
    {
        public rptYardProSum()
        {
        }

        public override string ResourceName { get => @"rptYardProSum.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptYardProSum.rpt"; set { } }
    }
}
