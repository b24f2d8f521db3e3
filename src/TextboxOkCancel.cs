/*
 * Reusable prompt that can show a text box, a pair of radio buttons, or both, configured entirely
 * through Globals before it is shown. The caller sets TextboxOkCancelName, ShowTextbox,
 * ShowRadiobuttons and the two radio captions, then calls ShowDialog. On OK it reads
 * TextboxOkCancelTextResult and the RbFirstSelected/RbSecondSelected pair. The Load handler is
 * what applies the settings, so they must be in place before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Summary description for TextboxOkCancel.
    /// </summary>
    public class TextboxOkCancel : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbRadioButtons;
        private System.Windows.Forms.RadioButton rbSecond;
        private System.Windows.Forms.RadioButton rbFirst;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TextboxOkCancel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRadioButtons = new System.Windows.Forms.GroupBox();
            this.rbSecond = new System.Windows.Forms.RadioButton();
            this.rbFirst = new System.Windows.Forms.RadioButton();
            this.gbRadioButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(8, 8);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(100, 20);
            this.txtText.TabIndex = 0;
            this.txtText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyUp);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(51, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(132, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbRadioButtons
            // 
            this.gbRadioButtons.Controls.Add(this.rbSecond);
            this.gbRadioButtons.Controls.Add(this.rbFirst);
            this.gbRadioButtons.Location = new System.Drawing.Point(3, 34);
            this.gbRadioButtons.Name = "gbRadioButtons";
            this.gbRadioButtons.Size = new System.Drawing.Size(216, 45);
            this.gbRadioButtons.TabIndex = 3;
            this.gbRadioButtons.TabStop = false;
            // 
            // rbSecond
            // 
            this.rbSecond.Location = new System.Drawing.Point(108, 16);
            this.rbSecond.Name = "rbSecond";
            this.rbSecond.Size = new System.Drawing.Size(102, 16);
            this.rbSecond.TabIndex = 1;
            this.rbSecond.TabStop = true;
            this.rbSecond.UseVisualStyleBackColor = true;
            this.rbSecond.CheckedChanged += new System.EventHandler(this.rbSecond_CheckedChanged);
            // 
            // rbFirst
            // 
            this.rbFirst.Location = new System.Drawing.Point(7, 16);
            this.rbFirst.Name = "rbFirst";
            this.rbFirst.Size = new System.Drawing.Size(95, 16);
            this.rbFirst.TabIndex = 0;
            this.rbFirst.TabStop = true;
            this.rbFirst.UseVisualStyleBackColor = true;
            this.rbFirst.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // TextboxOkCancel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(219, 125);
            this.ControlBox = false;
            this.Controls.Add(this.gbRadioButtons);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtText);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextboxOkCancel";
            this.Text = "TextboxOkCancel";
            this.Load += new System.EventHandler(this.TextboxOkCancel_Load);
            this.gbRadioButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Reads and writes the form's Name, not its caption; the title bar text comes from
        /// Globals.TextboxOkCancelName at load.
        /// </summary>
        public string txtHeader
        {
            set { this.Name = value; }
            get { return this.Name; }
        }

        private void TextboxOkCancel_Load(object sender, System.EventArgs e)
        {
            this.Text = Globals.TextboxOkCancelName;
            this.gbRadioButtons.Visible = Globals.ShowRadiobuttons;
            this.txtText.Visible = Globals.ShowTextbox;
            // Checking the first button raises its CheckedChanged handler, so the Globals pair
            // starts as first-selected whenever the choices are shown.
            if (this.gbRadioButtons.Visible)
            {
                rbFirst.Checked = true;
                rbFirst.Text = Globals.RbFirstText;
                rbSecond.Text = Globals.RbSecondText;
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // The text is copied even when the box was hidden. Without visible radio buttons the
            // pair is forced to first-selected, so callers always see a defined answer.
            Globals.TextboxOkCancelTextResult = txtText.Text;
            if (gbRadioButtons.Visible == false)
            {
                Globals.RbFirstSelected = true;
                Globals.RbSecondSelected = false;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel writes nothing back, so any Globals results from an earlier prompt stay as
            // they were.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtText_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the text box acts like clicking Ok, which matters because the window has no
            // control box.
            if (e.KeyCode == Keys.Return)
                btnOk_Click(sender, e);
        }

        /// <summary>
        /// Each handler acts only on the button that became checked and ignores the other button's
        /// uncheck event, so the pair is written once per change.
        /// </summary>
        private void rbFirst_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbFirst.Checked)
            {
                Globals.RbFirstSelected = true;
                Globals.RbSecondSelected = false;
            }
        }

        private void rbSecond_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbSecond.Checked)
            {
                Globals.RbFirstSelected = false;
                Globals.RbSecondSelected = true;
            }

        }
    }
}
