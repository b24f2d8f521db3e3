using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NUnit.Framework;

namespace Mahjong_Tournament_Organizer.Tests
{
    [TestFixture]
    public class ScoresTests
    {
        private static readonly string[] TwoTeams = { "Red", "Red", "Red", "Red", "Blue", "Blue", "Blue", "Blue" };
        private static readonly int[, ,] TwoSessions = {
            { { 1, 2, 3, 4 }, { 5, 6, 7, 8 } },
            { { 5, 1, 6, 2 }, { 3, 7, 4, 8 } } };

        [SetUp]
        public void SetUp()
        {
            TestData.Reset();
            TestData.Scores(TwoTeams, TwoSessions);
        }

        private static DataRow Row(int Position)
        {
            return Globals.dsScores.Tables[0].Rows[Position - 1];
        }

        [Test]
        public void ScoresTableIsBuiltFromCompetitorsAndPairings()
        {
            DataTable Scores = Globals.dsScores.Tables[0];
            Assert.AreEqual("Scores", Scores.TableName);
            Assert.AreEqual(8, Scores.Rows.Count);
            string[] Columns = { "Number", "Total Table Points", "Total Score", "Team", "Sorting", "FirstName", "LastName",
                "Session 1 Wind", "Session 1 Table", "Session 1", "Session 2 Wind", "Session 2 Table", "Session 2" };
            for (int i = 0; i < Columns.Length; i++)
                Assert.AreEqual(Columns[i], Scores.Columns[i].ColumnName);
            Assert.AreEqual(new object[] { "6", 0.0, 0, "Blue", 0, "First6", "Last6", "South", "2", "", "West", "1", "" }, Row(6).ItemArray);

            // A competitor the pairings leave out of a session has no wind or table there.
            Globals.dsScores = ScoresForm.BuildScores(TestData.Competitors(TwoTeams), TablePairings.ScheduleToDataSet(new int[, ,] { { { 1, 2, 3, 4 }, { 5, 6, 7, 0 } } }), 1);
            Assert.AreEqual(new object[] { "", "", "" }, new object[] { Row(8)["Session 1 Wind"], Row(8)["Session 1 Table"], Row(8)["Session 1"] });
        }

        [Test]
        public void TablePointsFollowTheOrderAtTheTableAndShareTiedPlaces()
        {
            Globals.Sessions = 1;
            TestData.SetScores(1, 1, "20", 2, "10", 3, "-10", 4, "-20", 5, "10", 6, "10", 7, "-5", 8, "-15");
            ScoresForm.CalculateTotals();
            Assert.AreEqual(new double[] { 4, 2, 1, 0, 3, 3, 1, 0 }, TablePoints());

            TestData.SetScores(1, 1, "5", 2, "5", 3, "5", 4, "-15", 5, "0", 6, "0", 7, "0", 8, "0");
            ScoresForm.CalculateTotals();
            Assert.AreEqual(new double[] { 7.0 / 3, 7.0 / 3, 7.0 / 3, 0, 1.75, 1.75, 1.75, 1.75 }, TablePoints());

            TestData.SetScores(1, 1, "20", 2, "-5", 3, "-5", 4, "-10", 5, "10", 6, "-10", 7, "-10", 8, "-10");
            ScoresForm.CalculateTotals();
            Assert.AreEqual(new double[] { 4, 1.5, 1.5, 0, 4, 1, 1, 1 }, TablePoints());

            // A table with a score missing gives no table points yet.
            TestData.SetScores(1, 8, "");
            ScoresForm.CalculateTotals();
            Assert.AreEqual(new double[] { 4, 1.5, 1.5, 0, 0, 0, 0, 0 }, TablePoints());
        }

        private static double[] TablePoints()
        {
            List<double> Points = new List<double>();
            foreach (DataRow Row in Globals.dsScores.Tables[0].Rows)
                Points.Add((double)Row["Total Table Points"]);
            return Points.ToArray();
        }

        [Test]
        public void SubstitutesAndDisqualifiedCompetitorsGetNoTablePoints()
        {
            Globals.Sessions = 1;
            TestData.SetScores(1, 1, "S20", 2, "10", 3, "-10", 4, "-20", 5, "D10", 6, "20", 7, "-5", 8, "-25");
            ScoresForm.CalculateTotals();
            // The substitute's score still places the others at the table, but counts for nobody.
            Assert.AreEqual(new double[] { 0, 2, 1, 0, 0, 4, 1, 0 }, TablePoints());
            Assert.AreEqual(0, Row(1)["Total Score"]);
            Assert.AreEqual(10, Row(2)["Total Score"]);
            // The disqualified competitor ranks last, below everyone with fewer points.
            Assert.AreEqual(8, Row(5)["Sorting"]);
            Assert.AreEqual(7, Row(8)["Sorting"]);
        }

        [Test]
        public void ResultsEnteredForATableGiveTotalsAndRanking()
        {
            using (SessionTableInput Input = new SessionTableInput())
            {
                Input.PrepareSessionTableInput();
                TypeScores(Input, "30", "10", "-10", "-30");
                TestData.Click(Input, "btnEnter_Click");
                TypeScores(Input, "10", "10", "-5", "-15");
                ((CheckBox)TestData.Field(Input, "cbSubstitutionWest")).Checked = true;
                TestData.Click(Input, "btnEnter_Click");
                // Back at table 1 after the last table, showing what was entered there.
                Assert.AreEqual("30", ((TextBox)TestData.Field(Input, "txtEast")).Text);
            }
            ScoresForm.CalculateTotals();

            Assert.AreEqual("S-5", Row(7)["Session 1"]);
            Assert.AreEqual(new double[] { 4, 2, 1, 0, 3, 3, 0, 0 }, TablePoints());
            Assert.AreEqual(new object[] { 30, 10, -10, -30, 10, 10, 0, -15 }, new List<DataRow>(Rows()).ConvertAll(delegate(DataRow Row) { return Row["Total Score"]; }).ToArray());
            // Table points first, then score; equal competitors keep their order.
            Assert.AreEqual(new object[] { 1, 4, 5, 8, 2, 3, 6, 7 }, new List<DataRow>(Rows()).ConvertAll(delegate(DataRow Row) { return Row["Sorting"]; }).ToArray());
            Assert.AreEqual(2, Globals.TeamCompetitorList[4].CompetitorPosition);
            Assert.AreEqual(new object[] { "Red", "Blue" }, Globals.TeamNameList.ToArray());
        }

        [Test]
        public void ResultsAreEnteredAtATableWithEmptySeats()
        {
            TestData.Scores(new string[] { "Red", "Red", "Red", "Red", "Blue", "Blue" }, new int[, ,] { { { 1, 2, 3, 4 }, { 5, 6, 0, 0 } } });
            using (SessionTableInput Input = new SessionTableInput())
            {
                Input.PrepareSessionTableInput();
                ComboBox Tables = (ComboBox)TestData.Field(Input, "cbTable");
                Assert.AreEqual(2, Tables.Items.Count);
                Tables.SelectedIndex = 1;
                TypeScores(Input, "10", "-10", "0", "0");
                TestData.Click(Input, "btnUpdate_Click");
            }
            Assert.AreEqual(new object[] { "10", "-10" }, new object[] { Row(5)["Session 1"], Row(6)["Session 1"] });
            ScoresForm.CalculateTotals();
            Assert.AreEqual(new object[] { 0.0, 10 }, new object[] { Row(5)["Total Table Points"], Row(5)["Total Score"] });
        }

        [Test]
        public void SettingsShowTheStoredChoicesAndTakeFractionalPoints()
        {
            Globals.UseTablePoints = false;
            Globals.CompetitorsFile = TestData.TempFile("settings-competitors.xml");
            TestData.Competitors(TwoTeams).WriteXml(Globals.CompetitorsFile, XmlWriteMode.WriteSchema);
            Globals.TablePairingsFile = TestData.TempFile("settings-pairings.xml");
            TablePairings.ScheduleToDataSet(TwoSessions).WriteXml(Globals.TablePairingsFile);
            using (Settings Form = new Settings())
            {
                Assert.IsFalse(((CheckBox)TestData.Field(Form, "chkTablePoints")).Checked);
                Assert.IsTrue(((CheckBox)TestData.Field(Form, "cbShowWinds")).Checked);
                Assert.IsFalse(Globals.UseTablePoints);

                ((CheckBox)TestData.Field(Form, "chkTablePoints")).Checked = true;
                ((ComboBox)TestData.Field(Form, "ddlSessions")).SelectedIndex = 1;
                ((TextBox)TestData.Field(Form, "txtFirst")).Text = "2.5";
                Assert.AreEqual(0, TestData.MessageBoxes(delegate { TestData.Click(Form, "btnOk_Click"); }));
            }
            Assert.AreEqual(2.5, Globals.PointsFirst);
            Assert.IsTrue(Globals.ShowWinds);
            Assert.AreEqual(8, Globals.dsCompetitors.Tables["Competitor"].Rows.Count);

            // A file that is gone is reported, not thrown.
            System.IO.File.Delete(Globals.CompetitorsFile);
            using (Settings Form = new Settings())
            {
                ((ComboBox)TestData.Field(Form, "ddlSessions")).SelectedIndex = 1;
                Assert.AreEqual(1, TestData.MessageBoxes(delegate { TestData.Click(Form, "btnOk_Click"); }));
            }
        }

        private static IEnumerable<DataRow> Rows()
        {
            foreach (DataRow Row in Globals.dsScores.Tables[0].Rows)
                yield return Row;
        }

        private static void TypeScores(SessionTableInput Input, string East, string South, string West, string North)
        {
            ((TextBox)TestData.Field(Input, "txtEast")).Text = East;
            ((TextBox)TestData.Field(Input, "txtSouth")).Text = South;
            ((TextBox)TestData.Field(Input, "txtWest")).Text = West;
            ((TextBox)TestData.Field(Input, "txtNorth")).Text = North;
        }

        [Test]
        public void SortCompetitorsPutsTheBestFirst()
        {
            List<CompetitorClass> Competitors = new List<CompetitorClass>();
            foreach (double Points in new double[] { 3, 1, 2, 2 })
            {
                CompetitorClass Competitor = new CompetitorClass("F" + Competitors.Count, "L", "", "");
                Competitor.Total_TablePoints = Points;
                Competitor.Total_Score = Competitors.Count;
                Competitors.Add(Competitor);
            }
            Globals.SortCompetitors(ref Competitors);
            Assert.AreEqual(new string[] { "F0 L", "F3 L", "F2 L", "F1 L" },
                Competitors.ConvertAll(delegate(CompetitorClass Competitor) { return Competitor.FullName; }).ToArray());
            Assert.IsFalse(Competitors[0] == null);
            Assert.IsTrue(null != Competitors[0]);
        }

        [Test]
        public void SavedScoresFileIsReadBackWithItsColumnTypes()
        {
            Globals.Sessions = 2;
            TestData.SetScores(1, 1, "20", 2, "10", 3, "-10", 4, "-20");
            ScoresForm.CalculateTotals();
            string File = TestData.TempFile("scores.xml");
            Globals.dsScores.WriteXml(File, XmlWriteMode.WriteSchema);

            DataSet Read = new DataSet();
            Read.ReadXml(File, XmlReadMode.ReadSchema);
            Assert.AreEqual(typeof(double), Read.Tables["Scores"].Columns["Total Table Points"].DataType);
            Assert.AreEqual(typeof(int), Read.Tables["Scores"].Columns["Sorting"].DataType);
            Assert.AreEqual(Globals.dsScores.Tables[0].Rows[0].ItemArray, Read.Tables["Scores"].Rows[0].ItemArray);
            Assert.AreEqual("", Read.Tables["Scores"].Rows[7]["Session 2"]);

            Globals.dsScores = Read;
            ScoresForm.CalculateTotals();
            Assert.AreEqual(4.0, Row(1)["Total Table Points"]);
        }
    }
}
