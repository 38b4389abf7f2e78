/*
 * Typed Crystal Reports class whose overrides name rptContImport.rpt as its embedded layout for
 * the ReportClass base.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContImport.
    /// </summary>
    public class rptContImport : ReportClass
    {
        public rptContImport()
        {
        }

        public override string ResourceName { get => @"rptContImport.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Namespace-qualified resource name; the empty setter keeps it fixed.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContImport.rpt"; set { } }
    }
}
