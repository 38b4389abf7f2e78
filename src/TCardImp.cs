/*
 * Typed Crystal Reports class whose overrides name the embedded TCardImp.rpt layout for the
 * ReportClass base to load.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for TCardImp.
    /// </summary>
    public class TCardImp : ReportClass
    {
        public TCardImp()
        {
        }

        /// <summary>
        /// The empty setter ignores assignments, so the resource name stays fixed.
        /// </summary>
        public override string ResourceName { get => @"TCardImp.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.TCardImp.rpt"; set { } }
    }
}
