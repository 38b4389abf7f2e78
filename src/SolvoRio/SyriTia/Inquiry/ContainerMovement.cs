/*
 * Builds a container movement report for the single day picked in dDateFr and runs the screen that
 * requests it. GenerateReport runs five queries through sql in a fixed chain: gate pass, import
 * items, export items, stuff items and unstuff items, each limited to that day. The chain stops
 * with the error message at the first query that fails. The method then folds the five result
 * tables in sql.dsUser into the ContainerMovement table of a new dsContainerMovement, with one row
 * per direction, status and type and nine per-size value columns, and hands that dataset to rptObj
 * to show. The Filter button runs the report directly, while Print first needs right.Print to
 * equal 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using SolvoRio.AccessRight.Access;
using SolvoRio.SyriTia.Utilities;


namespace SolvoRio.SyriTia.Inquiry
{
	/// <summary>
	/// The form holds the date picker, the Filter, Print and Exit buttons and a read-only grid.
	/// Report state lives in the sql, rptObj and ReportDataSet_pv fields.
	/// </summary>
	public class ContainerMovement : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent turns off add, delete and update on this grid and makes a cell click
		/// select the whole row, so users can only view and sort it.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid dbGrid;
        /// <summary>
        /// Print starts at 0, so printing is refused unless whoever opens this form sets
        /// right.Print to 1 before the user clicks Print.
        /// </summary>
        public AccessRights right = new AccessRights(); 
        
        /// <summary>
        /// Passed unchanged to rptObj each time the report is shown; it stays null unless the
        /// opener sets it.
        /// </summary>
        public string sUserName_p = null;

        /// <summary>
        /// Runs the five day-filtered queries and keeps their results in sql.dsUser, where
        /// GenerateReport reads them by table name. Its connection is also handed to refsql on
        /// load.
        /// </summary>
        public SolvoRio.SyriTia.Report.ReportSql sql = new SolvoRio.SyriTia.Report.ReportSql();

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DateTimePicker dDateFr;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Given sql's connection when the form loads, so both objects work through the same
        /// connection instance.
        /// </summary>
        private SolvoRio.SyriTia.Sql.RefTableSql refsql = new SolvoRio.SyriTia.Sql.RefTableSql();
        /// <summary>
        /// Receives the finished dataset, a date label and the user name, then shows the
        /// ContainerMovement report.
        /// </summary>
        private SolvoRio.SyriTia.Report.reportUtil rptObj = new SolvoRio.SyriTia.Report.reportUtil();
        private System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Holds the dataset most recently built by GenerateReport. It is null until the first run
        /// and is replaced at the start of every run, even a run whose queries then fail.
        /// </summary>
        public System.Data.DataSet ReportDataSet_pv = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ContainerMovement()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only on an explicit Dispose (disposing true).
			// base.Dispose runs in both cases so the form's own handles are freed.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.dbGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.dDateFr = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbGrid
            // 
            this.dbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.dbGrid.DisplayLayout.Appearance = appearance1;
            this.dbGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BackColor = System.Drawing.Color.Gainsboro;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.CaptionAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dbGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            this.dbGrid.DisplayLayout.GroupByBox.ShowBandLabels = Infragistics.Win.UltraWinGrid.ShowBandLabels.Never;
            this.dbGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dbGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dbGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dbGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dbGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dbGrid.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dbGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.dbGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance5.BackColor = System.Drawing.Color.LightGreen;
            this.dbGrid.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.White;
            this.dbGrid.DisplayLayout.Override.RowAppearance = appearance6;
            this.dbGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance7.BackColor = System.Drawing.Color.Ivory;
            this.dbGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance7;
            this.dbGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.dbGrid.Location = new System.Drawing.Point(6, 160);
            this.dbGrid.Name = "dbGrid";
            this.dbGrid.Size = new System.Drawing.Size(600, 220);
            this.dbGrid.TabIndex = 5;
            this.dbGrid.Text = "Listing";
            this.dbGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dbGrid_InitializeLayout);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Ivory;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.dDateFr);
            this.panel1.Location = new System.Drawing.Point(8, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 78);
            this.panel1.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 16);
            this.label1.TabIndex = 117;
            this.label1.Text = "Month";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.Maroon;
            this.btnPrint.Location = new System.Drawing.Point(302, 18);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(74, 30);
            this.btnPrint.TabIndex = 115;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = System.Drawing.Color.White;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ForeColor = System.Drawing.Color.Maroon;
            this.btnFilter.Location = new System.Drawing.Point(224, 18);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(74, 30);
            this.btnFilter.TabIndex = 114;
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Maroon;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(380, 18);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(74, 30);
            this.btnExit.TabIndex = 113;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dDateFr
            // 
            this.dDateFr.CustomFormat = "dd/MMM/yyyy";
            this.dDateFr.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dDateFr.Location = new System.Drawing.Point(96, 22);
            this.dDateFr.Name = "dDateFr";
            this.dDateFr.Size = new System.Drawing.Size(118, 20);
            this.dDateFr.TabIndex = 51;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Honeydew;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new System.Drawing.Point(6, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 104);
            this.panel2.TabIndex = 37;
            // 
            // lbMsg
            // 
            this.lbMsg.BackColor = System.Drawing.Color.CadetBlue;
            this.lbMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMsg.ForeColor = System.Drawing.Color.White;
            this.lbMsg.Location = new System.Drawing.Point(0, 0);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(612, 26);
            this.lbMsg.TabIndex = 38;
            this.lbMsg.Text = "Container Movement";
            // 
            // ContainerMovement
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(612, 391);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dbGrid);
            this.Name = "ContainerMovement";
            this.Text = "Container Movement";
            this.Load += new System.EventHandler(this.ContainerMovement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Form Loading
        /// <summary>
        /// Load fires once, before the form is first shown, so refsql already shares sql's
        /// connection when any button can be clicked.
        /// </summary>
        private void ContainerMovement_Load(object sender, EventArgs e)
        {
            refsql.SetConnection = sql.GetConnection;
        }
        #endregion

        #region Infra Initialise Layout
        /// <summary>
        /// Fires when the grid binds to a data source. It renames headers, hides size and
        /// containerno, and attaches a value list to stuff. The column names used here must match
        /// the bound table's columns.
        /// </summary>
        private void dbGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["contractor"].Header.Caption = "Contractor";
            e.Layout.Bands[0].Columns["size"].Hidden = true;
            e.Layout.Bands[0].Columns["stuff"].Header.Caption = "Stuffing/ Unstuffing";
            e.Layout.Bands[0].Columns["containerno"].Hidden = true;
            e.Layout.Bands[0].Columns["stuff_20"].Header.Caption = "Stuff (20')";
            e.Layout.Bands[0].Columns["stuff_40"].Header.Caption = "Stuff (40')";
            e.Layout.Bands[0].Columns["unstuff_20"].Header.Caption = "UnStuff (20')";
            e.Layout.Bands[0].Columns["unstuff_40"].Header.Caption = "UnStuff (40')";

            // The value list displays stored codes as text: a cell holding 1 shows Stuffing and
            // one holding 0 shows UnStuffing.
            Infragistics.Win.ValueList vallist = new Infragistics.Win.ValueList();
            vallist.ValueListItems.Add("1", "Stuffing");
            vallist.ValueListItems.Add("0", "UnStuffing");
            e.Layout.Bands[0].Columns["stuff"].ValueList = vallist;
        }
        #endregion

        #region Exit/Filter/Print button click
        /// <summary>
        /// Closing ends the screen; nothing built by GenerateReport is saved beyond
        /// ReportDataSet_pv on this instance.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Filter goes straight to GenerateReport and skips the right.Print check that
        /// btnPrint_Click makes.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            GenerateReport();
        }
        #endregion

        #region SQL Filtering
        private void filtering(ref string sqlstr)
        {
            string sr = " (MONTH(completedon) = '" + dDateFr.Value.ToString("MM") + "' AND YEAR(completedon) = '" + dDateFr.Value.ToString("yyyy") + "') AND ";

            if (!sr.Equals(""))
            {
                sr = sr.Substring(0, sr.Length - 4);
                sqlstr = "where completed = '1' AND " + sr;
            }
        }
        #endregion

        #region Print preview
        /// <summary>
        /// With the default right.Print of 0, the user only sees the denial message and no query
        /// runs.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (right.Print != 1)
                MessageBox.Show("Access Denied...");
            else
            {
                #region UpdateGrid
                string str = "";
                filtering(ref str);
                #endregion

                // Once permission is granted, this follows the same path as the Filter button.
                GenerateReport();
            }
        }
        #endregion
        #region Calculation for container only
        private void CalCont()
        {
            if (!sql.dsUser.Tables.Contains("stuff_sum_itm"))
                SetDataTable();
            else
                sql.dsUser.Tables["stuff_sum_itm"].Rows.Clear();
            foreach (DataRow dr in sql.dsUser.Tables["SummaryList"].Rows)
            {
                DataRow[] drSums = sql.dsUser.Tables["stuff_sum_itm"].Select
                    (" contractor = '" + dr["contractor"].ToString() + "'");
                DataRow dr1;
                if (drSums.Length > 0)
                {
                    dr1 = drSums[0];
                    if (dr["stuff"].ToString() == "1" && dr["size"].ToString() == "20")//Stuffing 20
                        dr1["stuff_20"] = InfraCellValueUtil.GetIntVal(dr1["stuff_20"]) + 1;
                    if (dr["stuff"].ToString() == "1" && dr["size"].ToString() == "40")//Stuffing 40
                        dr1["stuff_40"] = InfraCellValueUtil.GetIntVal(dr1["stuff_40"]) + 1;
                    if (dr["stuff"].ToString() == "1" && dr["size"].ToString() == "45")//Stuffing 45
                        dr1["stuff_45"] = InfraCellValueUtil.GetIntVal(dr1["stuff_45"]) + 1;
                    if (dr["stuff"].ToString() == "0" && dr["size"].ToString() == "20")//Unstuff 20
                        dr1["unstuff_20"] = InfraCellValueUtil.GetIntVal(dr1["unstuff_20"]) + 1;
                    if (dr["stuff"].ToString() == "0" && dr["size"].ToString() == "40")//Unstuff 40
                        dr1["unstuff_40"] = InfraCellValueUtil.GetIntVal(dr1["unstuff_40"]) + 1;
                    if (dr["stuff"].ToString() == "0" && dr["size"].ToString() == "45")//Unstuff 45
                        dr1["unstuff_45"] = InfraCellValueUtil.GetIntVal(dr1["unstuff_45"]) + 1;
                }
                else
                {
                    dr1 = sql.dsUser.Tables["stuff_sum_itm"].NewRow();
                    dr1["contractor"] = dr["contractor"];
                    dr1["size"] = dr["size"];
                    dr1["stuff"] = dr["stuff"];
                    dr1["containerno"] = "";

                    if (dr["stuff"].ToString() == "1" && dr["size"].ToString() == "20")//Stuffing 20
                        dr1["stuff_20"] = 1;
                    else
                        dr1["stuff_20"] = 0;
                    if (dr["stuff"].ToString() == "1" && dr["size"].ToString() == "40")//Stuffing 40
                        dr1["stuff_40"] = 1;
                    else
                        dr1["stuff_40"] = 0;
                    if (dr["stuff"].ToString() == "1" && dr["size"].ToString() == "45")//Stuffing 45
                        dr1["stuff_45"] = 1;
                    else
                        dr1["stuff_45"] = 0;

                    if (dr["stuff"].ToString() == "0" && dr["size"].ToString() == "20")//Unstuff 20
                        dr1["unstuff_20"] = 1;
                    else
                        dr1["unstuff_20"] = 0;
                    if (dr["stuff"].ToString() == "0" && dr["size"].ToString() == "40")//Unstuff 40
                        dr1["unstuff_40"] = 1;
                    else
                        dr1["unstuff_40"] = 0;
                    if (dr["stuff"].ToString() == "0" && dr["size"].ToString() == "45")//Unstuff 45
                        dr1["unstuff_45"] = 1;
                    else
                        dr1["unstuff_45"] = 0;

                }
                if (drSums.Length == 0)
                    sql.dsUser.Tables["stuff_sum_itm"].Rows.Add(dr1);
            }
        }
        #endregion
        private void SetDataTable()
        {
            dt = sql.dsUser.Tables["SummaryList"].Clone();
            dt.TableName = "stuff_sum_itm";
            dt.Columns.Add("stuff_20", Type.GetType("System.Int32"));
            dt.Columns.Add("stuff_40", Type.GetType("System.Int32"));
            dt.Columns.Add("stuff_45", Type.GetType("System.Int32"));
            dt.Columns.Add("unstuff_20", Type.GetType("System.Int32"));
            dt.Columns.Add("unstuff_40", Type.GetType("System.Int32"));
            dt.Columns.Add("unstuff_45", System.Type.GetType("System.Int32"));
            sql.dsUser.Tables.Add(dt);
        }

        #region Generate Report
        /// <summary>
        /// Each Open call must return true before the next one runs. The first false shows
        /// sql.GetErrorMsg and ends the method, so no report appears and the rows are never built.
        /// Every source table read later needs status, type, size and sumTonnage columns, and
        /// GatePass also needs gatetype.
        /// </summary>
        private void GenerateReport()
        {
            DataRow dr = null;
            // This assignment happens before any query, so ReportDataSet_pv is replaced even on a
            // run that stops at a failed query.
            ReportDataSet_pv = new SolvoRio.SyriTia.Report.dsContainerMovement();
            string filter = "";
            // The range covers the whole picked day, from 00:00:00 to 23:59:59, on checkinOn. The
            // date is written as dd/MMM/yyyy, where the month abbreviation and the separator come
            // from the current culture, and the text starts with AND.
            filter = " AND (checkinOn >= '" + dDateFr.Value.ToString("dd/MMM/yyyy") + " 00:00:00' AND checkinOn <= '"
               + dDateFr.Value.ToString("dd/MMM/yyyy") + " 23:59:59') ";
            // OpenGatePass runs first; the gatetype and size filters below read its GatePass table
            // in sql.dsUser.
            if (!sql.OpenGatePass(filter))
                MessageBox.Show(sql.GetErrorMsg);
            else
            {

                // The same whole-day range, this time on unloadon, goes to OpenImportItem; the
                // discharge section reads the ImportItem table.
                filter = " AND (unloadon >= '" + dDateFr.Value.ToString("dd/MMM/yyyy") + " 00:00:00' AND unloadon <= '"
                   + dDateFr.Value.ToString("dd/MMM/yyyy") + " 23:59:59') ";
                if (!sql.OpenImportItem(filter))
                    MessageBox.Show(sql.GetErrorMsg);
                else
                {

                    // The whole-day range on loadon goes to OpenExportItem; the load section reads
                    // the ExportItem table.
                    filter = " AND (loadon >= '" + dDateFr.Value.ToString("dd/MMM/yyyy") + " 00:00:00' AND loadon <= '"
                       + dDateFr.Value.ToString("dd/MMM/yyyy") + " 23:59:59') ";
                    if (!sql.OpenExportItem(filter))
                        MessageBox.Show(sql.GetErrorMsg);
                    else
                    {
                        // The stuff and unstuff filters qualify their date column with h., so the
                        // queries they are appended to must have a table or alias named h.
                        filter = " AND (h.stuffon >= '" + dDateFr.Value.ToString("dd/MMM/yyyy") + " 00:00:00' AND h.stuffon <= '"
                           + dDateFr.Value.ToString("dd/MMM/yyyy") + " 23:59:59') ";
                        if (!sql.OpenStuffItem(filter))
                            MessageBox.Show(sql.GetErrorMsg);
                        else
                        {
                            // The last query of the chain, on h.unstuffon; only when it also
                            // succeeds are the report rows built.
                            filter = " AND (h.unstuffon >= '" + dDateFr.Value.ToString("dd/MMM/yyyy") + " 00:00:00' AND h.unstuffon <= '"
                               + dDateFr.Value.ToString("dd/MMM/yyyy") + " 23:59:59') ";
                            if (!sql.OpenUnstuffItem(filter))
                                MessageBox.Show(sql.GetErrorMsg);
                            else
                            {

                                    // Rows are built into this fresh dsContainerMovement, so
                                    // nothing from an earlier run carries over. Its
                                    // ContainerMovement table must have the twelve columns written
                                    // below: three each for GateInOut, LoadDisc and StuffUnstuff,
                                    // plus ImportExport, contStatus and contType.
                                    ReportDataSet_pv = new SolvoRio.SyriTia.Report.dsContainerMovement();

                                    #region Header
                                    // Gate-in rows of size 20 are added first, and the report
                                    // table is still empty here. Each one is appended without a
                                    // lookup, so two GatePass rows with the same status and type
                                    // at this size would give two report rows, and later passes
                                    // would write only into the first.
                                    DataRow[] drTmonInSum_20 = sql.dsUser.Tables["GatePass"].Select("gatetype='IN' and size='20'");
                                    if (drTmonInSum_20.Length > 0)
                                    {
                                        foreach (DataRow dr1 in drTmonInSum_20)
                                        {
                                            dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                            // All nine value columns are set to 0 first, so the
                                            // columns no source fills for this row still read 0.
                                            dr["GateInOutSize20"] = 0;
                                            dr["GateInOutSize40"] = 0;
                                            dr["GateInOutSize45"] = 0;
                                            dr["LoadDiscSize20"] = 0;
                                            dr["LoadDiscSize40"] = 0;
                                            dr["LoadDiscSize45"] = 0;
                                            dr["StuffUnstuffSize20"] = 0;
                                            dr["StuffUnstuffSize40"] = 0;
                                            dr["StuffUnstuffSize45"] = 0;
                                            // Gate IN belongs on the IMPORT side; gate OUT further
                                            // down goes on the EXPORT side.
                                            dr["ImportExport"] = "IMPORT";
                                            dr["contStatus"] = dr1["status"];
                                            dr["contType"] = dr1["type"];
                                            // Written after the zeroing, so it replaces the 0 in
                                            // the size 20 gate column.
                                            dr["GateInOutSize20"] = dr1["sumTonnage"];
                                            ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                        }
                                    }

                                    // Sizes 40 and 45 merge into the row with the same direction,
                                    // status and type, or add one if there is none. Example:
                                    // GatePass rows (IN, 20, status S, type T, sumTonnage 3) and
                                    // (IN, 40, S, T, 5) give a single IMPORT row with
                                    // GateInOutSize20 3, GateInOutSize40 5 and 0 in the other
                                    // seven value columns.
                                    DataRow[] drTmonInSum_40 = sql.dsUser.Tables["GatePass"].Select("gatetype='IN' and size='40'");
                                    if (drTmonInSum_40.Length > 0)
                                    {
                                        foreach (DataRow dr2 in drTmonInSum_40)
                                        {
                                            // Every merge pass matches on the same three fields,
                                            // ImportExport, contStatus and contType, and updates
                                            // only the first row found.
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr2["status"].ToString()
                                                + "' AND contType='" + dr2["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                // The value is assigned, not added: if two gate-in
                                                // rows share size 40, status and type, only the
                                                // later one's sumTonnage remains.
                                                drReportMon[0]["GateInOutSize40"] = dr2["sumTonnage"];
                                            }
                                            else
                                            {
                                                // No IMPORT row has this status and type yet, so a
                                                // new row is made with only the size 40 gate value
                                                // set.
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr2["status"];
                                                dr["contType"] = dr2["type"];
                                                dr["GateInOutSize40"] = dr2["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }


                                    // Size 45 gate-in values fill GateInOutSize45 through the same
                                    // merge. No pass reads sizes other than 20, 40 and 45, so
                                    // those never reach the report.
                                    DataRow[] drTmonInSum_45 = sql.dsUser.Tables["GatePass"].Select("gatetype='IN' and size='45'");
                                    if (drTmonInSum_45.Length > 0)
                                    {
                                        foreach (DataRow dr3 in drTmonInSum_45)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr3["status"].ToString()
                                                + "' AND contType='" + dr3["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["GateInOutSize45"] = dr3["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr3["status"];
                                                dr["contType"] = dr3["type"];
                                                dr["GateInOutSize45"] = dr3["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }


                                    // No EXPORT row exists at this point, so gate-out rows of size
                                    // 20 are appended without a lookup and cannot collide with the
                                    // IMPORT rows.
                                    DataRow[] drTmonOutSum_20 = sql.dsUser.Tables["GatePass"].Select("gatetype='OUT' and size='20'");
                                    if (drTmonOutSum_20.Length > 0)
                                    {
                                        foreach (DataRow dr4 in drTmonOutSum_20)
                                        {
                                            dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                            dr["GateInOutSize20"] = 0;
                                            dr["GateInOutSize40"] = 0;
                                            dr["GateInOutSize45"] = 0;
                                            dr["LoadDiscSize20"] = 0;
                                            dr["LoadDiscSize40"] = 0;
                                            dr["LoadDiscSize45"] = 0;
                                            dr["StuffUnstuffSize20"] = 0;
                                            dr["StuffUnstuffSize40"] = 0;
                                            dr["StuffUnstuffSize45"] = 0;
                                            dr["ImportExport"] = "EXPORT";
                                            dr["contStatus"] = dr4["status"];
                                            dr["contType"] = dr4["type"];
                                            dr["GateInOutSize20"] = dr4["sumTonnage"];
                                            ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                        }
                                    }

                                    // Gate-out 40 values go into the EXPORT row just made for the
                                    // same status and type, or into a new EXPORT row.
                                    DataRow[] drTmonOutSum_40 = sql.dsUser.Tables["GatePass"].Select("gatetype='OUT' and size='40'");
                                    if (drTmonOutSum_40.Length > 0)
                                    {
                                        foreach (DataRow dr5 in drTmonOutSum_40)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr5["status"].ToString()
                                                + "' AND contType='" + dr5["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["GateInOutSize40"] = dr5["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr5["status"];
                                                dr["contType"] = dr5["type"];
                                                dr["GateInOutSize40"] = dr5["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }


                                    // Size 45 gate-out values complete the EXPORT side of the gate
                                    // columns.
                                    DataRow[] drTmonOutSum_45 = sql.dsUser.Tables["GatePass"].Select("gatetype='OUT' and size='45'");
                                    if (drTmonOutSum_45.Length > 0)
                                    {
                                        foreach (DataRow dr6 in drTmonOutSum_45)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr6["status"].ToString()
                                                + "' AND contType='" + dr6["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["GateInOutSize45"] = dr6["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr6["status"];
                                                dr["contType"] = dr6["type"];
                                                dr["GateInOutSize45"] = dr6["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    #endregion

                                    #region Discharge / Load
                                    // Discharge totals from ImportItem go into the LoadDisc
                                    // columns of IMPORT rows. A status and type seen at no gate-in
                                    // gets a new row whose gate columns stay 0.
                                    DataRow[] drDisSum_20 = sql.dsUser.Tables["ImportItem"].Select("size='20'");
                                    if (drDisSum_20.Length > 0)
                                    {
                                        foreach (DataRow dr7 in drDisSum_20)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr7["status"].ToString()
                                                + "' AND contType='" + dr7["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                // The IMPORT row found may have been created by a
                                                // gate pass or by an earlier discharge size in this
                                                // section.
                                                drReportMon[0]["LoadDiscSize20"] = dr7["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr7["status"];
                                                dr["contType"] = dr7["type"];
                                                dr["LoadDiscSize20"] = dr7["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }

                                        }
                                    }

                                    // Discharge size 40 merges on the same key and fills
                                    // LoadDiscSize40.
                                    DataRow[] drDisSum_40 = sql.dsUser.Tables["ImportItem"].Select("size='40'");
                                    if (drDisSum_40.Length > 0)
                                    {
                                        foreach (DataRow dr8 in drDisSum_40)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr8["status"].ToString()
                                                + "' AND contType='" + dr8["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["LoadDiscSize40"] = dr8["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr8["status"];
                                                dr["contType"] = dr8["type"];
                                                dr["LoadDiscSize40"] = dr8["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }

                                        }
                                    }

                                    // Discharge size 45 fills LoadDiscSize45 in the same way.
                                    DataRow[] drDisSum_45 = sql.dsUser.Tables["ImportItem"].Select("size='45'");
                                    if (drDisSum_45.Length > 0)
                                    {
                                        foreach (DataRow dr9 in drDisSum_45)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr9["status"].ToString()
                                                + "' AND contType='" + dr9["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["LoadDiscSize45"] = dr9["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr9["status"];
                                                dr["contType"] = dr9["type"];
                                                dr["LoadDiscSize45"] = dr9["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }

                                        }
                                    }



                                    // Load totals from ExportItem use the same LoadDisc columns
                                    // but on EXPORT rows. The column set therefore holds discharge
                                    // for imports and load for exports.
                                    DataRow[] drLOADSum_20 = sql.dsUser.Tables["ExportItem"].Select("size='20'");
                                    if (drLOADSum_20.Length > 0)
                                    {
                                        foreach (DataRow dr10 in drLOADSum_20)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr10["status"].ToString()
                                                + "' AND contType='" + dr10["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["LoadDiscSize20"] = dr10["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr10["status"];
                                                dr["contType"] = dr10["type"];
                                                dr["LoadDiscSize20"] = dr10["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    // Load size 40 merges into EXPORT rows built by gate-out, by
                                    // size 20 load or by nothing yet.
                                    DataRow[] drLOADSum_40 = sql.dsUser.Tables["ExportItem"].Select("size='40'");
                                    if (drLOADSum_40.Length > 0)
                                    {
                                        foreach (DataRow dr11 in drLOADSum_40)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr11["status"].ToString()
                                                + "' AND contType='" + dr11["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["LoadDiscSize40"] = dr11["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr11["status"];
                                                dr["contType"] = dr11["type"];
                                                dr["LoadDiscSize40"] = dr11["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    // Load size 45 fills LoadDiscSize45 on the EXPORT side.
                                    DataRow[] drLOADSum_45 = sql.dsUser.Tables["ExportItem"].Select("size='45'");
                                    if (drLOADSum_45.Length > 0)
                                    {
                                        foreach (DataRow dr12 in drLOADSum_45)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr12["status"].ToString()
                                                + "' AND contType='" + dr12["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["LoadDiscSize45"] = dr12["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr12["status"];
                                                dr["contType"] = dr12["type"];
                                                dr["LoadDiscSize45"] = dr12["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }
                                    #endregion

                                    #region Stuffing
                                    // Stuffing totals from StuffItem go into the StuffUnstuff
                                    // columns of EXPORT rows, next to that row's gate-out and load
                                    // values.
                                    DataRow[] drStuffSum_20 = sql.dsUser.Tables["StuffItem"].Select("size='20'");
                                    if (drStuffSum_20.Length > 0)
                                    {
                                        foreach (DataRow dr13 in drStuffSum_20)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr13["status"].ToString()
                                                + "' AND contType='" + dr13["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["StuffUnstuffSize20"] = dr13["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr13["status"];
                                                dr["contType"] = dr13["type"];
                                                dr["StuffUnstuffSize20"] = dr13["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    // Stuffing size 40 merges on the same three fields into
                                    // StuffUnstuffSize40.
                                    DataRow[] drStuffSum_40 = sql.dsUser.Tables["StuffItem"].Select("size='40'");
                                    if (drStuffSum_40.Length > 0)
                                    {
                                        foreach (DataRow dr14 in drStuffSum_40)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr14["status"].ToString()
                                                + "' AND contType='" + dr14["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["StuffUnstuffSize40"] = dr14["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr14["status"];
                                                dr["contType"] = dr14["type"];
                                                dr["StuffUnstuffSize40"] = dr14["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    // Stuffing size 45 fills StuffUnstuffSize45 on EXPORT rows.
                                    DataRow[] drStuffSum_45 = sql.dsUser.Tables["StuffItem"].Select("size='45'");
                                    if (drStuffSum_45.Length > 0)
                                    {
                                        foreach (DataRow dr15 in drStuffSum_45)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='EXPORT' AND contStatus='" + dr15["status"].ToString()
                                                + "' AND contType='" + dr15["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["StuffUnstuffSize45"] = dr15["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "EXPORT";
                                                dr["contStatus"] = dr15["status"];
                                                dr["contType"] = dr15["type"];
                                                dr["StuffUnstuffSize45"] = dr15["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }
                                    #endregion

                                    #region Unstuffing
                                    // Unstuffing totals from UnstuffItem use the same StuffUnstuff
                                    // columns but on IMPORT rows, so those columns mean unstuffing
                                    // for imports and stuffing for exports.
                                    DataRow[] drUnstuffSum_20 = sql.dsUser.Tables["UnstuffItem"].Select("size='20'");
                                    if (drUnstuffSum_20.Length > 0)
                                    {
                                        foreach (DataRow dr16 in drUnstuffSum_20)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr16["status"].ToString()
                                                + "' AND contType='" + dr16["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["StuffUnstuffSize20"] = dr16["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr16["status"];
                                                dr["contType"] = dr16["type"];
                                                dr["StuffUnstuffSize20"] = dr16["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    // Unstuffing size 40 merges into IMPORT rows on status and
                                    // type.
                                    DataRow[] drUnstuffSum_40 = sql.dsUser.Tables["UnstuffItem"].Select("size='40'");
                                    if (drUnstuffSum_40.Length > 0)
                                    {
                                        foreach (DataRow dr17 in drUnstuffSum_40)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr17["status"].ToString()
                                                + "' AND contType='" + dr17["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["StuffUnstuffSize40"] = dr17["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr17["status"];
                                                dr["contType"] = dr17["type"];
                                                dr["StuffUnstuffSize40"] = dr17["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }

                                    // Unstuffing size 45 is the last pass; after it, every row
                                    // holds all the values its direction, status and type
                                    // received.
                                    DataRow[] drUnstuffSum_45 = sql.dsUser.Tables["UnstuffItem"].Select("size='45'");
                                    if (drUnstuffSum_45.Length > 0)
                                    {
                                        foreach (DataRow dr18 in drUnstuffSum_45)
                                        {
                                            DataRow[] drReportMon = ReportDataSet_pv.Tables["ContainerMovement"].Select
                                                (" ImportExport ='IMPORT' AND contStatus='" + dr18["status"].ToString()
                                                + "' AND contType='" + dr18["type"].ToString() + "'");

                                            if (drReportMon.Length > 0)
                                            {
                                                drReportMon[0]["StuffUnstuffSize45"] = dr18["sumTonnage"];
                                            }
                                            else
                                            {
                                                dr = ReportDataSet_pv.Tables["ContainerMovement"].NewRow();
                                                dr["GateInOutSize20"] = 0;
                                                dr["GateInOutSize40"] = 0;
                                                dr["GateInOutSize45"] = 0;
                                                dr["LoadDiscSize20"] = 0;
                                                dr["LoadDiscSize40"] = 0;
                                                dr["LoadDiscSize45"] = 0;
                                                dr["StuffUnstuffSize20"] = 0;
                                                dr["StuffUnstuffSize40"] = 0;
                                                dr["StuffUnstuffSize45"] = 0;
                                                dr["ImportExport"] = "IMPORT";
                                                dr["contStatus"] = dr18["status"];
                                                dr["contType"] = dr18["type"];
                                                dr["StuffUnstuffSize45"] = dr18["sumTonnage"];
                                                ReportDataSet_pv.Tables["ContainerMovement"].Rows.Add(dr);
                                            }
                                        }
                                    }
                                    #endregion

                                    // month_label gets the picked date written as dd-MMM/yyyy, and
                                    // the user name is copied over. Both are set before
                                    // callReport, which receives the dataset by ref.
                                    rptObj.month_label = dDateFr.Value.ToString("dd-MMM/yyyy");
                                    rptObj.sUserName_p = sUserName_p;
                                    // The report is shown under the name ContainerMovement, with
                                    // this form passed as the third argument.
                                    rptObj.callReport("ContainerMovement", false, this, ref ReportDataSet_pv);

                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
