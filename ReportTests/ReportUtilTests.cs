/*
 * Checks reportUtil.callReport, which takes a report type name, a print flag, the calling form and
 * the DataSet by ref. It loads the matching layout, sets parameters and formulas from the
 * reportUtil fields, and either prints the report or opens an frmViewer. Viewer output is read
 * with Ui.Text, and printed output is read by capturing standard output.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SolvoRio.SyriTia.Report;
using Xunit;

namespace ReportTests
{
    public class ReportUtilTests
    {
        /// <summary>
        /// Builds a DataSet with one table holding a text ContNo column and an int Size column,
        /// taking the values in pairs. For example, ("A", 20, "B", 40) gives two rows.
        /// </summary>
        static DataSet Rows(string table, params object[] values)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add(table);
            t.Columns.Add("ContNo");
            t.Columns.Add("Size", typeof(int));
            for (int i = 0; i < values.Length; i += 2)
                t.Rows.Add(values[i], values[i + 1]);
            return ds;
        }

        [Fact]
        public void CallReportFromAScreenOpensTheViewerUnderTheScreensParentWithValuesAndRows()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The viewer is expected under screen's MdiParent, main, not under screen itself,
                // which is why Viewers reads main's MDI children.
                Form screen = new Form { MdiParent = main };
                screen.Show();
                reportUtil rptObj = new reportUtil { sUserName_p = "bob", time = "08:00", shift = "1" };

                DataSet wic = Rows("WICLIST", "ABCU1234567", 20);
                rptObj.callReport("WICCraneIMP", false, screen, ref wic);
                DataSet berth = Rows("BERTHPERFORM", "XYZU7654321", 40);
                rptObj.callReport("BertPerfom", false, screen, ref berth);

                frmViewer[] viewers = Ui.Viewers(main);
                Assert.Equal(2, viewers.Length);
                Assert.Equal("View WIC List", viewers[0].Text);
                string text = Ui.Text(viewers[0]);
                Assert.Contains("Report: rptWicCrane.rpt", text);
                Assert.Contains("Parameter: pTitle = Import - WIC Container Discharging List", text);
                Assert.Contains("Parameter: pTrader = IMPORTER", text);
                Assert.Contains("ABCU1234567 | 20", text);

                Assert.Equal("View Working Berth Sheet", viewers[1].Text);
                text = Ui.Text(viewers[1]);
                // Formulas carry the reportUtil fields as quoted strings, and the user name is
                // prefixed with 'Printed By: '.
                Assert.Contains("Formula: UserName = 'Printed By: bob'", text);
                Assert.Contains("Formula: DateTime = '08:00'", text);
                Assert.Contains("Formula: workshift = '1'", text);
                // The text after the subreport marker belongs to rptsubwicdelay2.rpt. The same row
                // appearing before and after the marker shows the subreport is fed the same
                // DataSet.
                string sub = text.Substring(text.IndexOf("Subreport: rptsubwicdelay2.rpt"));
                Assert.Contains("XYZU7654321 | 40", text.Substring(0, text.IndexOf("Subreport:")));
                Assert.Contains("XYZU7654321 | 40", sub);
            }
        }

        /// <summary>What body prints: the report engine's stand-in prints to standard output.</summary>
        static string Printed(Action body)
        {
            StringWriter printer = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(printer);
            // The finally block restores the real Console output even if body throws, so later
            // output isn't swallowed.
            try { body(); }
            finally { Console.SetOut(stdout); }
            return printer.ToString();
        }

        [Fact]
        public void PrintingSendsTheReportToThePrinterAndOpensNoViewer()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Form screen = new Form { MdiParent = main };
                screen.Show();
                DataSet ds = Rows("GATEPASS", "ABCU1234567", 20);
                // With the print flag set, callReport writes the report out, which Printed
                // captures, and opens no viewer.
                string printed = Printed(() => new reportUtil { sUserName_p = "bob" }.callReport("gatepass", true, screen, ref ds));

                Assert.Contains("Report: rptGatePass.rpt", printed);
                Assert.Contains("Formula: UserName = 'Printed By: bob'", printed);
                Assert.Contains("ABCU1234567 | 20", printed);
                Assert.Empty(Ui.Viewers(main));
            }
        }

        [Fact]
        public void DocVoucherPrintedPutsTheAmountPerDocumentOnTheFirstGatePassOnly()
        {
            DataSet ds = Rows("GatePass", "ABCU1234567", 20, "XYZU7654321", 40);
            // No form is passed, because printing needs none here. AmtPerDoc goes into a SubAmaun
            // column that Rows never created, on row 0 only, and row 1 keeps DBNull. ds is checked
            // after the call through the ref parameter.
            Printed(() => new reportUtil { AmtPerDoc = 12.5 }.callReport("DocVoucherPrinted", true, null, ref ds));

            Assert.Equal(12.5, ds.Tables["GatePass"].Rows[0]["SubAmaun"]);
            Assert.Equal(DBNull.Value, ds.Tables["GatePass"].Rows[1]["SubAmaun"]);
        }

        [Theory]
        [InlineData("ImportByLand")]
        [InlineData("LenOfStay")]
        [InlineData("YardProfileSumm")]
        [InlineData("InByLand")]
        public void FourReportsHangTheViewerOnTheFormPassedIn(string type)
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                DataSet ds = Rows("T", "ABCU1234567", 20);
                new reportUtil().callReport(type, false, main, ref ds);

                Assert.Single(Ui.Viewers(main));
            }
        }
    }
}
