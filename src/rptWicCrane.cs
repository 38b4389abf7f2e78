/*
 * Gives the embedded layout rptWicCrane.rpt a typed report class and a cacheable creator
 * component. The report class exposes five sections by index and two parameter fields by index,
 * which callers fill before the report runs. The component's CreateReport makes a new report each
 * time with the component's Site, so the parameters must be set on each new instance.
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
    /// Summary description for rptWicCrane.
    /// </summary>
    public class rptWicCrane : ReportClass
    {
        /// <summary>
        /// The layout is located by the base class through the resource names below; this
        /// constructor adds nothing.
        /// </summary>
        public rptWicCrane()
        {
        }

        /// <summary>
        /// The empty setter keeps the name fixed to the embedded .rpt.
        /// </summary>
        public override string ResourceName { get => @"rptWicCrane.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// This has to equal the namespace plus the file name for the manifest lookup to succeed.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptWicCrane.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// Sections are read by position, with SectionN at index N-1 under the current layout
        /// order.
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

        #region ParameterField Accessors

        /// <summary>
        /// Parameters are taken from DataDefinition.ParameterFields by position: pTitle is 0 and
        /// pTrader is 1. If parameters are added or reordered in the .rpt, these accessors return
        /// the wrong fields.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_pTitle { get { return DataDefinition.ParameterFields[0]; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_pTrader { get { return DataDefinition.ParameterFields[1]; } }
        #endregion

    }


    /// <summary>
    /// The toolbox bitmap report.bmp is resolved relative to ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptWicCrane : Component, ICachedReport
    {
        public CachedrptWicCrane()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        /// <summary>
        /// The shared default timeout applies, and assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }

        /// <summary>
        /// Parameters set on an earlier instance do not carry over, because a new report is
        /// returned on every call.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptWicCrane rpt = new rptWicCrane();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// The method never uses the request and always returns null.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
