/*
 * Typed Crystal Reports class for rptContHisByCont; its overrides give fixed names for the
 * embedded layout and discard assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContHisByCont.
    /// </summary>
    public class rptContHisByCont : ReportClass
    {
        public rptContHisByCont()
        {
        }

        public override string ResourceName { get => @"rptContHisByCont.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Full resource name, combining the report namespace with the layout file name.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContHisByCont.rpt"; set { } }
    }
}
