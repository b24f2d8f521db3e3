using System.Windows.Forms;
using NUnit.Framework;
using SriClocks;

namespace Mahjong_Tournament_Organizer.Tests
{
    [TestFixture]
    public class ClockTests
    {
        [Test]
        public void StartCountdownOpensTheClockWithTheTypedTimeAndClosesTheSettings()
        {
            ClockSettings Settings = new ClockSettings();
            Settings.Show();
            ((TextBox)TestData.Field(Settings, "txtHours")).Text = "1";
            ((TextBox)TestData.Field(Settings, "txtMinuttes")).Text = "2";
            ((Button)TestData.Field(Settings, "btnStartCountdown")).PerformClick();

            CountDownClock Clock = null;
            foreach (Form Open in Application.OpenForms)
                if (Open is CountDownClock)
                    Clock = (CountDownClock)Open;
            Assert.IsNotNull(Clock);
            try
            {
                DigitalClockCtrl Digits = (DigitalClockCtrl)TestData.Field(Clock, "digitalClockCtrl1");
                Assert.AreEqual(62 * 60 * 1000, Digits.CountDownTime);
                Assert.AreEqual(ClockType.COUNTDOWN, Digits.SetClockType);
                Assert.IsTrue(Clock.Visible);
                Assert.IsTrue(Settings.IsDisposed);
            }
            finally
            {
                Clock.Close();
            }
        }

        [Test]
        public void StartCountdownWithoutANumberAsksAgainAndOpensNoClock()
        {
            using (ClockSettings Settings = new ClockSettings())
            {
                Settings.Show();
                ((TextBox)TestData.Field(Settings, "txtHours")).Text = "";
                ((TextBox)TestData.Field(Settings, "txtMinuttes")).Text = "x";
                Assert.AreEqual(1, TestData.MessageBoxes(((Button)TestData.Field(Settings, "btnStartCountdown")).PerformClick));
                foreach (Form Open in Application.OpenForms)
                    Assert.IsNotInstanceOf(typeof(CountDownClock), Open);
                Assert.IsFalse(Settings.IsDisposed);
            }
        }
    }
}
