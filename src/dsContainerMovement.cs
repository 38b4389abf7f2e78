using System.Data;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Data set of the Container Movement report: per import/export, status and type, the
    /// tonnage by size that went through the gate, was loaded or discharged, and was stuffed or
    /// unstuffed.
    /// </summary>
    public class dsContainerMovement : DataSet
    {
        public dsContainerMovement()
        {
            this.DataSetName = "dsContainerMovement";
            DataTable table = this.Tables.Add("ContainerMovement");
            table.Columns.Add("ImportExport", typeof(string));
            table.Columns.Add("contStatus", typeof(string));
            table.Columns.Add("contType", typeof(string));
            foreach (string sMove in new string[] { "GateInOut", "LoadDisc", "StuffUnstuff" })
                foreach (string sSize in new string[] { "20", "40", "45" })
                    table.Columns.Add(sMove + "Size" + sSize, typeof(decimal));
        }
    }
}
