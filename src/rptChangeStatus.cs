/*
 * Typed Crystal Reports class for the rptChangeStatus layout; its overrides return fixed resource
 * names and ignore any value assigned to them.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptChangeStatus.
    /// </summary>
    public class rptChangeStatus : ReportClass
    {
        public rptChangeStatus()
        {
        }

        public override string ResourceName { get => @"rptChangeStatus.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Names the embedded layout together with its namespace prefix.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptChangeStatus.rpt"; set { } }
    }
}
