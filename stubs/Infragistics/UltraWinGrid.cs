// Small replacement for this project: the grid control and its layout settings. Nothing binds
// data to it, so it only keeps what is assigned; InitializeLayout, raised on binding, never fires.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum ShowBandLabels { Default, All, Never }
    public enum AllowAddNew { Default, Yes, No }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum ViewStyleBand { Vertical, Horizontal }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        private readonly UltraGridLayout layout;

        internal InitializeLayoutEventArgs(UltraGridLayout layout) { this.layout = layout; }

        public UltraGridLayout Layout { get { return layout; } }
    }

    public class UltraGrid : Control, ISupportInitialize
    {
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        public event InitializeLayoutEventHandler InitializeLayout;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout() { }

        public Appearance Appearance { get; set; } = new Appearance();
        public AutoFitStyle AutoFitStyle { get; set; }
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ViewStyleBand ViewStyleBand { get; set; }
        public BandsCollection Bands { get; } = new BandsCollection();
    }

    public class GroupByBox
    {
        internal GroupByBox() { }

        public Appearance Appearance { get; set; } = new Appearance();
        public ShowBandLabels ShowBandLabels { get; set; }
    }

    public class UltraGridOverride
    {
        internal UltraGridOverride() { }

        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleRowSelector { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public HeaderClickAction HeaderClickAction { get; set; }
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
    }

    /// <summary>Bands by position; made on first use.</summary>
    public class BandsCollection
    {
        private readonly Dictionary<int, UltraGridBand> items = new Dictionary<int, UltraGridBand>();

        internal BandsCollection() { }

        public UltraGridBand this[int index]
        {
            get
            {
                UltraGridBand b;
                if (!items.TryGetValue(index, out b)) items[index] = b = new UltraGridBand();
                return b;
            }
        }
    }

    public class UltraGridBand
    {
        internal UltraGridBand() { }

        public ColumnsCollection Columns { get; } = new ColumnsCollection();
    }

    /// <summary>Columns by name; made on first use.</summary>
    public class ColumnsCollection
    {
        private readonly Dictionary<string, UltraGridColumn> items = new Dictionary<string, UltraGridColumn>();

        internal ColumnsCollection() { }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c;
                if (!items.TryGetValue(key, out c)) items[key] = c = new UltraGridColumn(key);
                return c;
            }
        }
    }

    public class UltraGridColumn
    {
        internal UltraGridColumn(string key) { Header = new ColumnHeader(key); }

        public ColumnHeader Header { get; }
        public bool Hidden { get; set; }
        public ValueList ValueList { get; set; }
    }

    /// <summary>A column's header; the caption starts as the column's name.</summary>
    public class ColumnHeader
    {
        internal ColumnHeader(string caption) { Caption = caption; }

        public string Caption { get; set; }
    }
}
