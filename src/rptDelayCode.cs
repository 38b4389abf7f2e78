/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows rptDelayCode.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptDelayCode.
    /// </summary>
    public class rptDelayCode : ReportClass
    {
        public rptDelayCode()
        {
        }

        public override string ResourceName { get => @"rptDelayCode.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptDelayCode.rpt"; set { } }
    }
}
