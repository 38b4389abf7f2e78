/*
 * Runs ReportSql's query methods against the SQL Server that Db writes to, and checks the
 * DataTable each method leaves in sql.dsUser under a fixed name. Most tests empty the tables,
 * insert only the rows their case needs, pass the filter string a caller would build, and compare
 * cells. Each method returns a bool, and its error text is read through GetErrorMsg, which the
 * asserts use as their failure message.
 */
using System;
using System.Data;
using System.Linq;
using SolvoRio.SyriTia.Report;
using Xunit;

namespace ReportTests
{
    /// <summary>ReportSql's queries as their callers run them, on rows put in the database.</summary>
    public class ReportSqlTests
    {
        /// <summary>
        /// Every time in these tests is an offset from this fixed date, so the expected values
        /// don't depend on the clock.
        /// </summary>
        static readonly DateTime day = new DateTime(2026, 11, 1);
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so each test starts with
        /// its own ReportSql and an empty dsUser.
        /// </summary>
        ReportSql sql = new ReportSql();

        static DataRow[] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().ToArray();
        }

        [Fact]
        public void LengthOfStayCountsTheDaysOfStaysThatLastedADayOrMore()
        {
            Db.Reset();
            Db.Insert("KPCEGATEWAY.dbo.master_scn", "scn_no, internal_scn, vsl_name, voy_no", "S1", "S1", "MV ONE", "V1");
            string columns = "containerno, DateIn, DateOut, contStatus, size, contType, height, width, Operator, contAgent, scn";
            // C1 comes in at 22:00 on the 1st and goes out at 01:00 on the 3rd. That is 27 hours,
            // yet NoOfDays is expected to be 2, so days are counted between calendar dates rather
            // than as whole 24-hour spans.
            Db.Insert("Storage", columns, "C1", day.AddHours(22), day.AddDays(2).AddHours(1), "FCL", 20, "GP", 8, 8, "OPA", "CA1", "S1");
            // C2 stays 22 hours within one date, and C3 has no DateOut (null is sent as DBNull).
            // The Single below expects both to be left out.
            Db.Insert("Storage", columns, "C2", day.AddHours(1), day.AddHours(23), "MT", 40, "GP", 8, 8, "OPA", "CA1", "S1");
            Db.Insert("Storage", columns, "C3", day, null, "MT", 40, "GP", 8, 8, "OPB", "CA1", "S1");

            Assert.True(sql.OpenLengthOfStay(""), sql.GetErrorMsg);

            DataRow stay = Rows(sql.dsUser.Tables["lenofstay"]).Single();
            Assert.Equal("C1", stay["ContNo"]);
            Assert.Equal(2, Convert.ToInt32(stay["NoOfDays"]));
            Assert.Equal("FCL / 20 / GP", stay["Details"]);
            Assert.Equal("8 / 8", stay["HW"]);
            Assert.Equal("MV ONE / V1", stay["InShipVoy"]);
            Assert.Equal(day.AddHours(22), stay["DateIn"]);
            // The filter text is applied to BoxOperator. C1 belongs to OPA, so asking for OPB
            // leaves the table empty while the call still returns true.
            Assert.True(sql.OpenLengthOfStay("BoxOperator = 'OPB'"));
            Assert.Empty(Rows(sql.dsUser.Tables["lenofstay"]));
        }

        [Fact]
        public void YardProfileCountsBoxesAndTeusByModeStatusAndType()
        {
            Db.Reset();
            // The asserts below cover the two FCL imports of 20 and 40 foot and the 45 foot MT
            // export. No assert checks the row for mode XX.
            Db.Insert("contCurrentCY", "status, mode, size", "FCL", "IM", 20);
            Db.Insert("contCurrentCY", "status, mode, size", "FCL", "IM", 40);
            Db.Insert("contCurrentCY", "status, mode, size", "MT", "EL", 45);
            Db.Insert("contCurrentCY", "status, mode, size", "MT", "XX", 20);

            Assert.True(sql.OpenYardSummProfile(""), sql.GetErrorMsg);

            DataRow[] rows = Rows(sql.dsUser.Tables["yardProfileSum"]);
            // The cells are status, mode label, mode code, the counts of 20, 40 and 45 foot boxes,
            // the box total and TEUs. The single 45 foot box gives 2 TEUs, and 20 + 40 gives 1 + 2
            // = 3, so 40 and 45 foot boxes both count double. The EXPORT row is expected first.
            Assert.Equal(new object[] { "MT", "EXPORT", "EL", 0, 0, 1, 1, 2 }, rows[0].ItemArray.Select(Cell));
            Assert.Equal(new object[] { "FCL", "IMPORT", "IM", 1, 1, 0, 2, 3 }, rows[1].ItemArray.Select(Cell));
        }

        static object Cell(object value)
        {
            // Counts may come back from SQL as long, decimal or another numeric type, and a boxed
            // int never Equals those. Each non-string cell is therefore turned into an int before
            // the arrays are compared.
            return value is string ? value : (object)Convert.ToInt32(value);
        }

        [Fact]
        public void InByLandCountsGatePassesByOperatorAgentAndStatus()
        {
            Db.Reset();
            Db.Insert("KPCREFTABLE.dbo.REF_TRADER_PROFILE", "trader_code, trader_name", "CA1", "Agent One");
            string columns = "Operator, Contagent, Size, Contstatus, Checkinon";
            Db.Insert("gatepass", columns, "OPA", "CA1", 20, "FCL", day);
            Db.Insert("gatepass", columns, "OPA", "CA1", 45, "MT", day);
            // OPB's agent CA9 has no trader profile. The Single below expects this row to be
            // missing from ImportByLand even though the filter is empty.
            Db.Insert("gatepass", columns, "OPB", "CA9", 40, "FCL", day);

            Assert.True(sql.OpenInByLand(""), sql.GetErrorMsg);
            // The summary call takes its own filter. With Operator = 'OPA', OPB's 40 foot FCL box
            // drops out, which leaves 0 in the FCL row's 40 column.
            Assert.True(sql.OpenInByLandSum("Operator = 'OPA'"), sql.GetErrorMsg);

            DataRow agent = Rows(sql.dsUser.Tables["ImportByLand"]).Single();
            // OPA's 20 foot FCL box and 45 foot MT box give counts of 1, 0 and 1, then 2 boxes and
            // 1 + 2 = 3 TEUs.
            Assert.Equal(new object[] { "OPA", "CA1 - Agent One", 1, 0, 1, 2, 3 }, agent.ItemArray.Select(Cell));
            DataRow[] status = Rows(sql.dsUser.Tables["ImportByLandSum"]);
            Assert.Equal(new object[] { "FCL", 1, 0, 0 }, status[0].ItemArray.Select(Cell));
            Assert.Equal(new object[] { "MT", 0, 0, 1 }, status[1].ItemArray.Select(Cell));
        }

        [Fact]
        public void BerthPerformanceCountsEachWorkSheetsPicksBySizeAndRestows()
        {
            Db.Reset();
            Db.Insert("wicdishdr", "refno, scn, craneoptr, workshift, startime, endtime", "R1", "S1", "OP1", 1, day.AddHours(8), day.AddHours(12));
            string columns = "scn, wicrefno, containerno, size, datepick, mode, RestowB, Restowv";
            // C1 is a 20 foot pick at 08:30 with mode 4 and RestowB. C2 is a 20 foot pick at 09:00
            // with mode 2 and Restowv. C3 is a 40 foot pick at 10:00 with mode 2 and RestowB.
            Db.Insert("WIC", columns, "S1", "R1", "C1", 20, day.AddHours(8.5), "4", true, false);
            Db.Insert("WIC", columns, "S1", "R1", "C2", 20, day.AddHours(9), "2", false, true);
            Db.Insert("WIC", columns, "S1", "R1", "C3", 40, day.AddHours(10), "2", true, false);

            // The caller writes the WHERE keyword itself and refers to the header through the
            // alias h.
            Assert.True(sql.OpenBerthPerForm(" Where h.scn='S1'"), sql.GetErrorMsg);

            DataRow sheet = Rows(sql.dsUser.Tables["BERTHPERFORM"]).Single();
            Assert.Equal(2, Convert.ToInt32(sheet["20"]));
            Assert.Equal(1, Convert.ToInt32(sheet["40"]));
            // With no 45 foot pick the cell is DBNull, not 0.
            Assert.Equal(DBNull.Value, sheet["45"]);
            // StartTime and EndTime are the first and last picks, 08:30 and 10:00, not the
            // header's 08:00 to 12:00.
            Assert.Equal(day.AddHours(8.5), sheet["StartTime"]);
            Assert.Equal(day.AddHours(10), sheet["EndTime"]);
            // The two RestowB picks have modes 4 and 2, and one lands in RestowB_L and the other
            // in RestowB_D. C2's Restowv flag gives the single RestowV.
            Assert.Equal(1, Convert.ToInt32(sheet["RestowB_L"]));
            Assert.Equal(1, Convert.ToInt32(sheet["RestowB_D"]));
            Assert.Equal(1, Convert.ToInt32(sheet["RestowV"]));
        }

        [Fact]
        public void ContainerActivityListsJoinTheirBookingOrBillOfLadingNewestFirst()
        {
            Db.Reset();
            Db.Insert("KPCEGATEWAY.dbo.master_scn", "scn_no, internal_scn, vsl_name", "S1", "S1", "MV ONE");
            Db.Insert("KPCREFTABLE.dbo.ActivityCode", "Code, Description", "03", "In By Land");
            Db.Insert("KPCREFTABLE.dbo.REF_TRADER_PROFILE", "trader_code, short_name", "SA1", "SAONE");
            string columns = "scn, containerno, [date], activity, size, contStatus, contType, operator, shipAgent, contAgent, cycleno";
            // C1 and C2 share activity 03 and ship agent SA1. C1 has only a booking in isddoc, and
            // C2 has only a bill of lading in manifest.
            Db.Insert("Contactivities", columns, "S1", "C1", day, "03", 20, "FCL", "GP", "OPA", "SA1", "CA1", "Y1");
            Db.Insert("Contactivities", columns, "S1", "C2", day.AddDays(1), "03", 40, "MT", "GP", "OPA", "SA1", "CA1", "Y2");
            Db.Insert("isddoc", "scn, containerno, BookRefNo, port_dest", "S1", "C1", "BK1", "SGSIN");
            Db.Insert("manifest", "scn, containerno, masterbl, port_load", "S1", "C2", "BL2", "CNSHA");

            // Both filters include the WHERE keyword and use the alias a. With "i" the reference
            // and port come from isddoc, and with "m" they come from manifest, as the Refno checks
            // show.
            Assert.True(sql.OpenCGCTable(" WHERE a.scn = 'S1' ", "i", ""), sql.GetErrorMsg);
            Assert.True(sql.LoadContActvityTb(" WHERE a.scn = 'S1' ", "m", ""), sql.GetErrorMsg);

            DataRow[] cgc = Rows(sql.dsUser.Tables["CGCLIST"]);
            // C2's date is a day after C1's, so newest first puts C2 first.
            Assert.Equal(new object[] { "C2", "C1" }, cgc.Select(r => r["containerno"]));
            // Expr1 joins the activity code and its description with '-', and Short_name comes
            // from the profile of ship agent SA1.
            Assert.Equal(new object[] { "03-In By Land", "MV ONE", "SAONE", "BK1", "SGSIN" },
                new[] { cgc[1]["Expr1"], cgc[1]["vsl_name"], cgc[1]["Short_name"], cgc[1]["Refno"], cgc[1]["PortDestini"] });
            DataRow[] activity = Rows(sql.dsUser.Tables["tblCGCReport"]);
            Assert.Equal(new object[] { "C2", "40' MT", "BL2", "CNSHA", day.AddDays(1) },
                new[] { activity[0]["ContNo"], activity[0]["SizeStatus"], activity[0]["Refno"], activity[0]["PortDestini"], activity[0]["DateInOut"] });
            // C1 has no manifest row but still appears, with a DBNull Refno, so the manifest join
            // doesn't drop rows.
            Assert.Equal(DBNull.Value, activity[1]["Refno"]);
        }

        [Fact]
        public void TheShipCallListHoldsTheShipCallsWithWorkSheetsOnce()
        {
            Db.Reset();
            Db.Insert("KPCEGATEWAY.dbo.master_scn", "scn_no, internal_scn, vsl_name, voy_no", "S1", "S1", "MV ONE", "V1");
            Db.Insert("KPCEGATEWAY.dbo.master_scn", "scn_no, internal_scn, vsl_name, voy_no", "S2", "S2", "MV TWO", "V2");
            // S2 has no worksheet and S1 has two. Single expects S1 to appear once and S2 not at
            // all.
            Db.Insert("wicdishdr", "refno, scn", "R1", "S1");
            Db.Insert("wicdishdr", "refno, scn", "R2", "S1");

            Assert.True(sql.OpenWicHdr2(), sql.GetErrorMsg);

            DataRow scn = Rows(sql.dsUser.Tables["Wicdishdr2"]).Single();
            Assert.Equal(new object[] { "S1", "MV ONE", "V1" }, new[] { scn["SCN"], scn["vsl_name"], scn["voy_no"] });
        }

        [Fact]
        public void AFailingQueryLeavesItsErrorForGetErrorMsg()
        {
            // There is no Db.Reset here, since the unknown column fails the query whatever the
            // tables hold. The method returns false instead of throwing.
            Assert.False(sql.OpenBerthPerForm(" Where h.nosuchcolumn = 1"));
            Assert.Contains("nosuchcolumn", sql.GetErrorMsg);
        }
    }
}
