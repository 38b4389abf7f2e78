/*
 * Drives report screens as a user would. Each test seeds the database, then opens a screen from
 * frmMain's Reports menu or creates a dialog directly, fills in controls and clicks buttons inside
 * Ui.Modal. Ui.Modal closes message boxes, collecting their texts, and hands any other dialog to a
 * callback. The checks read both the DataTables the screen's queries filled and the formulas and
 * text of the frmViewer opened under main. An empty list from Ui.Modal means no message box
 * appeared.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.SyriTia.Inquiry;
using SolvoRio.SyriTia.Report;
using SolvoRio.SyriTia.Report.Report_Filter;
using Xunit;

namespace ReportTests
{
    /// <summary>The screens' jobs, opened from the main window's menu, on rows put in the database.</summary>
    public class ScreenTests
    {
        static readonly DateTime day = new DateTime(2026, 12, 1);

        /// <summary>Ship call S1: cranes K1 (08:00-12:00, a rest, a 30 minute delay) and K2 (09:00-11:30) in shift 1.</summary>
        static void ShipCall()
        {
            Db.Reset();
            Db.Insert("KPCEGATEWAY.dbo.master_scn", "scn_no, internal_scn, vsl_name, voy_no, sa, berth_no, along_site, ata, atd",
                "S1", "S1", "MV ONE", "V1", "SA1", "B1", day, day, day.AddDays(1));
            Db.Insert("KPCREFTABLE.dbo.REF_TRADER_PROFILE", "trader_code, trader_name, short_name, box_operator, container_agent", "SA1", "Ship Agent One", "SAONE", false, false);
            // K1's worksheet R1 is flagged as rest and K2's R2 isn't, so K1 takes the shift's
            // whole rest hour.
            Db.Insert("wicdishdr", "refno, scn, craneno, craneoptr, workshift, startime, endtime, rest", "R1", "S1", "K1", "OP1", 1, day.AddHours(8), day.AddHours(12), true);
            Db.Insert("wicdishdr", "refno, scn, craneno, craneoptr, workshift, startime, endtime, rest", "R2", "S1", "K2", "OP2", 1, day.AddHours(9), day.AddHours(11.5), false);
            // OP1's two picks at 08:10 and 09:40 are 1.5 hours apart, which is the workhrs
            // expected for crane 1's operator.
            Db.Insert("WIC", "scn, wicrefno, refno, craneoprt, containerno, size, datepick, mode", "S1", "R1", "R1", "OP1", "C1", 20, day.AddHours(8).AddMinutes(10), "4");
            Db.Insert("WIC", "scn, wicrefno, refno, craneoprt, containerno, size, datepick, mode", "S1", "R1", "R1", "OP1", "C2", 40, day.AddHours(9).AddMinutes(40), "2");
            // One ordinary FCL 20 import and one FCL 40 export feed import_discharge and
            // export_loading.
            Db.Insert("importItem", "scn, containerno, contStatus, contType, size, tonnage, transhipment, unloaded", "S1", "C1", "FCL", "GP", 20, 12.5, false, true);
            Db.Insert("exportItem", "scn, containerno, contStatus, contType, size, tonnage, transhipment, loaded", "S1", "C2", "FCL", "GP", 40, 20.0, false, true);
            foreach (string status in new[] { "FCL", "MT" })
            {
                // There is an FCL and an MT 20 foot transhipment on each side, and s20 counts both
                // statuses, giving 2.
                Db.Insert("importItem", "scn, containerno, contStatus, contType, size, tonnage, transhipment, unloaded", "S1", "TI" + status, status, "GP", 20, 10.0, true, true);
                Db.Insert("exportItem", "scn, containerno, contStatus, contType, size, tonnage, transhipment, loaded", "S1", "TE" + status, status, "GP", 20, 10.0, true, true);
            }
            // This 30 minute delay on R1 gives C1dtime '0.5', and its description Rain appears in
            // the viewer text.
            Db.Insert("wicDelay", "Refno, scn, code, [desc], starttime, endtime", "R1", "S1", "D1", "Rain", day.AddHours(10), day.AddHours(10.5));
            Db.Insert("WICHATCH", "scn, craneno", "S1", "K1");
            Db.Insert("WICHATCH", "scn, craneno", "S1", "K2");
            Db.Insert("craneOperator", "code, Name", "OP1", "Ali");
        }

        static BerthPerformByCraneInq OpenBerthPerform(frmMain main, string scn)
        {
            main.Show();
            // Menu returns the newest MDI child, so the cast fails if some other screen opened.
            BerthPerformByCraneInq screen = (BerthPerformByCraneInq)Ui.Menu(main, "Work Performance by Crane");
            Ui.Find<TextBox>(screen, "txtSCN").Text = scn;
            return screen;
        }

        [Fact]
        public void WorkPerformanceByCranePrintsTheShipCallsTimesAndTables()
        {
            ShipCall();
            using (frmMain main = new frmMain())
            {
                BerthPerformByCraneInq screen = OpenBerthPerform(main, "S1");
                Assert.Empty(Ui.Modal(() => Ui.Click(screen, "btnPrint")));

                frmViewer viewer = Ui.Viewers(main).Single();
                Assert.Equal("View Working Berth Performance Details Report (By Crane)", viewer.Text);
                // K1 works 08:00 to 12:00, which is 4 hours, and K2 works 09:00 to 11:30, which is
                // 2.5. The whole-call figure is also 4. Formula values are numbers held as quoted
                // strings.
                Assert.Equal("'4'", Ui.Formula(viewer.oRpt, "grossworktime"));
                Assert.Equal("'4'", Ui.Formula(viewer.oRpt, "grossworktimeC1"));
                Assert.Equal("'2.5'", Ui.Formula(viewer.oRpt, "grossworktimeC2"));
                Assert.Equal("'0.5'", Ui.Formula(viewer.oRpt, "C1dtime"));
                Assert.Equal("'1'", Ui.Formula(viewer.oRpt, "workshifts"));
                // The user name comes from Environment.UserName on the screen's side, not from
                // anything the test sets.
                Assert.Equal("'Printed By: " + Environment.UserName + "'", Ui.Formula(viewer.oRpt, "UserName"));

                // Each query fills a named table in the screen's own ReportSql, and these tables
                // can still be read after the viewer has opened.
                DataTableCollection tables = screen.sql.dsUser.Tables;
                Assert.Equal("MV ONE", tables["SCNINFOHDR"].Rows[0]["vsl_name"]);
                Assert.Equal(1, Convert.ToInt32(tables["import_discharge"].Rows[0]["fcl20"]));
                Assert.Equal(1, Convert.ToInt32(tables["export_loading"].Rows[0]["fcl40"]));
                Assert.Equal(2, Convert.ToInt32(tables["import_transship"].Rows.Cast<DataRow>().Single()["s20"]));
                Assert.Equal(2, Convert.ToInt32(tables["export_transship"].Rows.Cast<DataRow>().Single()["s20"]));
                Assert.Equal(1, Convert.ToInt32(tables["crane1op"].Rows[0]["discharge20"]));
                // Two distinct cranes have worksheets, so totcraneused is 2.
                Assert.Equal(2, Convert.ToInt32(tables["craneused"].Rows[0]["totcraneused"]));
                Assert.Equal(1, Convert.ToInt32(tables["cranehatchcount"].Rows[0]["totalcrane2"]));
                Assert.Equal(1.5m, tables["oprtactC1"].Rows[0]["workhrs"]);
                Assert.Equal("Ali", tables["oprtactC1"].Rows[0]["oprtname"]);
                // The single shift's rest hour goes wholly to crane 1, because only K1 rested in
                // it.
                Assert.Equal(1m, tables["resttime_cranes"].Rows[0]["resttimec1"]);
                Assert.Contains("Rain", Ui.Text(viewer));
            }
        }

        [Fact]
        public void RestHoursOfEveryShiftAreSharedAmongTheCranesThatRested()
        {
            Db.Reset();
            // Shift 1 runs 08:00 to 12:00 and shift 2 runs 16:00 to 20:00, with both cranes
            // resting in each.
            for (int shift = 1; shift <= 2; shift++)
                foreach (string crane in new[] { "K1", "K2" })
                    Db.Insert("wicdishdr", "refno, scn, craneno, craneoptr, workshift, startime, endtime, rest",
                        "R" + shift + crane, "S1", crane, "OP1", shift, day.AddHours(8 * shift), day.AddHours(8 * shift + 4), true);
            // R3 is shift 1 again but on the next day, and only K1 rests in it.
            Db.Insert("wicdishdr", "refno, scn, craneno, craneoptr, workshift, startime, endtime, rest", "R3", "S1", "K1", "OP1", 1, day.AddDays(1).AddHours(8), day.AddDays(1).AddHours(12), true);
            using (frmMain main = new frmMain())
            {
                BerthPerformByCraneInq screen = OpenBerthPerform(main, "S1");
                Assert.Empty(Ui.Modal(() => Ui.Click(screen, "btnPrint")));

                DataRow rest = screen.sql.dsUser.Tables["resttime_cranes"].Rows.Cast<DataRow>().Single();
                // Each shift's rest hour is split among the cranes that rested. Day 1's shifts 1
                // and 2 give K1 and K2 0.5 each, and day 2's shift 1 gives all of its hour to K1.
                // So K1 has 0.5 + 0.5 + 1 = 2, K2 has 1, and the total is 3.
                Assert.Equal(2m, rest["resttimec1"]);
                Assert.Equal(1m, rest["resttimec2"]);
                Assert.Equal(3m, rest["totresttime"]);
                // workshifts lists each shift in time order, joined by '/': day 1 shift 1, day 1
                // shift 2, then day 2 shift 1.
                Assert.Equal("'1/2/1'", Ui.Formula(Ui.Viewers(main).Single().oRpt, "workshifts"));
            }
        }

        [Fact]
        public void AShipCallTypedThatIsNotInTheListIsRefused()
        {
            ShipCall();
            using (frmMain main = new frmMain())
            {
                // S9 isn't a ship call in master_scn.
                BerthPerformByCraneInq screen = OpenBerthPerform(main, "S9");
                TextBox scn = Ui.Find<TextBox>(screen, "txtSCN");
                // OnLeave is protected, so reflection calls it to run the Leave handling without
                // moving focus. The check answers with exactly one message box.
                Assert.Equal(new[] { "Invalid SCN No." }, Ui.Modal(() =>
                    typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(scn, new object[] { EventArgs.Empty })));
            }
        }

        [Fact]
        public void TheShipCallLookupFillsTheShipCallAndVessel()
        {
            ShipCall();
            using (frmMain main = new frmMain())
            {
                BerthPerformByCraneInq screen = OpenBerthPerform(main, "");
                // PickFirst answers the lookup dialog, and no message box should follow.
                Assert.Empty(Ui.Modal(() => Ui.Click(screen, "btnLookSCN"), PickFirst));

                Assert.Equal("S1", Ui.Find<TextBox>(screen, "txtSCN").Text);
                Assert.Equal("MV ONE", Ui.Find<Label>(screen, "lbVesselName").Text);
            }
        }

        static void PickFirst(Form lookup)
        {
            // Expects the dialog to hold one ListView and one OK button. The first listed item is
            // selected before OK so the dialog returns it.
            lookup.Controls.OfType<ListView>().Single().Items[0].Selected = true;
            lookup.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void ContainerMovementAddsTheDaysTonnagesByMovement()
        {
            Db.Reset();
            // The gate passes on the day are an IN of FCL 20 foot at 10.5 and an OUT of MT 40 foot
            // at 4.0. The 99.0 IN on the next day is used only by the Print step below.
            Db.Insert("gatepass", "gatetype, Contstatus, contType, Size, tonnage, Checkinon", "IN", "FCL", "GP", 20, 10.5, day.AddHours(10));
            Db.Insert("gatepass", "gatetype, Contstatus, contType, Size, tonnage, Checkinon", "OUT", "MT", "GP", 40, 4.0, day.AddHours(12));
            Db.Insert("gatepass", "gatetype, Contstatus, contType, Size, tonnage, Checkinon", "IN", "FCL", "GP", 20, 99.0, day.AddDays(1));
            // The vessel moves on the day are FCL 20 discharged at 20.0 and MT 40 loaded at 3.5.
            Db.Insert("importItem", "contStatus, contType, size, tonnage, unloadon", "FCL", "GP", 20, 20.0, day.AddHours(9));
            Db.Insert("exportItem", "contStatus, contType, size, tonnage, loadon", "MT", "GP", 40, 3.5, day.AddHours(11));
            Db.Insert("stuffhdr", "refno, stuffon", "T1", day.AddHours(13));
            Db.Insert("stuffitem", "refno, containerNo, contstatus, size, tonnage", "T1", "C5", "MT", 20, 7.0);
            Db.Insert("unstuffhdr", "refno, unstuffon", "U1", day.AddHours(14));
            Db.Insert("unstuffitem", "refno, containerNo, contstatus, size, tonnage", "U1", "C6", "FCL", 40, 9.0);
            // Container rows C5 and C6 carry type GP, the contType expected for the stuffed and
            // unstuffed boxes.
            Db.Insert("container", "containerNo, Type", "C5", "GP");
            Db.Insert("container", "containerNo, Type", "C6", "GP");
            // reportUtil loads the layout from BaseDirectory + "Reports\\...": the program's base directory ends in
            // a separator, the test host's doesn't.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            using (frmMain main = new frmMain())
            {
                main.Show();
                ContainerMovement screen = (ContainerMovement)Ui.Menu(main, "Container Movement");
                Ui.Find<DateTimePicker>(screen, "dDateFr").Value = day;
                // Filter both fills the data set and opens one viewer.
                Assert.Empty(Ui.Modal(() => Ui.Click(screen, "btnFilter")));

                // Sorting on ImportExport puts EXPORT before IMPORT whatever order the query
                // returns.
                DataRow[] rows = screen.ReportDataSet_pv.Tables["ContainerMovement"].Select("", "ImportExport");
                Assert.Equal(2, rows.Length);
                // After the three text columns come three triples of 20, 40 and 45 foot: gate
                // in/out, vessel discharge/load, then stuff/unstuff. EXPORT MT has gate 40 = 4,
                // load 40 = 3.5 and stuff 20 = 7. IMPORT FCL has gate 20 = 10.5, discharge 20 = 20
                // and unstuff 40 = 9.
                Assert.Equal(new object[] { "EXPORT", "MT", "GP", 0m, 4m, 0m, 0m, 3.5m, 0m, 7m, 0m, 0m }, Cells(rows[0]));
                Assert.Equal(new object[] { "IMPORT", "FCL", "GP", 10.5m, 0m, 0m, 20m, 0m, 0m, 0m, 9m, 0m }, Cells(rows[1]));
                frmViewer viewer = Ui.Viewers(main).Single();
                // The formula is a fixed caption followed by the date written as dd-MMM/yyyy.
                Assert.Equal("'Pergerakan Kontena Pada 01-Dec/2026'", Ui.Formula(viewer.oRpt, "SelectedDate"));
                Assert.Contains("IMPORT | FCL | GP | 10.5", Ui.Text(viewer));

                // Print takes the date now shown, without Filter first.
                Ui.Find<DateTimePicker>(screen, "dDateFr").Value = day.AddDays(1);
                Assert.Empty(Ui.Modal(() => Ui.Click(screen, "btnPrint")));
                // Only the next day's 99.0 gate-in remains, which shows that Print reread the
                // picker.
                Assert.Equal(99m, screen.ReportDataSet_pv.Tables["ContainerMovement"].Rows.Cast<DataRow>().Single()["GateInOutSize20"]);
                Assert.Equal("'Pergerakan Kontena Pada 02-Dec/2026'", Ui.Formula(Ui.Viewers(main).Last().oRpt, "SelectedDate"));
            }
        }

        static object[] Cells(DataRow row)
        {
            // Rounds each decimal to at most two places and parses it back, so a sum held at a
            // longer scale compares equal to the short literal. Other cells pass through
            // unchanged.
            return row.ItemArray.Select(v => v is decimal ? (object)decimal.Parse(((decimal)v).ToString("0.##")) : v).ToArray();
        }

        /// <summary>Contactivities: three containers in by land on the day, one the next day, one discharged.</summary>
        static void InByLand()
        {
            Db.Reset();
            Db.Insert("KPCREFTABLE.dbo.ActivityCode", "Code, Description", "03", "In By Land");
            Db.Insert("KPCREFTABLE.dbo.ActivityCode", "Code, Description", "01", "Discharge");
            Db.Insert("KPCREFTABLE.dbo.REF_TRADER_PROFILE", "trader_code, trader_name, short_name, box_operator, container_agent", "OPA", "Alpha Lines", "ALPHA", true, false);
            Db.Insert("KPCREFTABLE.dbo.REF_TRADER_PROFILE", "trader_code, trader_name, short_name, box_operator, container_agent", "OPB", "Beta Lines", "BETA", true, false);
            Db.Insert("KPCREFTABLE.dbo.REF_TRADER_PROFILE", "trader_code, trader_name, short_name, box_operator, container_agent", "CA1", "Agent One", "AG1", false, true);
            string columns = "containerno, [date], activity, size, contStatus, operator, contAgent";
            // On the day, OPA brings in C1 (20 FCL) and C2 (40 MT), and OPB brings in C3 (20 FCL),
            // all through agent CA1.
            Db.Insert("Contactivities", columns, "C1", day.AddHours(9), "03", 20, "FCL", "OPA", "CA1");
            Db.Insert("Contactivities", columns, "C2", day.AddHours(10), "03", 40, "MT", "OPA", "CA1");
            Db.Insert("Contactivities", columns, "C3", day.AddHours(11), "03", 20, "FCL", "OPB", "CA1");
            // C4 comes a day late and C5 is activity 01, a discharge, so neither shows in the
            // expected counts.
            Db.Insert("Contactivities", columns, "C4", day.AddDays(1), "03", 20, "FCL", "OPA", "CA1");
            Db.Insert("Contactivities", columns, "C5", day.AddHours(12), "01", 20, "FCL", "OPA", "CA1");
        }

        /// <summary>
        /// OPA's row has counts of 1, 1 and 0 for 20, 40 and 45 foot, then 2 boxes and 1 + 2 = 3
        /// TEUs. The FCL total is 2 when OPB's C3 is included and 1 when only OPA is asked for.
        /// </summary>
        [Theory]
        [InlineData("", "OPA | CA1 - Agent One | 1 | 1 | 0 | 2 | 3", "FCL | 2 | 0 | 0")]
        [InlineData("OPA", "OPA | CA1 - Agent One | 1 | 1 | 0 | 2 | 3", "FCL | 1 | 0 | 0")]
        public void ImportByLandReportsTheDaysContainersInByLand(string boxOperator, string operatorRow, string fclRow)
        {
            InByLand();
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The menu item opens frmImportByLand as a modal dialog. Modal hands it to this
                // callback, which sets the date and operator and clicks Preview, and the viewer
                // then opens under main.
                Assert.Empty(Ui.Modal(() => Ui.Menu(main, "Import By Land"), dialog =>
                {
                    Ui.Find<DateTimePicker>(dialog, "dtpDateSearch").Value = day;
                    Ui.Find<TextBox>(dialog, "txtBoxOperator").Text = boxOperator;
                    Ui.Click(dialog, "butPreview");
                }));

                frmViewer viewer = Ui.Viewers(main).Single();
                string text = Ui.Text(viewer);
                Assert.Equal("Import By Land", viewer.Text);
                Assert.Contains(operatorRow, text);
                // OPB's row is expected exactly when no box operator is given.
                Assert.Equal(boxOperator == "", text.Contains("OPB | CA1 - Agent One | 1 | 0 | 0 | 1 | 1"));
                Assert.Contains(fclRow, text);
                // Only OPA had an MT box, so this row is the same with or without the filter.
                Assert.Contains("MT | 0 | 1 | 0", text);
                Assert.Contains("Subreport: SUMMARY", text);
            }
        }

        [Fact]
        public void ImportByLandRefusesAnUnknownBoxOperatorAndLooksOneUp()
        {
            InByLand();
            // The dialog is created without the menu, so its controls and EventFired can be read
            // between clicks.
            using (frmImportByLand dialog = new frmImportByLand())
            {
                dialog.Show();
                Ui.Find<TextBox>(dialog, "txtBoxOperator").Text = "ZZZ";
                // ZZZ isn't a trader, so Preview stops with this one message box.
                Assert.Equal(new[] { "Invalid Box Operator." }, Ui.Modal(() => Ui.Click(dialog, "butPreview")));
                Assert.Equal("", dialog.EventFired);

                Assert.Empty(Ui.Modal(() => Ui.Click(dialog, "btnLookBoxOperator"), PickFirst));
                // PickFirst takes the first listed entry, which is expected to be OPA. CA1 is a
                // container agent, not a box operator.
                Assert.Equal("OPA", Ui.Find<TextBox>(dialog, "txtBoxOperator").Text);
            }
        }
    }
}
