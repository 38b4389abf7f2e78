namespace SolvoRio.SyriTia.Report.Report_Filter {
    partial class frmImportByLand {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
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
        private void InitializeComponent() {
            this.butCancel = new System.Windows.Forms.Button();
            this.butPreview = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLookContAgent = new System.Windows.Forms.Button();
            this.txtContAgent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLookBoxOperator = new System.Windows.Forms.Button();
            this.txtBoxOperator = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDateSearch = new System.Windows.Forms.Label();
            this.dtpDateSearch = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(280, 62);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 42);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Cancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butPreview
            // 
            this.butPreview.Location = new System.Drawing.Point(280, 14);
            this.butPreview.Name = "butPreview";
            this.butPreview.Size = new System.Drawing.Size(75, 41);
            this.butPreview.TabIndex = 6;
            this.butPreview.Text = "Generate";
            this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLookContAgent);
            this.groupBox1.Controls.Add(this.txtContAgent);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnLookBoxOperator);
            this.groupBox1.Controls.Add(this.txtBoxOperator);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblDateSearch);
            this.groupBox1.Controls.Add(this.dtpDateSearch);
            this.groupBox1.Location = new System.Drawing.Point(7, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(266, 104);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtering";
            // 
            // btnLookContAgent
            // 
            this.btnLookContAgent.BackColor = System.Drawing.Color.CadetBlue;
            this.btnLookContAgent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLookContAgent.Location = new System.Drawing.Point(207, 69);
            this.btnLookContAgent.Name = "btnLookContAgent";
            this.btnLookContAgent.Size = new System.Drawing.Size(27, 20);
            this.btnLookContAgent.TabIndex = 56;
            this.btnLookContAgent.Click += new System.EventHandler(this.btnLookContAgent_Click);
            // 
            // txtContAgent
            // 
            this.txtContAgent.BackColor = System.Drawing.Color.White;
            this.txtContAgent.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContAgent.Location = new System.Drawing.Point(100, 69);
            this.txtContAgent.Name = "txtContAgent";
            this.txtContAgent.TabIndex = 55;
            this.txtContAgent.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 20);
            this.label2.TabIndex = 54;
            this.label2.Text = "Container Agent";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLookBoxOperator
            // 
            this.btnLookBoxOperator.BackColor = System.Drawing.Color.CadetBlue;
            this.btnLookBoxOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLookBoxOperator.Location = new System.Drawing.Point(207, 48);
            this.btnLookBoxOperator.Name = "btnLookBoxOperator";
            this.btnLookBoxOperator.Size = new System.Drawing.Size(27, 20);
            this.btnLookBoxOperator.TabIndex = 53;
            this.btnLookBoxOperator.Click += new System.EventHandler(this.btnLookBoxOperator_Click);
            // 
            // txtBoxOperator
            // 
            this.txtBoxOperator.BackColor = System.Drawing.Color.White;
            this.txtBoxOperator.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBoxOperator.Location = new System.Drawing.Point(100, 48);
            this.txtBoxOperator.Name = "txtBoxOperator";
            this.txtBoxOperator.TabIndex = 52;
            this.txtBoxOperator.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Box Operator";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDateSearch
            // 
            this.lblDateSearch.Location = new System.Drawing.Point(8, 24);
            this.lblDateSearch.Name = "lblDateSearch";
            this.lblDateSearch.Size = new System.Drawing.Size(92, 20);
            this.lblDateSearch.TabIndex = 3;
            this.lblDateSearch.Text = "In Date";
            this.lblDateSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateSearch
            // 
            this.dtpDateSearch.CustomFormat = "dd-MMM-yy";
            this.dtpDateSearch.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateSearch.Location = new System.Drawing.Point(100, 24);
            this.dtpDateSearch.Name = "dtpDateSearch";
            this.dtpDateSearch.Size = new System.Drawing.Size(100, 20);
            this.dtpDateSearch.TabIndex = 2;
            // 
            // frmImportByLand
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(359, 117);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butPreview);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmImportByLand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import By Land";
            this.Load += new System.EventHandler(this.frmImportByLand_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butPreview;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnLookBoxOperator;
        private System.Windows.Forms.TextBox txtBoxOperator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDateSearch;
        private System.Windows.Forms.DateTimePicker dtpDateSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLookContAgent;
        private System.Windows.Forms.TextBox txtContAgent;

    }
}
