/*
 * A small dialog lists the session numbers from 1 to Globals.Sessions. When OK is pressed, it
 * stores the chosen number in Globals.CurrentSession and closes with DialogResult.OK. The caller
 * can then read that global.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Mahjong_Tournament_Organizer 
{
	//Used to display an input window asking the user to choose the session to print a score sheet
	public class SessionSelection : System.Windows.Forms.Form
	{
		#region Class Variables
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbSession;
		private System.ComponentModel.Container components;
		#endregion

		public SessionSelection()
		{
			InitializeComponent();
			cbSession.Items.Clear();
			// The items are strings, so btnOk_Click parses the chosen one back into an int; index
			// 0 preselects session 1.
			for(int i=1; i<=Globals.Sessions; i++) cbSession.Items.Add(i.ToString());
			cbSession.SelectedIndex=0;
			label1.Text=Globals.strfrmSessionSelectionLabeltext;
		}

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
			this.btnOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cbSession = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(72, 34);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(145, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Select printing session";
			// 
			// cbSession
			// 
			this.cbSession.Location = new System.Drawing.Point(159, 8);
			this.cbSession.Name = "cbSession";
			this.cbSession.Size = new System.Drawing.Size(40, 21);
			this.cbSession.TabIndex = 3;
			// 
			// SessionSelection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(211, 61);
			this.Controls.Add(this.cbSession);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SessionSelection";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Session Selection";
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>Reads and saves the selected session for printing, warns if it is not a number</summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If nothing is selected, SelectedItem is null and ToString throws. The bare catch
				// shows the warning, and the dialog stays open without a result.
				Globals.CurrentSession=int.Parse(cbSession.SelectedItem.ToString());
				this.DialogResult=DialogResult.OK;
				this.Close();
			}
			catch{MessageBox.Show(this,"The session must be a number!","Warning!");}
		}

		private void txtSession_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Return runs the same path as clicking OK.
			if (e.KeyCode==Keys.Return)btnOk_Click(sender, e);
		}
		#endregion
	}
}
