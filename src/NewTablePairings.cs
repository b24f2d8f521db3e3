/*
 * Dialog that collects the number of sessions and tables for new pairings. Choosing an XML
 * competitors file stores its path in Globals.CompetitorsFile, fills the tables box from
 * Globals.calculate_nr_tables and locks that box. Ok checks each box with
 * Globals.CheckNumericString, writes Globals.Sessions and Globals.TableNr, and closes with
 * DialogResult.OK only if every check passes; otherwise the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Summary description for NewTablePairings.
    /// </summary>
    public class NewTablePairings : System.Windows.Forms.Form
    {
        //*************************
        //-----------------
        // Element Section
        //-----------------
        //*************************

        private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.TextBox SessionNr;
		private System.Windows.Forms.Label Sessions;
		private System.Windows.Forms.Label ParticipantFileText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox TablesNumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button SelectCompetitors;
		private System.Windows.Forms.TextBox SessionsNumber;
		private System.Windows.Forms.OpenFileDialog lfdCompetitors;
		private System.Windows.Forms.Label CompetitorsSelectionLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//********************
		//-----------------
		// Initialisation
		//-----------------
		//********************

		public NewTablePairings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Ok = new System.Windows.Forms.Button();
			this.SessionNr = new System.Windows.Forms.TextBox();
			this.Sessions = new System.Windows.Forms.Label();
			this.ParticipantFileText = new System.Windows.Forms.Label();
			this.SelectCompetitors = new System.Windows.Forms.Button();
			this.lfdCompetitors = new System.Windows.Forms.OpenFileDialog();
			this.CompetitorsSelectionLabel = new System.Windows.Forms.Label();
			this.SessionsNumber = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TablesNumber = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Ok
			// 
			this.Ok.Location = new System.Drawing.Point(288, 40);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(80, 32);
			this.Ok.TabIndex = 14;
			this.Ok.Text = "Ok";
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// SessionNr
			// 
			this.SessionNr.Location = new System.Drawing.Point(80, 24);
			this.SessionNr.Name = "SessionNr";
			this.SessionNr.Size = new System.Drawing.Size(32, 20);
			this.SessionNr.TabIndex = 11;
			this.SessionNr.Text = "";
			// 
			// Sessions
			// 
			this.Sessions.Location = new System.Drawing.Point(8, 32);
			this.Sessions.Name = "Sessions";
			this.Sessions.Size = new System.Drawing.Size(64, 16);
			this.Sessions.TabIndex = 10;
			this.Sessions.Text = "Sessions #:";
			// 
			// ParticipantFileText
			// 
			this.ParticipantFileText.Location = new System.Drawing.Point(8, 8);
			this.ParticipantFileText.Name = "ParticipantFileText";
			this.ParticipantFileText.Size = new System.Drawing.Size(360, 16);
			this.ParticipantFileText.TabIndex = 15;
			this.ParticipantFileText.Text = "No Participant File Selected!";
			// 
			// SelectCompetitors
			// 
			this.SelectCompetitors.Location = new System.Drawing.Point(184, 40);
			this.SelectCompetitors.Name = "SelectCompetitors";
			this.SelectCompetitors.Size = new System.Drawing.Size(96, 32);
			this.SelectCompetitors.TabIndex = 16;
			this.SelectCompetitors.Text = "Select Competitors";
			this.SelectCompetitors.Click += new System.EventHandler(this.SelectCompetitors_Click);
			// 
			// lfdCompetitors
			// 
			this.lfdCompetitors.Filter = "Xml Data|*.xml";
			// 
			// CompetitorsSelectionLabel
			// 
			this.CompetitorsSelectionLabel.Location = new System.Drawing.Point(8, 8);
			this.CompetitorsSelectionLabel.Name = "CompetitorsSelectionLabel";
			this.CompetitorsSelectionLabel.Size = new System.Drawing.Size(360, 16);
			this.CompetitorsSelectionLabel.TabIndex = 19;
			this.CompetitorsSelectionLabel.Text = "No Competitors File Selected!";
			// 
			// SessionsNumber
			// 
			this.SessionsNumber.Location = new System.Drawing.Point(80, 24);
			this.SessionsNumber.Name = "SessionsNumber";
			this.SessionsNumber.Size = new System.Drawing.Size(32, 20);
			this.SessionsNumber.TabIndex = 18;
			this.SessionsNumber.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 17;
			this.label2.Text = "Sessions #:";
			// 
			// TablesNumber
			// 
			this.TablesNumber.Location = new System.Drawing.Point(80, 48);
			this.TablesNumber.Name = "TablesNumber";
			this.TablesNumber.Size = new System.Drawing.Size(32, 20);
			this.TablesNumber.TabIndex = 23;
			this.TablesNumber.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 22;
			this.label3.Text = "Tables #:";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(80, 48);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(32, 20);
			this.textBox3.TabIndex = 21;
			this.textBox3.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 20;
			this.label4.Text = "Rounds #:";
			// 
			// NewTablePairings
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 77);
			this.Controls.Add(this.TablesNumber);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.SessionsNumber);
			this.Controls.Add(this.SessionNr);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.CompetitorsSelectionLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.SelectCompetitors);
			this.Controls.Add(this.ParticipantFileText);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.Sessions);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewTablePairings";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "New Tablepairings";
			this.ResumeLayout(false);

		}
		#endregion

		//*************************
		//-----------------
		// Event Subroutines Section
		//-----------------
		//*************************

		private void SelectCompetitors_Click(object sender, System.EventArgs e)
		{
			// The box is unlocked before the file dialog opens, so cancelling it leaves the table
			// count editable.
			TablesNumber.ReadOnly = false;
			if (lfdCompetitors.ShowDialog() == DialogResult.OK)
			{
				CompetitorsSelectionLabel.Text = lfdCompetitors.FileName;
				Globals.CompetitorsFile = lfdCompetitors.FileName;
				if (lfdCompetitors.FileName == "")
				{
					if (Globals.CheckNumericString(SessionsNumber.Text))
					{
						int.Parse(SessionsNumber.Text);
					}
					else
					{
						MessageBox.Show("Input must be an integer!");
					}
				}
				// After a file is chosen, the table count comes from that file and the box is
				// locked so it cannot be edited by hand.
				TablesNumber.Text = Globals.calculate_nr_tables(lfdCompetitors.FileName).ToString();
				TablesNumber.ReadOnly = true;
			}
		}

		private void Ok_Click(object sender, System.EventArgs e)
		{
			// Despite its name, this flag stays true only while every check passes, and true lets
			// the dialog close.
			bool bHasClosingError = true;
			if (lfdCompetitors.FileName == "")
			{
				if (Globals.CheckNumericString(SessionsNumber.Text))
				{
					Globals.Sessions = int.Parse(SessionsNumber.Text);
				}
				else
				{
					MessageBox.Show("Sessions must be an integer!");
					bHasClosingError = false;
				}
			}
			else
			{
				if (Globals.CheckNumericString(SessionsNumber.Text))
				{
					Globals.Sessions = int.Parse(SessionsNumber.Text);
				}
				else
				{
					MessageBox.Show("Sessions must be an integer!");
					bHasClosingError = false;
				}
			}
			// The tables box must hold a number even when the file-derived count is used instead.
			if (Globals.CheckNumericString(TablesNumber.Text))
			{
				// A positive count from the file wins over the typed value. For example, if the
				// file gives 6 while the box says 4, TableNr becomes 6.
				if (Globals.calculate_nr_tables(lfdCompetitors.FileName) > 0)
				{
					Globals.TableNr = Globals.calculate_nr_tables(lfdCompetitors.FileName);
				}
				else
				{
					Globals.TableNr = int.Parse(TablesNumber.Text);
				}
			}
			else
			{
				MessageBox.Show("Tables must be an integer!");
				bHasClosingError = false;
			}

			// Each failed check has already shown its own message, so up to three boxes can
			// appear. The form then stays open with the entered values so they can be corrected.
			if (bHasClosingError == true) 
			{
				DialogResult = DialogResult.OK;
				this.Close();			
			}

		}
	}
}
