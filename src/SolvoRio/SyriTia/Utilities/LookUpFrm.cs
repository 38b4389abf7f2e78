using System;
using System.Data;
using System.Linq;

namespace SolvoRio.SyriTia.Utilities
{
    /// <summary>
    /// Modal list of the rows of ds's first table (traders or ship calls, with Code and Name
    /// columns). A picked row sets bSelected, GetCode and GetName.
    /// </summary>
    public class LookUpFrm : ra.StandardUI.frmLookup
    {
        public DataSet ds = new DataSet();
        private string[] columns = new string[0];

        public LookUpFrm()
        {
        }

        public bool bSelected { get { return bSelect; } }
        public string GetCode { get { return GetValue("Code"); } }
        public string GetName { get { return GetValue("Name"); } }

        private string GetValue(string sColumn)
        {
            int i = Array.IndexOf(columns, sColumn);
            return bSelect && i >= 0 ? sSelected[i] : "";
        }

        protected override void OnLoad(EventArgs e)
        {
            if (ds.Tables.Count > 0)
            {
                columns = ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                string sColumns = string.Join(",", columns);
                FillList("Lookup", ds.Tables[0], "", sColumns, sColumns, "", ",");
            }
            base.OnLoad(e);
        }
    }
}
