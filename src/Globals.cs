/*
 * Keeps the program's shared state in static fields behind properties: the competitor, pairing and
 * score data sets with their XML documents and file names, tournament settings such as table
 * count, session count and the points for each place, and values passed between forms. It also
 * works out results from dsScores. GetTableScoreCompetitor places one competitor among the four
 * scores at its table in a session and returns the matching table points. CalculateTeamTablePoints
 * and CalculateTeamScore add these up over a team's rows, the total functions sum them over
 * sessions, and SortedTeamScoresAndTablePoints ranks the teams. dsScores and TeamNameList must be
 * set before any team function runs, and TeamCompetitorList must line up row for row with
 * dsScores.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Every member is static, so all forms share one copy of each value for the life of the
    /// process, and a value stays until something assigns a new one.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// Per-competitor ranking record. GetTeamTopCompetitorRank reads CompetitorPosition and
        /// treats a lower number as a better place. Because this is a class, every holder of the
        /// same object sees the same changes.
        /// </summary>
        public class sCompetitor
        {
            public string CompetitorNumber;
            public int CompetitorRowNumber;
            public int CompetitorPosition;
            public double TablePoints = 0;
            public int Score = 0;
            /// <summary>
            /// Stays null until assigned; only TablePoints, Score and TiedValue have initial
            /// values.
            /// </summary>
            public sTPScore[] TPScore;
            public int TiedValue = 0;
        }

        /// <summary>
        /// A struct, so assigning one copies TeamName and the two totals. The SessionScore and
        /// SessionTablePoints arrays are shared by reference, so a write through one copy shows in
        /// every copy.
        /// </summary>
        public struct sTeam
        {
            public string TeamName;
            /// <summary>
            /// Sized to TotalSessionNumber by CalculateTeamScoresAndTablePoints and indexed by
            /// zero-based session, with only the first Sessions entries filled.
            /// </summary>
            public int[] SessionScore;
            /// <summary>
            /// A session entry can be negative infinity when none of the team's members could be
            /// placed at a table in that session.
            /// </summary>
            public double[] SessionTablePoints;

            int _SessionTotalScore;
            double _SessionTotalTablePoints;

            public int SessionTotalScore
            {
                get { return _SessionTotalScore; }
                set { _SessionTotalScore = value; }
            }

            public double SessionTotalTablePoints
            {
                get { return _SessionTotalTablePoints; }
                set { _SessionTotalTablePoints = value; }
            }
        }

        /// <summary>
        /// Pairs table points with a raw score; sCompetitor keeps an array of these in TPScore.
        /// </summary>
        public class sTPScore
        {
            public double TablePoints = 0;
            public int Score = 0;
        }

        /// <summary>
        /// Capacity of the per-session arrays in sTeam. Sessions must not exceed it, or
        /// CalculateTeamScoresAndTablePoints writes past the end of those arrays.
        /// </summary>
        public const int TotalSessionNumber = 10;           //Total number of sessions
        /// <summary>
        /// For zero-based session n the score sits in column SessionStartColumn + SessionColumns *
        /// n, with the table value one column to the left. So session 0 uses columns 8 and 9, and
        /// session 2 uses columns 14 and 15.
        /// </summary>
        public const int SessionColumns = 3;                //Number of columns reserved for a session
        public const int SessionStartColumn = 9;            //The column number of the first session

        static string _SDFormShowType;
        static string _TablePairingsFile;
        static string _CompetitorsFile;
        static string _ScoresFile;
        static DataSet _dsScores;
        static DataSet _dsTablePairings;
        static DataSet _dsCompetitors;
        static XmlDataDocument _XmldsCompetitors;
        static XmlDataDocument _XmldsTablePairings;
        static XmlDataDocument _XmldsScoresData;
        static int _TableNr;
        static int _Sessions;
        static int _CurrentSession;
        static string _TournamentName;
        static bool _chkSeatingShift;
        static bool _chkSeating;
        static bool _chkTeams;
        static bool _chkRandomize;
        static bool _chkDoubleSpread;
        static bool _MuytensAlgoritme;
        /// <summary>
        /// ShowWinds and UseTablePoints start as true; the other flags start as false.
        /// </summary>
        static bool _ShowWinds = true;
        static bool _UseTablePoints = true;
        static double _PointsFirst;
        static double _PointsSecond;
        static double _PointsThird;
        static double _PointsLast;
        static int _ScoringSessions;
        static int[,,] _Schedule;
        static sTeam[] _TeamOrderList;
        /// <summary>
        /// GetTeamTopCompetitorRank indexes this by dsScores row number. It therefore needs an
        /// entry for every row whose team is being ranked.
        /// </summary>
        static sCompetitor[] _TeamCompetitorList;
        /// <summary>
        /// CalculateTeamScoresAndTablePoints reads the entries with ToString and compares them
        /// against the team column of dsScores. GetTeams builds a list in that form.
        /// </summary>
        static ArrayList _TeamNameList;
        static string _TextboxOkCancelName;
        static string _TextboxOkCancelTextResult;
        static bool _rbFirstSelected;
        static string _rbFirstText;
        static bool _rbSecondSelected;
        static string _rbSecondText;
        static bool _ShowRadiobuttons;
        static bool _ShowTextbox;
        static string _Session1ExtraText;
        static string _Session2ExtraText;
        static string _Session3ExtraText;
        static string _Session4ExtraText;
        static string _Session5ExtraText;
        static string _Session6ExtraText;
        static string _Session7ExtraText;
        static string _Session8ExtraText;
        static string _Session9ExtraText;
        static string _Session10ExtraText;
        static int _SingleCompetitorSelect;
        static int _SingleTableSelect;
        static List<string> _ResultListForDebug;
        static string _Headline;
        static int _DisqualifiedCompetitorCount;
        static string _labeltext;


        public static string strfrmSessionSelectionLabeltext { get { return _labeltext; } set { _labeltext = value; } }
        public static int DisqualifiedCompetitorCount { get { return _DisqualifiedCompetitorCount; } set { _DisqualifiedCompetitorCount = value; } }
        #region TeamSelection dialog variables
        public static bool RbFirstSelected { get { return _rbFirstSelected; } set { _rbFirstSelected = value; } }
        public static bool RbSecondSelected { get { return _rbSecondSelected; } set { _rbSecondSelected = value; } }
        public static bool ShowRadiobuttons { get { return _ShowRadiobuttons; } set { _ShowRadiobuttons = value; } }
        public static bool ShowTextbox { get { return _ShowTextbox; } set { _ShowTextbox = value; } }
        public static string RbFirstText { get { return _rbFirstText; } set { _rbFirstText = value; } }
        public static string RbSecondText { get { return _rbSecondText; } set { _rbSecondText = value; } }
        public static string Headline { get { return _Headline; } set { _Headline = value; } }
        #endregion

        public static List<string> ResultListForDebug { get { return _ResultListForDebug; } set { _ResultListForDebug = value; } }

        public static int SingleTableSelect
        {
            get
            {
                return _SingleTableSelect;
            }

            set
            {
                _SingleTableSelect = value;
            }
        }

        public static ArrayList TeamNameList
        {
            get
            {
                return _TeamNameList;
            }

            set
            {
                _TeamNameList = value;
            }
        }

        public static sCompetitor[] TeamCompetitorList
        {
            get
            {
                return _TeamCompetitorList;
            }

            set
            {
                _TeamCompetitorList = value;
            }
        }

        public static sTeam[] TeamOrderList
        {
            get
            {
                return _TeamOrderList;
            }

            set
            {
                _TeamOrderList = value;
            }
        }

        public static string SDFormShowType
        {
            get
            {
                return _SDFormShowType;
            }

            set
            {
                _SDFormShowType = value;
            }
        }

        public static string TextboxOkCancelTextResult
        {
            get
            {
                return _TextboxOkCancelTextResult;
            }

            set
            {
                _TextboxOkCancelTextResult = value;
            }
        }

        public static string TextboxOkCancelName
        {
            get
            {
                return _TextboxOkCancelName;
            }

            set
            {
                _TextboxOkCancelName = value;
            }
        }

        public static bool chkTeams
        {
            get
            {
                return _chkTeams;
            }

            set
            {
                _chkTeams = value;
            }
        }

        public static bool chkSeating
        {
            get
            {
                return _chkSeating;
            }

            set
            {
                _chkSeating = value;
            }
        }

        public static bool chkSeatingShift
        {
            get
            {
                return _chkSeatingShift;
            }

            set
            {
                _chkSeatingShift = value;
            }
        }

        public static bool chkRandomize
        {
            get
            {
                return _chkRandomize;
            }

            set
            {
                _chkRandomize = value;
            }
        }

        public static bool chkDoubleSpread
        {
            get
            {
                return _chkDoubleSpread;
            }

            set
            {
                _chkDoubleSpread = value;
            }
        }

        public static bool MuytensAlgoritme
        {
            get
            {
                return _MuytensAlgoritme;
            }

            set
            {
                _MuytensAlgoritme = value;
            }
        }

        public static int CurrentSession
        {
            get
            {
                return _CurrentSession;
            }
            set
            {
                _CurrentSession = value;
            }
        }

        public static int[,,] Schedule
        {
            get
            {
                return _Schedule;
            }
            set
            {
                _Schedule = value;
            }
        }

        public static string TournamentName
        {
            get
            {
                return _TournamentName;
            }
            set
            {
                _TournamentName = value;
            }
        }

        #region Show and use winds/table points
        /// <summary>
        /// Read fresh on each access, so two reads on either side of midnight give different dates.
        /// </summary>
        public static DateTime CurrentDate
        {
            get
            {
                return DateTime.Today;
            }
        }

        public static bool UseTablePoints
        {
            get
            {
                return _UseTablePoints;
            }
            set
            {
                _UseTablePoints = value;
            }
        }

        public static bool ShowWinds
        {
            get
            {
                return _ShowWinds;
            }
            set
            {
                _ShowWinds = value;
            }
        }
        #endregion

        #region SessionSelection extra text fields

        /// <summary>
        /// Ten separate slots, one per session, the same count as TotalSessionNumber.
        /// </summary>
        public static string Session1ExtraText
        {
            get
            {
                return _Session1ExtraText;
            }
            set
            {
                _Session1ExtraText = value;
            }
        }

        public static string Session2ExtraText
        {
            get
            {
                return _Session2ExtraText;
            }
            set
            {
                _Session2ExtraText = value;
            }
        }

        public static string Session3ExtraText
        {
            get
            {
                return _Session3ExtraText;
            }
            set
            {
                _Session3ExtraText = value;
            }
        }

        public static string Session4ExtraText
        {
            get
            {
                return _Session4ExtraText;
            }
            set
            {
                _Session4ExtraText = value;
            }
        }

        public static string Session5ExtraText
        {
            get
            {
                return _Session5ExtraText;
            }
            set
            {
                _Session5ExtraText = value;
            }
        }

        public static string Session6ExtraText
        {
            get
            {
                return _Session6ExtraText;
            }
            set
            {
                _Session6ExtraText = value;
            }
        }

        public static string Session7ExtraText
        {
            get
            {
                return _Session7ExtraText;
            }
            set
            {
                _Session7ExtraText = value;
            }
        }

        public static string Session8ExtraText
        {
            get
            {
                return _Session8ExtraText;
            }
            set
            {
                _Session8ExtraText = value;
            }
        }

        public static string Session9ExtraText
        {
            get
            {
                return _Session9ExtraText;
            }
            set
            {
                _Session9ExtraText = value;
            }
        }

        public static string Session10ExtraText
        {
            get
            {
                return _Session10ExtraText;
            }
            set
            {
                _Session10ExtraText = value;
            }
        }

        #endregion
        public static XmlDataDocument XmldsCompetitors
        {
            get
            {
                return _XmldsCompetitors;
            }
            set
            {
                _XmldsCompetitors = value;
            }
        }

        public static XmlDataDocument XmldsScoresData
        {
            get
            {
                return _XmldsScoresData;
            }
            set
            {
                _XmldsScoresData = value;
            }
        }

        public static XmlDataDocument XmldsTablePairings
        {
            get
            {
                return _XmldsTablePairings;
            }
            set
            {
                _XmldsTablePairings = value;
            }
        }

        public static string TablePairingsFile
        {
            get
            {
                return _TablePairingsFile;
            }
            set
            {
                _TablePairingsFile = value;
            }
        }

        public static string CompetitorsFile
        {
            get
            {
                return _CompetitorsFile;
            }
            set
            {
                _CompetitorsFile = value;
            }
        }

        public static String ScoresFile
        {
            get
            {
                return _ScoresFile;
            }
            set
            {
                _ScoresFile = value;
            }
        }

        /// <summary>
        /// Every scoring function reads Tables[0] of this set, and most of them cast its cells to
        /// string. The table must be loaded with string cells before those functions run, or the
        /// casts throw.
        /// </summary>
        public static DataSet dsScores
        {
            get
            {
                return _dsScores;
            }
            set
            {
                _dsScores = value;
            }
        }


        public static DataSet dsTablePairings
        {
            get
            {
                return _dsTablePairings;
            }
            set
            {
                _dsTablePairings = value;
            }
        }


        public static DataSet dsCompetitors
        {
            get
            {
                return _dsCompetitors;
            }
            set
            {
                _dsCompetitors = value;
            }
        }

        /// <summary>
        /// Returns 0 for a negative stored value while the setter keeps the raw value. Loops
        /// bounded by Sessions therefore run no times when it is negative.
        /// </summary>
        public static int Sessions
        {
            get
            {
                if (_Sessions > 0)
                {
                    return _Sessions;
                }
                else
                {
                    return 0;
                }

            }
            set
            {
                _Sessions = value;
            }
        }

        /// <summary>
        /// The setter replaces 0 or a negative value with 1, so the getter returns 0 only before
        /// any assignment. A -1 from calculate_nr_tables stored here would become 1.
        /// </summary>
        public static int TableNr
        {
            get
            {
                if (_TableNr > 0)
                {
                    return _TableNr;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (value > 0)
                {
                    _TableNr = value;
                }
                else
                {
                    _TableNr = 1;
                }
            }
        }

        /// <summary>
        /// This and the other place getters return 0 for negative stored values. Table points built
        /// from them are therefore never below 0, and SortedTeamScoresAndTablePoints depends on
        /// that.
        /// </summary>
        public static double PointsFirst
        {
            get
            {
                if (_PointsFirst > 0)
                {
                    return _PointsFirst;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _PointsFirst = value;
            }
        }

        public static double PointsSecond
        {
            get
            {

                if (_PointsSecond > 0)
                {
                    return _PointsSecond;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _PointsSecond = value;
            }
        }

        public static double PointsThird
        {
            get
            {
                if (_PointsThird > 0)
                {
                    return _PointsThird;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _PointsThird = value;
            }
        }

        public static double PointsLast
        {
            get
            {
                if (_PointsLast > 0)
                {
                    return _PointsLast;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _PointsLast = value;
            }
        }

        /// <summary>
        /// Same clamp as Sessions: negative stored values read as 0.
        /// </summary>
        public static int ScoringSessions
        {
            get
            {
                if (_ScoringSessions > 0)
                {
                    return _ScoringSessions;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                _ScoringSessions = value;
            }
        }

        public static int SingleCompetitorSelect
        {
            get
            {
                return _SingleCompetitorSelect;
            }

            set
            {
                _SingleCompetitorSelect = value;
            }
        }

        /// <summary>
        /// Returns true only when the text parses as an int. Null, decimals such as 12.5 and values
        /// outside the int range give false.
        /// </summary>
        public static bool CheckNumericString(string Numeric)
        {

            // The parsed value is discarded; only the success of the parse is returned.
            int temp = 0;
            if (int.TryParse(Numeric, out temp))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Estimates the number of tables from a competitors XML file. Returns -1 for a null or
        /// empty file name and never opens the file in that case.
        /// </summary>
        public static int calculate_nr_tables(string filename)
        {
            if (filename != null && filename != "")
            {
                XmlTextReader reader = new XmlTextReader(filename);
                // With no resolver, the reader fetches no external DTD or entity while it counts.
                reader.XmlResolver = null;

                int CompCount = 0;
                // Read visits both a start node and an end node for each Competitor element with
                // content, and both report the name Competitor. CompCount is therefore twice the
                // number of such competitors.
                while (reader.Read())
                {
                    if (reader.Name == "Competitor")
                    {
                        CompCount++;
                    }

                }
                reader.Close();

                // Divides by 2 for the paired nodes and by 4 seats, then adds a table for any
                // remainder. For example, 10 competitors give 20 nodes: 20 / 2 / 4 = 2 and 20 % 8
                // = 4, so the result is 3 tables. 16 competitors give exactly 4.
                int TableNr = CompCount / 2 / 4;
                if (CompCount % 8 != 0)
                {
                    TableNr++;
                }

                return TableNr;
            }
            else
            {
                return -1;
            }
        }

        #region Table and Team scoring functions
        /// <summary>
        /// Returns one competitor's table points for one session. Table is that competitor's table
        /// value, Round is the column index of the session's scores with the table column at Round
        /// - 1, and ScoreString is the competitor's own score. Returns negative infinity when the
        /// table's scores can't be placed.
        /// </summary>
        public static double GetTableScoreCompetitor(string Table, int Round, string ScoreString)
        {

            ArrayList ScoreList = new ArrayList(4);
            string str;
            int score;

            // The check ignores case. A marked competitor gets 0 rather than negative infinity, so
            // CalculateTeamTablePoints still counts that member as placed.
            if (ScoreString.ToUpper().Contains("S"))
            {
                return 0;
            }
            else if (ScoreString.ToUpper().Contains("D"))
            {
                return 0;
            }
            else
            {
                // Collects the session score of every row seated at the same table, this
                // competitor's own row included. A table value therefore has to be unique within
                // its session column.
                for (int i = 0; i < dsScores.Tables[0].Rows.Count; i++)
                {
                    if ((string)dsScores.Tables[0].Rows[i][Round - 1] == Table)
                    {
                        // Marked scores of the other players still count. The letters are stripped
                        // and the remaining number is ranked, so 35S ranks as 35.
                        if (dsScores.Tables[0].Rows[i][Round].ToString().ToUpper().Contains("S") ||
                            dsScores.Tables[0].Rows[i][Round].ToString().ToUpper().Contains("D"))
                        {
                            str = dsScores.Tables[0].Rows[i][Round].ToString();
                            ScoreList.Add(int.Parse(str.Replace("S", "").Replace("D", "").Replace("s", "").Replace("d", "")));
                        }
                        else if (int.TryParse((string)dsScores.Tables[0].Rows[i][Round], out score))
                        {
                            ScoreList.Add(score);
                        }
                        else
                        {
                            // Any other unreadable score at the table, such as an empty cell,
                            // makes the whole table unplaceable.
                            return double.NegativeInfinity;
                        }
                    }
                }

                // A table with empty seats has fewer than four scores to place, so it gives no table points.
                if (ScoreList.Count < 4)
                    return double.NegativeInfinity;

                // Ascending sort, so index 3 holds the highest score and index 0 the lowest.
                ScoreList.Sort();

                // A non-numeric own score also yields negative infinity, even when the table
                // itself is complete.
                if (int.TryParse(ScoreString, out score))
                {
                    int compscore = score;

                    // Each branch finds where the score sits in the sorted list and, on a tie,
                    // returns the mean of the places the tie covers. For example, with points 4,
                    // 2, 1, 0 and scores 10, 20, 20, 40, a 20 matches index 2 and index 1 but not
                    // index 0, so it gets (2 + 1) / 2 = 1.5. The first branch needs index 2 to
                    // differ, so it never catches the four-way tie tested next.
                    if ((int)ScoreList[3] == compscore && (int)ScoreList[2] != compscore)         //first
                        return PointsFirst;
                    else if ((int)ScoreList[0] == compscore && (int)ScoreList[1] == compscore && (int)ScoreList[2] == compscore && (int)ScoreList[3] == compscore)
                        return (PointsFirst + PointsSecond + PointsThird + PointsLast) / 4;
                    else if ((int)ScoreList[3] == compscore && (int)ScoreList[2] == compscore && (int)ScoreList[1] == compscore)
                        return (PointsFirst + PointsSecond + PointsThird) / 3;
                    else if ((int)ScoreList[3] == compscore && (int)ScoreList[2] == compscore)
                        return (PointsFirst + PointsSecond) / 2;
                    else if ((int)ScoreList[2] == compscore && (int)ScoreList[1] != compscore)      //second
                        return PointsSecond;
                    else if ((int)ScoreList[2] == compscore && (int)ScoreList[1] == compscore && (int)ScoreList[0] == compscore)
                        return (PointsSecond + PointsThird + PointsLast) / 3;
                    else if ((int)ScoreList[2] == compscore && (int)ScoreList[1] == compscore)
                        return (PointsSecond + PointsThird) / 2;
                    else if ((int)ScoreList[1] == compscore && (int)ScoreList[0] != compscore)      //third
                        return PointsThird;
                    else if ((int)ScoreList[1] == compscore && (int)ScoreList[0] == compscore)
                        return (PointsThird + PointsLast) / 2;
                    else                                                                            //last
                        return PointsLast;
                }
                else
                {
                    return double.NegativeInfinity;
                }

            }
        }

        /// <summary>
        /// Orders the teams by selection. For each output position it scans the unplaced teams for
        /// the highest total table points, breaking ties by higher total score and then by the
        /// better best-placed member.
        /// </summary>
        public static sTeam[] SortedTeamScoresAndTablePoints()
        {
            sTeam[] TeamScores = CalculateTeamScoresAndTablePoints();
            sTeam[] TeamOrder = new sTeam[TeamNameList.Count];
            // Starting at -1 lets the first scanned team win the first comparison, because table
            // point totals are at least 0.
            double LargestTP = -1;
            int LargestScore = int.MinValue;
            int LargestTeam = -1;

            for (int j = 0; j < TeamNameList.Count; j++)
            {
                for (int i = 0; i < TeamNameList.Count - j; i++)
                {
                    if (TeamScores[i].SessionTotalTablePoints >= LargestTP)
                    {
                        if (TeamScores[i].SessionTotalTablePoints == LargestTP)
                        {
                            if (TeamScores[i].SessionTotalScore > LargestScore)
                            {
                                LargestScore = TeamScores[i].SessionTotalScore;
                                LargestTeam = i;
                            }
                            else if (TeamScores[i].SessionTotalScore == LargestScore)
                            {
                                // On equal table points and equal score, the team whose best
                                // member has the lower CompetitorPosition wins. On equal rank, the
                                // team found first stays.
                                if (GetTeamTopCompetitorRank(TeamScores[i]) < GetTeamTopCompetitorRank(TeamScores[LargestTeam]))
                                {
                                    LargestScore = TeamScores[i].SessionTotalScore;
                                    LargestTeam = i;
                                }
                            }
                        }
                        else
                        {
                            LargestTP = TeamScores[i].SessionTotalTablePoints;
                            LargestScore = TeamScores[i].SessionTotalScore;
                            LargestTeam = i;
                        }
                    }
                }

                if (LargestTeam != -1)
                {
                    TeamOrder[j] = TeamScores[LargestTeam];
                    // Moves the last unscanned entry into the chosen team's slot, and the inner
                    // bound Count - j then drops the last slot. For example, with A (8 points,
                    // 100), B (8, 120) and C (5): B is placed first and C moves into B's slot, A
                    // is placed next, then C.
                    TeamScores[LargestTeam] = TeamScores[TeamNameList.Count - (j + 1)];
                }
                else
                {
                    // Fallback when no team qualified; it copies the entry at position j without
                    // removing it from the scan.
                    TeamOrder[j] = TeamScores[j];
                }

                // Resets the trackers so the next position is chosen by a fresh scan.
                LargestTP = -1;
                LargestScore = int.MinValue;
                LargestTeam = -1;
            }

            return TeamOrder;
        }

        /// <summary>
        /// Returns the lowest CompetitorPosition among rows whose Team column equals the team name.
        /// Returns int.MaxValue when no row matches, so a team without members loses every rank
        /// tie-break.
        /// </summary>
        private static int GetTeamTopCompetitorRank(sTeam m_Team)
        {
            int TopRank = int.MaxValue;

            for (int i = 0; i < dsScores.Tables[0].Rows.Count; i++)
            {
                if ((string)dsScores.Tables[0].Rows[i]["Team"] == m_Team.TeamName)
                {
                    // Assumes TeamCompetitorList[i] describes dsScores row i; a shorter list
                    // throws here.
                    if (TeamCompetitorList[i].CompetitorPosition < TopRank)
                    {
                        TopRank = TeamCompetitorList[i].CompetitorPosition;
                    }
                }
            }
            return TopRank;
        }

        /// <summary>
        /// Returns the distinct values of column 3 as strings, in the order they first appear. Each
        /// row scans the whole list without stopping early, so the cost grows with rows times
        /// teams.
        /// </summary>
        public static ArrayList GetTeams()
        {
            ArrayList Teams = new ArrayList();

            for (int i = 0; i < dsScores.Tables[0].Rows.Count; i++)
            {
                bool InArray = false;
                for (int j = 0; j < Teams.Count; j++)
                {
                    if (Teams[j].ToString() == dsScores.Tables[0].Rows[i][3].ToString())
                    {
                        InArray = true;
                    }
                }

                if (InArray == false)
                {
                    Teams.Add(dsScores.Tables[0].Rows[i][3].ToString());
                }
            }

            return Teams;
        }

        /// <summary>
        /// Builds one sTeam for each name in TeamNameList, holding per-session scores and table
        /// points for the first Sessions sessions plus the totals over them.
        /// </summary>
        public static sTeam[] CalculateTeamScoresAndTablePoints()
        {

            sTeam[] Team = new sTeam[TeamNameList.Count];


            for (int i = 0; i < TeamNameList.Count; i++)
            {
                Team[i].TeamName = TeamNameList[i].ToString();
                // Allocated at full TotalSessionNumber length whatever Sessions is, so entries
                // past Sessions stay 0.
                Team[i].SessionScore = new int[TotalSessionNumber];
                Team[i].SessionTablePoints = new double[TotalSessionNumber];
                for (int j = 0; j < TotalSessionNumber; j++)
                {
                    Team[i].SessionScore[j] = 0;
                    Team[i].SessionTablePoints[j] = 0;
                }
                Team[i].SessionTotalScore = 0;
                Team[i].SessionTotalTablePoints = 0;
            }

            for (int i = 0; i < TeamNameList.Count; i++)
            {
                for (int j = 0; j < Sessions; j++)
                {
                    Team[i].SessionScore[j] = CalculateTeamScore(Team[i].TeamName, j);
                    // May store negative infinity for a session in which no member could be
                    // placed.
                    Team[i].SessionTablePoints[j] = CalculateTeamTablePoints(Team[i].TeamName, j);
                }
                // The totals recompute every session from dsScores rather than summing the arrays.
                // The table point total leaves out negative-infinity sessions, while the
                // per-session array keeps them.
                Team[i].SessionTotalScore = CalculateTeamTotalScore(Team[i].TeamName, Sessions);
                Team[i].SessionTotalTablePoints = CalculateTeamTotalTablePoints(Team[i].TeamName, Sessions);
            }

            return Team;
        }

        /// <summary>
        /// Adds the team's raw scores for zero-based session SessionNo from at most the first four
        /// rows whose column 3 matches. A cell that isn't a plain integer, such as a marked or
        /// empty one, adds nothing but still uses up one of the four places.
        /// </summary>
        public static int CalculateTeamScore(string Team, int SessionNo)
        {
            int Score = 0;

            int TeamTemp;

            int Counter = 0;

            for (int i = 0; i < dsScores.Tables[0].Rows.Count; i++)
            {
                if (dsScores.Tables[0].Rows[i][3].ToString() == Team)
                {
                    if (int.TryParse((string)dsScores.Tables[0].Rows[i][SessionStartColumn + SessionColumns * SessionNo], out TeamTemp))
                    {
                        Score += TeamTemp;
                    }
                    Counter++;
                }
                // Counter reaches 4 at the fourth member, so later rows of the same team are
                // ignored. For example, members with 30, 25S, 10 and 5 give 30 + 0 + 10 + 5 = 45.
                if (Counter > 3)
                {
                    break;
                }
            }

            return Score;
        }

        /// <summary>
        /// Sums GetTableScoreCompetitor over the first four matching rows, leaving out members
        /// whose tables can't be placed. For example, 4, negative infinity, 2 and 1 give 7.
        /// </summary>
        public static double CalculateTeamTablePoints(string Team, int SessionNo)
        {
            double Score = 0;
            int TotCounter = 0;
            bool Disqualified = true;

            for (int i = 0; i < dsScores.Tables[0].Rows.Count; i++)
            {
                if (((string)dsScores.Tables[0].Rows[i][3]) == Team)
                {
                    // For session 1 this passes the table value from column 11, Round 12 and the
                    // score from column 12.
                    double temp = GetTableScoreCompetitor((string)dsScores.Tables[0].Rows[i][SessionStartColumn + SessionColumns * SessionNo - 1], (SessionStartColumn + SessionColumns * SessionNo), (string)dsScores.Tables[0].Rows[i][SessionStartColumn + SessionColumns * SessionNo]);
                    if (temp != double.NegativeInfinity)
                    {
                        Score += temp;
                        Disqualified = false;
                    }
                    TotCounter++;
                }
                if (TotCounter > 3)
                {
                    break;
                }
            }
            // Negative infinity tells callers that no member could be placed in this session, as
            // distinct from a real total of 0; no matching rows also lands here.
            if (Disqualified)
                return double.NegativeInfinity;
            else
                return Score;
        }

        /// <summary>
        /// Sums CalculateTeamScore over zero-based sessions 0 up to ToSessionNo - 1.
        /// </summary>
        public static int CalculateTeamTotalScore(string Team, int ToSessionNo)
        {
            int Score = 0;

            for (int i = 0; i < ToSessionNo; i++)
            {
                Score += CalculateTeamScore(Team, i);
            }

            return Score;
        }

        /// <summary>
        /// Sessions that come back as negative infinity add nothing. For example, 5, negative
        /// infinity and 3 total 8.
        /// </summary>
        public static double CalculateTeamTotalTablePoints(string Team, int ToSessionNo)
        {
            double Score = 0;

            for (int i = 0; i < ToSessionNo; i++)
            {
                if (CalculateTeamTablePoints(Team, i) != double.NegativeInfinity)
                {
                    Score += CalculateTeamTablePoints(Team, i);
                }
            }

            return Score;
        }
        #endregion

        /// <summary>
        /// Reorders the list in place with the &lt; operator that CompetitorClass defines. Every
        /// pair of positions is compared and swapped when the element at i is less than the element
        /// at j. An element that compares as less ends up later: for example, values 1, 2, 3 become
        /// 3, 2, 1. It makes about n squared comparisons.
        /// </summary>
        public static void SortCompetitors(ref List<CompetitorClass> compList)
        {
            CompetitorClass swapped;
            for (int j = 0; j < compList.Count; j++)
            {
                for (int i = 0; i < compList.Count; i++)
                {
                    if (j != i && compList[i] < compList[j])
                    {
                        swapped = compList[j];
                        compList[j] = compList[i];
                        compList[i] = swapped;
                    }
                }
            }
        }
    }
}
