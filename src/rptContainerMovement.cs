/*
 * Gives a report fixed resource names whose setters ignore any assignment; unless a file is
 * loaded, the rendered "Report:" line shows ResourceName, rptContainerMovement.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContainerMovement.
    /// </summary>
    public class rptContainerMovement : ReportClass
    {
        public rptContainerMovement()
        {
        }

        public override string ResourceName { get => @"rptContainerMovement.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContainerMovement.rpt"; set { } }
    }
}
