/*
 * Modal dialog that collects the seating and pairing flags used before a round is drawn, and hands
 * them to the rest of the program through static Globals fields. The caller shows it, waits for
 * DialogResult.OK, then reads Globals.chkTeams, chkSeating, chkSeatingShift, chkRandomize and
 * chkDoubleSpread. Nothing is kept on the form itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
    public class SeatingCheck : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox chkSeating;
        private System.Windows.Forms.Button btnOk;
        private CheckBox chkTeams;
        private CheckBox chkWinds;
        private CheckBox chkRandomize;
        private CheckBox chkDoubleSpread;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SeatingCheck()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The Seating shift box starts hidden and is offered only when
            // Globals.MuytensAlgoritme is set. Otherwise it stays unchecked, so its flag is
            // written as false.
            if (Globals.MuytensAlgoritme)
            {
                chkWinds.Visible = true;
            }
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
            this.chkSeating = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkTeams = new System.Windows.Forms.CheckBox();
            this.chkWinds = new System.Windows.Forms.CheckBox();
            this.chkRandomize = new System.Windows.Forms.CheckBox();
            this.chkDoubleSpread = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkSeating
            // 
            this.chkSeating.Location = new System.Drawing.Point(8, 42);
            this.chkSeating.Name = "chkSeating";
            this.chkSeating.Size = new System.Drawing.Size(142, 24);
            this.chkSeating.TabIndex = 1;
            this.chkSeating.Text = "Table shift";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(36, 164);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkTeams
            // 
            this.chkTeams.Location = new System.Drawing.Point(8, 12);
            this.chkTeams.Name = "chkTeams";
            this.chkTeams.Size = new System.Drawing.Size(142, 24);
            this.chkTeams.TabIndex = 3;
            this.chkTeams.Text = "No team matchup";
            // 
            // chkWinds
            // 
            this.chkWinds.Location = new System.Drawing.Point(8, 72);
            this.chkWinds.Name = "chkWinds";
            this.chkWinds.Size = new System.Drawing.Size(142, 24);
            this.chkWinds.TabIndex = 4;
            this.chkWinds.Text = "Seating shift";
            this.chkWinds.Visible = false;
            // 
            // chkRandomize
            // 
            this.chkRandomize.Location = new System.Drawing.Point(8, 104);
            this.chkRandomize.Name = "chkRandomize";
            this.chkRandomize.Size = new System.Drawing.Size(152, 24);
            this.chkRandomize.TabIndex = 5;
            this.chkRandomize.Text = "Randomize Competitors";
            this.chkRandomize.Visible = false;
            // 
            // chkDoubleSpread
            // 
            this.chkDoubleSpread.Location = new System.Drawing.Point(8, 134);
            this.chkDoubleSpread.Name = "chkDoubleSpread";
            this.chkDoubleSpread.Size = new System.Drawing.Size(142, 24);
            this.chkDoubleSpread.TabIndex = 6;
            this.chkDoubleSpread.Text = "Double Spread";
            this.chkDoubleSpread.Visible = false;
            // 
            // SeatingCheck
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(157, 198);
            this.Controls.Add(this.chkDoubleSpread);
            this.Controls.Add(this.chkRandomize);
            this.Controls.Add(this.chkWinds);
            this.Controls.Add(this.chkTeams);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkSeating);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeatingCheck";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Seating?";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Copies every box into Globals in one step, so closing the window without OK leaves the
        /// previous flags in place. The randomize and double-spread boxes are never made visible in
        /// this form, so they always write false.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            Globals.chkTeams = chkTeams.Checked;
            Globals.chkSeating = chkSeating.Checked;
            Globals.chkSeatingShift = chkWinds.Checked;
            Globals.chkRandomize = chkRandomize.Checked;
            Globals.chkDoubleSpread = chkDoubleSpread.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
