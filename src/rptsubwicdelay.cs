/*
 * Binds the embedded layout rptsubwicdelay.rpt to a typed report class and a companion component
 * that creates it for caching. The report class exposes seven layout sections through accessors
 * keyed by position. The component's CreateReport returns a fresh report with the component's
 * Site, and its cache properties are constants. Setting them does nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace SolvoRio.SyriTia.Report
{
	/// <summary>
	/// Summary description for rptsubwicdelay.
	/// </summary>
	public class rptsubwicdelay : ReportClass
	{
			

		/// <summary>
		/// The explicit base() call behaves the same as the implicit one; the layout is found
		/// through the resource overrides.
		/// </summary>
		public rptsubwicdelay() : base()
		{
		}
		 
        /// <summary>
        /// The setter discards its value, so the report always points at this embedded file.
        /// </summary>
        public override string ResourceName { get => @"rptsubwicdelay.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// The manifest name must match the namespace and the file name of the embedded .rpt.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptsubwicdelay.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// The name-to-position mapping is not sequential. Section6 is index 2, Section3 is 3,
        /// Section7 is 4, Section4 is 5 and Section5 is 6. Reordering sections in the layout
        /// changes every mapping after the change.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public Section Section1 { get { return ReportDefinition.Sections[0]; } }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section6 { get { return ReportDefinition.Sections[2]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { return ReportDefinition.Sections[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section7 { get { return ReportDefinition.Sections[4]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { return ReportDefinition.Sections[5]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { return ReportDefinition.Sections[6]; } }
		#endregion

    }

    /// <summary>
    /// The toolbox image is report.bmp, found relative to ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedrptsubwicdelay : Component, ICachedReport
	{
		public Cachedrptsubwicdelay()
		{
		}

		/// <summary>
		/// Fixed at true; assigning a value has no effect.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable { get => true; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }
        
        /// <summary>
        /// A new report is built on every call and shares this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
		{
			rptsubwicdelay rpt = new rptsubwicdelay();
			rpt.Site = this.Site;
			return rpt;
		}

        /// <summary>
        /// The request is ignored and the result is always null, so no customised key is given.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
