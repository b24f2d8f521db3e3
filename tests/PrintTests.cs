using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using NUnit.Framework;

namespace Mahjong_Tournament_Organizer.Tests
{
    [TestFixture]
    public class PrintTests
    {
        [SetUp]
        public void SetUp()
        {
            TestData.Reset();
            TestData.Scores(new string[] { "Red", "Red", "Red", "Red", "Blue", "Blue", "Blue", "Blue" },
                new int[, ,] { { { 1, 2, 3, 4 }, { 5, 6, 7, 8 } }, { { 5, 1, 6, 2 }, { 3, 7, 4, 8 } } });
            Globals.Session2ExtraText = "Saturday 14:00";
        }

        [Test]
        public void SessionSheetListsEveryTableWithWindsAndABlankForTheScore()
        {
            Assert.AreEqual(new string[] {
                "Test Open", "Session 2 Saturday 14:00",
                "", "Table 1",
                "East   First5 Last5 (5)   Score: ______________",
                "South   First1 Last1 (1)   Score: ______________",
                "West   First6 Last6 (6)   Score: ______________",
                "North   First2 Last2 (2)   Score: ______________",
                "", "Table 2",
                "East   First3 Last3 (3)   Score: ______________",
                "South   First7 Last7 (7)   Score: ______________",
                "West   First4 Last4 (4)   Score: ______________",
                "North   First8 Last8 (8)   Score: ______________" },
                ScoresForm.SessionSheet(2, 0).ToArray());
        }

        [Test]
        public void TableSheetHoldsThatTableAloneAndWindsOnlyWhenShown()
        {
            Globals.ShowWinds = false;
            Assert.AreEqual(new string[] {
                "Test Open", "Session 1",
                "", "Table 2",
                "First5 Last5 (5)   Score: ______________",
                "First6 Last6 (6)   Score: ______________",
                "First7 Last7 (7)   Score: ______________",
                "First8 Last8 (8)   Score: ______________" },
                ScoresForm.SessionSheet(1, 2).ToArray());
        }

        [Test]
        public void CompetitorSheetListsEachSessionThenTheTotals()
        {
            TestData.SetScores(1, 1, "20", 2, "10", 3, "-10", 4, "-20");
            ScoresForm.CalculateTotals();
            Assert.AreEqual(new string[] {
                "Test Open", "First2 Last2 (2)", "Team: Red", "",
                "Session 1:   Table 1   South   Score: 10",
                "Session 2:   Table 1   North   Score: ",
                "", "Total table points: 2", "Total score: 10" },
                ScoresForm.CompetitorSheet(1).ToArray());
        }

        [Test]
        public void LongSheetGoesOnToASecondPage()
        {
            List<string> Lines = new List<string>();
            for (int i = 0; i < 100; i++)
                Lines.Add("Line " + i);
            Assert.AreEqual(2, Pages(Lines));
            Assert.AreEqual(1, Pages(ScoresForm.SessionSheet(1, 0)));
        }

        [Test]
        public void TableSelectionListsATableWithEmptySeats()
        {
            TestData.Scores(new string[] { "Red", "Red", "Red", "Red", "Blue", "Blue" }, new int[, ,] { { { 1, 2, 3, 4 }, { 5, 6, 0, 0 } } });
            using (SingleTableSelection Form = new SingleTableSelection())
            {
                ComboBox Tables = (ComboBox)TestData.Field(Form, "ddlTableNumber");
                Assert.AreEqual(2, Tables.Items.Count);
                Tables.SelectedIndex = 1;
                TestData.Click(Form, "btnOk_Click");
            }
            Assert.AreEqual(2, Globals.SingleTableSelect);
        }

        [Test]
        public void SelectionsWithNothingChosenCloseWithoutAChoice()
        {
            using (SingleCompetitorSelection Form = new SingleCompetitorSelection())
            {
                Form.Show();
                ComboBox Names = (ComboBox)TestData.Field(Form, "ddlCompetitorNames");
                Names.SelectedIndex = -1;
                Names.Text = "Nobody";
                TestData.Click(Form, "btnOk_Click");
                Assert.AreNotEqual(DialogResult.OK, Form.DialogResult);
            }
            // A scores data set without a table yet.
            Globals.dsScores = new DataSet();
            using (SingleCompetitorSelection Form = new SingleCompetitorSelection())
                TestData.Click(Form, "btnOk_Click");
            using (SingleTableSelection Form = new SingleTableSelection())
                TestData.Click(Form, "btnOk_Click");
        }

        private static int Pages(List<string> Lines)
        {
            using (PrintDocument Sheet = ScoresForm.SheetDocument(Lines))
            {
                PreviewPrintController Preview = new PreviewPrintController();
                Sheet.PrintController = Preview;
                Sheet.Print();
                return Preview.GetPreviewPageInfo().Length;
            }
        }
    }
}
