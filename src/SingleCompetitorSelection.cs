/*
 * Offers a drop-down of competitor names from the first score table. On Ok, it stores the chosen
 * competitor's row position, counting from 1, in Globals.SingleCompetitorSelect and sets an OK
 * dialog result. Names are also kept in a side array in row order because the combo box is sorted,
 * so its indexes no longer match rows; the selection is mapped back by comparing name text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
	public class SingleCompetitorSelection : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox ddlCompetitorNames;

		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Pairs a display name with its 1-based row position in the score table.
        /// </summary>
        private class CompetitorNameNumber
        {
            private Int32 _Number;
            private String _Name;

            public int Number
            {
                get
                {
                    return _Number;
                }
                set
                {
                    _Number = value;
                }
            }
            public String Name
            {
                get
                {
                    return _Name;
                }

                set
                {
                    _Name = value;
                }
            }
            
        }

        private CompetitorNameNumber[] PNN;

        public SingleCompetitorSelection()
		{
			InitializeComponent();

			// The list is filled only when the first table has at least one row.
			if (Globals.dsScores.Tables.Count > 0 && Globals.dsScores.Tables[0].Rows.Count > 0 )
			{
				PrepareCompetitorNames();
			}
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

	
		private void InitializeComponent()
		{
            this.btnOk = new System.Windows.Forms.Button();
            this.ddlCompetitorNames = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(208, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ddlCompetitorNames
            // 
            this.ddlCompetitorNames.Location = new System.Drawing.Point(8, 8);
            this.ddlCompetitorNames.Name = "ddlCompetitorNames";
            this.ddlCompetitorNames.Size = new System.Drawing.Size(192, 21);
            this.ddlCompetitorNames.TabIndex = 1;
            // 
            // SingleCompetitorSelection
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(256, 34);
            this.Controls.Add(this.ddlCompetitorNames);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SingleCompetitorSelection";
            this.Text = "Select Competitor";
            this.ResumeLayout(false);

		}

		
		private void PrepareCompetitorNames()
		{
			ddlCompetitorNames.Items.Clear();

            PNN = new CompetitorNameNumber[Globals.dsScores.Tables[0].Rows.Count];
            
            		
			for ( int Index = 0 ; Index < Globals.dsScores.Tables[0].Rows.Count; Index++)
			{
				ddlCompetitorNames.Items.Add(Globals.dsScores.Tables[0].Rows[Index]["FirstName"].ToString() + " " + Globals.dsScores.Tables[0].Rows[Index]["LastName"].ToString());

                PNN[Index] = new CompetitorNameNumber();

                PNN[Index].Name = Globals.dsScores.Tables[0].Rows[Index]["FirstName"].ToString() + " " + Globals.dsScores.Tables[0].Rows[Index]["LastName"].ToString();
                PNN[Index].Number = Index + 1;
			}

			
			// Sorting happens after all items are added, so index 0 is the alphabetically first
			// name, which is preselected.
			ddlCompetitorNames.Sorted = true;
			ddlCompetitorNames.SelectedIndex = 0;

		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// An empty list, or typed text that is no name in it, selects nobody.
			if (ddlCompetitorNames.SelectedIndex == -1)
			{
				Close();
				return;
			}
			for (int Index = 0 ; Index < Globals.dsScores.Tables[0].Rows.Count; Index++)
			{
				// Matches on the full "FirstName LastName" text, so two competitors with the same
				// name resolve to the earlier row.
				if ( PNN[Index].Name  == ddlCompetitorNames.Items[ddlCompetitorNames.SelectedIndex].ToString())
				{
                    Globals.SingleCompetitorSelect = PNN[Index].Number;
                    this.DialogResult = DialogResult.OK;
                    break;
                    
				}
			}
			Close();
		}
	}
}
