using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SolvoRio.MSSqlConnect
{
    /// <summary>
    /// Base of the module's data classes: one SQL Server connection, from the App.config
    /// connection string "SqlServer", that several data classes can share through SetConnection.
    /// </summary>
    public class SqlBaseLib
    {
        private SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["SqlServer"].ConnectionString);
        private string sErrorMsg = "";

        /// <summary>
        /// Values sent as parameters with every query that OpenTable runs, e.g. @day for a filter
        /// written as "date >= @day".
        /// </summary>
        public List<SqlParameter> Parameters = new List<SqlParameter>();

        public SqlBaseLib()
        {
        }

        public SqlConnection GetConnection { get { return conn; } }
        public SqlConnection SetConnection { set { conn = value; } }
        public string GetErrorMsg { get { return sErrorMsg; } }
        public string SetErrorMsg { set { sErrorMsg = value; } }

        /// <summary>
        /// Empties ds's table of that name and fills it from the query. On an error the message is
        /// kept for GetErrorMsg and false is returned.
        /// </summary>
        public bool OpenTable(string table, string query, ref DataSet ds)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(query, conn);
                foreach (SqlParameter p in Parameters)
                    cmd.Parameters.Add((SqlParameter)((ICloneable)p).Clone());
                if (ds.Tables.Contains(table))
                    ds.Tables[table].Clear();
                new SqlDataAdapter(cmd).Fill(ds, table);
                return true;
            }
            catch (Exception e)
            {
                sErrorMsg = e.Message;
                return false;
            }
        }
    }
}
