using System.Data;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Mahjong_Tournament_Organizer.Tests
{
    [TestFixture]
    public class CompetitorsTests
    {
        [SetUp]
        public void SetUp()
        {
            TestData.Reset();
        }

        [Test]
        public void CompetitorsSavedAreReadBackWhenTheFormOpensAgain()
        {
            string File = TestData.TempFile("competitors.xml");
            System.IO.File.Delete(File);
            Globals.CompetitorsFile = File;
            using (CompetitorsForm Form = new CompetitorsForm())
            {
                Form.dsCompetitors.Tables["Competitor"].Rows.Add("Anna", "Berg", "7", "Red", "DK", "10990001");
                Form.dsCompetitors.Tables["Competitor"].Rows.Add("Carl", "Dahl", "8", "Blue", "SE", "");
                Form.Show();
                TestData.Click(Form, "SaveCompetitors_Click");
                TestData.Click(Form, "mnuExit_Click");
            }
            Assert.IsTrue(System.IO.File.Exists(File));
            Assert.IsNotNull(Globals.dsCompetitors);

            using (CompetitorsForm Form = new CompetitorsForm())
            {
                Form.Show();
                DataTable Read = Form.dsCompetitors.Tables["Competitor"];
                Assert.AreEqual(2, Read.Rows.Count);
                Assert.AreEqual("Anna", Read.Rows[0]["FirstName"]);
                Assert.AreEqual("Blue", Read.Rows[1]["Team"]);
                Assert.AreEqual("10990001", Read.Rows[0]["EMA-ID"]);
                Form.Close();
            }
        }

        [Test]
        public void ClosingKeepsTheFileChosenAfterTheLoadedOne()
        {
            using (CompetitorsForm Form = new CompetitorsForm())
            {
                Form.Show();
                // Loaded from one file, then saved as another.
                ((OpenFileDialog)TestData.Field(Form, "ofdCompetitors")).FileName = TestData.TempFile("loaded.xml");
                Globals.CompetitorsFile = TestData.TempFile("saved-as.xml");
                TestData.Click(Form, "mnuExit_Click");
            }
            Assert.AreEqual(TestData.TempFile("saved-as.xml"), Globals.CompetitorsFile);
        }

        [Test]
        public void NewFileNotYetSavedOpensAgainWithItsRows()
        {
            Globals.dsCompetitors = TestData.Competitors("Red", "Blue");
            Globals.CompetitorsFile = TestData.TempFile("never-saved.xml");
            File.Delete(Globals.CompetitorsFile);
            using (MainMenu Menu = new MainMenu())
            {
                TestData.Click(Menu, "CompetitorsMenu_Click");
                CompetitorsForm Form = (CompetitorsForm)Application.OpenForms["CompetitorsForm"];
                Assert.AreEqual(2, Form.dsCompetitors.Tables["Competitor"].Rows.Count);
                Form.Close();
            }
        }
    }
}
