/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptDermaga.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDermaga.
    /// </summary>
    public class rptDermaga : ReportClass
    {
        public rptDermaga()
        {
        }

        public override string ResourceName { get => @"rptDermaga.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDermaga.rpt"; set { } }
    }
}
