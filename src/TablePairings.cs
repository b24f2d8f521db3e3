/*
 * Editor for the table pairings: a grid showing one row a session and table, each wind holding the
 * position of the competitor in that seat (0 for an empty seat), with menu commands to draw new
 * pairings, load and save them. The file and the data set are shared with the rest of the program
 * through Globals.TablePairingsFile and Globals.dsTablePairings, which the scores settings read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Builds the seating schedule as an int array indexed [session, table, seat], where each cell
    /// holds a competitor's 1-based position in the competitors file. DrawSchedule fills that array
    /// greedily, ScheduleToDataSet turns it into the TablePairing table that ScoresForm.BuildScores
    /// reads, and RepeatedMeetings recounts meetings from the finished array. The choices made in
    /// NewTablePairings and SeatingCheck reach DrawSchedule through Globals (Sessions, TableNr,
    /// chkTeams, chkSeating), so nothing is drawn unless both dialogs close with OK.
    /// </summary>
    public class TablePairings : System.Windows.Forms.Form
    {
        /// <summary>
        /// The seats of a table in the order they are filled: index 0..3 of Globals.Schedule.
        /// </summary>
        public static readonly string[] Winds = { "East", "South", "West", "North" };

        private System.Windows.Forms.MainMenu Files;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem NewPairings;
        private System.Windows.Forms.MenuItem LoadPairings;
        private System.Windows.Forms.MenuItem SavePairings;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.OpenFileDialog ofdTablePairings;
        private System.Windows.Forms.SaveFileDialog sfdTablePairings;
        /// <summary>
        /// Public and read-only; the pairings change only through New or Load here.
        /// </summary>
        public System.Windows.Forms.DataGrid dgTablePairings;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TablePairings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Binds at once when pairings were drawn or loaded before this form opened.
            if (Globals.dsTablePairings != null)
            {
                dgTablePairings.SetDataBinding(Globals.dsTablePairings, "TablePairing");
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
            this.components = new System.ComponentModel.Container();
            this.dgTablePairings = new System.Windows.Forms.DataGrid();
            this.Files = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.NewPairings = new System.Windows.Forms.MenuItem();
            this.LoadPairings = new System.Windows.Forms.MenuItem();
            this.SavePairings = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.ofdTablePairings = new System.Windows.Forms.OpenFileDialog();
            this.sfdTablePairings = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgTablePairings)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTablePairings
            // 
            this.dgTablePairings.DataMember = "";
            this.dgTablePairings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTablePairings.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgTablePairings.Location = new System.Drawing.Point(0, 0);
            this.dgTablePairings.Name = "dgTablePairings";
            this.dgTablePairings.ReadOnly = true;
            this.dgTablePairings.Size = new System.Drawing.Size(496, 345);
            this.dgTablePairings.TabIndex = 0;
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
            this.NewPairings,
            this.LoadPairings,
            this.SavePairings,
            this.menuItem2,
            this.mnuExit});
            this.menuItem1.Text = "Files";
            // 
            // NewPairings
            // 
            this.NewPairings.Index = 0;
            this.NewPairings.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.NewPairings.Text = "&New...";
            this.NewPairings.Click += new System.EventHandler(this.NewPairings_Click);
            // 
            // LoadPairings
            // 
            this.LoadPairings.Index = 1;
            this.LoadPairings.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.LoadPairings.Text = "&Load...";
            this.LoadPairings.Click += new System.EventHandler(this.LoadPairings_Click);
            // 
            // SavePairings
            // 
            this.SavePairings.Index = 2;
            this.SavePairings.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.SavePairings.Text = "&Save...";
            this.SavePairings.Click += new System.EventHandler(this.SavePairings_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 4;
            this.mnuExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // ofdTablePairings
            // 
            this.ofdTablePairings.Filter = "Xml Data|*.xml";
            // 
            // sfdTablePairings
            // 
            this.sfdTablePairings.FileName = "Tablepairingsnew.xml";
            this.sfdTablePairings.Filter = "Xml Data|*.xml";
            // 
            // TablePairings
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 345);
            this.Controls.Add(this.dgTablePairings);
            this.Menu = this.Files;
            this.Name = "TablePairings";
            this.Text = "Tablepairings";
            ((System.ComponentModel.ISupportInitialize)(this.dgTablePairings)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Asks for the sessions, competitors and tables, then for the seating rules, draws the
        /// schedule and shows the pairs of competitors that meet more than once.
        /// </summary>
        private void NewPairings_Click(object sender, System.EventArgs e)
        {
            // Each dialog is disposed before the next opens; cancelling either leaves the current
            // schedule and data set as they were.
            using (NewTablePairings NTPForm = new NewTablePairings())
            {
                if (NTPForm.ShowDialog() != DialogResult.OK)
                    return;
            }
            using (SeatingCheck SCForm = new SeatingCheck())
            {
                if (SCForm.ShowDialog() != DialogResult.OK)
                    return;
            }

            string[] Names;
            string[] Teams;
            // Names label the report of repeated meetings, and Teams drive the team rule of the
            // draw.
            ReadCompetitors(out Names, out Teams);

            // Globals.Schedule is replaced before the data set, so both describe the same draw.
            Globals.Schedule = DrawSchedule(Globals.Sessions, Globals.TableNr, Teams, Globals.chkTeams, Globals.chkSeating);
            Globals.dsTablePairings = ScheduleToDataSet(Globals.Schedule);
            dgTablePairings.SetDataBinding(Globals.dsTablePairings, "TablePairing");
            // The title loses its file name because the new draw is not saved yet;
            // Globals.TablePairingsFile still holds the old name.
            this.Text = "Tablepairings";

            Globals.Headline = "Competitors meeting more than once";
            // Recounted from the finished schedule; the confirmation dialog is created after
            // Headline and this list are set in Globals.
            Globals.ResultListForDebug = RepeatedMeetings(Globals.Schedule, Names);
            using (CompetitorPairingConfirmation CPCForm = new CompetitorPairingConfirmation())
            {
                CPCForm.ShowDialog();
            }
        }

        private void LoadPairings_Click(object sender, System.EventArgs e)
        {
            if (ofdTablePairings.ShowDialog() == DialogResult.OK)
            {
                DataSet dsTablePairings = new DataSet();
                // InferSchema ignores any inline schema, so every cell comes back as a string;
                // BuildScores compares session and seat values as text for this reason.
                dsTablePairings.ReadXml(ofdTablePairings.FileName, XmlReadMode.InferSchema);
                Globals.TablePairingsFile = ofdTablePairings.FileName;
                Globals.dsTablePairings = dsTablePairings;
                dgTablePairings.SetDataBinding(Globals.dsTablePairings, "TablePairing");
                this.Text = "Tablepairings - " + Globals.TablePairingsFile;
            }
        }

        private void SavePairings_Click(object sender, System.EventArgs e)
        {
            // Guards Save before anything has been drawn or loaded.
            if (Globals.dsTablePairings == null)
            {
                MessageBox.Show("There are no tablepairings to save");
                return;
            }
            if (sfdTablePairings.ShowDialog() == DialogResult.OK)
            {
                Globals.TablePairingsFile = sfdTablePairings.FileName;
                // The schema is written inline, though LoadPairings infers its own on reading.
                Globals.dsTablePairings.WriteXml(Globals.TablePairingsFile, XmlWriteMode.WriteSchema);
                this.Text = "Tablepairings - " + Globals.TablePairingsFile;
            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The competitors of Globals.CompetitorsFile in file order, or with no file TableNr x 4
        /// competitors without teams, named by position.
        /// </summary>
        private static void ReadCompetitors(out string[] Names, out string[] Teams)
        {
            // A null or empty file name falls back to placeholder competitors.
            if (Globals.CompetitorsFile != null && Globals.CompetitorsFile != "")
            {
                DataSet dsCompetitors = new DataSet();
                dsCompetitors.ReadXml(Globals.CompetitorsFile, XmlReadMode.InferSchema);
                DataTable dtCompetitors = dsCompetitors.Tables["Competitor"];
                // A file without a Competitor table gives zero competitors, and DrawSchedule then
                // seats nobody.
                int Count = dtCompetitors == null ? 0 : dtCompetitors.Rows.Count;
                Names = new string[Count];
                Teams = new string[Count];
                for (int i = 0; i < Count; i++)
                {
                    Names[i] = ScoresForm.CellText(dtCompetitors.Rows[i], "FirstName") + " " + ScoresForm.CellText(dtCompetitors.Rows[i], "LastName");
                    Teams[i] = ScoresForm.CellText(dtCompetitors.Rows[i], "Team");
                }
            }
            else
            {
                // Enough placeholders to fill every seat; e.g. 5 tables give "Competitor 1" to
                // "Competitor 20". Their teams are empty, so the team rule never applies to them.
                Names = new string[Globals.TableNr * 4];
                Teams = new string[Globals.TableNr * 4];
                for (int i = 0; i < Names.Length; i++)
                {
                    Names[i] = "Competitor " + (i + 1);
                    Teams[i] = "";
                }
            }
        }

        /// <summary>
        /// Draws [session, table, seat] for competitors 1..Teams.Length. Session by session, table
        /// by table and seat by seat, it seats the unplaced competitor of lowest cost, the lowest
        /// position on a tie: 10000 for each team-mate already at the table (with No team
        /// matchup), 100 for each earlier meeting with those at the table, and 1 for each earlier
        /// session at this table (with Table shift). Seats left over stay 0.
        /// </summary>
        public static int[, ,] DrawSchedule(int Sessions, int Tables, string[] Teams, bool NoTeamMatchup, bool TableShift)
        {
            int Count = Teams.Length;
            int[, ,] Schedule = new int[Sessions, Tables, 4];
            // Meeting counts between positions; index 0 stays unused because a seat checked as
            // Other was filled earlier in the same table.
            int[,] Meetings = new int[Count + 1, Count + 1];
            // Where each competitor has sat so far, read by the table-shift cost.
            List<SessionAndTable>[] Seats = new List<SessionAndTable>[Count + 1];
            for (int c = 1; c <= Count; c++)
            {
                Seats[c] = new List<SessionAndTable>();
            }

            for (int Session = 1; Session <= Sessions; Session++)
            {
                // Reset each session, so every competitor can be seated once per session.
                bool[] Placed = new bool[Count + 1];
                for (int Table = 1; Table <= Tables; Table++)
                {
                    for (int Seat = 0; Seat < 4; Seat++)
                    {
                        // Stays 0 only when every competitor is already placed in this session.
                        int Best = 0;
                        int BestCost = int.MaxValue;
                        for (int c = 1; c <= Count; c++)
                        {
                            if (Placed[c])
                                continue;
                            int Cost = 0;
                            for (int Other = 0; Other < Seat; Other++)
                            {
                                int o = Schedule[Session - 1, Table - 1, Other];
                                // An empty team never counts as a match. One team-mate costs as
                                // much as 100 earlier meetings, so the team rule wins over any
                                // smaller meeting count.
                                if (NoTeamMatchup && Teams[c - 1] != "" && Teams[c - 1] == Teams[o - 1])
                                    Cost += 10000;
                                // Example: a competitor who met two of the three people already
                                // seated once each costs 200.
                                Cost += 100 * Meetings[c, o];
                            }
                            if (TableShift)
                            {
                                foreach (SessionAndTable Earlier in Seats[c])
                                {
                                    // At most one point per earlier session, so this decides only
                                    // between candidates of equal meeting cost while there are at
                                    // most 100 sessions.
                                    if (Earlier.Table == Table)
                                        Cost++;
                                }
                            }
                            // Strictly less, so the lowest position wins a tie.
                            if (Cost < BestCost)
                            {
                                Best = c;
                                BestCost = Cost;
                            }
                        }
                        // Leaves the remaining seats at 0; e.g. 18 competitors at 5 tables seat
                        // two at table 5 and leave two zeros.
                        if (Best == 0)
                            break;
                        Placed[Best] = true;
                        Schedule[Session - 1, Table - 1, Seat] = Best;
                        // Only Table is read back from this record, by the table-shift cost.
                        Seats[Best].Add(new SessionAndTable(Session, Table, Seat));
                    }
                    // The meetings are counted once the table is done, so they weigh on later
                    // sessions.
                    AddMeetings(Meetings, Schedule, Session, Table);
                }
            }
            return Schedule;
        }

        /// <summary>
        /// Counts one meeting for every pair of competitors seated at this table in this session.
        /// </summary>
        private static void AddMeetings(int[,] Meetings, int[, ,] Schedule, int Session, int Table)
        {
            // Counts each of the six seat pairs once, skips empty seats, and keeps the matrix
            // symmetric.
            for (int a = 0; a < 4; a++)
            {
                for (int b = a + 1; b < 4; b++)
                {
                    int First = Schedule[Session - 1, Table - 1, a];
                    int Second = Schedule[Session - 1, Table - 1, b];
                    if (First != 0 && Second != 0)
                    {
                        Meetings[First, Second]++;
                        Meetings[Second, First]++;
                    }
                }
            }
        }

        /// <summary>
        /// One line for each pair of competitors that meets more than once: both names and how often.
        /// </summary>
        public static List<string> RepeatedMeetings(int[, ,] Schedule, string[] Names)
        {
            // Names.Length must be at least the highest position in the schedule, or indexing here
            // goes out of range.
            int[,] Meetings = new int[Names.Length + 1, Names.Length + 1];
            for (int Session = 1; Session <= Schedule.GetLength(0); Session++)
            {
                for (int Table = 1; Table <= Schedule.GetLength(1); Table++)
                {
                    AddMeetings(Meetings, Schedule, Session, Table);
                }
            }

            List<string> Result = new List<string>();
            for (int a = 1; a <= Names.Length; a++)
            {
                for (int b = a + 1; b <= Names.Length; b++)
                {
                    // One meeting is expected, so only counts above one are listed, e.g. "A - B: 2
                    // times".
                    if (Meetings[a, b] > 1)
                    {
                        Result.Add(Names[a - 1] + " - " + Names[b - 1] + ": " + Meetings[a, b] + " times");
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// The pairings file's layout: table TablePairing, one row a session and table.
        /// </summary>
        public static DataSet ScheduleToDataSet(int[, ,] Schedule)
        {
            // Columns are ints here; the same layout read back from a file with an inferred schema
            // holds strings.
            DataSet dsTablePairings = new DataSet("NewDataSet");
            DataTable dtTablePairings = dsTablePairings.Tables.Add("TablePairing");
            dtTablePairings.Columns.Add("Session", typeof(int));
            dtTablePairings.Columns.Add("Table", typeof(int));
            foreach (string Wind in Winds)
            {
                dtTablePairings.Columns.Add(Wind, typeof(int));
            }
            for (int Session = 1; Session <= Schedule.GetLength(0); Session++)
            {
                for (int Table = 1; Table <= Schedule.GetLength(1); Table++)
                {
                    // Seat values go in East, South, West, North order, the same order as Winds.
                    dtTablePairings.Rows.Add(Session, Table, Schedule[Session - 1, Table - 1, 0], Schedule[Session - 1, Table - 1, 1],
                        Schedule[Session - 1, Table - 1, 2], Schedule[Session - 1, Table - 1, 3]);
                }
            }
            return dsTablePairings;
        }
    }
}
