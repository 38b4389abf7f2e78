/*
 * Wraps the embedded layout rptSKELoadStatus.rpt in a typed report class and a companion component
 * used for report caching. The report class names its resource through fixed overrides and exposes
 * five sections by index. The component's CreateReport produces a new report each time and shares
 * the component's Site with it. Its cache properties are constants.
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
    /// Summary description for rptSKELoadStatus.
    /// </summary>
    public class rptSKELoadStatus : ReportClass
    {
        public rptSKELoadStatus()
        {
        }

        /// <summary>
        /// The setter is deliberately inert, so the value always names this one embedded file.
        /// </summary>
        public override string ResourceName { get => @"rptSKELoadStatus.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// The full manifest name combines the namespace and the file name, and both must match the
        /// embedded resource.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKELoadStatus.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// Each property indexes the section collection of the loaded layout. The name-to-index
        /// mapping (SectionN to N-1) holds only for the current section order in the .rpt.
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
    /// The icon bitmap report.bmp is resolved against the assembly and namespace of ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptSKELoadStatus : Component, ICachedReport
    {
        public CachedrptSKELoadStatus()
        {
        }

        /// <summary>
        /// Caching is always enabled, because assignments fall into an empty setter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }

        /// <summary>
        /// A new report is built per call, and it inherits this component's Site so both live in
        /// the same container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptSKELoadStatus rpt = new rptSKELoadStatus();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// No custom key is built from the request; the method returns null in every case.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
