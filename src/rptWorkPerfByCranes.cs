/*
 * Defines the typed Crystal report behind the WorkBerthPerfDetByCrane case of
 * reportUtil.callReport, plus a component that produces instances of it for report caching. The
 * report class reads its layout from an embedded .rpt resource and exposes its ten sections by
 * index. callReport then sets the gross work times, crane 1 to 3 times, work shifts and UserName
 * formulas on it.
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
	/// Formula names such as grossworktimeC1 and C1dtime that callReport writes must exist in the
	/// embedded layout, or the FormulaFields lookup fails.
	/// </summary>
	public class rptWorkPerfByCranes : ReportClass
	{
		public rptWorkPerfByCranes() : base()
		{
		}

		/// <summary>
		/// The setter ignores assigned values, so the resource name is fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "rptWorkPerfByCranes.rpt";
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
		/// Must equal the namespace-qualified name of the embedded .rpt file for the report to
		/// load.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "SolvoRio.SyriTia.Report.rptWorkPerfByCranes.rpt";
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
		/// Names and indices diverge from here: Section10 is index 2, Section9 index 3, Section8
		/// index 4, Section3 index 5, Section6 index 6, Section7 index 7.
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
		public Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section8
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		/// <summary>
		/// Section4 and Section5 are the last two sections, indices 8 and 9; a layout with fewer
		/// sections makes these getters fail.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}
	}

	/// <summary>
	/// Marks the report as cacheable with the default timeout and without sharing database logon;
	/// assignments to these properties have no effect.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrptWorkPerfByCranes : Component, ICachedReport
	{
		public CachedrptWorkPerfByCranes() : base()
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
		/// Each call builds a new report and passes on this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			rptWorkPerfByCranes rpt= new rptWorkPerfByCranes();
			rpt.Site=this.Site;
			return rpt;		
		}

		/// <summary>
		/// Returns null, meaning no custom cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key=null;
			
			return key;		
		}

	}
	
}
