using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ra.StandardUI
{
    /// <summary>
    /// Modal list of a table's rows. Double click or OK picks the row: bSelect is set and
    /// sSelected holds its values in the order of the columns given to FillList. Cancel or closing
    /// the window picks none.
    /// </summary>
    public class frmLookup : Form
    {
        public bool bSelect = false;
        public string[] sSelected = new string[0];

        private ListView lvList = new ListView();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmLookup()
        {
            lvList.View = View.Details;
            lvList.FullRowSelect = true;
            lvList.MultiSelect = false;
            lvList.HideSelection = false;
            lvList.Location = new Point(6, 6);
            lvList.Size = new Size(580, 300);
            lvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvList.DoubleClick += new EventHandler(this.btnOK_Click);
            btnOK.Text = "OK";
            btnOK.Location = new Point(430, 314);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(510, 314);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(592, 344);
            this.Controls.Add(lvList);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Lists the rows of dt that pass sFilter (a DataView row filter; "" keeps all), showing
        /// sColumns under sCaptions with sWidths; each list is split at sSeparator, and columns
        /// past the last width keep the default width.
        /// </summary>
        public void FillList(string sTitle, DataTable dt, string sFilter, string sColumns, string sCaptions, string sWidths, string sSeparator)
        {
            string[] columns = sColumns.Split(new string[] { sSeparator }, StringSplitOptions.None);
            string[] captions = sCaptions.Split(new string[] { sSeparator }, StringSplitOptions.None);
            string[] widths = sWidths.Split(new string[] { sSeparator }, StringSplitOptions.RemoveEmptyEntries);

            this.Text = sTitle;
            lvList.Columns.Clear();
            lvList.Items.Clear();
            for (int i = 0; i < columns.Length; i++)
                lvList.Columns.Add(i < captions.Length ? captions[i].Trim() : columns[i], i < widths.Length ? int.Parse(widths[i]) : 100);

            foreach (DataRowView row in new DataView(dt, sFilter, "", DataViewRowState.CurrentRows))
            {
                string[] values = new string[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                    values[i] = row[columns[i].Trim()].ToString();
                lvList.Items.Add(new ListViewItem(values));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvList.SelectedItems[0];
            sSelected = new string[item.SubItems.Count];
            for (int i = 0; i < sSelected.Length; i++)
                sSelected[i] = item.SubItems[i].Text;
            bSelect = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
