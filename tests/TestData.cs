using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mahjong_Tournament_Organizer;

namespace Mahjong_Tournament_Organizer.Tests
{
    /// <summary>Data and shared state for the tests.</summary>
    public static class TestData
    {
        public static string TempFile(string Name)
        {
            return Path.Combine(Path.GetTempPath(), "tournament-tests-" + Name);
        }

        /// <summary>Puts the shared state back to how the program starts.</summary>
        public static void Reset()
        {
            Globals.dsScores = null;
            Globals.dsCompetitors = null;
            Globals.dsTablePairings = null;
            Globals.CompetitorsFile = null;
            Globals.TablePairingsFile = null;
            Globals.ScoresFile = null;
            Globals.Sessions = 0;
            Globals.TournamentName = "Test Open";
            Globals.ShowWinds = true;
            Globals.UseTablePoints = true;
            Globals.PointsFirst = 4;
            Globals.PointsSecond = 2;
            Globals.PointsThird = 1;
            Globals.PointsLast = 0;
        }

        /// <summary>A competitors data set as CompetitorsForm holds it, one competitor a team entry.</summary>
        public static DataSet Competitors(params string[] Teams)
        {
            DataSet dsCompetitors = new DataSet("NewDataSet");
            DataTable dtCompetitors = dsCompetitors.Tables.Add("Competitor");
            foreach (string Column in new string[] { "FirstName", "LastName", "Number", "Team", "Country", "EMA-ID" })
                dtCompetitors.Columns.Add(Column, typeof(string));
            for (int i = 1; i <= Teams.Length; i++)
                dtCompetitors.Rows.Add("First" + i, "Last" + i, i.ToString(), Teams[i - 1], "DK", "");
            return dsCompetitors;
        }

        /// <summary>Globals.dsScores for these teams and this schedule, as ScoresForm's settings build it.</summary>
        public static void Scores(string[] Teams, int[, ,] Schedule)
        {
            Globals.Sessions = Schedule.GetLength(0);
            Globals.dsScores = ScoresForm.BuildScores(Competitors(Teams), TablePairings.ScheduleToDataSet(Schedule), Globals.Sessions);
        }

        /// <summary>Writes scores of a session straight into the scores table, competitor position first.</summary>
        public static void SetScores(int Session, params object[] PositionAndScore)
        {
            for (int i = 0; i < PositionAndScore.Length; i += 2)
                Globals.dsScores.Tables[0].Rows[(int)PositionAndScore[i] - 1]["Session " + Session] = PositionAndScore[i + 1];
        }

        public static object Field(object Target, string Name)
        {
            return Target.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Target);
        }

        /// <summary>Runs Action, closing every message box that it shows, and counts them.</summary>
        public static int MessageBoxes(MethodInvoker Action)
        {
            int Count = 0;
            using (Timer Closer = new Timer())
            {
                Closer.Interval = 100;
                Closer.Tick += delegate
                {
                    foreach (Form Open in Application.OpenForms)
                        if (Open.GetType().Name == "MessageBoxForm")
                        {
                            Open.Close();
                            Count++;
                            return;
                        }
                };
                Closer.Start();
                Action();
            }
            return Count;
        }

        /// <summary>Runs a form's private event handler, as a click does.</summary>
        public static void Click(object Target, string Handler)
        {
            Target.GetType().GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Target, new object[] { null, EventArgs.Empty });
        }
    }
}
