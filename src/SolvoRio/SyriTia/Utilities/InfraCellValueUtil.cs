using System;

namespace SolvoRio.SyriTia.Utilities
{
    /// <summary>
    /// Reads grid and table cell values.
    /// </summary>
    public class InfraCellValueUtil
    {
        /// <summary>
        /// A cell value as int: null, DBNull and text that is no whole number give 0.
        /// </summary>
        public static int GetIntVal(object oValue)
        {
            int nValue = 0;
            if (oValue == null || oValue == DBNull.Value)
                return 0;
            if (oValue is string)
                return int.TryParse((string)oValue, out nValue) ? nValue : 0;
            return Convert.ToInt32(oValue);
        }
    }
}
