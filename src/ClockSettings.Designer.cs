namespace Mahjong_Tournament_Organizer
{
    partial class ClockSettings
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
            this.btnStartCountdown = new System.Windows.Forms.Button();
            this.rbClockColorRed = new System.Windows.Forms.RadioButton();
            this.rbClockColorGreen = new System.Windows.Forms.RadioButton();
            this.rbClockColorBlue = new System.Windows.Forms.RadioButton();
            this.txtHours = new System.Windows.Forms.TextBox();
            this.txtMinuttes = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblClockColor = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStartCountdown
            // 
            this.btnStartCountdown.Location = new System.Drawing.Point(93, 114);
            this.btnStartCountdown.Name = "btnStartCountdown";
            this.btnStartCountdown.Size = new System.Drawing.Size(96, 23);
            this.btnStartCountdown.TabIndex = 0;
            this.btnStartCountdown.Text = "Start Countdown";
            this.btnStartCountdown.UseVisualStyleBackColor = true;
            this.btnStartCountdown.Click += new System.EventHandler(this.btnStartCountdown_Click);
            // 
            // rbClockColorRed
            // 
            this.rbClockColorRed.AutoSize = true;
            this.rbClockColorRed.ForeColor = System.Drawing.Color.Red;
            this.rbClockColorRed.Location = new System.Drawing.Point(105, 45);
            this.rbClockColorRed.Name = "rbClockColorRed";
            this.rbClockColorRed.Size = new System.Drawing.Size(45, 17);
            this.rbClockColorRed.TabIndex = 1;
            this.rbClockColorRed.TabStop = true;
            this.rbClockColorRed.Text = "Red";
            this.rbClockColorRed.UseVisualStyleBackColor = true;
            this.rbClockColorRed.Visible = false;
            // 
            // rbClockColorGreen
            // 
            this.rbClockColorGreen.AutoSize = true;
            this.rbClockColorGreen.ForeColor = System.Drawing.Color.Green;
            this.rbClockColorGreen.Location = new System.Drawing.Point(105, 68);
            this.rbClockColorGreen.Name = "rbClockColorGreen";
            this.rbClockColorGreen.Size = new System.Drawing.Size(54, 17);
            this.rbClockColorGreen.TabIndex = 2;
            this.rbClockColorGreen.TabStop = true;
            this.rbClockColorGreen.Text = "Green";
            this.rbClockColorGreen.UseVisualStyleBackColor = true;
            this.rbClockColorGreen.Visible = false;
            // 
            // rbClockColorBlue
            // 
            this.rbClockColorBlue.AutoSize = true;
            this.rbClockColorBlue.ForeColor = System.Drawing.Color.Blue;
            this.rbClockColorBlue.Location = new System.Drawing.Point(105, 91);
            this.rbClockColorBlue.Name = "rbClockColorBlue";
            this.rbClockColorBlue.Size = new System.Drawing.Size(46, 17);
            this.rbClockColorBlue.TabIndex = 3;
            this.rbClockColorBlue.TabStop = true;
            this.rbClockColorBlue.Text = "Blue";
            this.rbClockColorBlue.UseVisualStyleBackColor = true;
            this.rbClockColorBlue.Visible = false;
            // 
            // txtHours
            // 
            this.txtHours.Location = new System.Drawing.Point(68, 12);
            this.txtHours.MaxLength = 1;
            this.txtHours.Name = "txtHours";
            this.txtHours.Size = new System.Drawing.Size(30, 20);
            this.txtHours.TabIndex = 4;
            this.txtHours.Text = "2";
            // 
            // txtMinuttes
            // 
            this.txtMinuttes.Location = new System.Drawing.Point(120, 12);
            this.txtMinuttes.MaxLength = 2;
            this.txtMinuttes.Name = "txtMinuttes";
            this.txtMinuttes.Size = new System.Drawing.Size(30, 20);
            this.txtMinuttes.TabIndex = 5;
            this.txtMinuttes.Text = "0";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(12, 15);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(50, 13);
            this.lblDuration.TabIndex = 6;
            this.lblDuration.Text = "Duration:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(104, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = ":";
            // 
            // lblClockColor
            // 
            this.lblClockColor.AutoSize = true;
            this.lblClockColor.Location = new System.Drawing.Point(12, 45);
            this.lblClockColor.Name = "lblClockColor";
            this.lblClockColor.Size = new System.Drawing.Size(61, 13);
            this.lblClockColor.TabIndex = 8;
            this.lblClockColor.Text = "Clock Color";
            this.lblClockColor.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ClockSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 145);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblClockColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.txtMinuttes);
            this.Controls.Add(this.txtHours);
            this.Controls.Add(this.rbClockColorBlue);
            this.Controls.Add(this.rbClockColorGreen);
            this.Controls.Add(this.rbClockColorRed);
            this.Controls.Add(this.btnStartCountdown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ClockSettings";
            this.Text = "ClockSettings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnStartCountdown;
        private System.Windows.Forms.RadioButton rbClockColorRed;
        private System.Windows.Forms.RadioButton rbClockColorGreen;
        private System.Windows.Forms.RadioButton rbClockColorBlue;
        private System.Windows.Forms.TextBox txtHours;
        private System.Windows.Forms.TextBox txtMinuttes;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblClockColor;
        private System.Windows.Forms.Button btnCancel;
    }
}
