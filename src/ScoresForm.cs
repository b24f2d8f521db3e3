/*
 * The scores of the tournament: a grid showing Globals.dsScores, built by the settings from the
 * competitors file and the table pairings file, with menus to enter results, show the results
 * screen, print score sheets and start the countdown clock. Totals, table points and ranks are
 * worked out again whenever the scores change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Keeps one shared score set, Globals.dsScores, in a read-only grid. BuildScores creates that
    /// set from the competitors and pairings sets after Settings closes with OK, and Load reads it
    /// from a saved file. CalculateTotals then rewrites the totals, ranks and team lists after
    /// every build, load and results entry. Menu commands check HasScores first and then open
    /// dialogs that pass their choices back through Globals fields such as CurrentSession,
    /// SingleTableSelect and SDFormShowType. The print commands turn rows into plain text lines,
    /// which SheetDocument lays out page by page for PreviewSheet.
    /// </summary>
    public class ScoresForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mmnuScores;
        private System.Windows.Forms.MenuItem menuFiles;
        private System.Windows.Forms.MenuItem mnuSettings;
        private System.Windows.Forms.MenuItem mnuLoad;
        private System.Windows.Forms.MenuItem mnuSave;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.MenuItem menuResults;
        private System.Windows.Forms.MenuItem mnuEnterResults;
        private System.Windows.Forms.MenuItem menuDisplay;
        private System.Windows.Forms.MenuItem mnuDisplayScores;
        private System.Windows.Forms.MenuItem mnuAlternating;
        private System.Windows.Forms.MenuItem menuPrint;
        private System.Windows.Forms.MenuItem mnuPrintSession;
        private System.Windows.Forms.MenuItem mnuPrintTable;
        private System.Windows.Forms.MenuItem mnuPrintCompetitor;
        private System.Windows.Forms.MenuItem menuClock;
        private System.Windows.Forms.MenuItem mnuCountdown;
        private System.Windows.Forms.OpenFileDialog ofdScores;
        private System.Windows.Forms.SaveFileDialog sfdScores;
        /// <summary>
        /// Public and read-only: scores are changed through the Enter results dialog, after which
        /// CalculateTotals and Refresh update what the grid shows.
        /// </summary>
        public System.Windows.Forms.DataGrid dgScores;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ScoresForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Binds at once when scores were built or loaded before this form opened; otherwise
            // the grid stays empty until Settings or Load succeeds.
            if (Globals.dsScores != null)
            {
                dgScores.SetDataBinding(Globals.dsScores, "Scores");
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
            this.dgScores = new System.Windows.Forms.DataGrid();
            this.mmnuScores = new System.Windows.Forms.MainMenu(this.components);
            this.menuFiles = new System.Windows.Forms.MenuItem();
            this.mnuSettings = new System.Windows.Forms.MenuItem();
            this.mnuLoad = new System.Windows.Forms.MenuItem();
            this.mnuSave = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.menuResults = new System.Windows.Forms.MenuItem();
            this.mnuEnterResults = new System.Windows.Forms.MenuItem();
            this.menuDisplay = new System.Windows.Forms.MenuItem();
            this.mnuDisplayScores = new System.Windows.Forms.MenuItem();
            this.mnuAlternating = new System.Windows.Forms.MenuItem();
            this.menuPrint = new System.Windows.Forms.MenuItem();
            this.mnuPrintSession = new System.Windows.Forms.MenuItem();
            this.mnuPrintTable = new System.Windows.Forms.MenuItem();
            this.mnuPrintCompetitor = new System.Windows.Forms.MenuItem();
            this.menuClock = new System.Windows.Forms.MenuItem();
            this.mnuCountdown = new System.Windows.Forms.MenuItem();
            this.ofdScores = new System.Windows.Forms.OpenFileDialog();
            this.sfdScores = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgScores)).BeginInit();
            this.SuspendLayout();
            // 
            // dgScores
            // 
            this.dgScores.DataMember = "";
            this.dgScores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgScores.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgScores.Location = new System.Drawing.Point(0, 0);
            this.dgScores.Name = "dgScores";
            this.dgScores.ReadOnly = true;
            this.dgScores.Size = new System.Drawing.Size(640, 400);
            this.dgScores.TabIndex = 0;
            // 
            // mmnuScores
            // 
            this.mmnuScores.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFiles,
            this.menuResults,
            this.menuDisplay,
            this.menuPrint,
            this.menuClock});
            // 
            // menuFiles
            // 
            this.menuFiles.Index = 0;
            this.menuFiles.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuSettings,
            this.mnuLoad,
            this.mnuSave,
            this.menuItem1,
            this.mnuExit});
            this.menuFiles.Text = "Files";
            // 
            // mnuSettings
            // 
            this.mnuSettings.Index = 0;
            this.mnuSettings.Text = "S&ettings...";
            this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // mnuLoad
            // 
            this.mnuLoad.Index = 1;
            this.mnuLoad.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.mnuLoad.Text = "&Load...";
            this.mnuLoad.Click += new System.EventHandler(this.mnuLoad_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.Index = 2;
            this.mnuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mnuSave.Text = "&Save...";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 4;
            this.mnuExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // menuResults
            // 
            this.menuResults.Index = 1;
            this.menuResults.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuEnterResults});
            this.menuResults.Text = "Results";
            // 
            // mnuEnterResults
            // 
            this.mnuEnterResults.Index = 0;
            this.mnuEnterResults.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.mnuEnterResults.Text = "&Enter results...";
            this.mnuEnterResults.Click += new System.EventHandler(this.mnuEnterResults_Click);
            // 
            // menuDisplay
            // 
            this.menuDisplay.Index = 2;
            this.menuDisplay.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuDisplayScores,
            this.mnuAlternating});
            this.menuDisplay.Text = "Display";
            // 
            // mnuDisplayScores
            // 
            this.mnuDisplayScores.Index = 0;
            this.mnuDisplayScores.Text = "&Scores...";
            this.mnuDisplayScores.Click += new System.EventHandler(this.mnuDisplayScores_Click);
            // 
            // mnuAlternating
            // 
            this.mnuAlternating.Index = 1;
            this.mnuAlternating.Text = "&Alternating";
            this.mnuAlternating.Click += new System.EventHandler(this.mnuAlternating_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.Index = 3;
            this.menuPrint.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuPrintSession,
            this.mnuPrintTable,
            this.mnuPrintCompetitor});
            this.menuPrint.Text = "Print";
            // 
            // mnuPrintSession
            // 
            this.mnuPrintSession.Index = 0;
            this.mnuPrintSession.Text = "Session score sheet...";
            this.mnuPrintSession.Click += new System.EventHandler(this.mnuPrintSession_Click);
            // 
            // mnuPrintTable
            // 
            this.mnuPrintTable.Index = 1;
            this.mnuPrintTable.Text = "Table score sheet...";
            this.mnuPrintTable.Click += new System.EventHandler(this.mnuPrintTable_Click);
            // 
            // mnuPrintCompetitor
            // 
            this.mnuPrintCompetitor.Index = 2;
            this.mnuPrintCompetitor.Text = "Competitor...";
            this.mnuPrintCompetitor.Click += new System.EventHandler(this.mnuPrintCompetitor_Click);
            // 
            // menuClock
            // 
            this.menuClock.Index = 4;
            this.menuClock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCountdown});
            this.menuClock.Text = "Clock";
            // 
            // mnuCountdown
            // 
            this.mnuCountdown.Index = 0;
            this.mnuCountdown.Text = "&Countdown...";
            this.mnuCountdown.Click += new System.EventHandler(this.mnuCountdown_Click);
            // 
            // ofdScores
            // 
            this.ofdScores.Filter = "Xml Data|*.xml";
            // 
            // sfdScores
            // 
            this.sfdScores.FileName = "Scoresnew.xml";
            this.sfdScores.Filter = "Xml Data|*.xml";
            // 
            // ScoresForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgScores);
            this.Menu = this.mmnuScores;
            this.Name = "ScoresForm";
            this.Text = "Scores";
            ((System.ComponentModel.ISupportInitialize)(this.dgScores)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Files
        /// <summary>
        /// Builds a fresh score set with empty scores, replacing any entered ones, but only when
        /// the dialog closes with OK and both source sets hold their expected tables.
        /// </summary>
        private void mnuSettings_Click(object sender, System.EventArgs e)
        {
            using (Settings SettingsForm = new Settings())
            {
                // Settings has already reported a file that it could not read.
                if (SettingsForm.ShowDialog() == DialogResult.OK && Globals.dsCompetitors != null && Globals.dsCompetitors.Tables.Contains("Competitor")
                    && Globals.dsTablePairings != null && Globals.dsTablePairings.Tables.Contains("TablePairing"))
                {
                    // The new set is stored in Globals first because CalculateTotals reads
                    // Globals.dsScores, and the grid is rebound because it still points at the old
                    // set.
                    Globals.dsScores = BuildScores(Globals.dsCompetitors, Globals.dsTablePairings, Globals.Sessions);
                    CalculateTotals();
                    dgScores.SetDataBinding(Globals.dsScores, "Scores");
                }
            }
        }

        private void mnuLoad_Click(object sender, System.EventArgs e)
        {
            if (ofdScores.ShowDialog() == DialogResult.OK)
            {
                DataSet dsScores = new DataSet();
                // ReadSchema restores the column types written by WriteSchema in mnuSave_Click.
                // CalculateTotals casts the name, team, number and session cells to string, so the
                // file needs those columns as strings.
                dsScores.ReadXml(ofdScores.FileName, XmlReadMode.ReadSchema);
                // Globals change only after ReadXml returns, so a read that throws leaves the
                // previous scores and file name in place.
                Globals.ScoresFile = ofdScores.FileName;
                Globals.dsScores = dsScores;
                // Totals, Sorting and the rank lists are worked out again from the session cells
                // rather than taken from the file.
                CalculateTotals();
                dgScores.SetDataBinding(Globals.dsScores, "Scores");
                this.Text = "Scores - " + Globals.ScoresFile;
            }
        }

        private void mnuSave_Click(object sender, System.EventArgs e)
        {
            if (!HasScores())
                return;
            // Proposes the last loaded or saved file so Save overwrites it by default; before any
            // file, the dialog keeps its previous name, at first Scoresnew.xml.
            if (Globals.ScoresFile != null)
            {
                sfdScores.FileName = Globals.ScoresFile;
            }
            if (sfdScores.ShowDialog() == DialogResult.OK)
            {
                Globals.ScoresFile = sfdScores.FileName;
                // WriteSchema stores the column types inline so that mnuLoad_Click can read them
                // back with ReadSchema.
                Globals.dsScores.WriteXml(Globals.ScoresFile, XmlWriteMode.WriteSchema);
                this.Text = "Scores - " + Globals.ScoresFile;
            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Results, display and clock
        private void mnuEnterResults_Click(object sender, System.EventArgs e)
        {
            if (!HasScores())
                return;
            using (SessionTableInput STIForm = new SessionTableInput())
            {
                // Prepared before it is shown; the totals below are worked out again whichever
                // button closes the dialog.
                STIForm.PrepareSessionTableInput();
                STIForm.ShowDialog();
            }
            CalculateTotals();
            dgScores.Refresh();
        }

        private void mnuDisplayScores_Click(object sender, System.EventArgs e)
        {
            if (!HasScores())
                return;
            // TextboxOkCancel is configured through Globals before it is created: no text box, and
            // two radio buttons choosing competitors or teams.
            Globals.TextboxOkCancelName = "Display scores";
            Globals.ShowTextbox = false;
            Globals.ShowRadiobuttons = true;
            Globals.RbFirstText = "Competitors";
            Globals.RbSecondText = "Teams";
            using (TextboxOkCancel TOCForm = new TextboxOkCancel())
            {
                if (TOCForm.ShowDialog() != DialogResult.OK)
                    return;
            }
            // The first radio button maps to "Player", otherwise "Team"; ScoresDisplay reads the
            // choice from Globals.SDFormShowType.
            Globals.SDFormShowType = Globals.RbFirstSelected ? "Player" : "Team";
            using (ScoresDisplay SDForm = CreateScoresDisplay())
            {
                SDForm.ShowDialog();
            }
        }

        private void mnuAlternating_Click(object sender, System.EventArgs e)
        {
            if (!HasScores())
                return;
            // The alternating display asks nothing and always uses the "AlternatePlayer" mode.
            Globals.SDFormShowType = "AlternatePlayer";
            using (ScoresDisplay SDForm = CreateScoresDisplay())
            {
                SDForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the team order and hands a copy of the scores to the results screen, which sorts
        /// the table it is given.
        /// </summary>
        public static ScoresDisplay CreateScoresDisplay()
        {
            // The team order is recomputed from the current scores every time a display opens.
            Globals.TeamOrderList = Globals.SortedTeamScoresAndTablePoints();
            // DataSet.Copy duplicates structure and rows, so the sorting done by ScoresDisplay
            // leaves Globals.dsScores and this grid in their order.
            DataSet dsCopy = Globals.dsScores.Copy();
            return new ScoresDisplay(dsCopy, dsCopy.Tables[0]);
        }

        private void mnuCountdown_Click(object sender, System.EventArgs e)
        {
            using (ClockSettings CSForm = new ClockSettings())
            {
                CSForm.ShowDialog();
            }
        }

        /// <summary>
        /// Guard for the menu commands that read Globals.dsScores: shows a hint and returns false
        /// while no scores have been built or loaded.
        /// </summary>
        private bool HasScores()
        {
            if (Globals.dsScores == null)
            {
                MessageBox.Show("Please choose the settings first (Files > Settings...)");
                return false;
            }
            return true;
        }
        #endregion

        #region Scores table and totals
        /// <summary>
        /// The text of a column of a row, or "" when the row's table has no such column.
        /// </summary>
        public static string CellText(DataRow Row, string Column)
        {
            // Lets a competitors file without an optional column, such as Team, still produce
            // rows; a DBNull cell also gives "" because DBNull.ToString() is empty.
            return Row.Table.Columns.Contains(Column) ? Row[Column].ToString() : "";
        }

        /// <summary>
        /// One row a competitor in file order, with the wind and table of every session from the
        /// pairings (competitor n being the n-th row of the competitors file) and empty scores.
        /// </summary>
        public static DataSet BuildScores(DataSet dsCompetitors, DataSet dsTablePairings, int Sessions)
        {
            // CalculateTotals finds session cells by position, so this order must agree with
            // Globals.SessionStartColumn and SessionColumns. There are seven fixed columns, then
            // Wind, Table and score for each session. Session 1's score is column 9 and each later
            // session is three further on, so session 2 is 12.
            DataSet dsScores = new DataSet("NewDataSet");
            DataTable dtScores = dsScores.Tables.Add("Scores");
            dtScores.Columns.Add("Number", typeof(string));
            dtScores.Columns.Add("Total Table Points", typeof(double));
            dtScores.Columns.Add("Total Score", typeof(int));
            dtScores.Columns.Add("Team", typeof(string));
            dtScores.Columns.Add("Sorting", typeof(int));
            dtScores.Columns.Add("FirstName", typeof(string));
            dtScores.Columns.Add("LastName", typeof(string));
            for (int Session = 1; Session <= Sessions; Session++)
            {
                dtScores.Columns.Add("Session " + Session + " Wind", typeof(string));
                dtScores.Columns.Add("Session " + Session + " Table", typeof(string));
                dtScores.Columns.Add("Session " + Session, typeof(string));
            }

            DataTable dtCompetitors = dsCompetitors.Tables["Competitor"];
            DataTable dtTablePairings = dsTablePairings.Tables["TablePairing"];
            // Competitor rows keep file order; the row at index i is matched against pairing
            // position i + 1.
            for (int i = 0; i < dtCompetitors.Rows.Count; i++)
            {
                DataRow Competitor = dtCompetitors.Rows[i];
                DataRow Row = dtScores.NewRow();
                Row["Number"] = CellText(Competitor, "Number");
                Row["Total Table Points"] = 0.0;
                Row["Total Score"] = 0;
                Row["Team"] = CellText(Competitor, "Team");
                Row["Sorting"] = 0;
                Row["FirstName"] = CellText(Competitor, "FirstName");
                Row["LastName"] = CellText(Competitor, "LastName");
                for (int Session = 1; Session <= Sessions; Session++)
                {
                    // Blank by default, so a competitor who has no seat in a session keeps an
                    // empty wind and table, and SessionSheet leaves them out.
                    Row["Session " + Session + " Wind"] = "";
                    Row["Session " + Session + " Table"] = "";
                    Row["Session " + Session] = "";
                    foreach (DataRow Pairing in dtTablePairings.Rows)
                    {
                        // Compared as text, so this works whether the Session column is an int, as
                        // ScheduleToDataSet makes it, or a string, as an inferred schema gives.
                        if (Pairing["Session"].ToString() != Session.ToString())
                            continue;
                        foreach (string Wind in TablePairings.Winds)
                        {
                            // Seats hold 1-based positions, with 0 for an empty seat. For example,
                            // the third competitor (i = 2) matches "3". If a competitor appears at
                            // several seats in one session, the last match found wins.
                            if (Pairing[Wind].ToString() == (i + 1).ToString())
                            {
                                Row["Session " + Session + " Wind"] = Wind;
                                Row["Session " + Session + " Table"] = Pairing["Table"].ToString();
                            }
                        }
                    }
                }
                dtScores.Rows.Add(Row);
            }
            return dsScores;
        }

        /// <summary>
        /// Works out the table points and the score of every competitor in Globals.dsScores over
        /// Globals.Sessions, ranks them (Sorting, Globals.TeamCompetitorList) and lists the teams.
        /// </summary>
        public static void CalculateTotals()
        {
            // Expects the scores in the first table and string values in every name, team, number
            // and session cell; a DBNull there makes the casts below throw.
            DataTable dtScores = Globals.dsScores.Tables[0];
            List<CompetitorClass> Competitors = new List<CompetitorClass>();
            foreach (DataRow Row in dtScores.Rows)
            {
                CompetitorClass Competitor = new CompetitorClass((string)Row["FirstName"], (string)Row["LastName"], (string)Row["Team"], (string)Row["Number"]);
                for (int Session = 1; Session <= Globals.Sessions; Session++)
                {
                    // The score of session s sits at SessionStartColumn + SessionColumns × (s −
                    // 1), and its table number is one column to the left. With BuildScores' layout
                    // (start 9, step 3), session 2 reads score 12 and table 11.
                    int ScoreColumn = Globals.SessionStartColumn + Globals.SessionColumns * (Session - 1);
                    string Score = (string)Row[ScoreColumn];
                    double TablePoints = Globals.GetTableScoreCompetitor((string)Row[ScoreColumn - 1], ScoreColumn, Score);
                    // Negative infinity is skipped because adding it would turn the whole
                    // table-point total into negative infinity.
                    if (TablePoints != double.NegativeInfinity)
                        Competitor.Total_TablePoints += TablePoints;
                    int Value;
                    // Text that int.TryParse rejects adds nothing, such as "" or "12D". The D
                    // check is separate, so "12D" marks the competitor disqualified without adding
                    // 12.
                    if (int.TryParse(Score, out Value))
                        Competitor.Total_Score += Value;
                    if (Score.ToUpper().Contains("D"))
                        Competitor.Disqualified = true;
                }
                // Written back to the row so the grid and CompetitorSheet show the new totals.
                Row["Total Table Points"] = Competitor.Total_TablePoints;
                Row["Total Score"] = Competitor.Total_Score;
                Competitors.Add(Competitor);
            }

            // A separate list is sorted so that Competitors keeps row order, which the loop below
            // relies on to pair Competitors[i] with row i.
            List<CompetitorClass> Ranking = new List<CompetitorClass>(Competitors);
            Globals.SortCompetitors(ref Ranking);
            Globals.TeamCompetitorList = new Globals.sCompetitor[dtScores.Rows.Count];
            for (int i = 0; i < dtScores.Rows.Count; i++)
            {
                Globals.sCompetitor Ranked = new Globals.sCompetitor();
                Ranked.CompetitorNumber = Competitors[i].Number;
                Ranked.CompetitorRowNumber = i;
                // The 1-based place of this competitor in the sorted list, e.g. index 2 after
                // sorting gives position 3.
                Ranked.CompetitorPosition = Ranking.IndexOf(Competitors[i]) + 1;
                Ranked.TablePoints = Competitors[i].Total_TablePoints;
                Ranked.Score = Competitors[i].Total_Score;
                Globals.TeamCompetitorList[i] = Ranked;
                // The rank is also stored in the Sorting column, so it is saved and loaded with
                // the scores.
                dtScores.Rows[i]["Sorting"] = Ranked.CompetitorPosition;
            }
            Globals.TeamNameList = Globals.GetTeams();
        }
        #endregion

        #region Printing
        private void mnuPrintSession_Click(object sender, System.EventArgs e)
        {
            if (HasScores() && SelectSession())
            {
                // Table 0 asks SessionSheet for every table of the chosen session.
                PreviewSheet(SessionSheet(Globals.CurrentSession, 0));
            }
        }

        private void mnuPrintTable_Click(object sender, System.EventArgs e)
        {
            if (!HasScores() || !SelectSession())
                return;
            using (SingleTableSelection STSForm = new SingleTableSelection())
            {
                if (STSForm.ShowDialog() == DialogResult.OK)
                {
                    // The chosen table number comes from Globals.SingleTableSelect, set by the
                    // selection dialog.
                    PreviewSheet(SessionSheet(Globals.CurrentSession, Globals.SingleTableSelect));
                }
            }
        }

        private void mnuPrintCompetitor_Click(object sender, System.EventArgs e)
        {
            if (!HasScores())
                return;
            using (SingleCompetitorSelection SCSForm = new SingleCompetitorSelection())
            {
                if (SCSForm.ShowDialog() == DialogResult.OK)
                {
                    // The selection is treated as 1-based, while CompetitorSheet takes a row
                    // index, hence minus one; e.g. selection 1 prints row 0.
                    PreviewSheet(CompetitorSheet(Globals.SingleCompetitorSelect - 1));
                }
            }
        }

        private bool SelectSession()
        {
            // The label is passed through Globals before the dialog is created; callers then read
            // the chosen session from Globals.CurrentSession.
            Globals.strfrmSessionSelectionLabeltext = "Select the session to print";
            using (SessionSelection SSForm = new SessionSelection())
            {
                return SSForm.ShowDialog() == DialogResult.OK;
            }
        }

        private void PreviewSheet(List<string> Lines)
        {
            // Both the document and the preview dialog are disposed when the preview closes.
            using (PrintDocument Sheet = SheetDocument(Lines))
            using (PrintPreviewDialog Preview = new PrintPreviewDialog())
            {
                Preview.Document = Sheet;
                // Mono's preview has a ToolBar whose print button (tag 0) only writes a line to
                // the console and which leaves its preview controller on the document, so the
                // sheet is printed here; .NET's preview has no ToolBar.
                foreach (Control Bar in Preview.Controls)
                {
                    if (Bar is ToolBar)
                    {
                        ((ToolBar)Bar).ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
                        {
                            // Comparing through Equals on a boxed 0 means a null or non-integer
                            // tag simply does not match.
                            if (0.Equals(e.Button.Tag))
                            {
                                // StandardPrintController sends the pages to the printer without a
                                // progress window.
                                Sheet.PrintController = new StandardPrintController();
                                Sheet.Print();
                            }
                        };
                    }
                }
                Preview.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the lines from the top of the page down, going on to further pages as needed.
        /// </summary>
        public static PrintDocument SheetDocument(List<string> Lines)
        {
            PrintDocument Sheet = new PrintDocument();
            // Shared by both handlers and kept between PrintPage calls, which lets each page
            // continue where the previous one stopped.
            int NextLine = 0;
            // Each run, the preview and then the print, starts at the first line.
            Sheet.BeginPrint += delegate { NextLine = 0; };
            Sheet.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // A new font is created and disposed for each page.
                using (Font SheetFont = new Font("Arial", 12))
                {
                    float LineHeight = SheetFont.GetHeight(e.Graphics);
                    float Top = e.MarginBounds.Top;
                    // Only whole lines are drawn: a line is printed only if its full height ends
                    // above the bottom margin. With margins from 100 to 1000 and a line height of
                    // 20, a page holds 45 lines.
                    while (NextLine < Lines.Count && Top + LineHeight <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(Lines[NextLine], SheetFont, Brushes.Black, e.MarginBounds.Left, Top);
                        NextLine++;
                        Top += LineHeight;
                    }
                    // Asks for another page while undrawn lines remain.
                    e.HasMorePages = NextLine < Lines.Count;
                }
            };
            return Sheet;
        }

        /// <summary>
        /// The score sheet of a session: the tournament name, the session with its extra text, and
        /// per table (all tables, or only the given one) its four competitors with a blank for the
        /// score, each with the wind in front when Globals.ShowWinds is set.
        /// </summary>
        public static List<string> SessionSheet(int Session, int Table)
        {
            // Extra texts exist only for sessions 1 to 10, and Session indexes this array, so it
            // must lie in that range.
            string[] ExtraTexts = { Globals.Session1ExtraText, Globals.Session2ExtraText, Globals.Session3ExtraText,
                Globals.Session4ExtraText, Globals.Session5ExtraText, Globals.Session6ExtraText, Globals.Session7ExtraText,
                Globals.Session8ExtraText, Globals.Session9ExtraText, Globals.Session10ExtraText };
            DataTable dtScores = Globals.dsScores.Tables[0];
            List<string> Lines = new List<string>();
            Lines.Add(Globals.TournamentName);
            // Trim drops the trailing space when the session has no extra text.
            Lines.Add(("Session " + Session + " " + ExtraTexts[Session - 1]).Trim());

            // With Table 0, the loop runs from table 1 upward until it meets a table with nobody
            // seated, so a gap in the numbering ends the listing there. With a table number, it
            // runs once for that table.
            for (int CurrentTable = (Table > 0 ? Table : 1); Table == 0 || CurrentTable == Table; CurrentTable++)
            {
                DataRow[] Seats = new DataRow[4];
                foreach (DataRow Row in dtScores.Rows)
                {
                    // The seat is the wind's index in TablePairings.Winds; a blank or unknown wind
                    // gives −1 and the row is skipped.
                    int Seat = Array.IndexOf(TablePairings.Winds, Row["Session " + Session + " Wind"].ToString());
                    if (Seat >= 0 && Row["Session " + Session + " Table"].ToString() == CurrentTable.ToString())
                        Seats[Seat] = Row;
                }
                if (Array.TrueForAll(Seats, delegate(DataRow Seated) { return Seated == null; }))
                    break;

                // A blank line separates tables on the sheet.
                Lines.Add("");
                Lines.Add("Table " + CurrentTable);
                for (int Seat = 0; Seat < 4; Seat++)
                {
                    if (Seats[Seat] != null)
                    {
                        // Seats are listed East to North, and empty seats get no line.
                        Lines.Add((Globals.ShowWinds ? TablePairings.Winds[Seat] + "   " : "") + Seats[Seat]["FirstName"] + " " + Seats[Seat]["LastName"]
                            + " (" + Seats[Seat]["Number"] + ")   Score: ______________");
                    }
                }
            }
            return Lines;
        }

        /// <summary>
        /// A competitor's sheet: name, number and team, per session the table, wind and score, then
        /// the totals.
        /// </summary>
        public static List<string> CompetitorSheet(int RowIndex)
        {
            // RowIndex is a row position in the scores table, not a competitor number.
            DataRow Row = Globals.dsScores.Tables[0].Rows[RowIndex];
            List<string> Lines = new List<string>();
            Lines.Add(Globals.TournamentName);
            Lines.Add(Row["FirstName"] + " " + Row["LastName"] + " (" + Row["Number"] + ")");
            Lines.Add("Team: " + Row["Team"]);
            Lines.Add("");
            for (int Session = 1; Session <= Globals.Sessions; Session++)
            {
                // The session column names must match those made by BuildScores, so a loaded file
                // needs the same names.
                Lines.Add("Session " + Session + ":   Table " + Row["Session " + Session + " Table"] + "   " + Row["Session " + Session + " Wind"]
                    + "   Score: " + Row["Session " + Session]);
            }
            Lines.Add("");
            Lines.Add("Total table points: " + Row["Total Table Points"]);
            Lines.Add("Total score: " + Row["Total Score"]);
            return Lines;
        }
        #endregion
    }
}
