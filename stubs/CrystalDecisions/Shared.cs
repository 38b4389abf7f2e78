// Stand-in for this project: the shared report types (margins, export options, parameter fields).
namespace CrystalDecisions.Shared
{
    /// <summary>Page margins of a report; the values are kept as given.</summary>
    public class PageMargins
    {
        internal readonly int Left, Top, Right, Bottom;

        public PageMargins(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    /// <summary>Only named in typeof(...); holds nothing.</summary>
    public class ExportOptions
    {
    }

    /// <summary>A report parameter, as handed out by DataDefinition.ParameterFields.</summary>
    public interface IParameterField
    {
    }
}
