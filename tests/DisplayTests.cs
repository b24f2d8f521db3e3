using System.Collections.Generic;
using System.Data;
using NUnit.Framework;

namespace Mahjong_Tournament_Organizer.Tests
{
    [TestFixture]
    public class DisplayTests
    {
        // Team B comes first in the file, so it leads unless the standings put A ahead.
        private static readonly string[] Teams = { "B", "B", "B", "B", "A", "A", "A", "A" };

        [SetUp]
        public void SetUp()
        {
            TestData.Reset();
            TestData.Scores(Teams, new int[, ,] { { { 5, 1, 2, 6 }, { 7, 3, 4, 8 } } });
        }

        private static string[] TeamOrder()
        {
            ScoresForm.CalculateTotals();
            List<string> Names = new List<string>();
            foreach (Globals.sTeam Team in Globals.SortedTeamScoresAndTablePoints())
                Names.Add(Team.TeamName + " " + Team.SessionTotalTablePoints + " " + Team.SessionTotalScore);
            return Names.ToArray();
        }

        [Test]
        public void TeamsStandByTablePointsThenScoreThenTheirBestRankedMember()
        {
            TestData.SetScores(1, 5, "30", 1, "10", 2, "-10", 6, "-30", 7, "30", 3, "10", 4, "-10", 8, "-30");
            Assert.AreEqual(new string[] { "A 8 0", "B 6 0" }, TeamOrder());

            TestData.SetScores(1, 5, "40", 1, "10", 2, "-20", 6, "-30", 3, "30", 7, "20", 8, "-20", 4, "-30");
            Assert.AreEqual(new string[] { "A 7 10", "B 7 -10" }, TeamOrder());

            TestData.SetScores(1, 5, "30", 1, "10", 2, "-10", 6, "-30", 3, "20", 7, "10", 8, "-10", 4, "-20");
            Assert.AreEqual(new string[] { "A 7 0", "B 7 0" }, TeamOrder());
        }

        [Test]
        public void ResultsScreenGetsACopyOfTheScoresInRankingOrder()
        {
            TestData.SetScores(1, 5, "30", 1, "10", 2, "-10", 6, "-30", 3, "20", 7, "10", 8, "-10", 4, "-20");
            ScoresForm.CalculateTotals();
            using (ScoresDisplay Display = ScoresForm.CreateScoresDisplay())
            {
                List<string> Shown = new List<string>();
                foreach (DataRow Row in Display.dtScores.Rows)
                    Shown.Add(Row["FirstName"] + " " + Row["Sorting"]);
                Assert.AreEqual(new string[] { "First5 1", "First3 2", "First1 3", "First7 4", "First2 5", "First8 6", "First4 7", "First6 8" }, Shown.ToArray());
            }
            Assert.AreEqual("First1", Globals.dsScores.Tables[0].Rows[0]["FirstName"]);
            Assert.AreEqual("A", Globals.TeamOrderList[0].TeamName);
        }
    }
}
