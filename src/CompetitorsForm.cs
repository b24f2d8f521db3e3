/*
 * Editor for the competitor list: a grid bound through a DataView to a single table named
 * Competitor, with menu commands to start, load, save and save-as XML files. The current file path
 * and the data set are shared with the rest of the program through Globals.CompetitorsFile and
 * Globals.dsCompetitors. The handlers update both after every change of file and again when the
 * form closes. On load the form re-reads that file if it is known and on disk, so the grid shows
 * what is on disk rather than an earlier in-memory copy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Summary description for CompetitorsForm.
    /// </summary>
    public class CompetitorsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the competitor rows. Its six text columns all default to an empty string, and the
        /// grid shows it through dvCompetitors.
        /// </summary>
        private System.Data.DataTable dtCompetitors;
        private System.Windows.Forms.MainMenu Files;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem SaveAs;
        private System.Data.DataColumn FirstName;
        private System.Data.DataColumn LastName;
        private System.Data.DataColumn Number;
        private System.Data.DataColumn Team;
        private System.Data.DataColumn Country;
        /// <summary>
        /// Public so the caller can reach the rows; ReadXml and WriteXml act on this set as a
        /// whole.
        /// </summary>
        public System.Data.DataSet dsCompetitors;
        private System.Data.DataView dvCompetitors;
        private System.Windows.Forms.OpenFileDialog ofdCompetitors;
        private System.Windows.Forms.SaveFileDialog sfdCompetitors;
        public System.Windows.Forms.DataGrid dgCompetitors;
        private System.Windows.Forms.MenuItem NewCompetitors;
        private System.Windows.Forms.MenuItem LoadCompetitors;
        private System.Windows.Forms.MenuItem SaveCompetitors;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Data.DataColumn EMAID;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CompetitorsForm()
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
            this.components = new System.ComponentModel.Container();
            this.dsCompetitors = new System.Data.DataSet();
            this.dtCompetitors = new System.Data.DataTable();
            this.FirstName = new System.Data.DataColumn();
            this.LastName = new System.Data.DataColumn();
            this.Number = new System.Data.DataColumn();
            this.Team = new System.Data.DataColumn();
            this.Country = new System.Data.DataColumn();
            this.EMAID = new System.Data.DataColumn();
            this.dgCompetitors = new System.Windows.Forms.DataGrid();
            this.dvCompetitors = new System.Data.DataView();
            this.Files = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.NewCompetitors = new System.Windows.Forms.MenuItem();
            this.LoadCompetitors = new System.Windows.Forms.MenuItem();
            this.SaveCompetitors = new System.Windows.Forms.MenuItem();
            this.SaveAs = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.ofdCompetitors = new System.Windows.Forms.OpenFileDialog();
            this.sfdCompetitors = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dsCompetitors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCompetitors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCompetitors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCompetitors)).BeginInit();
            this.SuspendLayout();
            // 
            // dsCompetitors
            // 
            this.dsCompetitors.DataSetName = "NewDataSet";
            this.dsCompetitors.Locale = new System.Globalization.CultureInfo("da-DK");
            this.dsCompetitors.Tables.AddRange(new System.Data.DataTable[] {
            this.dtCompetitors});
            // 
            // dtCompetitors
            // 
            this.dtCompetitors.Columns.AddRange(new System.Data.DataColumn[] {
            this.FirstName,
            this.LastName,
            this.Number,
            this.Team,
            this.Country,
            this.EMAID});
            this.dtCompetitors.TableName = "Competitor";
            // 
            // FirstName
            // 
            this.FirstName.Caption = "First Name";
            this.FirstName.ColumnName = "FirstName";
            this.FirstName.DefaultValue = "";
            // 
            // LastName
            // 
            this.LastName.Caption = "Last Name";
            this.LastName.ColumnName = "LastName";
            this.LastName.DefaultValue = "";
            // 
            // Number
            // 
            this.Number.ColumnName = "Number";
            this.Number.DefaultValue = "";
            // 
            // Team
            // 
            this.Team.Caption = "Team";
            this.Team.ColumnName = "Team";
            this.Team.DefaultValue = "";
            // 
            // Country
            // 
            this.Country.ColumnName = "Country";
            this.Country.DefaultValue = "";
            // 
            // EMAID
            // 
            this.EMAID.ColumnName = "EMA-ID";
            this.EMAID.DefaultValue = "";
            // 
            // dgCompetitors
            // 
            this.dgCompetitors.DataMember = "";
            this.dgCompetitors.DataSource = this.dvCompetitors;
            this.dgCompetitors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCompetitors.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCompetitors.Location = new System.Drawing.Point(0, 0);
            this.dgCompetitors.Name = "dgCompetitors";
            this.dgCompetitors.Size = new System.Drawing.Size(496, 345);
            this.dgCompetitors.TabIndex = 0;
            // 
            // dvCompetitors
            // 
            this.dvCompetitors.Table = this.dtCompetitors;
            // 
            // Files
            // 
            this.Files.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.NewCompetitors,
            this.LoadCompetitors,
            this.SaveCompetitors,
            this.SaveAs,
            this.menuItem2,
            this.mnuExit});
            this.menuItem1.Text = "Files";
            // 
            // NewCompetitors
            // 
            this.NewCompetitors.Index = 0;
            this.NewCompetitors.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.NewCompetitors.Text = "&New";
            this.NewCompetitors.Click += new System.EventHandler(this.NewCompetitors_Click);
            // 
            // LoadCompetitors
            // 
            this.LoadCompetitors.Index = 1;
            this.LoadCompetitors.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.LoadCompetitors.Text = "&Load";
            this.LoadCompetitors.Click += new System.EventHandler(this.LoadCompetitors_Click);
            // 
            // SaveCompetitors
            // 
            this.SaveCompetitors.Index = 2;
            this.SaveCompetitors.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.SaveCompetitors.Text = "&Save";
            this.SaveCompetitors.Click += new System.EventHandler(this.SaveCompetitors_Click);
            // 
            // SaveAs
            // 
            this.SaveAs.Index = 3;
            this.SaveAs.Text = "S&ave as...";
            this.SaveAs.Click += new System.EventHandler(this.SaveAs_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 5;
            this.mnuExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // ofdCompetitors
            // 
            this.ofdCompetitors.Filter = "Xml Data|*.xml";
            // 
            // sfdCompetitors
            // 
            this.sfdCompetitors.FileName = "Competitorsnew.xml";
            this.sfdCompetitors.Filter = "Xml Data|*.xml";
            // 
            // CompetitorsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 345);
            this.Controls.Add(this.dgCompetitors);
            this.Menu = this.Files;
            this.Name = "CompetitorsForm";
            this.Text = "Competitors";
            this.Load += new System.EventHandler(this.CompetitorsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompetitorsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dsCompetitors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCompetitors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCompetitors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCompetitors)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// New only chooses a target file name and empties the table; nothing is written until Save
        /// or Save as is used.
        /// </summary>
        private void NewCompetitors_Click(object sender, System.EventArgs e)
        {
            if (sfdCompetitors.ShowDialog() == DialogResult.OK)
            {
                Globals.CompetitorsFile = sfdCompetitors.FileName;
                dsCompetitors.Clear();
                dtCompetitors.Clear();
                Globals.dsCompetitors = dsCompetitors;
                dgCompetitors.Refresh();
            }
        }

        private void LoadCompetitors_Click(object sender, System.EventArgs e)
        {
            if (ofdCompetitors.ShowDialog() == DialogResult.OK)
            {
                dsCompetitors.Clear();
                dtCompetitors.Clear();
                Globals.CompetitorsFile = ofdCompetitors.FileName;
                // InferSchema ignores any schema stored in the file and builds columns from the
                // data, adding unknown columns to the set rather than rejecting them.
                dsCompetitors.ReadXml(Globals.CompetitorsFile, XmlReadMode.InferSchema);
                Globals.dsCompetitors = dsCompetitors;
                dgCompetitors.Refresh();
                this.Text = "Competitors - " + Globals.CompetitorsFile;
            }
        }

        private void SaveCompetitors_Click(object sender, System.EventArgs e)
        {
            dgCompetitors.Select(0);
            // Save writes only when a path is already known from New, Load or Save as. WriteSchema
            // embeds the table layout in the file alongside the rows.
            if (Globals.CompetitorsFile != "" && Globals.CompetitorsFile != null)
            {
                dsCompetitors.WriteXml(Globals.CompetitorsFile, XmlWriteMode.WriteSchema);
                this.Text = "Competitors - " + Globals.CompetitorsFile;
            }
            else
                MessageBox.Show("You have not selected a name for your file");
        }

        private void SaveAs_Click(object sender, System.EventArgs e)
        {
            dgCompetitors.Select(0);
            if (sfdCompetitors.ShowDialog() == DialogResult.OK)
            {
                Globals.CompetitorsFile = sfdCompetitors.FileName;
                dsCompetitors.WriteXml(Globals.CompetitorsFile, XmlWriteMode.WriteSchema);
                this.Text = "Competitors - " + Globals.CompetitorsFile;
            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, which calls ClosingForm again. Both calls only copy state
            // into Globals, so the repeat changes nothing further.
            ClosingForm();
            this.Close();
        }

        private void CompetitorsForm_Load(object sender, System.EventArgs e)
        {
            // With both a data set and a path in Globals, the rows are read back from that file.
            // With a data set but no path, or a path that New chose and nothing has written yet,
            // the form's field is pointed at the shared set instead.
            if (Globals.dsCompetitors != null && (Globals.CompetitorsFile != "" && Globals.CompetitorsFile != null) && System.IO.File.Exists(Globals.CompetitorsFile))
            {
                dsCompetitors.Clear();
                dsCompetitors.ReadXml(Globals.CompetitorsFile, XmlReadMode.InferSchema);
                Globals.dsCompetitors = dsCompetitors;
                dgCompetitors.Refresh();
            }
            else if (Globals.dsCompetitors != null)
            {
                dsCompetitors = Globals.dsCompetitors;
                dgCompetitors.Refresh();
            }
        }

        private void CompetitorsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosingForm();
        }

        /// <summary>
        /// Runs on every close, however it is triggered, so the caller always gets DialogResult.OK.
        /// When no current file is known and the open dialog holds a file name, that name is
        /// written back as the current file before the data set is shared.
        /// </summary>
        private void ClosingForm()
        {
            this.DialogResult = DialogResult.OK;

            if (ofdCompetitors.FileName != "" && ofdCompetitors.FileName != null && (Globals.CompetitorsFile == "" || Globals.CompetitorsFile == null))
            {
                Globals.CompetitorsFile = ofdCompetitors.FileName;
            }

            Globals.dsCompetitors = dsCompetitors;
        }
    }
}
