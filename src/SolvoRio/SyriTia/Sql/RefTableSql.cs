using System.Configuration;
using System.Data;
using SolvoRio.MSSqlConnect;

namespace SolvoRio.SyriTia.Sql
{
    /// <summary>
    /// Reference table lookups (traders, ship calls) on the shared connection.
    /// </summary>
    public class RefTableSql : SqlBaseLib
    {
        string egatewaydb = ConfigurationManager.AppSettings["GatewaySqlDatabase"];

        public RefTableSql()
        {
        }

        /// <summary>
        /// Fills ds with the ship calls of the gateway database as Code and Name, for LookUpFrm.
        /// </summary>
        public bool OpenShipFile(DataSet ds)
        {
            string Query = "SELECT scn_no AS Code, vsl_name AS Name FROM " + egatewaydb + ".dbo.master_scn ORDER BY scn_no";
            return OpenTable("ShipFile", Query, ref ds);
        }
    }
}
