/*
 * Lets an operator enter the four seat scores of one table in one session. It reads and writes
 * cells of the shared table Globals.dsScores.Tables[0], where each row is a competitor, with names
 * in columns 5 and 6 and, for each session, a block of Globals.SessionColumns columns holding
 * wind, table number and score. PrepareSessionTableInput must be called before the form is used,
 * because it fills the session and table lists and loads the first table. Each selection change
 * reloads the four seats into the competitor fields through GetCompetitor, and Enter or Update
 * writes the text boxes back through SetCompetitor once ShouldContinue has checked the sum. A
 * stored score may start with S or D, which the form shows as the Sub and Dis check boxes instead
 * of in the text.
 */
namespace Mahjong_Tournament_Organizer
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.Win32;

	/// <summary>
	/// Summary description for SessionTableInput.
	/// </summary>
	public class SessionTableInput : System.Windows.Forms.Form
	{
        #region Fields

        /// <summary>
        /// Column of the first session's wind cell. Session n's block starts at SessionStartColumn
        /// + (n - 1) * Globals.SessionColumns, with the table number one column later and the score
        /// two columns later.
        /// </summary>
        private const int SessionStartColumn = 7;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.CheckBox cbDisqualifiedEast;
        private System.Windows.Forms.CheckBox cbDisqualifiedNorth;
        private System.Windows.Forms.CheckBox cbDisqualifiedSouth;
        private System.Windows.Forms.CheckBox cbDisqualifiedWest;
        private System.Windows.Forms.ComboBox cbSession;
        private System.Windows.Forms.ComboBox cbTable;
        private System.Windows.Forms.CheckBox cbSubstitutionEast;
        private System.Windows.Forms.CheckBox cbSubstitutionNorth;
        private System.Windows.Forms.CheckBox cbSubstitutionWest;
        private System.Windows.Forms.CheckBox cbSubstitutionSouth;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Seat snapshots taken by GetLabelsAndScores for the current session and table.
        /// SetDataIndtScores writes back through their RowNumber and Wind, so they must be reloaded
        /// whenever either selection changes.
        /// </summary>
        private m_Competitor EastCompetitor;
        private System.Windows.Forms.Label lblDisqualified;
        private System.Windows.Forms.Label lblEast;
        private System.Windows.Forms.Label lblNorth;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.Label lblSouth;
        private System.Windows.Forms.Label lblSubst;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label lblWest;
        private m_Competitor NorthCompetitor;
        private m_Competitor SouthCompetitor;
        private System.Windows.Forms.TextBox txtEast;
        private System.Windows.Forms.TextBox txtNorth;
        private System.Windows.Forms.TextBox txtSouth;
        private System.Windows.Forms.TextBox txtWest;
        private m_Competitor WestCompetitor;

        #endregion Fields

        #region Constructors

        public SessionTableInput()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #endregion Methods

        #region Event-Handling Methods

        /// <summary>
        /// Saves the current table, then moves to the next table, wrapping from the last back to
        /// the first. The index change fires cbTable_SelectedIndexChanged, which reloads the seats,
        /// and focus returns to East for the next entry. With only one table the index stays 0, no
        /// change event fires, and the saved values stay on screen.
        /// </summary>
        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            if (ShouldContinue())
            {
                this.SetDataIndtScores();
                if (cbTable.SelectedIndex < cbTable.Items.Count - 1)
                {
                    cbTable.SelectedIndex = cbTable.SelectedIndex + 1;
                }
                else
                {
                    cbTable.SelectedIndex = 0;
                }
                txtEast.Focus();
            }
        }
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
            if (ShouldContinue())
            {
                this.SetDataIndtScores();
            }
		}
		/// <summary>
		/// Closes without saving, since only Enter and Update write the text boxes into the data
		/// set. A caller that opened the form with ShowDialog gets DialogResult.OK.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
			this.Close();
		}
        /// <summary>
        /// Enter in the North box, the last seat in tab order, saves and advances like the Enter
        /// button. Enter in the other three boxes only saves, like Update.
        /// </summary>
        private void txtNorth_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)  btnEnter_Click(sender, e);
        }
        private void txtWest_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)  btnUpdate_Click(sender, e);
        }
        private void txtSouth_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)  btnUpdate_Click(sender, e);
        }
        private void txtEast_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)  btnUpdate_Click(sender, e);
        }
        /// <summary>
        /// Either selection change reloads the four seats, discarding any unsaved edits in the text
        /// boxes and check boxes.
        /// </summary>
        private void cbSession_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            GetLabelsAndScores();
        }
        private void cbTable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            GetLabelsAndScores();
        }
		/// <summary>
		/// Entering a seat's box tries to fill it so that the four scores sum to zero; see
		/// UpdateMissingValue.
		/// </summary>
		private void txtEast_Enter(object sender, System.EventArgs e)
		{
			UpdateMissingValue("East");
		}
		private void txtSouth_Enter(object sender, System.EventArgs e)
		{
			UpdateMissingValue("South");
        }
		private void txtWest_Enter(object sender, System.EventArgs e)
		{
			UpdateMissingValue("West");
        }
		private void txtNorth_Enter(object sender, System.EventArgs e)
		{
			UpdateMissingValue("North");
        }
        /// <summary>
        /// Any change to a Sub box, checking or unchecking, clears the Dis box of the same seat,
        /// and each Dis handler does the reverse. SetCompetitor writes S when both are checked, so
        /// a stored score carries at most one prefix.
        /// </summary>
        private void cbSubstitutionEast_CheckedChanged(object sender, System.EventArgs e)
        {
            cbDisqualifiedEast.Checked = false;
        }
        private void cbDisqualifiedEast_CheckedChanged(object sender, System.EventArgs e)
        {
            cbSubstitutionEast.Checked = false;
        }
        private void cbSubstitutionSouth_CheckedChanged(object sender, System.EventArgs e)
        {
            cbDisqualifiedSouth.Checked = false;
        }
        private void cbDisqualifiedSouth_CheckedChanged(object sender, System.EventArgs e)
        {
            cbSubstitutionSouth.Checked = false;
        }
        private void cbSubstitutionWest_CheckedChanged(object sender, System.EventArgs e)
        {
            cbDisqualifiedWest.Checked = false;
        }
        private void cbDisqualifiedWest_CheckedChanged(object sender, System.EventArgs e)
        {
            cbSubstitutionWest.Checked = false;
        }
        private void cbSubstitutionNorth_CheckedChanged(object sender, System.EventArgs e)
        {
            cbDisqualifiedNorth.Checked = false;
        }
        private void cbDisqualifiedNorth_CheckedChanged(object sender, System.EventArgs e)
        {
            cbSubstitutionNorth.Checked = false;
        }

        #endregion Event-Handling Methods

        #region Methods

        /// <summary>
        /// Rebuilds both lists with the handlers detached, because while the session index is being
        /// set the table list may still be empty or stale, and GetCompetitor would read a null
        /// cbTable.SelectedItem. The handlers are attached again only after GetLabelsAndScores has
        /// loaded table 1 of session 1. With zero sessions or zero rows, setting SelectedIndex to 0
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void PrepareSessionTableInput()
        {
            cbSession.SelectedIndexChanged -= new System.EventHandler(this.cbSession_SelectedIndexChanged);
            cbTable.SelectedIndexChanged -= new System.EventHandler(this.cbTable_SelectedIndexChanged);
            cbSession.Items.Clear();
            for (int i = 1; i <= Globals.Sessions; i++)
            {
                cbSession.Items.Add(i.ToString());
            }
            cbSession.SelectedIndex = 0;
            cbTable.Items.Clear();
            // Four seats per table, rounded up: 10 rows gives (10 + 3) / 4 = 3 tables, the last of
            // them with two empty seats.
            for (int i = 1; i <= (Globals.dsScores.Tables[0].Rows.Count + 3) / 4; i++)
            {
                cbTable.Items.Add(i.ToString());
            }
            cbTable.SelectedIndex = 0;
            GetLabelsAndScores();
            cbSession.SelectedIndexChanged += new System.EventHandler(this.cbSession_SelectedIndexChanged);
            cbTable.SelectedIndexChanged += new System.EventHandler(this.cbTable_SelectedIndexChanged);
        }
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbSession = new System.Windows.Forms.ComboBox();
            this.cbTable = new System.Windows.Forms.ComboBox();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblEast = new System.Windows.Forms.Label();
            this.lblSouth = new System.Windows.Forms.Label();
            this.lblWest = new System.Windows.Forms.Label();
            this.lblNorth = new System.Windows.Forms.Label();
            this.txtEast = new System.Windows.Forms.TextBox();
            this.txtSouth = new System.Windows.Forms.TextBox();
            this.txtWest = new System.Windows.Forms.TextBox();
            this.txtNorth = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.cbSubstitutionEast = new System.Windows.Forms.CheckBox();
            this.cbSubstitutionSouth = new System.Windows.Forms.CheckBox();
            this.cbSubstitutionWest = new System.Windows.Forms.CheckBox();
            this.cbSubstitutionNorth = new System.Windows.Forms.CheckBox();
            this.lblSubst = new System.Windows.Forms.Label();
            this.cbDisqualifiedNorth = new System.Windows.Forms.CheckBox();
            this.cbDisqualifiedWest = new System.Windows.Forms.CheckBox();
            this.cbDisqualifiedSouth = new System.Windows.Forms.CheckBox();
            this.cbDisqualifiedEast = new System.Windows.Forms.CheckBox();
            this.lblDisqualified = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbSession
            // 
            this.cbSession.Location = new System.Drawing.Point(409, 16);
            this.cbSession.MaxDropDownItems = 10;
            this.cbSession.Name = "cbSession";
            this.cbSession.Size = new System.Drawing.Size(48, 21);
            this.cbSession.TabIndex = 0;
            this.cbSession.SelectedIndexChanged += new System.EventHandler(this.cbSession_SelectedIndexChanged);
            // 
            // cbTable
            // 
            this.cbTable.Location = new System.Drawing.Point(409, 48);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new System.Drawing.Size(48, 21);
            this.cbTable.TabIndex = 1;
            this.cbTable.SelectedIndexChanged += new System.EventHandler(this.cbTable_SelectedIndexChanged);
            // 
            // lblSession
            // 
            this.lblSession.Location = new System.Drawing.Point(0, 16);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(100, 23);
            this.lblSession.TabIndex = 2;
            this.lblSession.Text = "Session";
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point(0, 48);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(100, 23);
            this.lblTable.TabIndex = 3;
            this.lblTable.Text = "Table";
            // 
            // lblEast
            // 
            this.lblEast.Location = new System.Drawing.Point(0, 101);
            this.lblEast.Name = "lblEast";
            this.lblEast.Size = new System.Drawing.Size(256, 23);
            this.lblEast.TabIndex = 4;
            this.lblEast.Text = "East";
            // 
            // lblSouth
            // 
            this.lblSouth.Location = new System.Drawing.Point(0, 125);
            this.lblSouth.Name = "lblSouth";
            this.lblSouth.Size = new System.Drawing.Size(256, 23);
            this.lblSouth.TabIndex = 5;
            this.lblSouth.Text = "South";
            // 
            // lblWest
            // 
            this.lblWest.Location = new System.Drawing.Point(0, 149);
            this.lblWest.Name = "lblWest";
            this.lblWest.Size = new System.Drawing.Size(256, 23);
            this.lblWest.TabIndex = 6;
            this.lblWest.Text = "West";
            // 
            // lblNorth
            // 
            this.lblNorth.Location = new System.Drawing.Point(0, 173);
            this.lblNorth.Name = "lblNorth";
            this.lblNorth.Size = new System.Drawing.Size(256, 23);
            this.lblNorth.TabIndex = 7;
            this.lblNorth.Text = "North";
            // 
            // txtEast
            // 
            this.txtEast.Location = new System.Drawing.Point(357, 101);
            this.txtEast.Name = "txtEast";
            this.txtEast.Size = new System.Drawing.Size(100, 20);
            this.txtEast.TabIndex = 8;
            this.txtEast.Text = "";
            this.txtEast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEast.Enter += new System.EventHandler(this.txtEast_Enter);
            this.txtEast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEast_KeyDown); 
            // 
            // txtSouth
            // 
            this.txtSouth.Location = new System.Drawing.Point(357, 125);
            this.txtSouth.Name = "txtSouth";
            this.txtSouth.Size = new System.Drawing.Size(100, 20);
            this.txtSouth.TabIndex = 9;
            this.txtSouth.Text = "";
            this.txtSouth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSouth.Enter += new System.EventHandler(this.txtSouth_Enter);
            this.txtSouth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSouth_KeyDown); 
            // 
            // txtWest
            // 
            this.txtWest.Location = new System.Drawing.Point(357, 149);
            this.txtWest.Name = "txtWest";
            this.txtWest.Size = new System.Drawing.Size(100, 20);
            this.txtWest.TabIndex = 10;
            this.txtWest.Text = "";
            this.txtWest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWest.Enter += new System.EventHandler(this.txtWest_Enter);
            this.txtWest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWest_KeyDown); 
            // 
            // txtNorth
            // 
            this.txtNorth.Location = new System.Drawing.Point(357, 173);
            this.txtNorth.Name = "txtNorth";
            this.txtNorth.Size = new System.Drawing.Size(100, 20);
            this.txtNorth.TabIndex = 11;
            this.txtNorth.Text = "";
            this.txtNorth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNorth.Enter += new System.EventHandler(this.txtNorth_Enter);
            this.txtNorth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNorth_KeyDown); 
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(300, 205);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(381, 205);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(219, 205);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(75, 23);
            this.btnEnter.TabIndex = 12;
            this.btnEnter.Text = "Enter";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // cbSubstitutionEast
            // 
            this.cbSubstitutionEast.AutoSize = true;
            this.cbSubstitutionEast.Location = new System.Drawing.Point(271, 107);
            this.cbSubstitutionEast.Name = "cbSubstitutionEast";
            this.cbSubstitutionEast.Size = new System.Drawing.Size(15, 14);
            this.cbSubstitutionEast.TabIndex = 15;
            this.cbSubstitutionEast.UseVisualStyleBackColor = true;
            this.cbSubstitutionEast.CheckedChanged += new System.EventHandler(this.cbSubstitutionEast_CheckedChanged);
            // 
            // cbSubstitutionSouth
            // 
            this.cbSubstitutionSouth.AutoSize = true;
            this.cbSubstitutionSouth.Location = new System.Drawing.Point(271, 131);
            this.cbSubstitutionSouth.Name = "cbSubstitutionSouth";
            this.cbSubstitutionSouth.Size = new System.Drawing.Size(15, 14);
            this.cbSubstitutionSouth.TabIndex = 16;
            this.cbSubstitutionSouth.UseVisualStyleBackColor = true;
            this.cbSubstitutionSouth.CheckedChanged += new System.EventHandler(this.cbSubstitutionSouth_CheckedChanged);
            // 
            // cbSubstitutionWest
            // 
            this.cbSubstitutionWest.AutoSize = true;
            this.cbSubstitutionWest.Location = new System.Drawing.Point(271, 155);
            this.cbSubstitutionWest.Name = "cbSubstitutionWest";
            this.cbSubstitutionWest.Size = new System.Drawing.Size(15, 14);
            this.cbSubstitutionWest.TabIndex = 17;
            this.cbSubstitutionWest.UseVisualStyleBackColor = true;
            this.cbSubstitutionWest.CheckedChanged += new System.EventHandler(this.cbSubstitutionWest_CheckedChanged);
            // 
            // cbSubstitutionNorth
            // 
            this.cbSubstitutionNorth.AutoSize = true;
            this.cbSubstitutionNorth.Location = new System.Drawing.Point(271, 179);
            this.cbSubstitutionNorth.Name = "cbSubstitutionNorth";
            this.cbSubstitutionNorth.Size = new System.Drawing.Size(15, 14);
            this.cbSubstitutionNorth.TabIndex = 18;
            this.cbSubstitutionNorth.UseVisualStyleBackColor = true;
            this.cbSubstitutionNorth.CheckedChanged += new System.EventHandler(this.cbSubstitutionNorth_CheckedChanged);
            // 
            // lblSubst
            // 
            this.lblSubst.AutoSize = true;
            this.lblSubst.Location = new System.Drawing.Point(268, 78);
            this.lblSubst.Name = "lblSubst";
            this.lblSubst.Size = new System.Drawing.Size(26, 13);
            this.lblSubst.TabIndex = 19;
            this.lblSubst.Text = "Sub";
            // 
            // cbDisqualifiedNorth
            // 
            this.cbDisqualifiedNorth.AutoSize = true;
            this.cbDisqualifiedNorth.Location = new System.Drawing.Point(322, 179);
            this.cbDisqualifiedNorth.Name = "cbDisqualifiedNorth";
            this.cbDisqualifiedNorth.Size = new System.Drawing.Size(15, 14);
            this.cbDisqualifiedNorth.TabIndex = 23;
            this.cbDisqualifiedNorth.UseVisualStyleBackColor = true;
            this.cbDisqualifiedNorth.CheckedChanged += new System.EventHandler(this.cbDisqualifiedNorth_CheckedChanged);
            // 
            // cbDisqualifiedWest
            // 
            this.cbDisqualifiedWest.AutoSize = true;
            this.cbDisqualifiedWest.Location = new System.Drawing.Point(322, 155);
            this.cbDisqualifiedWest.Name = "cbDisqualifiedWest";
            this.cbDisqualifiedWest.Size = new System.Drawing.Size(15, 14);
            this.cbDisqualifiedWest.TabIndex = 22;
            this.cbDisqualifiedWest.UseVisualStyleBackColor = true;
            this.cbDisqualifiedWest.CheckedChanged += new System.EventHandler(this.cbDisqualifiedWest_CheckedChanged);
            // 
            // cbDisqualifiedSouth
            // 
            this.cbDisqualifiedSouth.AutoSize = true;
            this.cbDisqualifiedSouth.Location = new System.Drawing.Point(322, 131);
            this.cbDisqualifiedSouth.Name = "cbDisqualifiedSouth";
            this.cbDisqualifiedSouth.Size = new System.Drawing.Size(15, 14);
            this.cbDisqualifiedSouth.TabIndex = 21;
            this.cbDisqualifiedSouth.UseVisualStyleBackColor = true;
            this.cbDisqualifiedSouth.CheckedChanged += new System.EventHandler(this.cbDisqualifiedSouth_CheckedChanged);
            // 
            // cbDisqualifiedEast
            // 
            this.cbDisqualifiedEast.AutoSize = true;
            this.cbDisqualifiedEast.Location = new System.Drawing.Point(322, 107);
            this.cbDisqualifiedEast.Name = "cbDisqualifiedEast";
            this.cbDisqualifiedEast.Size = new System.Drawing.Size(15, 14);
            this.cbDisqualifiedEast.TabIndex = 20;
            this.cbDisqualifiedEast.UseVisualStyleBackColor = true;
            this.cbDisqualifiedEast.CheckedChanged += new System.EventHandler(this.cbDisqualifiedEast_CheckedChanged);
            // 
            // lblDisqualified
            // 
            this.lblDisqualified.AutoSize = true;
            this.lblDisqualified.Location = new System.Drawing.Point(319, 78);
            this.lblDisqualified.Name = "lblDisqualified";
            this.lblDisqualified.Size = new System.Drawing.Size(22, 13);
            this.lblDisqualified.TabIndex = 24;
            this.lblDisqualified.Text = "Dis";
            // 
            // SessionTableInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(469, 238);
            this.Controls.Add(this.lblDisqualified);
            this.Controls.Add(this.cbDisqualifiedNorth);
            this.Controls.Add(this.cbDisqualifiedWest);
            this.Controls.Add(this.cbDisqualifiedSouth);
            this.Controls.Add(this.cbDisqualifiedEast);
            this.Controls.Add(this.lblSubst);
            this.Controls.Add(this.cbSubstitutionNorth);
            this.Controls.Add(this.cbSubstitutionWest);
            this.Controls.Add(this.cbSubstitutionSouth);
            this.Controls.Add(this.cbSubstitutionEast);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtNorth);
            this.Controls.Add(this.txtWest);
            this.Controls.Add(this.txtSouth);
            this.Controls.Add(this.txtEast);
            this.Controls.Add(this.lblNorth);
            this.Controls.Add(this.lblWest);
            this.Controls.Add(this.lblSouth);
            this.Controls.Add(this.lblEast);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.lblSession);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.cbSession);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SessionTableInput";
            this.Text = "Result";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        /// <summary>
        /// Looks up each wind's competitor for the selected session and table and shows their names
        /// in the labels. It sets the check boxes from the stored prefix and shows the score with
        /// every S and D removed in either case, so a stored "S-1200" appears as "-1200" with Sub
        /// checked. An empty seat shows its wind with no name and an empty box.
        /// </summary>
        private void GetLabelsAndScores()
        {
            EastCompetitor = GetCompetitor("East");
            SouthCompetitor = GetCompetitor("South");
            WestCompetitor = GetCompetitor("West");
            NorthCompetitor = GetCompetitor("North");
            lblEast.Text = "East - \t" + EastCompetitor.FirstName + " " + EastCompetitor.LastName + ":";
            lblSouth.Text = "South - \t" + SouthCompetitor.FirstName + " " + SouthCompetitor.LastName + ":";
            lblWest.Text = "West - \t" + WestCompetitor.FirstName + " " + WestCompetitor.LastName + ":";
            lblNorth.Text = "North - \t" + NorthCompetitor.FirstName + " " + NorthCompetitor.LastName + ":";
            ResetSubsAndDisqs();
            txtEast.Text = EastCompetitor.Score.Replace("S", "").Replace("s", "").Replace("D", "").Replace("d", "");
            txtSouth.Text = SouthCompetitor.Score.Replace("S", "").Replace("s", "").Replace("D", "").Replace("d", "");
            txtWest.Text = WestCompetitor.Score.Replace("S", "").Replace("s", "").Replace("D", "").Replace("d", "");
            txtNorth.Text = NorthCompetitor.Score.Replace("S", "").Replace("s", "").Replace("D", "").Replace("d", "");
        }
        /// <summary>
        /// Checks a seat's Sub box when the stored score starts with S or s, and its Dis box when
        /// it starts with D or d. An empty score clears both boxes. Each change fires that box's
        /// CheckedChanged handler, which clears the partner box.
        /// </summary>
        private void ResetSubsAndDisqs()
        {
            if (EastCompetitor.Score.Length > 0)
            {
                if (EastCompetitor.Score.Substring(0, 1).ToUpper() == "S")
                {
                    cbSubstitutionEast.Checked = true;
                }
                else
                {
                    cbSubstitutionEast.Checked = false;
                }
                if (EastCompetitor.Score.Substring(0, 1).ToUpper() == "D")
                {
                    cbDisqualifiedEast.Checked = true;
                }
                else
                {
                    cbDisqualifiedEast.Checked = false;
                }
            }
            else
            {
                cbSubstitutionEast.Checked = false;
                cbDisqualifiedEast.Checked = false;
            }
            if (SouthCompetitor.Score.Length > 0)
            {
                if (SouthCompetitor.Score.Substring(0, 1).ToUpper() == "S")
                {
                    cbSubstitutionSouth.Checked = true;
                }
                else
                {
                    cbSubstitutionSouth.Checked = false;
                }
                if (SouthCompetitor.Score.Substring(0, 1).ToUpper() == "D")
                {
                    cbDisqualifiedSouth.Checked = true;
                }
                else
                {
                    cbDisqualifiedSouth.Checked = false;
                }
            }
            else
            {
                cbSubstitutionSouth.Checked = false;
                cbDisqualifiedSouth.Checked = false;
            }
            if (WestCompetitor.Score.Length > 0)
            {
                if (WestCompetitor.Score.Substring(0, 1).ToUpper() == "S")
                {
                    cbSubstitutionWest.Checked = true;
                }
                else
                {
                    cbSubstitutionWest.Checked = false;
                }
                if (WestCompetitor.Score.Substring(0, 1).ToUpper() == "D")
                {
                    cbDisqualifiedWest.Checked = true;
                }
                else
                {
                    cbDisqualifiedWest.Checked = false;
                }
            }
            else
            {
                cbSubstitutionWest.Checked = false;
                cbDisqualifiedWest.Checked = false;
            }
            if (NorthCompetitor.Score.Length > 0)
            {
                if (NorthCompetitor.Score.Substring(0, 1).ToUpper() == "S")
                {
                    cbSubstitutionNorth.Checked = true;
                }
                else
                {
                    cbSubstitutionNorth.Checked = false;
                }
                if (NorthCompetitor.Score.Substring(0, 1).ToUpper() == "D")
                {
                    cbDisqualifiedNorth.Checked = true;
                }
                else
                {
                    cbDisqualifiedNorth.Checked = false;
                }
            }
            else
            {
                cbSubstitutionNorth.Checked = false;
                cbDisqualifiedNorth.Checked = false;
            }
        }
        /// <summary>
        /// Writes all four seats back. The null check fails only before GetLabelsAndScores has ever
        /// run. Seats without a row are still passed, and SetCompetitor skips them because their
        /// Wind is null.
        /// </summary>
        private void SetDataIndtScores()
        {
            if (EastCompetitor != null && SouthCompetitor != null && WestCompetitor != null && NorthCompetitor != null)
            {
                SetCompetitor(EastCompetitor);
                SetCompetitor(SouthCompetitor);
                SetCompetitor(WestCompetitor);
                SetCompetitor(NorthCompetitor);
            }
            else
            {
                MessageBox.Show("No competitor data found!");
            }
        }
        /// <summary>
        /// Clears all eight Sub and Dis boxes; each change also fires the partner handler.
        /// </summary>
        private void ResetCheckboxes()
        {
            cbDisqualifiedEast.Checked = false;
            cbDisqualifiedSouth.Checked = false;
            cbDisqualifiedWest.Checked = false;
            cbDisqualifiedNorth.Checked = false;
            cbSubstitutionEast.Checked = false;
            cbSubstitutionSouth.Checked = false;
            cbSubstitutionWest.Checked = false;
            cbSubstitutionNorth.Checked = false;
        }
        /// <summary>
        /// Scans the rows in order and takes the first one whose table cell text equals the
        /// selected table text and whose wind cell equals Wind exactly, case included; later
        /// duplicates are ignored. For session 2 with Globals.SessionColumns of 3, wind, table and
        /// score are read from columns 10, 11 and 12.
        /// </summary>
        private m_Competitor GetCompetitor(string Wind)
        {
            m_Competitor rVal = new m_Competitor();
            // An empty seat has no row: its names and score stay empty and it has no wind.
            rVal.FirstName = "";
            rVal.LastName = "";
            rVal.Score = "";
            int WindColumn = SessionStartColumn + (int.Parse(cbSession.SelectedItem.ToString()) - 1) * Globals.SessionColumns;
            int TableColumn = SessionStartColumn + ((int.Parse(cbSession.SelectedItem.ToString()) - 1) * Globals.SessionColumns) + 1;
            int ScoreColumn = SessionStartColumn + ((int.Parse(cbSession.SelectedItem.ToString()) - 1) * Globals.SessionColumns) + 2;
            for (int i = 0; i < Globals.dsScores.Tables[0].Rows.Count; i = i + 1)
            {
                if (cbTable.SelectedItem.ToString() == Globals.dsScores.Tables[0].Rows[i][TableColumn].ToString() && Wind == Globals.dsScores.Tables[0].Rows[i][WindColumn].ToString())
                {
                    rVal.Wind = Wind;
                    rVal.RowNumber = i;
                    rVal.FirstName = Globals.dsScores.Tables[0].Rows[i][5].ToString();
                    rVal.LastName = Globals.dsScores.Tables[0].Rows[i][6].ToString();
                    rVal.Score = Globals.dsScores.Tables[0].Rows[i][ScoreColumn].ToString();
                    break;
                }

            }
            return rVal;
        }
        /// <summary>
        /// Builds a prefix for every seat but uses only the one matching Competitor.Wind: S when
        /// Sub is checked, else D when Dis is checked, else nothing, followed by the box text as
        /// typed. East with Sub checked and "-500" is therefore stored as "S-500". A Competitor
        /// whose Wind is null or any other value matches no case, and nothing is written.
        /// </summary>
        private void SetCompetitor(m_Competitor Competitor)
        {
            int ScoreColumn = SessionStartColumn + ((int.Parse(cbSession.SelectedItem.ToString()) - 1) * Globals.SessionColumns) + 2;
            string CurrentEast = cbSubstitutionEast.Checked == true ? "S" : cbDisqualifiedEast.Checked == true ? "D" : "";
            string CurrentSouth = cbSubstitutionSouth.Checked == true ? "S" : cbDisqualifiedSouth.Checked == true ? "D" : "";
            string CurrentWest = cbSubstitutionWest.Checked == true ? "S" : cbDisqualifiedWest.Checked == true ? "D" : "";
            string CurrentNorth = cbSubstitutionNorth.Checked == true ? "S" : cbDisqualifiedNorth.Checked == true ? "D" : "";
            switch (Competitor.Wind)
            {
                case "East":
                    Globals.dsScores.Tables[0].Rows[Competitor.RowNumber][ScoreColumn] = CurrentEast + txtEast.Text;
                    break;
                case "South":
                    Globals.dsScores.Tables[0].Rows[Competitor.RowNumber][ScoreColumn] = CurrentSouth + txtSouth.Text;
                    break;
                case "West":
                    Globals.dsScores.Tables[0].Rows[Competitor.RowNumber][ScoreColumn] = CurrentWest + txtWest.Text;
                    break;
                case "North":
                    Globals.dsScores.Tables[0].Rows[Competitor.RowNumber][ScoreColumn] = CurrentNorth + txtNorth.Text;
                    break;
            }
        }
        /// <summary>
        /// Returns Int32.MinValue as a marker, after telling the user, when any box is empty, is
        /// not an integer, or holds a value outside the int range.
        /// </summary>
        private Int32 SumOfValues()
        {
            Int32 SumOfScores = Int32.MinValue;
            try
            {
                SumOfScores = int.Parse(txtEast.Text) + int.Parse(txtSouth.Text) + int.Parse(txtWest.Text) + int.Parse(txtNorth.Text);
            }
            catch
            {
                MessageBox.Show("Values must be integers!");
            }
            return SumOfScores;
        }
        /// <summary>
        /// Continues silently when the four scores sum to zero, asks for confirmation for any other
        /// sum, and refuses after a parse failure. For 1000, -300, -200 and -400 the sum is 100,
        /// and the warning shows that number.
        /// </summary>
        private bool ShouldContinue()
        {
            bool RVal = false;
            Int32 Sum = SumOfValues();
            if (Sum == 0)
            {
                RVal = true;
            }
            else if (Sum != Int32.MinValue)
            {
                if (MessageBox.Show("The sum of values is: " + Sum.ToString() + ", Are you sure you want to continue? ", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    RVal = true;
                }
            }
            return RVal;
        }
        /// <summary>
        /// Fills the box being entered only when it is the one empty box. With South 1000, West
        /// -300 and North -200, entering East sets it to -(1000 - 300 - 200) = -500. If any other
        /// box is not an integer, the parse throws and the box is left empty, and a filled box is
        /// never overwritten.
        /// </summary>
        private void UpdateMissingValue(string MissingWind)
		{
            switch (MissingWind)
            {
                case "East":
                    if (txtEast.Text == "" && txtSouth.Text != "" && txtWest.Text != "" && txtNorth.Text != "")
                    {
                        try
                        {
                            txtEast.Text = (-(int.Parse(txtSouth.Text) + int.Parse(txtWest.Text) + int.Parse(txtNorth.Text))).ToString();
                        }
                        catch
                        {
                        }
                    }
                    break;
                case "South":
                    if (txtEast.Text != "" && txtSouth.Text == "" && txtWest.Text != "" && txtNorth.Text != "")
                    {
                        try
                        {
                            txtSouth.Text = (-(int.Parse(txtEast.Text) + int.Parse(txtWest.Text) + int.Parse(txtNorth.Text))).ToString();
                        }
                        catch
                        {
                        }
                    }
                    break;
                case "West":
                    if (txtSouth.Text != "" && txtEast.Text != "" && txtWest.Text == "" && txtNorth.Text != "")
                    {
                        try
                        {
                            txtWest.Text = (-(int.Parse(txtSouth.Text) + int.Parse(txtEast.Text) + int.Parse(txtNorth.Text))).ToString();
                        }
                        catch
                        {
                        }
                    }
                    break;
                case "North":
                    if (txtSouth.Text != "" && txtWest.Text != "" && txtEast.Text != "" && txtNorth.Text == "")
                    {
                        try
                        {
                            txtNorth.Text = (-(int.Parse(txtSouth.Text) + int.Parse(txtWest.Text) + int.Parse(txtEast.Text))).ToString();
                        }
                        catch
                        {
                        }
                    }
                    break;
            }
        }
        #endregion Methods

        #region Nested Classes (1)

        /// <summary>
        /// Snapshot of one seat. RowNumber indexes Globals.dsScores.Tables[0].Rows, Score is the
        /// raw cell text including any S or D prefix, and Wind stays null when no row matched,
        /// which SetCompetitor treats as nothing to write.
        /// </summary>
        private class m_Competitor
        {
            #region Fields (5)

            public string FirstName;
            public string LastName;
            public int RowNumber;
            public string Score;
            public string Wind;

            #endregion Fields
        }

        #endregion Nested Classes

    }
}
