/*
 * Builds a dialog for one table's scores: a table-name label, a name label and score box for each
 * of the four seats, a substitute check box, and OK and Cancel buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
	public class TableScores : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblEastName;
        private System.Windows.Forms.TextBox txtEastScore;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.TextBox txtSouthScore;
        private System.Windows.Forms.Label lblSouthName;
        private System.Windows.Forms.TextBox txtWestScore;
        private System.Windows.Forms.Label lblWestName;
        private System.Windows.Forms.TextBox txtNorthScore;
        private System.Windows.Forms.Label lblNorthName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Sits on the east seat's row, between its name label and score box.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSubstitute;
		private System.ComponentModel.Container components = null;

		public TableScores()
		{
			InitializeComponent();
		}

		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Labels cannot take focus, so Tab moves through the score boxes east, south, west, north,
		/// then OK, Cancel and, last, the check box.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblEastName = new System.Windows.Forms.Label();
            this.txtEastScore = new System.Windows.Forms.TextBox();
            this.lblTableName = new System.Windows.Forms.Label();
            this.txtSouthScore = new System.Windows.Forms.TextBox();
            this.lblSouthName = new System.Windows.Forms.Label();
            this.txtWestScore = new System.Windows.Forms.TextBox();
            this.lblWestName = new System.Windows.Forms.Label();
            this.txtNorthScore = new System.Windows.Forms.TextBox();
            this.lblNorthName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkSubstitute = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblEastName
            // 
            this.lblEastName.Location = new System.Drawing.Point(16, 56);
            this.lblEastName.Name = "lblEastName";
            this.lblEastName.Size = new System.Drawing.Size(100, 23);
            this.lblEastName.TabIndex = 0;
            // 
            // txtEastScore
            // 
            this.txtEastScore.Location = new System.Drawing.Point(297, 59);
            this.txtEastScore.Name = "txtEastScore";
            this.txtEastScore.Size = new System.Drawing.Size(100, 20);
            this.txtEastScore.TabIndex = 1;
            // 
            // lblTableName
            // 
            this.lblTableName.Location = new System.Drawing.Point(72, 16);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(100, 23);
            this.lblTableName.TabIndex = 2;
            // 
            // txtSouthScore
            // 
            this.txtSouthScore.Location = new System.Drawing.Point(297, 91);
            this.txtSouthScore.Name = "txtSouthScore";
            this.txtSouthScore.Size = new System.Drawing.Size(100, 20);
            this.txtSouthScore.TabIndex = 4;
            // 
            // lblSouthName
            // 
            this.lblSouthName.Location = new System.Drawing.Point(16, 88);
            this.lblSouthName.Name = "lblSouthName";
            this.lblSouthName.Size = new System.Drawing.Size(100, 23);
            this.lblSouthName.TabIndex = 3;
            // 
            // txtWestScore
            // 
            this.txtWestScore.Location = new System.Drawing.Point(297, 123);
            this.txtWestScore.Name = "txtWestScore";
            this.txtWestScore.Size = new System.Drawing.Size(100, 20);
            this.txtWestScore.TabIndex = 6;
            // 
            // lblWestName
            // 
            this.lblWestName.Location = new System.Drawing.Point(16, 120);
            this.lblWestName.Name = "lblWestName";
            this.lblWestName.Size = new System.Drawing.Size(100, 23);
            this.lblWestName.TabIndex = 5;
            // 
            // txtNorthScore
            // 
            this.txtNorthScore.Location = new System.Drawing.Point(297, 155);
            this.txtNorthScore.Name = "txtNorthScore";
            this.txtNorthScore.Size = new System.Drawing.Size(100, 20);
            this.txtNorthScore.TabIndex = 8;
            // 
            // lblNorthName
            // 
            this.lblNorthName.Location = new System.Drawing.Point(16, 152);
            this.lblNorthName.Name = "lblNorthName";
            this.lblNorthName.Size = new System.Drawing.Size(100, 23);
            this.lblNorthName.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(241, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(321, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSubstitute
            // 
            this.chkSubstitute.AutoSize = true;
            this.chkSubstitute.Location = new System.Drawing.Point(164, 59);
            this.chkSubstitute.Name = "chkSubstitute";
            this.chkSubstitute.Size = new System.Drawing.Size(15, 14);
            this.chkSubstitute.TabIndex = 12;
            this.chkSubstitute.UseVisualStyleBackColor = true;
            // 
            // TableScores
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(409, 213);
            this.Controls.Add(this.chkSubstitute);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNorthScore);
            this.Controls.Add(this.txtWestScore);
            this.Controls.Add(this.txtSouthScore);
            this.Controls.Add(this.txtEastScore);
            this.Controls.Add(this.lblNorthName);
            this.Controls.Add(this.lblWestName);
            this.Controls.Add(this.lblSouthName);
            this.Controls.Add(this.lblTableName);
            this.Controls.Add(this.lblEastName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableScores";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "TableScores";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
            
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			
		}
	}
}
