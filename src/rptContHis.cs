/*
 * Typed Crystal Reports class for rptContHis whose overrides point the ReportClass base at the
 * embedded rptContHis.rpt layout.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContHis.
    /// </summary>
    public class rptContHis : ReportClass
    {
        public rptContHis()
        {
        }

        public override string ResourceName { get => @"rptContHis.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Namespace-qualified resource name; the empty setter ignores assignments.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContHis.rpt"; set { } }
    }
}
