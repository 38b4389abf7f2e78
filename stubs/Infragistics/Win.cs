// Small replacement for this project: the shared grid types (appearance, value lists, enums).
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Default, None, Solid }

    /// <summary>Colours and font settings; the values are only kept.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public FontData FontData { get; } = new FontData();
    }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; } = DefaultableBoolean.Default;
    }

    /// <summary>Display texts for data values of a column; the pairs are only kept.</summary>
    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }

    public class ValueListItemsCollection
    {
        internal readonly List<KeyValuePair<object, string>> Items = new List<KeyValuePair<object, string>>();

        internal ValueListItemsCollection() { }

        public void Add(object dataValue, string displayText)
        {
            Items.Add(new KeyValuePair<object, string>(dataValue, displayText));
        }
    }
}
