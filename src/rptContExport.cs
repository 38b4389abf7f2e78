/*
 * Ties the embedded Crystal Reports layout rptContExport.rpt to a typed report class and pairs it
 * with a cacheable component that builds it. The report class names its layout through fixed
 * resource overrides and exposes the layout's seven sections by position. The component's
 * CreateReport makes a new report on every call and passes on the component's Site. Its caching
 * settings are constants that cannot be changed through their setters.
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
    /// Summary description for rptContExport.
    /// </summary>
    public class rptContExport : ReportClass
    {
        /// <summary>
        /// Does no work of its own; the base ReportClass locates the layout through the
        /// resource-name overrides below.
        /// </summary>
        public rptContExport()
        {
        }

        /// <summary>
        /// The setter is empty, so an assignment is silently dropped and the name stays fixed to
        /// the embedded file.
        /// </summary>
        public override string ResourceName { get => @"rptContExport.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// A manifest resource name is the default namespace plus the file name, so this string
        /// must change if the namespace or the .rpt file is renamed.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptContExport.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// Every accessor reads ReportDefinition.Sections by position, not by name, so the numbers
        /// in the names do not follow the order: Section9 is index 2 and Section10 is index 4.
        /// Adding or reordering sections in the .rpt changes what each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section9 { get { return ReportDefinition.Sections[2]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 { get { return ReportDefinition.Sections[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section10 { get { return ReportDefinition.Sections[4]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { return ReportDefinition.Sections[5]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 { get { return ReportDefinition.Sections[6]; } }
        #endregion
    }


    /// <summary>
    /// The toolbox icon is read from a bitmap resource named report.bmp, which is looked up beside
    /// the ExportOptions type.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptContExport : Component, ICachedReport
    {
        public CachedrptContExport()
        {
        }

        /// <summary>
        /// The value is fixed at true and the setter does nothing.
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
        /// Each call builds a separate report, and copying Site gives it the same container
        /// services as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptContExport rpt = new rptContExport();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// Always returns null and ignores the request, so no request-specific cache key is
        /// supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
