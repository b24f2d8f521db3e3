/*
 * Collects a round length as hours and minutes, opens the countdown window with it and closes
 * itself.
 */
using System;
using System.Windows.Forms;
using SriClocks;

namespace Mahjong_Tournament_Organizer
{
    public partial class ClockSettings : Form
    {
        public ClockSettings()
        {
            InitializeComponent();
            // Red is preselected so one colour button is always checked.
            rbClockColorRed.Checked = true;
        }

        private void btnStartCountdown_Click(object sender, EventArgs e)
        {
            DigitalColor dcColor = DigitalColor.BLUE;

            if (rbClockColorBlue.Checked == true) { dcColor = DigitalColor.BLUE; }
            else if (rbClockColorGreen.Checked == true) { dcColor = DigitalColor.GREEN; }
            else if (rbClockColorRed.Checked == true) { dcColor = DigitalColor.RED; }
            
            if (!Globals.CheckNumericString(txtHours.Text) || !Globals.CheckNumericString(txtMinuttes.Text))
            {
                MessageBox.Show("Please enter the hours and minutes as whole numbers");
                return;
            }

            // The clock is shown modeless and outlives this dialog; the text boxes allow one hour
            // digit and two minute digits, so 9:99, or 639 minutes, is the most.
            CountDownClock cdClock = new CountDownClock(Int32.Parse(txtHours.Text), Int32.Parse(txtMinuttes.Text), dcColor);
            cdClock.Show();
            this.Close();

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
