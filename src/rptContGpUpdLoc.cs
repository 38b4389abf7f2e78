/*
 * Typed Crystal Reports class binding rptContGpUpdLoc to its embedded layout; its resource names
 * are constants that assignments cannot change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContGpUpdLoc.
    /// </summary>
    public class rptContGpUpdLoc : ReportClass
    {
        public rptContGpUpdLoc()
        {
        }

        public override string ResourceName { get => @"rptContGpUpdLoc.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// The same layout name, prefixed with the report namespace.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContGpUpdLoc.rpt"; set { } }
    }
}
