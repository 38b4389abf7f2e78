/*
 * Typed Crystal Reports class whose read-only overrides name rptContActvity.rpt as the embedded
 * report layout behind it.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContActvity.
    /// </summary>
    public class rptContActvity : ReportClass
    {
        public rptContActvity()
        {
        }

        public override string ResourceName { get => @"rptContActvity.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Namespace-qualified form of ResourceName; the empty setter keeps it constant.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContActvity.rpt"; set { } }
    }
}
