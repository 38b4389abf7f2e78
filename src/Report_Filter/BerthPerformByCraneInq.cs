/*
 * A Windows Forms filter screen that takes a ship call number (SCN) and, on Print, fills the
 * shared `sql.dsUser` DataSet with a series of per-crane tables and hands it to `reportUtil` for
 * the "WorkBerthPerfDetByCrane" report. The SCN is typed in and checked against the `Wicdishdr2`
 * table when the box loses focus, or it is picked from a lookup dialog. Load points `refsql` at
 * `sql`'s connection and copies `User` into the report object, so the caller sets `User` before
 * showing the form. While printing, the helpers `GetTime`, `GetDelayTime` and `GetOprtActTime`
 * turn minute columns into hours through `Convert2Hour`. They write the results either into added
 * table columns or onto `rptObj`.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using SolvoRio.MSSqlConnect;
using SolvoRio.SyriTia.Sql;
using SolvoRio.SyriTia.Utilities;

namespace SolvoRio.SyriTia.Report.Report_Filter
{
	public class BerthPerformByCraneInq : System.Windows.Forms.Form
	{
		#region varaible declaration
		
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtSCN;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnLookSCN;
		private System.Windows.Forms.Label lbVesselName;
		/// <summary>
		/// `btnPrint_Click` allows printing only when `Print` equals 1. It is public so the caller
		/// can fill in the user's rights before showing the form.
		/// </summary>
		public SolvoRio.AccessRight.Access.AccessRights right = new SolvoRio.AccessRight.Access.AccessRights();
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker ddatefrom;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chk1;
		private System.Windows.Forms.ComboBox cboshift;
		private System.Windows.Forms.DateTimePicker ddateto;
		private System.Windows.Forms.TextBox txtata;
		public decimal num, time,realm,testtime;
		/// <summary>
		/// Collects the header values set during Print (user name, work-shift list, hour totals)
		/// and shows the report from `sql.dsUser`.
		/// </summary>
		private reportUtil rptObj = new reportUtil();
		/// <summary>
		/// Copied into `rptObj.sUserName_p` in the Load handler, so a value assigned after the form
		/// has loaded does not reach the report.
		/// </summary>
		public string User="";
		public DataRow newRow = null;

		#endregion

		#region class constructor and destructor

		public BerthPerformByCraneInq()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		

		#endregion

		#region functions
	
		#endregion

		/// <summary>
		/// Owns the connection and the `dsUser` and `dscommon` DataSets that every `Open...` call
		/// below fills. The report is built from `dsUser`.
		/// </summary>
		public ReportSql sql = new ReportSql();
		/// <summary>
		/// Has no connection until the Load handler gives it `sql`'s connection. `LookUpFrm` uses
		/// it to fill the ship list.
		/// </summary>
		private SolvoRio.SyriTia.Sql.RefTableSql refsql = new SolvoRio.SyriTia.Sql.RefTableSql();
		#region generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Shift, Date, the second date picker and `txtata` are created hidden. `txtata` only
		/// carries the ATA value picked in the SCN lookup. `txtSCN` forces upper case and accepts
		/// at most 10 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtata = new System.Windows.Forms.TextBox();
			this.ddateto = new System.Windows.Forms.DateTimePicker();
			this.cboshift = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chk1 = new System.Windows.Forms.CheckBox();
			this.ddatefrom = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.btnLookSCN = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.lbVesselName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSCN = new System.Windows.Forms.TextBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label39 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.Ivory;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.txtata);
			this.panel1.Controls.Add(this.ddateto);
			this.panel1.Controls.Add(this.cboshift);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.chk1);
			this.panel1.Controls.Add(this.ddatefrom);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btnLookSCN);
			this.panel1.Controls.Add(this.btnExit);
			this.panel1.Controls.Add(this.lbVesselName);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.txtSCN);
			this.panel1.Controls.Add(this.btnPrint);
			this.panel1.Location = new System.Drawing.Point(8, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(538, 106);
			this.panel1.TabIndex = 36;
			// 
			// txtata
			// 
			this.txtata.Location = new System.Drawing.Point(508, 52);
			this.txtata.Name = "txtata";
			this.txtata.Size = new System.Drawing.Size(18, 20);
			this.txtata.TabIndex = 125;
			this.txtata.Text = "";
			this.txtata.Visible = false;
			// 
			// ddateto
			// 
			this.ddateto.CustomFormat = "dd/MM/yyyy";
			this.ddateto.Enabled = false;
			this.ddateto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ddateto.Location = new System.Drawing.Point(248, 74);
			this.ddateto.Name = "ddateto";
			this.ddateto.Size = new System.Drawing.Size(124, 20);
			this.ddateto.TabIndex = 124;
			this.ddateto.Visible = false;
			// 
			// cboshift
			// 
			this.cboshift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboshift.Items.AddRange(new object[] {
														  "0",
														  "1",
														  "2",
														  "3"});
			this.cboshift.Location = new System.Drawing.Point(98, 50);
			this.cboshift.Name = "cboshift";
			this.cboshift.Size = new System.Drawing.Size(121, 21);
			this.cboshift.TabIndex = 123;
			this.cboshift.Visible = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(216, 76);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 20);
			this.label4.TabIndex = 122;
			this.label4.Text = "To";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label4.Visible = false;
			// 
			// chk1
			// 
			this.chk1.Checked = true;
			this.chk1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk1.Location = new System.Drawing.Point(10, 76);
			this.chk1.Name = "chk1";
			this.chk1.Size = new System.Drawing.Size(84, 18);
			this.chk1.TabIndex = 121;
			this.chk1.Text = "Date";
			this.chk1.Visible = false;
			// 
			// ddatefrom
			// 
			this.ddatefrom.CustomFormat = "dd/MM/yyyy";
			this.ddatefrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ddatefrom.Location = new System.Drawing.Point(100, 74);
			this.ddatefrom.Name = "ddatefrom";
			this.ddatefrom.Size = new System.Drawing.Size(112, 20);
			this.ddatefrom.TabIndex = 120;
			this.ddatefrom.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 16);
			this.label1.TabIndex = 118;
			this.label1.Text = "Shift";
			this.label1.Visible = false;
			// 
			// btnLookSCN
			// 
			this.btnLookSCN.BackColor = System.Drawing.Color.CadetBlue;
			this.btnLookSCN.Location = new System.Drawing.Point(220, 8);
			this.btnLookSCN.Name = "btnLookSCN";
			this.btnLookSCN.Size = new System.Drawing.Size(28, 20);
			this.btnLookSCN.TabIndex = 117;
			this.btnLookSCN.Click += new System.EventHandler(this.btnLookSCN_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Maroon;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.ForeColor = System.Drawing.Color.White;
			this.btnExit.Location = new System.Drawing.Point(376, 6);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(74, 30);
			this.btnExit.TabIndex = 113;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lbVesselName
			// 
			this.lbVesselName.ForeColor = System.Drawing.Color.Navy;
			this.lbVesselName.Location = new System.Drawing.Point(12, 32);
			this.lbVesselName.Name = "lbVesselName";
			this.lbVesselName.Size = new System.Drawing.Size(258, 16);
			this.lbVesselName.TabIndex = 47;
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label2.Location = new System.Drawing.Point(12, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 16);
			this.label2.TabIndex = 42;
			this.label2.Text = "Ship Call No";
			// 
			// txtSCN
			// 
			this.txtSCN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSCN.ForeColor = System.Drawing.Color.Maroon;
			this.txtSCN.Location = new System.Drawing.Point(96, 8);
			this.txtSCN.MaxLength = 10;
			this.txtSCN.Name = "txtSCN";
			this.txtSCN.Size = new System.Drawing.Size(120, 20);
			this.txtSCN.TabIndex = 1;
			this.txtSCN.Text = "";
			this.txtSCN.Leave += new System.EventHandler(this.txtSCN_Leave);
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.White;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.ForeColor = System.Drawing.Color.Maroon;
			this.btnPrint.Location = new System.Drawing.Point(288, 6);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(74, 30);
			this.btnPrint.TabIndex = 115;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
			this.panel2.Size = new System.Drawing.Size(554, 130);
			this.panel2.TabIndex = 37;
			// 
			// label39
			// 
			this.label39.BackColor = System.Drawing.Color.CadetBlue;
			this.label39.Dock = System.Windows.Forms.DockStyle.Top;
			this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label39.ForeColor = System.Drawing.Color.White;
			this.label39.Location = new System.Drawing.Point(0, 0);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(566, 26);
			this.label39.TabIndex = 38;
			this.label39.Text = "Work Performance Details Report (By Crane)";
			// 
			// BerthPerformByCraneInq
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(566, 168);
			this.Controls.Add(this.label39);
			this.Controls.Add(this.panel2);
			this.Name = "BerthPerformByCraneInq";
			this.Text = "Work Performance Details Report";
			this.Load += new System.EventHandler(this.BerthPerformByCraneInq_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region main class methods



		#endregion

	
		#region Form events

	

		#region form load event

		/// <summary>
		/// Runs before any button can be used, so the connection and user name are in place for the
		/// lookup and print paths.
		/// </summary>
		private void BerthPerformByCraneInq_Load(object sender, System.EventArgs e)
		{
			refsql.SetConnection = sql.GetConnection;
			rptObj.sUserName_p = User;
			// Index 1 selects the item "1" of the hidden shift list (0 to 3).
			cboshift.SelectedIndex = 1;
		}
	#endregion

		#endregion

	
		private void dbGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		}
	
	
		

		#region Form Buttons events

		#region look up window event

		/// <summary>
		/// Handles option 3 only. Any other value opens an empty lookup and copies nothing back,
		/// even if the user confirms.
		/// </summary>
		private void LookUpFrm(int nOption)
		{
			LookUpFrm lookup = new LookUpFrm();
			
			switch(nOption)
			{
					
				case 3:
					refsql.OpenShipFile(lookup.ds);
					break;
			
			}
			lookup.ShowDialog(this);
			
			if(lookup.bSelected)
			{
				switch(nOption)
				{
					
				case 3:
					txtSCN.Text = lookup.GetCode;
					lbVesselName.Text = lookup.GetName;
					break;
			
				}
			}
		}

		#endregion
	
		
		#region SCN Lookup button event
		/// <summary>
		/// Uses the `LookUpFrm1` lookup, which reads `Wicdishdr2` through `sql`, not the
		/// `refsql`-based `LookUpFrm` above.
		/// </summary>
		private void btnLookSCN_Click(object sender, System.EventArgs e)
		{
			LookUpFrm1(3);
		}
		#endregion

		#region exit button event
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region filter function
		/// <summary>
		/// Builds a WHERE clause from the SCN, shift and start date, then opens the berth
		/// performance data with it. It returns true only when `OpenBerthPerForm` succeeds. Returns
		/// false at once, after a message, when `txtSCN` is empty.
		/// </summary>
		private bool Filtering(string sscn,string sshift,DateTime dtstime)
		{
			string Filter_String="";
			bool flag=false;
			if(txtSCN.Text.Equals(""))
			{
				System.Windows.Forms.MessageBox.Show("Please select a valid SCN no.");
				return flag;
			}
			// `chk1` is checked by default, so once an SCN is present the " Where " prefix is
			// always added.
			if((txtSCN.Text.Trim()!="") || (chk1.Checked) || (cboshift.Text.Trim()!=""))
				Filter_String=" Where ";
			// The test reads `txtSCN.Text` but the value written is `sscn`. Single quotes are
			// doubled so the value stays inside its SQL literal.
			if(txtSCN.Text!="")
				Filter_String = Filter_String + " h.scn='" + sscn.Trim().Replace("'", "''") + "' and";
			if(sshift!="")
				Filter_String = Filter_String + " h.workshift = '" + sshift.Trim().Replace("'", "''") + "' and";

			// Shift 1 covers 08:00 to 16:00, shift 2 covers 16:00 to 23:59:59 and shift 3 covers
			// 00:00 to 08:00, all on `dtstime`'s day in MM/dd/yyyy form. Any other shift value
			// adds only the `workshift` equality.
			if(sshift=="1")
				Filter_String=Filter_String + " h.startime >= '" + dtstime.ToString("MM/dd/yyyy") + " 08:00:00'AND h.startime <='" + dtstime.ToString("MM/dd/yyyy") + " 16:00:00' and";
			if(sshift=="2")
				Filter_String=Filter_String + " h.startime >= '" + dtstime.ToString("MM/dd/yyyy") + " 16:00:00'AND h.startime <='" + dtstime.ToString("MM/dd/yyyy") + " 23:59:59' and";
			if(sshift=="3")
				Filter_String=Filter_String + " h.startime >= '" + dtstime.ToString("MM/dd/yyyy") + " 00:00:00'AND h.startime <='" + dtstime.ToString("MM/dd/yyyy") + " 08:00:00' and";

			
			// Every clause ends in " and", so cutting 4 characters removes the last one. For
			// example, "... h.workshift = '1' and" becomes "... h.workshift = '1'".
			if(Filter_String.Trim()!="")
				Filter_String=Filter_String.Substring(0,Filter_String.Length-4);
			
			if(!sql.OpenBerthPerForm(Filter_String))
				System.Windows.Forms.MessageBox.Show(sql.GetErrorMsg);
			else
				flag=true;
			return flag;
		}
		#endregion

		#region print button event
		/// <summary>
		/// Loads every dataset the report needs for the SCN, then calls the report. A failed
		/// `Open...` call only shows a message and the steps go on, so the report still opens with
		/// whatever tables `dsUser` holds.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			#region access rights
			if(right.Print != 1)
			{
				System.Windows.Forms.MessageBox.Show("Access Denied...");
				return;
			}
			#endregion

			// Only emptiness is checked here. An SCN that does not exist is caught by
			// `txtSCN_Leave`, not by Print.
			if(txtSCN.Text == "")
			{
				System.Windows.Forms.MessageBox.Show("Please select an SCN No.", "No SCN No.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtSCN.Focus();
				return;
			}

			if(!sql.OpenWicSCNInfoByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'SCNINFOHDR' " + sql.GetErrorMsg);

			// Extra conditions passed into the queries: `loaded='1'` for the export loading and
			// export transship tables, and `unloaded='1'` for discharge and import transship.
			string srequired=" AND loaded='1' ";
			string DISrequired=" AND unloaded='1' ";

			if(!sql.OpenWicDischargeByCranes(txtSCN.Text,DISrequired))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'import_discharge'" + sql.GetErrorMsg);
			
			if(!sql.OpenWicLoadingByCranes(txtSCN.Text,srequired))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'export_loading' " + sql.GetErrorMsg);
			
			if(!sql.OpenWicTranshipImpByCranes(txtSCN.Text,DISrequired))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'import_transship' " + sql.GetErrorMsg);
			
			if(!sql.OpenWicTranshipExpByCranes(txtSCN.Text,srequired))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'export_transship' " + sql.GetErrorMsg);
			
			// The three crane operation tables are opened with no extra condition.
			if(!sql.OpenWicBRINENOCrane1ByCranes(txtSCN.Text,""))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'crane1op' " + sql.GetErrorMsg);
          
			if(!sql.OpenWicBRINENOCrane2ByCranes(txtSCN.Text,""))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'crane2op' " + sql.GetErrorMsg);
			
			if(!sql.OpenWicBRINENOCrane3ByCranes(txtSCN.Text,""))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'crane3op' " + sql.GetErrorMsg);
				

			
			
			
			
			#region workshft
			// Both the `workshift` and `resttime_all` tables read below come from `dscommon`,
			// which this call fills. The block runs only when the call succeeds.
			if(!sql.OpenwicdishdrRestTimeByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'resttime_cranes' " + sql.GetErrorMsg);
			else
			{
					rptObj.sworkshift="";
					// Joins the shift values with "/" and drops the trailing one. For example,
					// rows 1 and 2 give "1/2". With no rows, `sworkshift` stays empty.
					if(sql.dscommon.Tables["workshift"].Rows.Count>0)
					{
							string workshift="";
							foreach(DataRow dr in sql.dscommon.Tables["workshift"].Rows)
								workshift=workshift + dr["workshift"].ToString() + "/";
							workshift=workshift.Substring(0,workshift.Length-1);
							rptObj.sworkshift=workshift;
					}

					// A fresh table is built each time but added only when `dsUser` lacks one.
					// Otherwise the existing table is emptied, so each print leaves exactly one
					// row.
					DataTable tb = new DataTable("resttime_cranes");
					tb.Columns.Add("totresttime", typeof(decimal));
					tb.Columns.Add("resttimec1", typeof(decimal));
					tb.Columns.Add("resttimec2", typeof(decimal));
					tb.Columns.Add("resttimec3", typeof(decimal));
					
					if(!sql.dsUser.Tables.Contains("resttime_cranes"))
						sql.dsUser.Tables.Add(tb);
					else sql.dsUser.Tables["resttime_cranes"].Clear();
					
					decimal c1 = 0; 
					decimal c2 = 0;
					decimal c3 = 0;
					decimal share = 0;
					DataRow row = sql.dsUser.Tables["resttime_cranes"].NewRow();
			
					// Splits each rest period among the cranes that share it. Example: `workshift`
					// 1 with one `stime` has rows K1 and K2, so each gets 0.5. Another pair with
					// only K3 gives K3 1. Totals: c1=0.5, c2=0.5, c3=1, tot=2.
					if(sql.dscommon.Tables["resttime_all"].Rows.Count > 0)
					{
						System.Collections.ArrayList groups = new System.Collections.ArrayList();
						foreach(DataRow dr in sql.dscommon.Tables["resttime_all"].Rows)
						{
							// A row starts a new group only when its (workshift, stime) pair has not
							// been seen yet, so each group is shared once whatever the row order.
							string group = System.Convert.ToInt32(dr["workshift"]).ToString() + "|" + dr["stime"].ToString();
							if(!groups.Contains(group))
							{
								// Re-selects every row of the pair, so the share size does not
								// depend on where the first row appears. `stime` is compared as
								// its string form.
								DataRow[] RestRow = sql.dscommon.Tables["resttime_all"].Select(
									"workshift=" + System.Convert.ToInt32(dr["workshift"]).ToString()
									+" and stime = '" + dr["stime"].ToString() + "'");
								foreach(DataRow drr in RestRow)
								{
									// A row whose `craneno` is not K1, K2 or K3 still counts in
									// the divisor but adds to no crane.
									share = 1m/RestRow.Length;
									if(drr["craneno"].ToString() == "K1")
									{
										c1 += share;
									}
									if(drr["craneno"].ToString() == "K2")
									{
										c2 += share;
									}
									if(drr["craneno"].ToString() == "K3")
									{
										c3 += share;
									}
								}
								groups.Add(group);
							}
						}
						row["resttimec1"] = c1; 
						row["resttimec2"] = c2;
						row["resttimec3"] = c3;
						row["totresttime"] = c1 + c2 + c3;
						sql.dsUser.Tables["resttime_cranes"].Rows.Add(row);
					}
					else
					{
						// With no rest rows, a row of zeros is still added so the report always
						// finds one row.
						row["resttimec1"] = c1; 
						row["resttimec2"] = c2;
						row["resttimec3"] = c3;
						row["totresttime"] = c1 + c2 + c3;
						sql.dsUser.Tables["resttime_cranes"].Rows.Add(row);
					}
			}
			#endregion

			if(!sql.OpenwicdishdrCraneUsedByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'craneused' " + sql.GetErrorMsg);	
			
			if(!sql.OpenWicWorkTimeByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'scn_worktime' " + sql.GetErrorMsg);
			else
			{
				// `GetTime` reads the table this call just filled, so the open must come first.
				GetTime("gwt");
			}

			if(!sql.OpenWicWorkTimeC1ByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'grossworktimeC1' " + sql.GetErrorMsg);
			else
			{
				GetTime("c1gwt");
			}

			if(!sql.OpenWicWorkTimeC2ByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'grossworktimeC2' " + sql.GetErrorMsg);
			else
			{
				GetTime("c2gwt");
			}

			if(!sql.OpenWicWorkTimeC3ByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'grossworktimeC3' " + sql.GetErrorMsg);
			else
			{
				GetTime("c3gwt");
			}

			if(!sql.OpenWicDelayByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'delay_cranes' " + sql.GetErrorMsg);
			else
			{
				// Fills the hour columns of `delay_cranes` and the per-crane delay totals on
				// `rptObj`.
				GetDelayTime();
			}

			if(!sql.OpenWicOprtActC1ByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'oprtactC1' " + sql.GetErrorMsg);
			else
			{
				GetOprtActTime("oprtactC1");
			}

			if(!sql.OpenWicOprtActC2ByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'oprtactC2' " + sql.GetErrorMsg);
			else
			{
				GetOprtActTime("oprtactC2");
			}

			if(!sql.OpenWicOprtActC3ByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'oprtactC3' " + sql.GetErrorMsg);
			else
			{
				GetOprtActTime("oprtactC3");
			}

			if(!sql.OpenWicOpenCloseHatchByCranes(txtSCN.Text))
				System.Windows.Forms.MessageBox.Show("Failed to open table - 'cranehatchcount' " + sql.GetErrorMsg);

			// `dsUser` is passed by reference with every table opened or built above.
			rptObj.callReport("WorkBerthPerfDetByCrane", false, this, ref sql.dsUser);
		}
		#endregion

		

		

		#region get delay time
		/// <summary>
		/// For each `delay_cranes` row, adds `WorkHrC1`-`WorkHrC3` columns when missing and fills
		/// them from the minute columns. It sums the rounded hours into `rptObj.C1dTime`-`C3dTime`.
		/// Example: 90 and 45 minutes give 1.5 + 0.75 = 2.25. If the table is absent, the loop
		/// throws and the catch shows the error.
		/// </summary>
		public void GetDelayTime()
		{
			try
			{
				int c1MinRW = 0;
				int c2MinRW = 0;
				int c3MinRW = 0;

				decimal c1HrRW = new decimal(0);
				decimal c2HrRW = new decimal(0);
				decimal c3HrRW = new decimal(0);				

				if(sql.dsUser.Tables.Contains("delay_cranes"))
				{
					if(!sql.dsUser.Tables["delay_cranes"].Columns.Contains("WorkHrC1"))
						sql.dsUser.Tables["delay_cranes"].Columns.Add("WorkHrC1", typeof(decimal));
					if(!sql.dsUser.Tables["delay_cranes"].Columns.Contains("WorkHrC2"))
						sql.dsUser.Tables["delay_cranes"].Columns.Add("WorkHrC2", typeof(decimal));
					if(!sql.dsUser.Tables["delay_cranes"].Columns.Contains("WorkHrC3"))
						sql.dsUser.Tables["delay_cranes"].Columns.Add("WorkHrC3", typeof(decimal));

				}

				foreach(DataRow dr in sql.dsUser.Tables["delay_cranes"].Rows)
				{
					c1MinRW = InfraCellValueUtil.GetIntVal(dr["WorkMinC1"]);
					c2MinRW = InfraCellValueUtil.GetIntVal(dr["WorkMinC2"]);
					c3MinRW = InfraCellValueUtil.GetIntVal(dr["WorkMinC3"]);

					
					
					dr["WorkHrC1"] = Convert2Hour(c1MinRW);
					dr["WorkHrC2"] = Convert2Hour(c2MinRW);
					dr["WorkHrC3"] = Convert2Hour(c3MinRW);

					c1HrRW += Convert2Hour(c1MinRW);
					c2HrRW += Convert2Hour(c2MinRW);
					c3HrRW += Convert2Hour(c3MinRW);
					
				}
				rptObj.C1dTime = c1HrRW;
				rptObj.C2dTime = c2HrRW;
				rptObj.C3dTime = c3HrRW;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message + e.StackTrace);
			}
		}
		#endregion get delay time

		/// <summary>
		/// The three cases run the same steps: add a decimal `workhrs` column if missing, then fill
		/// it from `workmins` for each row. Any other table name does nothing.
		/// </summary>
		public void GetOprtActTime(string tablename)
		{
			try
			{
				switch(tablename)
				{
					case "oprtactC1":
						if(sql.dsUser.Tables.Contains(tablename))
						{
							if(!sql.dsUser.Tables[tablename].Columns.Contains("workhrs"))
								sql.dsUser.Tables[tablename].Columns.Add("workhrs", typeof(decimal));
						}

						foreach(DataRow dr1 in sql.dsUser.Tables[tablename].Rows)
						{
							dr1["workhrs"] = Convert2Hour(InfraCellValueUtil.GetIntVal(dr1["workmins"]));
						}

						break;


					case "oprtactC2":
						if(sql.dsUser.Tables.Contains(tablename))
						{
							if(!sql.dsUser.Tables[tablename].Columns.Contains("workhrs"))
								sql.dsUser.Tables[tablename].Columns.Add("workhrs", typeof(decimal));
						}

						foreach(DataRow dr1 in sql.dsUser.Tables[tablename].Rows)
						{
							dr1["workhrs"] = Convert2Hour(InfraCellValueUtil.GetIntVal(dr1["workmins"]));
						}

						break;

					case "oprtactC3":
						if(sql.dsUser.Tables.Contains(tablename))
						{
							if(!sql.dsUser.Tables[tablename].Columns.Contains("workhrs"))
								sql.dsUser.Tables[tablename].Columns.Add("workhrs", typeof(decimal));
						}

						foreach(DataRow dr1 in sql.dsUser.Tables[tablename].Rows)
						{
							dr1["workhrs"] = Convert2Hour(InfraCellValueUtil.GetIntVal(dr1["workmins"]));
						}

						break;
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message + e.StackTrace);
			}
		}

		#region get worktime
		/// <summary>
		/// Reads only the first row's `grossworkmins`. An empty table leaves `actMin` at 0, so the
		/// matching `rptObj` value becomes 0. An unknown mode sets nothing.
		/// </summary>
		public void GetTime(string smode)
		{
			try
			{
				int actMin = 0;

				switch(smode)
				{
					case "gwt":
						if(sql.dsUser.Tables["scn_worktime"].Rows.Count > 0)
							actMin = InfraCellValueUtil.GetIntVal(sql.dsUser.Tables["scn_worktime"].Rows[0]["grossworkmins"]);

						rptObj.enTime = Convert2Hour(actMin);
						break;

					case "c1gwt":
						if(sql.dsUser.Tables["grossworktimeC1"].Rows.Count > 0)
							actMin = InfraCellValueUtil.GetIntVal(sql.dsUser.Tables["grossworktimeC1"].Rows[0]["grossworkmins"]);

						rptObj.C1enTime = Convert2Hour(actMin);
						break;

					case "c2gwt":
						if(sql.dsUser.Tables["grossworktimeC2"].Rows.Count > 0)
							actMin = InfraCellValueUtil.GetIntVal(sql.dsUser.Tables["grossworktimeC2"].Rows[0]["grossworkmins"]);

						rptObj.C2enTime = Convert2Hour(actMin);
						break;

					case "c3gwt":
						if(sql.dsUser.Tables["grossworktimeC3"].Rows.Count > 0)
							actMin = InfraCellValueUtil.GetIntVal(sql.dsUser.Tables["grossworktimeC3"].Rows[0]["grossworkmins"]);

						rptObj.C3enTime = Convert2Hour(actMin);
						break;
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message + e.StackTrace);
			}
		}		
		#endregion get worktime
		

		#region Convert To Hour

		/// <summary>
		/// Divides as decimal and rounds to 2 places. For example, 50 minutes gives 0.8333…, which
		/// becomes 0.83, and 125 minutes gives 2.08.
		/// </summary>
		private decimal Convert2Hour (int min)
		{			
			decimal hour = new decimal(0);
			try
			{
				hour = Math.Round(min/60m, 2);
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}

			return hour;
		}
		#endregion

		#region look up window event

		/// <summary>
		/// Shows the SCN list from `Wicdishdr2` in `frmLookup`. On a selection, item 0 fills the
		/// SCN, item 1 the vessel name and item 5 (ata) the hidden `txtata`.
		/// </summary>
		private void LookUpFrm1(int nOption)
		{
			try
			{
				LookUpFrm lookup = new LookUpFrm();
				ra.StandardUI.frmLookup lookup_fly = new ra.StandardUI.frmLookup();
				
				switch(nOption)
				{
					
					case 3:
						// The table is loaded only when `dsUser` lacks it. Otherwise the rows
						// already held are reused.
						if(!sql.dsUser.Tables.Contains("Wicdishdr2"))
							sql.OpenWicHdr2();

						int iTotal = sql.dsUser.Tables["Wicdishdr2"].Rows.Count;
						lookup_fly.FillList("Lookup - SCN", sql.dsUser.Tables["Wicdishdr2"],"",
							"scn,vsl_name,voy_no,along_site,atd,ata" ,
							"SCN,Vessel Name, Voyage no, Along site, Atd,Ata" ,
							"90,150,100,100,80" , ",");

						break;
			
				}
				lookup_fly.ShowDialog();
			
				// Cancelling the dialog leaves the current SCN and vessel name as they were.
				if(lookup_fly.bSelect)
				{
					txtSCN.Text = lookup_fly.sSelected[0];
					lbVesselName.Text = lookup_fly.sSelected[1];
					txtata.Text = lookup_fly.sSelected[5];
				}
				lookup_fly.Dispose();
				lookup.Dispose();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message + e.StackTrace);
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Checks a typed SCN against `Wicdishdr2`, loading that table first if needed. On no match
		/// it warns and returns focus to the box. An empty box or an empty table skips the check.
		/// </summary>
		private void txtSCN_Leave(object sender, System.EventArgs e)
		{
			if (txtSCN.Text != "")
			{
				if(!sql.dsUser.Tables.Contains("Wicdishdr2"))
					sql.OpenWicHdr2();

				if(sql.dsUser.Tables["Wicdishdr2"].Rows.Count >0)
				{
					// Quotes are doubled so a typed apostrophe cannot break the DataTable filter
					// expression.
					DataRow[] foundRows = sql.dsUser.Tables["Wicdishdr2"].Select("scn='" + txtSCN.Text.Replace("'", "''") + "'");
					if (foundRows.Length == 0)
					{
						System.Windows.Forms.MessageBox.Show("Invalid SCN No.","SCN No. not found",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						txtSCN.Focus();
					}
				}
			}
		}


	}
}
