/*
 * Small dialog that lets the user pick one table number, derived from the row count of the first
 * table in Globals.dsScores. It returns the choice through Globals.SingleTableSelect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Summary description for SingleTableSelection.
    /// </summary>
    public class SingleTableSelection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboBox ddlTableNumber;
        private Button btnOk;
        /// <summary>
        /// Number of tables found in the score rows, set in PrepareTableNames.
        /// </summary>
        private int TableNumber;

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

        private void InitializeComponent()
        {
            this.ddlTableNumber = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ddlTableNumber
            // 
            this.ddlTableNumber.FormattingEnabled = true;
            this.ddlTableNumber.Location = new System.Drawing.Point(12, 3);
            this.ddlTableNumber.Name = "ddlTableNumber";
            this.ddlTableNumber.Size = new System.Drawing.Size(97, 21);
            this.ddlTableNumber.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(115, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // SingleTableSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(167, 29);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ddlTableNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleTableSelection";
            this.Text = "Select Table";
            this.ResumeLayout(false);
        }

        public SingleTableSelection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The list is filled only when a score table with at least one row exists; otherwise
            // the box stays empty.
            if (Globals.dsScores.Tables.Count > 0 && Globals.dsScores.Tables[0].Rows.Count > 0)
            {
                PrepareTableNames();
            }
        }

        private void PrepareTableNames()
        {
            ddlTableNumber.Items.Clear();
            // Four rows make one table, and a remainder sits at one more table with empty seats:
            // 14 rows give 4 tables, listed as "1" to "4".
            TableNumber = (Globals.dsScores.Tables[0].Rows.Count + 3) / 4;
            for (int i = 0; i < TableNumber; i++)
            {
                ddlTableNumber.Items.Add((i + 1).ToString());
            }
            ddlTableNumber.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // An empty list, or typed text that is no table, selects nothing to print.
            if (ddlTableNumber.SelectedIndex == -1)
            {
                this.Close();
                return;
            }
            // The item text is parsed back to an int, so the stored value is the one-based number
            // shown, not the zero-based list index.
            Globals.SingleTableSelect = int.Parse(ddlTableNumber.Items[ddlTableNumber.SelectedIndex].ToString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
