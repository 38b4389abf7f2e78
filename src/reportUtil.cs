/*
 * Builds Crystal Reports documents for a Windows Forms MDI application, then prints them or shows
 * them in a viewer window. callReport turns a report-type string into a typed report class. It
 * fills that report's parameters and formula fields from this object's public fields, binds the
 * caller's DataSet, and either prints at once or hands the report to a frmViewer that OpenForm
 * places in the MDI layout. Callers set the public fields a given type reads before calling
 * callReport. sTitle, sType, sRefNo and stype persist between calls on one instance. A failure
 * while opening the viewer is stored in ErrMsg instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// One instance can serve many calls. Each public field is an input read only by some report
    /// types: AmtPerDoc by the two voucher cases that set pAmtPerDoc, the crane times by
    /// WorkBerthPerfDetByCrane.
    /// </summary>
    public class reportUtil
    {
        /// <summary>
        /// Read only by LenOfStay, which formats it as dd-MMM-yy into the report title; if never
        /// set it holds DateTime.MinValue.
        /// </summary>
        public DateTime DateSearch;        
        /// <summary>
        /// Sent to the Dermaga report as the quoted QNumber formula.
        /// </summary>
        public decimal Number = 0;        
        public int stTime;        
        /// <summary>
        /// Used by both WorkBerthPerfDetByCrane (grossworktime) and Dermaga (Qetime) as quoted
        /// text; 12.5 becomes the formula text '12.5', with the decimal separator of the current
        /// culture.
        /// </summary>
        public decimal enTime = 0;        
        /// <summary>
        /// Crane 1 to 3 gross work times, read only by WorkBerthPerfDetByCrane into grossworktimeC1
        /// to grossworktimeC3.
        /// </summary>
        public decimal C1enTime = 0;        
        public decimal C2enTime = 0;        
        public decimal C3enTime = 0;        
        /// <summary>
        /// Crane 1 to 3 values for the C1dtime to C3dtime formulas of WorkBerthPerfDetByCrane.
        /// </summary>
        public decimal C1dTime = 0;        
        public decimal C2dTime = 0;        
        public decimal C3dTime = 0;        
        /// <summary>
        /// Read only by BertPerfom, into its DateTime and workshift formulas.
        /// </summary>
        public string time,shift;        
        /// <summary>
        /// Sent to the Dermaga report as the TotalDelay formula.
        /// </summary>
        public decimal totaldelay = 0;        
        /// <summary>
        /// Replaced on every callReport and passed to the viewer by reference, so the open viewer
        /// and this object refer to the same ReportDocument.
        /// </summary>
        private ReportDocument oRpt = null;
        /// <summary>
        /// Written only by OpenForm's catch block; it keeps the last message until another failure
        /// overwrites it.
        /// </summary>
        public string ErrMsg = "";

        /// <summary>
        /// Passed to the viewer on every preview. Each case sets sTitle, only the stuff case sets
        /// sType and sRefNo, and sVoucherNo and sContAgent are not assigned in this class, so
        /// values carry over from earlier calls.
        /// </summary>
        private string sTitle = "", sType = "", sRefNo = "", sVoucherNo = "", sContAgent = "";
		/// <summary>
		/// Read by gateInOut and ContInBay into their pTitle parameter.
		/// </summary>
		public string RptTitle = "";
		/// <summary>
		/// Read only by DailyGatePass, as the pUser parameter.
		/// </summary>
		public string UserID = "";
		public string print = "";
		public string printType = "";
        public string sealno="";
        public string masterbl="";
        public string rePrint = "";
		/// <summary>
		/// Prefixed with "Printed By: " in the UserName formula of every case that sets that
		/// formula.
		/// </summary>
		public string sUserName_p="";
		/// <summary>
		/// Dermaga's shift parameter.
		/// </summary>
		public string WorkShift = "";
		/// <summary>
		/// Dermaga's pDate parameter; defaults to the moment this object was created.
		/// </summary>
		public DateTime StartDate = DateTime.Now;
		/// <summary>
		/// Read by StuffMth and StuffSum as mth_label, and by ContainerMovement inside its
		/// SelectedDate caption.
		/// </summary>
		public string month_label = "";
		/// <summary>
		/// Sent as pAmtPerDoc by DocVoucher and DocVoucherPrinted; the latter also copies it into
		/// the data.
		/// </summary>
		public Double AmtPerDoc = 0.0;
		/// <summary>
		/// LenOfStay writes both into the report only when BOCode is not empty.
		/// </summary>
		public string BOCode="",BOName="";
        /// <summary>
        /// VouNo, NQuantity and CA feed the Dermaga voucherno, Quantity and contagent formulas.
        /// </summary>
        public string VouNo = "";
        public string NQuantity = "";
        /// <summary>
        /// Copy of the latest report type, read by OpenForm to choose the MDI parent; callReport
        /// sets it before OpenForm runs.
        /// </summary>
        private string stype = "";
        /// <summary>
        /// Read only by WorkBerthPerfDetByCrane, into its workshifts formula.
        /// </summary>
        public string sworkshift = "";
        public string CA = "";
        
        public reportUtil()
        {
        }

        /// <summary>
        /// ds must hold the tables the chosen report expects; it is passed by ref but changed only
        /// in DocVoucherPrinted. lPrint true prints to the default printer and shows nothing, false
        /// opens a viewer relative to pForm. Type strings match case-sensitively, so WICListEXP and
        /// WICListExp are separate cases with identical effect.
        /// </summary>
        public void callReport(string sRptType, bool lPrint, 
            Form pForm, ref DataSet ds)
        {
            // A blank document is created first so its margins can be read. If no case matches,
            // this blank document gets the data source and is printed or shown, with sTitle left
            // from the previous call.
            oRpt = new ReportDocument();
            // These margins come from the blank document and are applied to the chosen report only
            // on the preview path.
            PageMargins default_margins = oRpt.PrintOptions.PageMargins;
            DataRow[] rows = null;
            stype = sRptType;
            switch (sRptType)
            {
                case "DailyGatePass":
                    this.sTitle = "Daily GatePass Listing";
                    this.oRpt = new rptDailyGatePass();
					oRpt.SetParameterValue("pUser",this.UserID);
                    break;

                case "DocVoucher":
                    this.sTitle = "Gate Pass Voucher List";
                    this.oRpt = new rptDocVoucher();
					oRpt.SetParameterValue("pAmtPerDoc", AmtPerDoc);
                    break;

				case "DocVoucherPrinted":
					this.sTitle = "Gate Pass Voucher List Printed";
					this.oRpt = new rptDocVoucherPrinted();
					oRpt.SetParameterValue("pAmtPerDoc", AmtPerDoc);
					// Adds a Double column SubAmaun to the GatePass table if it is missing and
					// sets the amount on the first row only; a missing GatePass table or an empty
					// one makes this throw.
					if (!ds.Tables["GatePass"].Columns.Contains("SubAmaun")) ds.Tables["GatePass"].Columns.Add("SubAmaun", Type.GetType("System.Double"));
					ds.Tables["GatePass"].Rows[0]["SubAmaun"] = AmtPerDoc;
					break;

                case "DocVoucherAdm":
                    this.sTitle = "Document Voucher List";
                    this.oRpt = new rptDocVoucherAdm();
                    break;

                case "Monthlygate":
                    this.sTitle = "Gate Monitoring by Monthly";
                    this.oRpt = new rptMonthlyGate();
                    break;

                case "GatePassList":
                    this.sTitle = "Gate Pass List";
                    this.oRpt = new rptGatePassList();
                    break;

                case "SKI":
                    this.sTitle = "View SKI";
                    this.oRpt = new rptSKI();
                    break;

                case "SKIFinal":
                    this.sTitle = "View Final SKI";
                    this.oRpt = new rptFinalSKI();
                    break;

                case "SKE":
                    this.sTitle = "View SKE";
                    this.oRpt = new rptSKE();
                    break;

                case "SKEFinal":
                    this.sTitle = "View Final SKE";
                    this.oRpt = new rptFinalSKE();
                    break;

                case "unstuff":
                    this.sTitle = "View Unstuffing Instruction";                    
					this.oRpt = new rptStuffing();
					oRpt.SetParameterValue("Title", "UNSTUFFING SERVICES");
                    // Formula text is wrapped in single quotes so the report evaluates it as a
                    // string literal; an empty rePrint gives the formula ''.
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + this.sUserName_p + "'";
                    this.oRpt.DataDefinition.FormulaFields["rePrint"].Text = "'" + this.rePrint + "'";                    
                    break;
                case "stuff":
                    this.sTitle = "View Stuffing Instruction";
                    this.sType = "Stuffing";

                    // Needs at least one STUFFHDR row, because the first row's refNo becomes
                    // sRefNo for the viewer; an empty table throws here.
                    rows = ds.Tables["STUFFHDR"].Select();
                    this.sRefNo = rows[0]["refNo"].ToString();
                    this.oRpt = new rptStuffing();
					oRpt.SetParameterValue("Title", "STUFFING SERVICES");
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
                    this.oRpt.DataDefinition.FormulaFields["rePrint"].Text = "'" + this.rePrint + "'";                    
                    break;

                case "extraMovement":
                    this.sTitle = "View Extra Movement";
                    this.oRpt = new rptExtraMovement();
					// The subreport is bound to the same DataSet before the main SetDataSource
					// further down, so both read the same tables.
					oRpt.OpenSubreport("rptsubreport.rpt").SetDataSource(ds);                    
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
					this.oRpt.DataDefinition.FormulaFields["rePrint"].Text = "'" + this.rePrint + "'";                    
                    break;

                case "chgStatus":
                    this.sTitle = "View Unstuffing Instruction";                    
                    this.oRpt = new rptChangeStatus();
                    oRpt.OpenSubreport("rptsubreportchgstatus.rpt").SetDataSource(ds);
					oRpt.SetParameterValue("Title", "CHANGE STATUS SERVICES");
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + this.sUserName_p + "'";
                    this.oRpt.DataDefinition.FormulaFields["rePrint"].Text = "'" + this.rePrint + "'";                    
                    break;
				// Same as chgStatus except that the rePrint formula is not set.
				case "chgContainerStatus":
					this.sTitle = "View Unstuffing Instruction";                    
					this.oRpt = new rptChangeStatus();
					oRpt.OpenSubreport("rptsubreportchgstatus.rpt").SetDataSource(ds);
					oRpt.SetParameterValue("Title", "CHANGE STATUS SERVICES");
					this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + this.sUserName_p + "'";
					break;
                case "gatepass":
                    this.sTitle = "View Gate Pass";
                    this.oRpt = new rptGatePass();
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
                    break;
                case "gatepass_imp":
                    this.sTitle = "View Gate Pass";
                    this.oRpt = new rptGatePass();
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
                    // Same report as gatepass, plus the seal number and master bill text from the
                    // public fields.
                    this.oRpt.DataDefinition.FormulaFields["sealno"].Text = "'" + this.sealno + "'";
                    this.oRpt.DataDefinition.FormulaFields["masterbl"].Text = "'" + this.masterbl + "'";
                    break;
                case "discSeq":
                    this.sTitle = "View Discharge Sequence Sheet";
                    this.oRpt = new rptDiscSeq();
                    break;

                case "loadSeq":
                    this.sTitle = "View Export Loading Sheet";
                    this.oRpt = new rptLoadSeq();
                    break;

                case "contActivity":
                    this.sTitle = "View Container Activity";
                    this.oRpt = new rptContActvity();
                    break;

                case "contInYard":
                    this.sTitle = "View Container In Yard";
                    this.oRpt = new rptContYard();
                    // contInYard and contYardItm share rptContYard; only the OtherYard parameter
                    // differs, empty here and "OTHER " there.
                    oRpt.SetParameterValue("OtherYard", "");
                    break;
                
                case "contYardItm":
                    this.sTitle = "View Container In Other Yard";                    
					this.oRpt = new rptContYard();
					oRpt.SetParameterValue("OtherYard", "OTHER ");
					break;

                case "gateInOut":
                    this.sTitle = "View Gate In/Out";
                    this.oRpt = new rptGateInOut();
					oRpt.SetParameterValue("pTitle", RptTitle);
					break;

                case "contImport":
                    this.sTitle = "View Import Container";
                    this.oRpt = new rptContImport();
                    break;

                case "contExport":
                    this.sTitle = "View Export Container";
                    this.oRpt = new rptContExport();
                    break;

                case "inwardManifest":
                    this.sTitle = "View Inward Manifest";
                    this.oRpt = new rptInwardManifest();
                    break;

                case "SKIMatch":
                    this.sTitle = "View Match Manifest";
                    this.oRpt = new rptSKIMatch();
                    break;

                case "New_SKIMatch":
                    this.sTitle = "View Match Manifest";
                    this.oRpt = new rptNew_SKIMatch();
                    break;
                    
                case "WICListIMP":
                    this.sTitle = "View WIC List";
                    this.oRpt = new rptWicList();
                    // The WIC list cases pass their captions as quoted formula text, while the WIC
                    // crane cases below pass them as report parameters.
                    this.oRpt.DataDefinition.FormulaFields["pTitle"].Text = "'Import - Container Discharging List'";
                    this.oRpt.DataDefinition.FormulaFields["pTrader"].Text = "'Importer'";
                    break;

                case "WICListEXP":
                    this.sTitle = "View WIC List";
                    this.oRpt = new rptWicList();
                    this.oRpt.DataDefinition.FormulaFields["pTitle"].Text = "'Export - Container Loading List'";
                    this.oRpt.DataDefinition.FormulaFields["pTrader"].Text = "'Exporter'";
                    break;

                case "WICCraneIMP":
                    this.sTitle = "View WIC List";
                    this.oRpt = new rptWicCrane();
                    oRpt.SetParameterValue("pTitle", "Import - WIC Container Discharging List");
                    oRpt.SetParameterValue("pTrader", "IMPORTER");
                    break;

                case "WICCraneEXP":
                    this.sTitle = "View WIC List";
                    this.oRpt = new rptWicCrane();
                    oRpt.SetParameterValue("pTitle", "Export - WIC Container Loading List");
                    oRpt.SetParameterValue("pTrader", "EXPORTER");
                    break;

                case "WICListExp":
                    this.sTitle = "View WIC List";
                    this.oRpt = new rptWicList();
                    this.oRpt.DataDefinition.FormulaFields["pTitle"].Text = "'Export - Container Loading List'";
                    this.oRpt.DataDefinition.FormulaFields["pTrader"].Text = "'Exporter'";
                    break;
                case "YardWICListExp":
                    this.sTitle = "View Yard Unloading List";
                    this.oRpt = new rptWicList();
                    this.oRpt.DataDefinition.FormulaFields["pTitle"].Text = "'Export - Container Unloading List At Yard'";
                    this.oRpt.DataDefinition.FormulaFields["pTrader"].Text = "'Exporter'";
                    break;
                case "YardWICListImp":
                    this.sTitle = "View Yard Loading List";
                    this.oRpt = new rptWicList();
                    this.oRpt.DataDefinition.FormulaFields["pTitle"].Text = "'Import - Container Loading List At Yard'";
                    this.oRpt.DataDefinition.FormulaFields["pTrader"].Text = "'Importer'";
                    break;
                case "SKIPlanLoc":
                    this.sTitle = "View Yard Preplanning ";
                    this.oRpt = new rptSKIYardPreplan();
                    break;

                case "SKIYardLoc":
                    this.sTitle = "View SKI Yard Location";
                    this.oRpt = new rptSKIYardLoc();
                    break;

                case "SKEISD":
                    this.sTitle = "View ISD Document Listing";
                    this.oRpt = new rptISD();
                    break;

                case "SKEMatch":
                    this.sTitle = "View Match ISD Document";
                    this.oRpt = new rptSKEMatch();
                    break;

                case "SKELoadStatus":
                    this.sTitle = "View SKE Container Load Status";
                    this.oRpt = new rptSKELoadStatus();
                    break;

                case "SKEPlanLoc":
                    this.sTitle = "View Yard Preplanning ";
                    this.oRpt = new rptSKEPlanLoc();
                    break;

                case "ContainerList":
                    this.sTitle = "Registered Container List ";
                    this.oRpt = new rptContainerList();
					break;
				case "ContInBay":
					this.sTitle = "Container List In Bay";
					this.oRpt = new rptContInBay();
					oRpt.SetParameterValue("pTitle", RptTitle);
					break;
				case "YardProfileSumm":
					this.sTitle = "Yard Profile Summary";
					this.oRpt = new rptYardProSum();
					// The title uses the current date at call time, not DateSearch.
					this.oRpt.DataDefinition.FormulaFields["reportTitle"].Text = "'Yard Profile (Summary) as of " + DateTime.Now.ToString("dd-MMM-yy") + "'";
					break;
				case "contHistory":
					this.sTitle = "Container History";
					this.oRpt = new rptContHis();
					break;
				case "contCycleList":
					this.sTitle = "Container Cycle Listing";
					this.oRpt = new rptCycleList();
					break;
				case "userlog":
					this.sTitle = "View User Activities List";
					this.oRpt = new rptUserLog();
					break;

                case "TCard":
                    this.sTitle = "View TCard ";
                    this.oRpt = new TCardImp();
                    break;

                case "BertPerfom":
                    this.sTitle = "View Working Berth Sheet";
                    this.oRpt = new rptBerthPerfom();
                    oRpt.OpenSubreport("rptsubwicdelay2.rpt").SetDataSource(ds);      
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
                    this.oRpt.DataDefinition.FormulaFields["DateTime"].Text = "'" + time + "'";
                    this.oRpt.DataDefinition.FormulaFields["workshift"].Text = "'" + shift + "'";
                    break;
                case "WorkBerthPerfDetByCrane":
                    this.sTitle = "View Working Berth Performance Details Report (By Crane)";
                    this.oRpt = new rptWorkPerfByCranes();

                    // Each decimal is turned into text by string concatenation, so 0 becomes '0'
                    // and the report receives strings, not numbers.
                    this.oRpt.DataDefinition.FormulaFields["grossworktime"].Text = "'" + enTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["grossworktimeC1"].Text = "'" + C1enTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["grossworktimeC2"].Text = "'" + C2enTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["grossworktimeC3"].Text = "'" + C3enTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["C1dtime"].Text = "'" + C1dTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["C2dtime"].Text = "'" + C2dTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["C3dtime"].Text = "'" + C3dTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["workshifts"].Text = "'" + sworkshift + "'";
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
                    break;

                case "Dermaga":
                    this.sTitle = "View Berth Working Performance";
                    this.oRpt = new rptDermaga();
					// Dermaga combines two parameters with seven formula fields drawn from
					// different public fields; all of them need setting before the call.
					oRpt.SetParameterValue("pDate", StartDate);
					oRpt.SetParameterValue("shift", WorkShift);
                    this.oRpt.DataDefinition.FormulaFields["voucherno"].Text = "'" + this.VouNo + "'";                    
                    this.oRpt.DataDefinition.FormulaFields["contagent"].Text = "'" + this.CA + "'";                    
                    this.oRpt.DataDefinition.FormulaFields["Quantity"].Text = "'" + this.NQuantity + "'";
                    this.oRpt.DataDefinition.FormulaFields["QNumber"].Text = "'" + this.Number + "'";
                    this.oRpt.DataDefinition.FormulaFields["Qetime"].Text = "'" + this.enTime + "'";
                    this.oRpt.DataDefinition.FormulaFields["TotalDelay"].Text = "'" + this.totaldelay + "'";
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";

                    break;

				case "StuffMth":
					this.sTitle = "Stuffing / Unstuffing Monthly Report";
					this.oRpt = new rptMthStuff();
					oRpt.SetParameterValue("mth_label", month_label);
					break;
				case "StuffSum":
					this.sTitle = "Stuffing / Unstuffing Monthly Summary";
					this.oRpt = new rptStuffSummary();
					oRpt.SetParameterValue("mth_label", month_label);
					break;
				case "contHis":
					this.sTitle = "Container History By Container";
					this.oRpt = new rptContHisByCont();
					break;
				case "updLocInGp":
					this.sTitle = "Update Location in Gatepass";
					this.oRpt = new rptContGpUpdLoc();
					break;
				case "updLocInSKI":
					this.sTitle = "Update Location in SKI";
					this.oRpt = new rptContSKIUpdLoc();
					break;
				case "updProcessInqStuffing":
					this.sTitle = "Update Process in Stuffing";
					this.oRpt = new rptContStuffUpdProcess();
					this.oRpt.DataDefinition.FormulaFields["reportTitle"].Text = "'Stuffing Process'";
					break;
				case "updProcessInqUnStuffing":
					this.sTitle = "Update Process in Unstuffing";
					this.oRpt = new rptContStuffUpdProcess();
					this.oRpt.DataDefinition.FormulaFields["reportTitle"].Text = "'UnStuffing Process'";
					break;
				case "LenOfStay":
					this.sTitle = "Length Of Stay";
					this.oRpt = new rptLenOfStay();
					this.oRpt.DataDefinition.FormulaFields["reportTitle"].Text = "'Length Of Stay (days) as of " + DateSearch.ToString("dd-MMM-yy") + "'";
					// The BOName formula is also guarded by BOCode, so a name with an empty code
					// is not written.
					if (BOCode != "") this.oRpt.DataDefinition.FormulaFields["boxOperatorCode"].Text = "'" + BOCode + "'";
					if (BOCode != "") this.oRpt.DataDefinition.FormulaFields["boxOperatorName"].Text = "'" + BOName + "'";
					break;
				case "SKISummary":
					this.sTitle = "Ski Summary ";
					this.oRpt = new rptSKISummary();
					break;
				case "ImportByLand":
					this.sTitle = "Import By Land";
					this.oRpt = new rptImportByLand();
					// ImportByLand and InByLand bind a subreport named SUMMARY to the same
					// DataSet.
					oRpt.OpenSubreport("SUMMARY").SetDataSource(ds);
					break;
				case "InByLand":
					this.sTitle = "In From Gate";
					this.oRpt = new rptInByLand();
					oRpt.OpenSubreport("SUMMARY").SetDataSource(ds);
					break;
                case "ContainerMovement":
                    this.sTitle = "Container Movement";
                    this.oRpt = new rptContainerMovement();
                    // After the typed report is created, the .rpt file under Reports in the
                    // application base directory is loaded into it; that file has to exist at run
                    // time, and the formula fields set next apply to the loaded definition.
                    oRpt.Load(AppDomain.CurrentDomain.BaseDirectory + @"Reports\rptContainerMovement.rpt");
                    this.oRpt.DataDefinition.FormulaFields["UserName"].Text = "'Printed By: " + sUserName_p + "'";
                    this.oRpt.DataDefinition.FormulaFields["SelectedDate"].Text = "'Pergerakan Kontena Pada " + month_label + "'";
                    break;                
				case "miscvoucher":
					this.sTitle = "View Miscellaneous Services";
					this.oRpt = new rptMiscVou();
					break;
				case "CustomerTariff":
					this.sTitle = "Customer Tariff Rate";
					this.oRpt = new rptCustomerTariff();
					break;
				case "DelayCode":
					this.sTitle = "Delay Code";
					this.oRpt = new rptDelayCode();
					break;
				case "CGCReport":
					this.sTitle = "CGCInfo";
					this.oRpt = new rptCGC();
					break;

            }

            // The main data source is set after all parameters, formulas and subreports; every
            // report receives the whole DataSet.
            this.oRpt.SetDataSource(ds);

            if (lPrint)
            {
                // Prints one collated copy; start and end page 0 print every page.
                this.oRpt.PrintToPrinter(1, true, 0, 0);
            }
            else
            {
                // The blank document's margins are applied before preview.
                oRpt.PrintOptions.ApplyPageMargins(default_margins);

                // The viewer gets the shared report object plus the header fields; sType, sRefNo,
                // sVoucherNo and sContAgent may still hold values from earlier calls.
                frmViewer newReport = new frmViewer();	
				newReport.oRpt = this.oRpt;
                newReport.sHeader = this.sTitle;
                newReport.sType = this.sType;
                newReport.sRefNo = this.sRefNo;
                newReport.sVoucherNo = this.sVoucherNo;
                newReport.sContAgent = this.sContAgent;

                // The print button is hidden for nine types, shown for DocVoucher, and left at the
                // viewer's own setting for the rest.
                if (sRptType.Equals("unstuff"))
                    newReport.cReportViewer.ShowPrintButton = false;
                else if (sRptType.Equals("stuff"))
                    newReport.cReportViewer.ShowPrintButton = false;
                else if (sRptType.Equals("extraMovement"))
                    newReport.cReportViewer.ShowPrintButton = false;
                else if (sRptType.Equals("chgStatus"))
                    newReport.cReportViewer.ShowPrintButton = false;
				else if (sRptType.Equals("chgContainerStatus"))
					newReport.cReportViewer.ShowPrintButton = false;
                else if (sRptType.Equals("gatepass_imp"))
                    newReport.cReportViewer.ShowPrintButton = false;
                else if (sRptType.Equals("DocVoucher"))
                    newReport.cReportViewer.ShowPrintButton = true;
				else if (sRptType.Equals("miscvoucher"))
					newReport.cReportViewer.ShowPrintButton = false;
				else if (sRptType.Equals("gatepass"))
					newReport.cReportViewer.ShowPrintButton = false;
				else if (sRptType.Equals("Dermaga"))
					newReport.cReportViewer.ShowPrintButton = false;

                // A local of static type Form is needed because a ref argument must be a variable
                // of exactly the parameter's type.
                Form yFormObj = newReport;
                this.OpenForm(ref yFormObj, ref pForm);

            }

        }

        /// <summary>
        /// Either brings an existing child to the front or shows FormObj under the right MDI
        /// parent. FormObj is ref so it can be set to null when the new form is discarded.
        /// </summary>
        private void OpenForm(ref Form FormObj, ref Form pForm)
        {
            try
            {
                // Only pForm's own MDI children are searched, matched by Name; the first match
                // wins.
                foreach (Form fChild in pForm.MdiChildren)
                {
                    if (fChild.Name == FormObj.Name)
                    {
                        fChild.Activate();
                        // The caller's variable becomes null and the new viewer is never shown.
                        FormObj = null;
                        return;
                    }
                }
                // These four types make the viewer a child of pForm itself; all others attach it
                // to pForm's MDI parent. If pForm has no MDI parent, the viewer opens as a
                // top-level window.
                if (stype == "ImportByLand" || stype == "LenOfStay" || stype == "YardProfileSumm" || stype == "InByLand")
                    FormObj.MdiParent = pForm;
                else
                    FormObj.MdiParent = pForm.MdiParent;
                FormObj.Show();
            }

            catch (Exception e)
            {
                // Records the message and stack trace instead of rethrowing, so the caller sees no
                // exception.
                this.ErrMsg = "OpenForm(): " + e.Message + ", " + e.StackTrace;
            }
        }

    }

}
