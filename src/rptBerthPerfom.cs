/*
 * Defines the typed Crystal report used by the BertPerfom case of reportUtil.callReport, plus a
 * component that can supply fresh instances of it through the cache interface. The report class
 * binds to an embedded .rpt resource and exposes its seven sections by position. The cache
 * component only states its cache settings and creates new report objects.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.Drawing;

namespace SolvoRio.SyriTia.Report
{
	/// <summary>
	/// Loads its layout from the embedded resource named below; callReport then fills the UserName,
	/// DateTime and workshift formulas and the rptsubwicdelay2.rpt subreport.
	/// </summary>
	public class rptBerthPerfom : ReportClass
	{
		public rptBerthPerfom() : base()
		{
		}
		/// <summary>
		/// The setter ignores assigned values, so the resource name cannot be changed at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "rptBerthPerfom.rpt";
			}
			set
			{
				// do nothing
			}
		}
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		}
		/// <summary>
		/// Must match the namespace-qualified name of the embedded .rpt, or the report cannot be
		/// loaded.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "SolvoRio.SyriTia.Report.rptBerthPerfom.rpt";
			}
			set
			{
				// do nothing
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		/// <summary>
		/// Property names do not follow section order: Section10 is index 2 and Section3 is index
		/// 3.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
	}

	/// <summary>
	/// Reports itself as cacheable with the default timeout and no shared database logon; its
	/// setters ignore values.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrptBerthPerfom : Component, ICachedReport
	{
		public CachedrptBerthPerfom() : base()
		{		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}
			
		/// <summary>
		/// Each call returns a new report that shares this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			rptBerthPerfom rpt= new rptBerthPerfom();
			rpt.Site=this.Site;
			return rpt;		
		}

		/// <summary>
		/// Returns null, so no custom cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key=null;
			
			return key;		
		}

	}
	
}
