namespace Mahjong_Tournament_Organizer
{
    partial class CountDownClock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.digitalClockCtrl1 = new SriClocks.DigitalClockCtrl();
            this.SuspendLayout();
            // 
            // digitalClockCtrl1
            // 
            this.digitalClockCtrl1.BackColor = System.Drawing.Color.Black;
            this.digitalClockCtrl1.CountDownTime = 10000;
            this.digitalClockCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.digitalClockCtrl1.Location = new System.Drawing.Point(0, 0);
            this.digitalClockCtrl1.Name = "digitalClockCtrl1";
            this.digitalClockCtrl1.SetClockType = SriClocks.ClockType.DIGITAL;
            this.digitalClockCtrl1.Size = new System.Drawing.Size(851, 580);
            this.digitalClockCtrl1.TabIndex = 0;
            this.digitalClockCtrl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.digitalClockCtrl1_KeyDown);
            // 
            // CountDownClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 580);
            this.Controls.Add(this.digitalClockCtrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CountDownClock";
            this.Text = "CountDownClock";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        private SriClocks.DigitalClockCtrl digitalClockCtrl1;
    }
}
