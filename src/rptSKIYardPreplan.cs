/*
 * Binds the embedded layout rptSKIYardPreplan.rpt to a typed report class and supplies a component
 * that creates it for caching. The report class returns fixed resource names and exposes nine
 * layout sections through positional accessors. The component's CreateReport returns a fresh
 * report carrying the component's Site, and its cache settings are fixed values.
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
    /// Summary description for rptSKIYardPreplan.
    /// </summary>
    public class rptSKIYardPreplan : ReportClass
    {
        
        /// <summary>
        /// There is nothing to set up here; the base class resolves the layout from the resource
        /// overrides.
        /// </summary>
        public rptSKIYardPreplan()
        {
        }

        /// <summary>
        /// This cannot be changed at run time, because the setter throws the value away.
        /// </summary>
        public override string ResourceName { get => @"rptSKIYardPreplan.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// The namespace-qualified resource name must match where the .rpt is embedded in the
        /// assembly.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptSKIYardPreplan.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// The accessors map names to positions out of numeric order. Section6 is index 2,
        /// Section11 is 3, Section3 is 4, Section12 is 5, Section7 is 6, Section4 is 7 and Section5
        /// is 8. Code that picks a section by the number in its name gets the wrong band, and any
        /// change to section order in the .rpt remaps them all.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section6 { get { return ReportDefinition.Sections[2]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section11 { get { return ReportDefinition.Sections[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 { get { return ReportDefinition.Sections[4]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section12 { get { return ReportDefinition.Sections[5]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section7 { get { return ReportDefinition.Sections[6]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { return ReportDefinition.Sections[7]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 { get { return ReportDefinition.Sections[8]; } }
        #endregion
    }


    /// <summary>
    /// The toolbox picture is report.bmp, found next to the ExportOptions type.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptSKIYardPreplan : Component, ICachedReport
    {
        
        public CachedrptSKIYardPreplan()
        {
        }

        /// <summary>
        /// Always true, and any setting is ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        /// <summary>
        /// The timeout is taken from the shared default constant rather than set per report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }

        /// <summary>
        /// The report is not cached inside this method: every call makes a new one and copies Site
        /// onto it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptSKIYardPreplan rpt = new rptSKIYardPreplan();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// The request argument is unused, so the result is null for every request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
