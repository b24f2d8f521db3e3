/*
 * Shows a full-screen, black, borderless list of competitor or team standings that scrolls upward
 * without stopping. A 50 ms timer moves a shared vertical offset up by 2 pixels and forces a
 * repaint. OnPaint then draws every row at that offset plus 45 pixels per row slot.
 * Globals.SDFormShowType picks which list is drawn. In the two Alternate modes the timer switches
 * between the lists each time one has scrolled off the top. Any mouse click or key press closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;


namespace Mahjong_Tournament_Organizer
{
	public class ScoresDisplay : System.Windows.Forms.Form
	{
		#region Class Variables
		public DataSet dsScores;
		/// <summary>
		/// PrepareScoresDisplay replaces this with the caller's table, so the caller's own table is
		/// the one that gets reordered and painted.
		/// </summary>
		public DataTable dtScores;
		const int SessionStartColumn=6; //column where the sessions start for the grid
		/// <summary>
		/// Pixel pitch between row slots; each row's boxes are 40 pixels high, which leaves a
		/// 5-pixel gap.
		/// </summary>
		const int verticaldistance=45;
		private Brush _backColor = Brushes.Black;
		private Brush _fontColor = Brushes.White;
		private RectangleF BoxRectangle;
		/// <summary>
		/// SF is set to right alignment (used for the rank column) and SFL to left alignment in
		/// PrepareScoresDisplay, so the parameterless constructor leaves both at their defaults.
		/// </summary>
		private StringFormat SF=new StringFormat();
		private StringFormat SFL=new StringFormat();
		/// <summary>
		/// Each paint points this at SFL rather than creating a new object, so it is disposed
		/// through SFL.
		/// </summary>
		private StringFormat SFScore;
		
		private Font sdfmicro=new Font("Arial", 8);
		private Font sdfmicrobold=new Font("Arial", 8, FontStyle.Bold);
		private Font sdfsmall=new Font("Arial", 10);
		private Font sdfsmallbold=new Font("Arial", 10, FontStyle.Bold);
		private Font sdfmedium=new Font("Arial", 12);
		private Font sdfmediumbold=new Font("Arial", 12, FontStyle.Bold);
		private Font sdfbig=new Font("Arial", 16);
		private Font sdfbigbold=new Font("Arial", 16, FontStyle.Bold);
		private Font sdfhuge=new Font("Arial", 24);
		private Font sdfhugebold=new Font("Arial", 24, FontStyle.Bold);
		/// <summary>
		/// Y coordinate of row slot 0 in client pixels; it falls by 2 on each tick and can go far
		/// below zero as rows leave the top.
		/// </summary>
		private int MovementFactor;
		private int StartingMovementFactor;
		/// <summary>
		/// Stays true until the first paint, which is the earliest point where the visible height
		/// is known.
		/// </summary>
		private bool StartingScroll=true;
		private System.Windows.Forms.Timer timerMovement;
		private System.ComponentModel.IContainer components;
		#endregion

		public ScoresDisplay()
		{
			InitializeComponent();
		}

		public ScoresDisplay(DataSet _dsScores, DataTable _dtScores)
		{
			InitializeComponent();
			PrepareScoresDisplay(_dsScores,_dtScores);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Fonts and string formats are created once per form and shared by every paint, so
				// they are released here rather than after each draw.
				foreach (IDisposable Drawing in new IDisposable[] { sdfmicro, sdfmicrobold, sdfsmall, sdfsmallbold, sdfmedium, sdfmediumbold, sdfbig, sdfbigbold, sdfhuge, sdfhugebold, SF, SFL })
					Drawing.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.dsScores = new System.Data.DataSet();
			this.dtScores = new System.Data.DataTable();
			this.timerMovement = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dsScores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtScores)).BeginInit();
			// 
			// dsScores
			// 
			this.dsScores.DataSetName = "NewDataSet";
			this.dsScores.Locale = new System.Globalization.CultureInfo("da-DK");
			this.dsScores.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dtScores});
			// 
			// dtScores
			// 
			dtScores.TableName = "Scores";
			// 
			// timerMovement
			// 
			this.timerMovement.Enabled = true;
			this.timerMovement.Interval = 50;
			this.timerMovement.Tick += new System.EventHandler(this.timerMovement_Tick);
			// 
			// ScoresDisplay
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ScoresDisplay";
			this.Text = "ScoresDisplay";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScoresDisplay_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScoresDisplay_MouseDown);
			((System.ComponentModel.ISupportInitialize)(this.dsScores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtScores)).EndInit();

		}
		#endregion

		#region Event Handlers
		private void ScoresDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Close();
		}

		private void ScoresDisplay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.Close();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;

			// Double buffering is switched on because the whole list is redrawn every 50 ms, and
			// drawing straight to the screen would flicker.
			this.SetStyle(ControlStyles.UserPaint |
			ControlStyles.AllPaintingInWmPaint |
			ControlStyles.DoubleBuffer, true);

			if(StartingScroll)
			{
				// Starting at the bottom edge of the visible area makes the first row enter from
				// below the screen.
				StartingMovementFactor=(int)e.Graphics.VisibleClipBounds.Bottom;
				MovementFactor=StartingMovementFactor;
				StartingScroll=false;
			}

			this.BackColor=Color.Black;
			// Any other value leaves only the black background.
			switch(Globals.SDFormShowType)
			{
				case "Player":
					alignCompetitorsScoresPaint(e);
					break;
				case "Team":
					alignTeamsScoresPaint(e);
					break;
				case "AlternatePlayer":
					alignCompetitorsScoresPaint(e);
					break;
				case "AlternateTeam":
					alignTeamsScoresPaint(e);
					break;
			}

		}

		private void timerMovement_Tick(object sender, System.EventArgs e)
		{
			switch(Globals.SDFormShowType)
			{
				// A pass ends once MovementFactor is at or below -45 × row count, meaning every
				// slot has gone above the top. For example, 20 rows on a 1080-pixel screen take
				// (1080+900)/2 = 990 ticks, about 49.5 s, before the list wraps to the bottom. The
				// count includes disqualified rows, which the paint skips.
				case "Player":
					//Print competitors list that scrolls from bottom to top
					if(MovementFactor>(-verticaldistance*dtScores.Rows.Count))
					{
						MovementFactor=MovementFactor-2;
					}
					else
					{
						MovementFactor=StartingMovementFactor;
					}
					//Force the screen to redraw
					this.Invalidate();
					break;
				case "Team":
					//Print Team list that scrolls from bottom to top
					if(MovementFactor>(-verticaldistance*Globals.TeamOrderList.Length))
					{
						MovementFactor=MovementFactor-2;
					}
					else
					{
						MovementFactor=StartingMovementFactor;
					}
					//Force the screen to redraw
					this.Invalidate();
					break;
				// At the wrap the show type is flipped, so the next paint draws the other list
				// from the bottom; the Alternate modes keep switching in this way.
				case "AlternatePlayer":
					//Print competitors list that stops at the top, clears and scrolls team list from the bottom
					if(MovementFactor>(-verticaldistance*dtScores.Rows.Count))
					{
						MovementFactor=MovementFactor-2;
					}
					else
					{
						MovementFactor=StartingMovementFactor;
						Globals.SDFormShowType="AlternateTeam";
					}
					//Force the screen to redraw
					this.Invalidate();
					break;
				case "AlternateTeam":
					//Print Team list that stops at the top, clears and scrolls competitors list from the bottom
					if(MovementFactor>(-verticaldistance*Globals.TeamOrderList.Length))
					{
						MovementFactor=MovementFactor-2;
					}
					else
					{
						MovementFactor=StartingMovementFactor;
						Globals.SDFormShowType="AlternatePlayer";
					}
					//Force the screen to redraw
					this.Invalidate();
					break;
			}
		}
		#endregion

		#region Procedures
		/// <summary>
		/// Sorts the rows in place inside the same table object, because dtScores and _dtScores are
		/// the same reference after the assignment.
		/// </summary>
		private void PrepareScoresDisplay(DataSet _dsScores, DataTable _dtScores)
		{
			dsScores=_dsScores;
			dtScores=_dtScores;
			int iRows=_dtScores.Rows.Count;
			if(iRows>0)
			{
				// The empty filter selects all rows. Rows are ordered by table points, then total
				// score, both descending, and Sorting breaks ties in ascending order.
				DataRow[] drsToAdd=_dtScores.Select("","Total Table Points DESC, Total Score DESC, Sorting ASC");
				foreach(DataRow dr in drsToAdd)
				{
					// ImportRow appends copies to the end of the same table. Removing the first
					// iRows rows afterwards leaves only the sorted copies. For example, A,B,C
					// sorted as C,A,B becomes A,B,C,C',A',B', then C',A',B'.
					dtScores.ImportRow(dr);
				}
				//Clear the old rows
				for(int i=0;i<iRows;i++) dtScores.Rows.RemoveAt(0);
			}
			SF.Alignment=StringAlignment.Far;
			SFL.Alignment=StringAlignment.Near;
		}

		private void alignCompetitorsScoresPaint(PaintEventArgs e)
		{
			Font _sdfhugebold=sdfhugebold;
			Font _sdfhuge=sdfhuge;
			SFScore=SFL;
			// The counter lives in Globals and is rebuilt on every paint, so its value reflects
			// only the latest frame.
			Globals.DisqualifiedCompetitorCount=0;
			
			// A row whose "Session 1" value contains a D in either case is not drawn, and each
			// later row moves up one slot. For example, with row 2 disqualified, row 3 is drawn in
			// slot 2 with rank 3.
			for(int i=0;i<dtScores.Rows.Count; i++)
			{
				
				//Do not print Disqualified competitors
				if(!dtScores.Rows[i]["Session 1"].ToString().ToUpper().Contains("D"))
				{
					//If the cohordinates are inside the visible controlsbounds then print
					if(MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance>-40 && MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance<(1500))		//the value 1500 is aprox. the maximum height
					{
						//"Rank" or number column
						BoxRectangle=new RectangleF(45, (MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance), 53, 40);
						// The row is drawn only while its top lies between -40 and 1500 pixels,
						// which skips rows that are off screen. The rank is the row's position
						// among the rows drawn so far.
						e.Graphics.DrawString((i+1-Globals.DisqualifiedCompetitorCount).ToString(),_sdfhugebold,_fontColor,BoxRectangle,SF);
						
						//Competitor name
						if(i>0)BoxRectangle=new RectangleF(123, (MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance), 358, 240);
						else BoxRectangle=new RectangleF(113+i*5, (MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance), 458, 240);
						// For the first row, the name box starts further left (113) and is wider
						// (458), to fit the larger font.
						e.Graphics.DrawString(dtScores.Rows[i]["FirstName"].ToString()+" "+dtScores.Rows[i]["LastName"].ToString(),_sdfhuge,_fontColor,BoxRectangle,SFL);
					
						// Total table points column can be modified
						if(Globals.UseTablePoints)
						{
							// The table points column appears only when Globals.UseTablePoints is
							// set. Its x positions are measured from the form's right edge, and
							// the first row uses wider boxes shifted right.
							if(i>0)BoxRectangle=new RectangleF(this.Bounds.Right-290,(MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance),65,40);
							else BoxRectangle=new RectangleF(this.Bounds.Right-225,(MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance),100,40);
							e.Graphics.DrawString(dtScores.Rows[i]["Total Table Points"].ToString(),_sdfhugebold,_fontColor,BoxRectangle,SFScore);
						}

						//Total score column
						if(i>0)BoxRectangle=new RectangleF(this.Bounds.Right-225,(MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance),100,40);
						else BoxRectangle=new RectangleF(this.Bounds.Right-175,(MovementFactor+(i-Globals.DisqualifiedCompetitorCount)*verticaldistance),140,40);
						e.Graphics.DrawString(dtScores.Rows[i]["Total Score"].ToString(),_sdfhuge,_fontColor,BoxRectangle,SFScore);
					}

					//Make the 1st row font a little bigger
					if(i==0)
					{
						// The switch is keyed on index 0, so every row after it uses 16 pt fonts
						// instead of 24 pt.
						_sdfhugebold=sdfbigbold;
						_sdfhuge=sdfbig;
					}
				}
				else
				{
					//Keep track of how many disqualified competitors are found
					Globals.DisqualifiedCompetitorCount++;
				}
			}
		}

		/// <summary>
		/// Uses the same layout as the competitor list, but takes rows from Globals.TeamOrderList
		/// in their stored order and skips none of them.
		/// </summary>
		private void alignTeamsScoresPaint(PaintEventArgs e)
		{
			Font _sdfhugebold=sdfhugebold;
			Font _sdfhuge=sdfhuge;
			SFScore=SFL;
			for (int i=0;i<Globals.TeamOrderList.Length; i++)
			{
				if(MovementFactor+i*verticaldistance>-40 && MovementFactor+i*verticaldistance<(1500))
				{
					//"Rank" or number column
					BoxRectangle=new RectangleF(55, (MovementFactor+i*verticaldistance), 33, 40);
					e.Graphics.DrawString((i+1).ToString(),_sdfhugebold,_fontColor,BoxRectangle,SF);
					
					//Team name
					if(i>0)BoxRectangle=new RectangleF(123, (MovementFactor+i*verticaldistance), 358, 40);
					else BoxRectangle=new RectangleF(113+i*5, (MovementFactor+i*verticaldistance), 458, 40);
					e.Graphics.DrawString(Globals.TeamOrderList[i].TeamName.ToString(),_sdfhuge,_fontColor,BoxRectangle,SFL);
				
					// Total table points column can be modified
					if(Globals.UseTablePoints)
					{
						if(i>0)BoxRectangle=new RectangleF(this.Bounds.Right-290,(MovementFactor+i*verticaldistance),65,40);
						else BoxRectangle=new RectangleF(this.Bounds.Right-225,(MovementFactor+i*verticaldistance),100,40);
						e.Graphics.DrawString(Globals.TeamOrderList[i].SessionTotalTablePoints.ToString(),_sdfhugebold,_fontColor,BoxRectangle,SFScore);
					}

					//Total score column
					if(i>0)BoxRectangle=new RectangleF(this.Bounds.Right-225,(MovementFactor+i*verticaldistance),100,40);
					else BoxRectangle=new RectangleF(this.Bounds.Right-175,(MovementFactor+i*verticaldistance),140,40);
					e.Graphics.DrawString(Globals.TeamOrderList[i].SessionTotalScore.ToString(),_sdfhuge,_fontColor,BoxRectangle,SFScore);
				}

				//Make the 1st row font a little bigger
				if(i==0)
				{
					_sdfhugebold=sdfbigbold;
					_sdfhuge=sdfbig;
				}
			}
		}
		#endregion
	}
}
