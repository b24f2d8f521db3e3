/*
 * Tests of the tournament's table logic: how many tables a competitors file needs, how
 * DrawSchedule seats competitors, the rule that keeps team mates apart, the table shift across
 * sessions, the report of pairs that meet more than once, and the XML round trip of a schedule.
 * TestData.Reset runs before each test because the code under test reads and writes shared state
 * in Globals.
 */
using System.Collections.Generic;
using System.Data;
using NUnit.Framework;

namespace Mahjong_Tournament_Organizer.Tests
{
    [TestFixture]
    public class TablePairingsTests
    {
        /// <summary>
        /// Sixteen competitors in four blocks of one team each, so competitor number n belongs to
        /// the team at index n - 1.
        /// </summary>
        private static readonly string[] FourTeamsOfFour = {
            "A", "A", "A", "A", "B", "B", "B", "B", "C", "C", "C", "C", "D", "D", "D", "D" };

        [SetUp]
        public void SetUp()
        {
            TestData.Reset();
        }

        /// <summary>
        /// One competitor past a full table adds a table: 16 need 4 tables, and 17 need 5.
        /// </summary>
        [TestCase(16, 4)]
        [TestCase(17, 5)]
        public void TablesForACompetitorsFile(int Competitors, int Tables)
        {
            string File = TestData.TempFile("tables.xml");
            // The team entries are all null; only the number of rows decides the count.
            TestData.Competitors(new string[Competitors]).WriteXml(File, XmlWriteMode.WriteSchema);
            Assert.AreEqual(Tables, Globals.calculate_nr_tables(File));
        }

        [Test]
        public void EveryCompetitorSitsOnceInEverySessionFourToATable()
        {
            // The schedule is indexed by session, table and seat, and it holds competitor numbers
            // counted from 1.
            int[, ,] Schedule = TablePairings.DrawSchedule(4, 4, FourTeamsOfFour, false, false);
            for (int Session = 0; Session < 4; Session++)
            {
                List<int> Seated = new List<int>();
                for (int Table = 0; Table < 4; Table++)
                    for (int Seat = 0; Seat < 4; Seat++)
                        Seated.Add(Schedule[Session, Table, Seat]);
                // After sorting, position k - 1 must hold k, which proves that each of the 16
                // numbers appears exactly once in the session.
                Seated.Sort();
                for (int Competitor = 1; Competitor <= 16; Competitor++)
                    Assert.AreEqual(Competitor, Seated[Competitor - 1], "session " + (Session + 1));
            }
        }

        [Test]
        public void LeftOverSeatsStayEmpty()
        {
            // Six competitors on two tables fill the seats in order: table 1 takes 1 to 4, table 2
            // takes 5 and 6, and its last two seats stay 0.
            int[, ,] Schedule = TablePairings.DrawSchedule(1, 2, new string[] { "", "", "", "", "", "" }, false, false);
            Assert.AreEqual(new int[] { 5, 6, 0, 0 }, new int[] { Schedule[0, 1, 0], Schedule[0, 1, 1], Schedule[0, 1, 2], Schedule[0, 1, 3] });
        }

        [Test]
        public void NoTeamMatchupKeepsTeamMatesApart()
        {
            int[, ,] Schedule = TablePairings.DrawSchedule(4, 4, FourTeamsOfFour, true, false);
            for (int Session = 0; Session < 4; Session++)
                for (int Table = 0; Table < 4; Table++)
                {
                    List<string> Teams = new List<string>();
                    for (int Seat = 0; Seat < 4; Seat++)
                    {
                        // Competitor numbers start at 1, so one is subtracted to index the team
                        // array.
                        string Team = FourTeamsOfFour[Schedule[Session, Table, Seat] - 1];
                        Assert.IsFalse(Teams.Contains(Team), "session " + (Session + 1) + " table " + (Table + 1));
                        Teams.Add(Team);
                    }
                }
            // Without the rule, the first four competitors, all of team A, share table 1.
            int[, ,] Unchecked = TablePairings.DrawSchedule(1, 4, FourTeamsOfFour, false, false);
            Assert.AreEqual(new int[] { 1, 2, 3, 4 }, new int[] { Unchecked[0, 0, 0], Unchecked[0, 0, 1], Unchecked[0, 0, 2], Unchecked[0, 0, 3] });
        }

        [Test]
        public void TableShiftMovesCompetitorsToTablesTheyHaveNotHad()
        {
            // Twenty empty team names, so the team rule has nothing to separate.
            string[] NoTeams = new List<string>(new string[20]).ConvertAll(delegate(string Team) { return ""; }).ToArray();
            Assert.AreEqual(0, RepeatedTables(TablePairings.DrawSchedule(2, 5, NoTeams, false, true)));
            // Without the shift, 8 of the 20 seats in the second session are at a table that
            // competitor already had.
            Assert.AreEqual(8, RepeatedTables(TablePairings.DrawSchedule(2, 5, NoTeams, false, false)));
            // A seat compares with null without throwing.
            Assert.IsFalse(new SessionAndTable(1, 1, 0) == null);
            Assert.IsTrue(new SessionAndTable(1, 1, 0) != null);
        }

        /// <summary>How often a competitor sits at a table it has had before.</summary>
        private static int RepeatedTables(int[, ,] Schedule)
        {
            // A key such as "3@0" stands for competitor 3 at the first table; HashSet.Add returns
            // false when the key is already there, so the second visit counts as one repeat.
            int Repeats = 0;
            HashSet<string> Had = new HashSet<string>();
            for (int Session = 0; Session < Schedule.GetLength(0); Session++)
                for (int Table = 0; Table < Schedule.GetLength(1); Table++)
                    for (int Seat = 0; Seat < 4; Seat++)
                        if (!Had.Add(Schedule[Session, Table, Seat] + "@" + Table))
                            Repeats++;
            return Repeats;
        }

        [Test]
        public void PairsMeetingMoreThanOnceAreListedWithNamesAndCount()
        {
            // Three sessions on two tables, in which 1-2, 3-4, 5-6 and 7-8 share a table every
            // session and every other pair meets only once.
            int[, ,] Schedule = {
                { { 1, 2, 3, 4 }, { 5, 6, 7, 8 } },
                { { 1, 2, 5, 6 }, { 3, 4, 7, 8 } },
                { { 1, 2, 7, 8 }, { 3, 5, 4, 6 } } };
            string[] Names = { "N1", "N2", "N3", "N4", "N5", "N6", "N7", "N8" };
            Assert.AreEqual(new string[] { "N1 - N2: 3 times", "N3 - N4: 3 times", "N5 - N6: 3 times", "N7 - N8: 3 times" },
                TablePairings.RepeatedMeetings(Schedule, Names).ToArray());
        }

        [Test]
        public void SavedPairingsFileIsReadBackAsTheSettingsReadIt()
        {
            int[, ,] Schedule = TablePairings.DrawSchedule(2, 2, new string[8], false, false);
            string File = TestData.TempFile("pairings.xml");
            TablePairings.ScheduleToDataSet(Schedule).WriteXml(File, XmlWriteMode.WriteSchema);

            DataSet Read = new DataSet();
            // InferSchema ignores the written schema, so every column comes back as a string,
            // which is why the expected values are converted with ToString.
            Read.ReadXml(File, XmlReadMode.InferSchema);
            DataTable Pairings = Read.Tables["TablePairing"];
            // One row for each session and table: 2 × 2 = 4.
            Assert.AreEqual(4, Pairings.Rows.Count);
            // The third row is session 2, table 1: the session, then the table, then the four
            // seats.
            Assert.AreEqual(new object[] { "2", "1", Schedule[1, 0, 0].ToString(), Schedule[1, 0, 1].ToString(), Schedule[1, 0, 2].ToString(), Schedule[1, 0, 3].ToString() },
                Pairings.Rows[2].ItemArray);
        }
    }
}
