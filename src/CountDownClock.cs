/*
 * Shows a borderless, maximised digital countdown for a round. It closes only after the organiser
 * presses Escape and confirms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SriClocks;

namespace Mahjong_Tournament_Organizer
{
    public partial class CountDownClock : Form
    {
        public CountDownClock()
        {
            InitializeComponent();
        }

        public CountDownClock(int hours, int minuttes, DigitalColor dcColor)
        {
            InitializeComponent();

            // Example: 2 hours and 0 minutes give 120 minutes, which the next line turns into 120
            // × 60 × 1000 = 7,200,000 ms.
            Int32 totalMinuttes = minuttes + hours * 60;

            digitalClockCtrl1.CountDownTime = 1000 * (totalMinuttes * 60);  //  countdown time in milliseconds
            digitalClockCtrl1.SetClockType = ClockType.COUNTDOWN;   //  set the countdown type
            digitalClockCtrl1.ForeColor = dcColor == DigitalColor.BLUE ? Color.DodgerBlue : dcColor == DigitalColor.GREEN ? Color.Lime : Color.Red;
        }

        private void digitalClockCtrl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel is the default button, so pressing Enter at the prompt keeps the clock
                // running.
                DialogResult blResult = MessageBox.Show("Are you sure you wish to stop the countdown?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                
                if (blResult == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
