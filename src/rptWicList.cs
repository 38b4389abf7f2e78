/*
 * Provides a typed report class for the embedded layout rptWicList.rpt and a component that
 * produces it for report caching. The report class pins its resource names and exposes five
 * sections by position. The component's CreateReport hands back a new instance, attached to the
 * component's Site, on every call. The component's cache flags and timeout are constants.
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
    /// Summary description for rptWicList.
    /// </summary>
    public class rptWicList : ReportClass
    {
        /// <summary>
        /// The base class loads the layout through the fixed resource overrides, so this
        /// constructor stays empty.
        /// </summary>
        public rptWicList()
        {
        }

        /// <summary>
        /// Writes to this property are dropped by the empty setter.
        /// </summary>
        public override string ResourceName { get => @"rptWicList.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// If the namespace or the file name changes, this manifest name must change with it.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptWicList.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// Lookups are positional, so SectionN reads index N-1 only while the .rpt keeps its
        /// present section order.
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
    /// The toolbox icon report.bmp is looked up beside the ExportOptions type.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptWicList : Component, ICachedReport
    {
        public CachedrptWicList()
        {
        }

        /// <summary>
        /// Reported as cacheable in every case; the setter has no effect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }

        /// <summary>
        /// Each call creates a separate report and passes it this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptWicList rpt = new rptWicList();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// No per-request key is produced; the method returns null no matter what request it is
        /// given.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
