/*
 * Gives the embedded layout rptCustomerTariff.rpt a typed report class, along with a component
 * that creates instances of it for caching. The report class fixes its resource names and exposes
 * five layout sections, which it looks up by index. The component hands out a new report from
 * CreateReport with its own Site attached. It reports constant cache settings that ignore
 * assignment.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptCustomerTariff.
    /// </summary>
    public class rptCustomerTariff : ReportClass
    {
        public rptCustomerTariff()
        {
        }

        /// <summary>
        /// The empty setter makes this read-only in practice, because any value assigned to it is
        /// discarded.
        /// </summary>
        public override string ResourceName { get => @"rptCustomerTariff.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// This must stay equal to the namespace plus the file name of the embedded .rpt, or the
        /// layout cannot be found.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptCustomerTariff.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// The sections here are looked up by position. Here SectionN maps to index N-1, but only
        /// because of how the .rpt is laid out now. Inserting a section in the designer shifts
        /// every later index.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 { get { return ReportDefinition.Sections[2]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { return ReportDefinition.Sections[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 { get { return ReportDefinition.Sections[4]; } }
        #endregion
    }


    /// <summary>
    /// The toolbox image comes from report.bmp, resolved relative to the ExportOptions type.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptCustomerTariff : Component, ICachedReport
    {
        public CachedrptCustomerTariff()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        /// <summary>
        /// Every wrapper shown shares this default timeout, and setting the property has no effect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }



        /// <summary>
        /// No instance is reused, since every call constructs a new report and gives it this
        /// component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptCustomerTariff rpt = new rptCustomerTariff();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// The request is never read, and the key returned is always null.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
