/*
 * Pins a report's three resource properties to constants, with setters that discard assignments;
 * when no file is loaded, its text starts "Report: rptContStuffUpdProcess.rpt".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptContStuffUpdProcess.
    /// </summary>
    public class rptContStuffUpdProcess : ReportClass
    {
        public rptContStuffUpdProcess()
        {
        }

        public override string ResourceName { get => @"rptContStuffUpdProcess.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContStuffUpdProcess.rpt"; set { } }
    }
}
