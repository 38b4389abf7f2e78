/*
 * Provides a typed report class for the embedded layout rptLenOfStay.rpt. It fixes the resource
 * names and exposes five layout sections by index. Unlike most report classes alongside it, this
 * one has no cached companion component.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Summary description for rptLenOfStay.
    /// </summary>
    public class rptLenOfStay : ReportClass
    {
        /// <summary>
        /// The base ReportClass finds the layout through the overrides that follow.
        /// </summary>
        public rptLenOfStay()
        {
        }

        /// <summary>
        /// Assignments are ignored, so the resource name cannot be redirected at run time.
        /// </summary>
        public override string ResourceName { get => @"rptLenOfStay.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// This is the namespace-qualified manifest name, so it has to track any rename of the
        /// namespace or of the .rpt file.
        /// </summary>
        public override string FullResourceName { get => @"SolvoRio.SyriTia.Report.rptLenOfStay.rpt"; set { } }

        #region Section Accessor

        /// <summary>
        /// Sections are fetched by position, and SectionN is index N-1. A layout change that adds
        /// sections before the others would remap these properties.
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
}
