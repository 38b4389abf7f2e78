/*
 * Typed Crystal Reports class tying rptCGC to its layout, embedded as the resource rptCGC.rpt.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptCGC.
    /// </summary>
    public class rptCGC : ReportClass
    {
        public rptCGC()
        {
        }

        public override string ResourceName { get => @"rptCGC.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Resource name with its namespace prefix; the empty setter drops any assigned value.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptCGC.rpt"; set { } }
    }
}
