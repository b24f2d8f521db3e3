/*
 * Settings dialog that edits the tournament configuration held in the static Globals class. The
 * constructor copies Globals into the controls. The file buttons and both check boxes write their
 * values back to Globals at once, while Ok and Save Settings push every field through
 * SaveSettingsInGlobal, which also reads both XML files into DataSets. Save and Load Settings
 * exchange the same fields with a binary file in one fixed order, so those two methods must change
 * together. Cancel only closes the form, so values already written by the immediate handlers stay
 * in Globals.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;

namespace Mahjong_Tournament_Organizer
{
	/// <summary>
	/// Modal form with two tabs: tournament-wide settings on one, and per-session extra text boxes
	/// on the other, where only as many rows are shown as the selected session count.
	/// </summary>
	public class Settings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnPFile;
		private System.Windows.Forms.Button btnTPFile;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// One open dialog is shared by the competitors, table pairings and load-settings buttons,
		/// so each of them sets its own Filter before showing it.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogPTPS;
		private System.Windows.Forms.Button btnSaveSettings;
		private System.Windows.Forms.SaveFileDialog saveFileDialogSettings;
		private System.Windows.Forms.Button btnLoadSettings;
		private System.Windows.Forms.TextBox txtFirst;
		private System.Windows.Forms.TextBox txtSecond;
		private System.Windows.Forms.TextBox txtThird;
		private System.Windows.Forms.TextBox txtLast;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblTablePairingsFile;
		private System.Windows.Forms.CheckBox cbShowWinds;
		private System.Windows.Forms.Label lblCompetitorsFileName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtTournamentName;
		private System.Windows.Forms.CheckBox chkTablePoints;
		private System.Windows.Forms.Label lblFirst;
		private System.Windows.Forms.Label lblLast;
		private System.Windows.Forms.Label lblSecond;
		private System.Windows.Forms.Label lblThird;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpTournament;
		private System.Windows.Forms.TabPage tpSessions;
		private System.Windows.Forms.TextBox txtSession1Extra;
		private System.Windows.Forms.TextBox txtSession2Extra;
		private System.Windows.Forms.TextBox txtSession3Extra;
		private System.Windows.Forms.TextBox txtSession6Extra;
		private System.Windows.Forms.TextBox txtSession5Extra;
		private System.Windows.Forms.TextBox txtSession4Extra;
		private System.Windows.Forms.TextBox txtSession9Extra;
		private System.Windows.Forms.TextBox txtSession8Extra;
		private System.Windows.Forms.TextBox txtSession7Extra;
		private System.Windows.Forms.TextBox txtSession10Extra;
		private System.Windows.Forms.Label lblSession1;
		/// <summary>
		/// Holds the strings "1" to "10"; its selected item is parsed as an integer wherever a
		/// session count is needed.
		/// </summary>
		private System.Windows.Forms.ComboBox ddlSessions;
		private System.Windows.Forms.Label lblSession2;
		private System.Windows.Forms.Label lblSession3;
		private System.Windows.Forms.Label lblSession4;
		private System.Windows.Forms.Label lblSession5;
		private System.Windows.Forms.Label lblSession6;
		private System.Windows.Forms.Label lblSession7;
		private System.Windows.Forms.Label lblSession8;
		private System.Windows.Forms.Label lblSession9;
		private System.Windows.Forms.Label lblSession10;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Fills the controls from Globals. Order matters: the session selection must be set before
		/// SetVisibleForSessionExtraText, and the table-points check box before SetchkTablePoints.
		/// </summary>
		public Settings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// A null or empty file path is displayed as "<None>" rather than as a blank label.
			if((Globals.CompetitorsFile != "") && (Globals.CompetitorsFile != null))
			{
				lblCompetitorsFileName.Text = Globals.CompetitorsFile;
			}
			else
			{
				lblCompetitorsFileName.Text = "<None>";
			}

			if((Globals.TablePairingsFile != "") && (Globals.TablePairingsFile != null))
			{
				lblTablePairingsFile.Text = Globals.TablePairingsFile;
			}
			else
			{
				lblTablePairingsFile.Text = "<None>";
			}
			
			txtTournamentName.Text	= Globals.TournamentName;
			txtFirst.Text			= Globals.PointsFirst.ToString();
			txtSecond.Text			= Globals.PointsSecond.ToString();
			txtThird.Text			= Globals.PointsThird.ToString();
			txtLast.Text			= Globals.PointsLast.ToString();
			
			// Selecting an item here also raises SelectedIndexChanged. If no item matches, for
			// example when Sessions is 0, the index stays at -1.
			UpdateSelectedIndexForDdlSessions(Globals.Sessions.ToString());

			// Setting Checked raises CheckedChanged only when the value differs from the designer
			// default of false. The explicit call below makes sure the unchecked case also hides
			// the point boxes and sets them to "0", overwriting the values loaded above.
			chkTablePoints.Checked	= Globals.UseTablePoints;
			SetchkTablePoints(chkTablePoints.Checked);
			cbShowWinds.Checked		= Globals.ShowWinds;

			// Called directly because no SelectedIndexChanged event fires when no session item was
			// matched; with index -1 it hides every session row.
			SetVisibleForSessionExtraText();

			txtSession1Extra.Text	= Globals.Session1ExtraText;
			txtSession2Extra.Text	= Globals.Session2ExtraText;
			txtSession3Extra.Text	= Globals.Session3ExtraText;
			txtSession4Extra.Text	= Globals.Session4ExtraText;
			txtSession5Extra.Text	= Globals.Session5ExtraText;
			txtSession6Extra.Text	= Globals.Session6ExtraText;
			txtSession7Extra.Text	= Globals.Session7ExtraText;
			txtSession8Extra.Text	= Globals.Session8ExtraText;
			txtSession9Extra.Text	= Globals.Session9ExtraText;
			txtSession10Extra.Text	= Globals.Session10ExtraText;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.btnPFile = new System.Windows.Forms.Button();
			this.lblCompetitorsFileName = new System.Windows.Forms.Label();
			this.openFileDialogPTPS = new System.Windows.Forms.OpenFileDialog();
			this.btnTPFile = new System.Windows.Forms.Button();
			this.lblTablePairingsFile = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblFirst = new System.Windows.Forms.Label();
			this.btnSaveSettings = new System.Windows.Forms.Button();
			this.saveFileDialogSettings = new System.Windows.Forms.SaveFileDialog();
			this.btnLoadSettings = new System.Windows.Forms.Button();
			this.lblLast = new System.Windows.Forms.Label();
			this.lblSecond = new System.Windows.Forms.Label();
			this.lblThird = new System.Windows.Forms.Label();
			this.txtFirst = new System.Windows.Forms.TextBox();
			this.txtSecond = new System.Windows.Forms.TextBox();
			this.txtThird = new System.Windows.Forms.TextBox();
			this.txtLast = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbShowWinds = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTournamentName = new System.Windows.Forms.TextBox();
			this.chkTablePoints = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpTournament = new System.Windows.Forms.TabPage();
			this.tpSessions = new System.Windows.Forms.TabPage();
			this.txtSession1Extra = new System.Windows.Forms.TextBox();
			this.txtSession2Extra = new System.Windows.Forms.TextBox();
			this.txtSession3Extra = new System.Windows.Forms.TextBox();
			this.txtSession6Extra = new System.Windows.Forms.TextBox();
			this.txtSession5Extra = new System.Windows.Forms.TextBox();
			this.txtSession4Extra = new System.Windows.Forms.TextBox();
			this.txtSession9Extra = new System.Windows.Forms.TextBox();
			this.txtSession8Extra = new System.Windows.Forms.TextBox();
			this.txtSession7Extra = new System.Windows.Forms.TextBox();
			this.txtSession10Extra = new System.Windows.Forms.TextBox();
			this.lblSession1 = new System.Windows.Forms.Label();
			this.lblSession2 = new System.Windows.Forms.Label();
			this.lblSession3 = new System.Windows.Forms.Label();
			this.lblSession4 = new System.Windows.Forms.Label();
			this.lblSession5 = new System.Windows.Forms.Label();
			this.lblSession6 = new System.Windows.Forms.Label();
			this.lblSession7 = new System.Windows.Forms.Label();
			this.lblSession8 = new System.Windows.Forms.Label();
			this.lblSession9 = new System.Windows.Forms.Label();
			this.lblSession10 = new System.Windows.Forms.Label();
			this.ddlSessions = new System.Windows.Forms.ComboBox();
			this.tabControl1.SuspendLayout();
			this.tpTournament.SuspendLayout();
			this.tpSessions.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Competitors File";
			// 
			// btnPFile
			// 
			this.btnPFile.Location = new System.Drawing.Point(464, 8);
			this.btnPFile.Name = "btnPFile";
			this.btnPFile.TabIndex = 1;
			this.btnPFile.Text = "File...";
			this.btnPFile.Click += new System.EventHandler(this.btnPFile_Click);
			// 
			// lblCompetitorsFileName
			// 
			this.lblCompetitorsFileName.Location = new System.Drawing.Point(136, 8);
			this.lblCompetitorsFileName.Name = "lblCompetitorsFileName";
			this.lblCompetitorsFileName.Size = new System.Drawing.Size(320, 64);
			this.lblCompetitorsFileName.TabIndex = 2;
			this.lblCompetitorsFileName.Text = "<None>";
			// 
			// btnTPFile
			// 
			this.btnTPFile.Location = new System.Drawing.Point(464, 72);
			this.btnTPFile.Name = "btnTPFile";
			this.btnTPFile.TabIndex = 3;
			this.btnTPFile.Text = "File...";
			this.btnTPFile.Click += new System.EventHandler(this.btnTPFile_Click);
			// 
			// lblTablePairingsFile
			// 
			this.lblTablePairingsFile.Location = new System.Drawing.Point(136, 80);
			this.lblTablePairingsFile.Name = "lblTablePairingsFile";
			this.lblTablePairingsFile.Size = new System.Drawing.Size(320, 64);
			this.lblTablePairingsFile.TabIndex = 5;
			this.lblTablePairingsFile.Text = "<None>";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Tablepairings File";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(392, 368);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(472, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblFirst
			// 
			this.lblFirst.Location = new System.Drawing.Point(8, 224);
			this.lblFirst.Name = "lblFirst";
			this.lblFirst.TabIndex = 9;
			this.lblFirst.Text = "Placing First";
			// 
			// btnSaveSettings
			// 
			this.btnSaveSettings.Location = new System.Drawing.Point(288, 368);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new System.Drawing.Size(96, 24);
			this.btnSaveSettings.TabIndex = 10;
			this.btnSaveSettings.Text = "Save Settings...";
			this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
			// 
			// saveFileDialogSettings
			// 
			this.saveFileDialogSettings.FileName = "SettingsNew.bin";
			// 
			// btnLoadSettings
			// 
			this.btnLoadSettings.Location = new System.Drawing.Point(184, 368);
			this.btnLoadSettings.Name = "btnLoadSettings";
			this.btnLoadSettings.Size = new System.Drawing.Size(96, 24);
			this.btnLoadSettings.TabIndex = 11;
			this.btnLoadSettings.Text = "Load Settings...";
			this.btnLoadSettings.Click += new System.EventHandler(this.btnLoadSettings_Click);
			// 
			// lblLast
			// 
			this.lblLast.Location = new System.Drawing.Point(8, 296);
			this.lblLast.Name = "lblLast";
			this.lblLast.TabIndex = 12;
			this.lblLast.Text = "Placing Last";
			// 
			// lblSecond
			// 
			this.lblSecond.Location = new System.Drawing.Point(8, 248);
			this.lblSecond.Name = "lblSecond";
			this.lblSecond.TabIndex = 13;
			this.lblSecond.Text = "Placing Second";
			// 
			// lblThird
			// 
			this.lblThird.Location = new System.Drawing.Point(8, 272);
			this.lblThird.Name = "lblThird";
			this.lblThird.TabIndex = 14;
			this.lblThird.Text = "Placing Third";
			// 
			// txtFirst
			// 
			this.txtFirst.Location = new System.Drawing.Point(120, 232);
			this.txtFirst.Name = "txtFirst";
			this.txtFirst.Size = new System.Drawing.Size(56, 20);
			this.txtFirst.TabIndex = 15;
			this.txtFirst.Text = "";
			// 
			// txtSecond
			// 
			this.txtSecond.Location = new System.Drawing.Point(120, 256);
			this.txtSecond.Name = "txtSecond";
			this.txtSecond.Size = new System.Drawing.Size(56, 20);
			this.txtSecond.TabIndex = 16;
			this.txtSecond.Text = "";
			// 
			// txtThird
			// 
			this.txtThird.Location = new System.Drawing.Point(120, 280);
			this.txtThird.Name = "txtThird";
			this.txtThird.Size = new System.Drawing.Size(56, 20);
			this.txtThird.TabIndex = 17;
			this.txtThird.Text = "";
			// 
			// txtLast
			// 
			this.txtLast.Location = new System.Drawing.Point(120, 304);
			this.txtLast.Name = "txtLast";
			this.txtLast.Size = new System.Drawing.Size(56, 20);
			this.txtLast.TabIndex = 18;
			this.txtLast.Text = "";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(192, 192);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 24);
			this.label9.TabIndex = 19;
			this.label9.Text = "Number of Sessions";
			// 
			// cbShowWinds
			// 
			this.cbShowWinds.Location = new System.Drawing.Point(200, 216);
			this.cbShowWinds.Name = "cbShowWinds";
			this.cbShowWinds.TabIndex = 21;
			this.cbShowWinds.Text = "Show Winds";
			this.cbShowWinds.CheckedChanged += new System.EventHandler(this.cbShowWinds_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 152);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 22;
			this.label2.Text = "Tournament Name";
			// 
			// txtTournamentName
			// 
			this.txtTournamentName.Location = new System.Drawing.Point(120, 152);
			this.txtTournamentName.Name = "txtTournamentName";
			this.txtTournamentName.Size = new System.Drawing.Size(416, 20);
			this.txtTournamentName.TabIndex = 23;
			this.txtTournamentName.Text = "";
			// 
			// chkTablePoints
			// 
			this.chkTablePoints.Location = new System.Drawing.Point(16, 192);
			this.chkTablePoints.Name = "chkTablePoints";
			this.chkTablePoints.Size = new System.Drawing.Size(160, 24);
			this.chkTablePoints.TabIndex = 24;
			this.chkTablePoints.Text = "Use table points";
			this.chkTablePoints.CheckedChanged += new System.EventHandler(this.chkTablePoints_CheckedChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpTournament);
			this.tabControl1.Controls.Add(this.tpSessions);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(552, 360);
			this.tabControl1.TabIndex = 25;
			// 
			// tpTournament
			// 
			this.tpTournament.Controls.Add(this.ddlSessions);
			this.tpTournament.Controls.Add(this.label1);
			this.tpTournament.Controls.Add(this.lblFirst);
			this.tpTournament.Controls.Add(this.btnPFile);
			this.tpTournament.Controls.Add(this.lblCompetitorsFileName);
			this.tpTournament.Controls.Add(this.lblLast);
			this.tpTournament.Controls.Add(this.lblSecond);
			this.tpTournament.Controls.Add(this.lblThird);
			this.tpTournament.Controls.Add(this.txtFirst);
			this.tpTournament.Controls.Add(this.btnTPFile);
			this.tpTournament.Controls.Add(this.txtSecond);
			this.tpTournament.Controls.Add(this.txtThird);
			this.tpTournament.Controls.Add(this.txtLast);
			this.tpTournament.Controls.Add(this.label9);
			this.tpTournament.Controls.Add(this.cbShowWinds);
			this.tpTournament.Controls.Add(this.label2);
			this.tpTournament.Controls.Add(this.txtTournamentName);
			this.tpTournament.Controls.Add(this.chkTablePoints);
			this.tpTournament.Controls.Add(this.lblTablePairingsFile);
			this.tpTournament.Controls.Add(this.label3);
			this.tpTournament.Location = new System.Drawing.Point(4, 22);
			this.tpTournament.Name = "tpTournament";
			this.tpTournament.Size = new System.Drawing.Size(544, 334);
			this.tpTournament.TabIndex = 0;
			this.tpTournament.Text = "Tournament";
			// 
			// tpSessions
			// 
			this.tpSessions.Controls.Add(this.lblSession10);
			this.tpSessions.Controls.Add(this.lblSession9);
			this.tpSessions.Controls.Add(this.lblSession8);
			this.tpSessions.Controls.Add(this.lblSession7);
			this.tpSessions.Controls.Add(this.lblSession6);
			this.tpSessions.Controls.Add(this.lblSession5);
			this.tpSessions.Controls.Add(this.lblSession4);
			this.tpSessions.Controls.Add(this.lblSession3);
			this.tpSessions.Controls.Add(this.lblSession2);
			this.tpSessions.Controls.Add(this.lblSession1);
			this.tpSessions.Controls.Add(this.txtSession10Extra);
			this.tpSessions.Controls.Add(this.txtSession9Extra);
			this.tpSessions.Controls.Add(this.txtSession8Extra);
			this.tpSessions.Controls.Add(this.txtSession7Extra);
			this.tpSessions.Controls.Add(this.txtSession6Extra);
			this.tpSessions.Controls.Add(this.txtSession5Extra);
			this.tpSessions.Controls.Add(this.txtSession4Extra);
			this.tpSessions.Controls.Add(this.txtSession3Extra);
			this.tpSessions.Controls.Add(this.txtSession2Extra);
			this.tpSessions.Controls.Add(this.txtSession1Extra);
			this.tpSessions.Location = new System.Drawing.Point(4, 22);
			this.tpSessions.Name = "tpSessions";
			this.tpSessions.Size = new System.Drawing.Size(544, 334);
			this.tpSessions.TabIndex = 1;
			this.tpSessions.Text = "Sessions";
			// 
			// txtSession1Extra
			// 
			this.txtSession1Extra.Location = new System.Drawing.Point(112, 8);
			this.txtSession1Extra.Name = "txtSession1Extra";
			this.txtSession1Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession1Extra.TabIndex = 0;
			this.txtSession1Extra.Text = "";
			// 
			// txtSession2Extra
			// 
			this.txtSession2Extra.Location = new System.Drawing.Point(112, 32);
			this.txtSession2Extra.Name = "txtSession2Extra";
			this.txtSession2Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession2Extra.TabIndex = 1;
			this.txtSession2Extra.Text = "";
			// 
			// txtSession3Extra
			// 
			this.txtSession3Extra.Location = new System.Drawing.Point(112, 56);
			this.txtSession3Extra.Name = "txtSession3Extra";
			this.txtSession3Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession3Extra.TabIndex = 2;
			this.txtSession3Extra.Text = "";
			// 
			// txtSession6Extra
			// 
			this.txtSession6Extra.Location = new System.Drawing.Point(112, 128);
			this.txtSession6Extra.Name = "txtSession6Extra";
			this.txtSession6Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession6Extra.TabIndex = 5;
			this.txtSession6Extra.Text = "";
			// 
			// txtSession5Extra
			// 
			this.txtSession5Extra.Location = new System.Drawing.Point(112, 104);
			this.txtSession5Extra.Name = "txtSession5Extra";
			this.txtSession5Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession5Extra.TabIndex = 4;
			this.txtSession5Extra.Text = "";
			// 
			// txtSession4Extra
			// 
			this.txtSession4Extra.Location = new System.Drawing.Point(112, 80);
			this.txtSession4Extra.Name = "txtSession4Extra";
			this.txtSession4Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession4Extra.TabIndex = 3;
			this.txtSession4Extra.Text = "";
			// 
			// txtSession9Extra
			// 
			this.txtSession9Extra.Location = new System.Drawing.Point(112, 200);
			this.txtSession9Extra.Name = "txtSession9Extra";
			this.txtSession9Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession9Extra.TabIndex = 8;
			this.txtSession9Extra.Text = "";
			// 
			// txtSession8Extra
			// 
			this.txtSession8Extra.Location = new System.Drawing.Point(112, 176);
			this.txtSession8Extra.Name = "txtSession8Extra";
			this.txtSession8Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession8Extra.TabIndex = 7;
			this.txtSession8Extra.Text = "";
			// 
			// txtSession7Extra
			// 
			this.txtSession7Extra.Location = new System.Drawing.Point(112, 152);
			this.txtSession7Extra.Name = "txtSession7Extra";
			this.txtSession7Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession7Extra.TabIndex = 6;
			this.txtSession7Extra.Text = "";
			// 
			// txtSession10Extra
			// 
			this.txtSession10Extra.Location = new System.Drawing.Point(112, 224);
			this.txtSession10Extra.Name = "txtSession10Extra";
			this.txtSession10Extra.Size = new System.Drawing.Size(424, 20);
			this.txtSession10Extra.TabIndex = 9;
			this.txtSession10Extra.Text = "";
			// 
			// lblSession1
			// 
			this.lblSession1.Location = new System.Drawing.Point(0, 8);
			this.lblSession1.Name = "lblSession1";
			this.lblSession1.Size = new System.Drawing.Size(104, 24);
			this.lblSession1.TabIndex = 10;
			this.lblSession1.Text = "Session 1 extra text";
			// 
			// lblSession2
			// 
			this.lblSession2.Location = new System.Drawing.Point(0, 32);
			this.lblSession2.Name = "lblSession2";
			this.lblSession2.Size = new System.Drawing.Size(104, 24);
			this.lblSession2.TabIndex = 11;
			this.lblSession2.Text = "Session 2 extra text";
			// 
			// lblSession3
			// 
			this.lblSession3.Location = new System.Drawing.Point(0, 56);
			this.lblSession3.Name = "lblSession3";
			this.lblSession3.Size = new System.Drawing.Size(104, 24);
			this.lblSession3.TabIndex = 12;
			this.lblSession3.Text = "Session 3 extra text";
			// 
			// lblSession4
			// 
			this.lblSession4.Location = new System.Drawing.Point(0, 80);
			this.lblSession4.Name = "lblSession4";
			this.lblSession4.Size = new System.Drawing.Size(104, 24);
			this.lblSession4.TabIndex = 13;
			this.lblSession4.Text = "Session 4 extra text";
			// 
			// lblSession5
			// 
			this.lblSession5.Location = new System.Drawing.Point(0, 104);
			this.lblSession5.Name = "lblSession5";
			this.lblSession5.Size = new System.Drawing.Size(104, 24);
			this.lblSession5.TabIndex = 14;
			this.lblSession5.Text = "Session 5 extra text";
			// 
			// lblSession6
			// 
			this.lblSession6.Location = new System.Drawing.Point(0, 128);
			this.lblSession6.Name = "lblSession6";
			this.lblSession6.Size = new System.Drawing.Size(104, 24);
			this.lblSession6.TabIndex = 15;
			this.lblSession6.Text = "Session 6 extra text";
			// 
			// lblSession7
			// 
			this.lblSession7.Location = new System.Drawing.Point(0, 152);
			this.lblSession7.Name = "lblSession7";
			this.lblSession7.Size = new System.Drawing.Size(104, 24);
			this.lblSession7.TabIndex = 16;
			this.lblSession7.Text = "Session 7 extra text";
			// 
			// lblSession8
			// 
			this.lblSession8.Location = new System.Drawing.Point(0, 176);
			this.lblSession8.Name = "lblSession8";
			this.lblSession8.Size = new System.Drawing.Size(104, 24);
			this.lblSession8.TabIndex = 17;
			this.lblSession8.Text = "Session 8 extra text";
			// 
			// lblSession9
			// 
			this.lblSession9.Location = new System.Drawing.Point(0, 200);
			this.lblSession9.Name = "lblSession9";
			this.lblSession9.Size = new System.Drawing.Size(104, 24);
			this.lblSession9.TabIndex = 18;
			this.lblSession9.Text = "Session 9 extra text";
			// 
			// lblSession10
			// 
			this.lblSession10.Location = new System.Drawing.Point(0, 224);
			this.lblSession10.Name = "lblSession10";
			this.lblSession10.Size = new System.Drawing.Size(112, 24);
			this.lblSession10.TabIndex = 19;
			this.lblSession10.Text = "Session 10 extra text";
			// 
			// ddlSessions
			// 
			this.ddlSessions.Items.AddRange(new object[] {
															 "1",
															 "2",
															 "3",
															 "4",
															 "5",
															 "6",
															 "7",
															 "8",
															 "9",
															 "10"});
			this.ddlSessions.Location = new System.Drawing.Point(304, 192);
			this.ddlSessions.Name = "ddlSessions";
			this.ddlSessions.Size = new System.Drawing.Size(40, 21);
			this.ddlSessions.TabIndex = 25;
			this.ddlSessions.SelectedIndexChanged += new System.EventHandler(this.ddlSessions_SelectedIndexChanged);
			// 
			// Settings
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 397);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnLoadSettings);
			this.Controls.Add(this.btnSaveSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Settings";
			this.tabControl1.ResumeLayout(false);
			this.tpTournament.ResumeLayout(false);
			this.tpSessions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Re-evaluates which session extra-text rows are visible each time the session count
		/// changes.
		/// </summary>
		private void ddlSessions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetVisibleForSessionExtraText();
		}

		#region Buttons
		private void btnPFile_Click(object sender, System.EventArgs e)
		{
			// Picking a file writes the path into Globals immediately; Cancel on this form does
			// not undo it.
			openFileDialogPTPS.Filter = "Xml Data|*.xml";
			if(openFileDialogPTPS.ShowDialog() == DialogResult.OK)
			{
				Globals.CompetitorsFile = openFileDialogPTPS.FileName;
				lblCompetitorsFileName.Text = Globals.CompetitorsFile;
			}
		}

		private void btnTPFile_Click(object sender, System.EventArgs e)
		{
			openFileDialogPTPS.Filter = "Xml Data|*.xml";
			if(openFileDialogPTPS.ShowDialog() == DialogResult.OK)
			{
				Globals.TablePairingsFile = openFileDialogPTPS.FileName;
				lblTablePairingsFile.Text = Globals.TablePairingsFile;
			}
		}

		/// <summary>
		/// After validation, fills Globals through SaveSettingsInGlobal and then overwrites
		/// CurrentSession, TableNr, Sessions, the flags and the points. TableNr and Sessions both
		/// receive the selected session count.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// CheckData shows its own specific message first, so a failed check produces two
			// message boxes in turn.
			if(!CheckData())
			{
				MessageBox.Show("Please check that all data has been entered");
				return;
			}
			Globals.CurrentSession	= 1;
			SaveSettingsInGlobal();
			Globals.TableNr			= Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString());
			Globals.Sessions		= Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString());
			Globals.ShowWinds		= cbShowWinds.Checked;
			Globals.UseTablePoints	= chkTablePoints.Checked;
			// The points were already parsed once in SaveSettingsInGlobal. If parsing fails here,
			// the earlier Globals values stay in place and the dialog still closes with OK.
			try
			{
				Globals.PointsFirst		= Double.Parse(txtFirst.Text);
				Globals.PointsSecond	= Double.Parse(txtSecond.Text);
				Globals.PointsThird		= Double.Parse(txtThird.Text);
				Globals.PointsLast		= Double.Parse(txtLast.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message+". Tablepoints were not set in the correct format and will not be valid!");
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Reads fields in exactly the order btnSaveSettings_Click writes them: one Int32 session
		/// count, four doubles, three length-prefixed strings, two booleans, then ten session
		/// texts.
		/// </summary>
		private void btnLoadSettings_Click(object sender, System.EventArgs e)
		{
			openFileDialogPTPS.Filter = "bin Data|*.bin";
			if(openFileDialogPTPS.ShowDialog() == DialogResult.OK)
			{
				FileStream fs = File.OpenRead(openFileDialogPTPS.FileName);
				BinaryReader br = new BinaryReader(fs);
				// A short or malformed file raises an exception partway through, for example
				// EndOfStreamException. Any Globals fields read before that point stay
				// overwritten, and the controls are not refreshed.
				try
				{
					Globals.ScoringSessions = br.ReadInt32();
					Globals.PointsFirst = br.ReadDouble();
					Globals.PointsSecond = br.ReadDouble();
					Globals.PointsThird = br.ReadDouble();
					Globals.PointsLast = br.ReadDouble();
					Globals.CompetitorsFile = br.ReadString();
					Globals.TablePairingsFile = br.ReadString();
					Globals.TournamentName = br.ReadString();
					Globals.ShowWinds = br.ReadBoolean();
					Globals.UseTablePoints = br.ReadBoolean();
					
					Globals.Session1ExtraText = br.ReadString();
					Globals.Session2ExtraText = br.ReadString();
					Globals.Session3ExtraText = br.ReadString();
					Globals.Session4ExtraText = br.ReadString();
					Globals.Session5ExtraText = br.ReadString();
					Globals.Session6ExtraText = br.ReadString();
					Globals.Session7ExtraText = br.ReadString();
					Globals.Session8ExtraText = br.ReadString();
					Globals.Session9ExtraText = br.ReadString();
					Globals.Session10ExtraText = br.ReadString();
				
					// Only ScoringSessions is restored from the file. Globals.Sessions is left
					// unchanged until Ok is pressed.
					UpdateSelectedIndexForDdlSessions(Globals.ScoringSessions.ToString());

					txtFirst.Text = Globals.PointsFirst.ToString();
					txtSecond.Text = Globals.PointsSecond.ToString();
					txtThird.Text = Globals.PointsThird.ToString();
					txtLast.Text = Globals.PointsLast.ToString();
					lblCompetitorsFileName.Text = Globals.CompetitorsFile;
					lblTablePairingsFile.Text = Globals.TablePairingsFile;
					txtTournamentName.Text = Globals.TournamentName;
					cbShowWinds.Checked = Globals.ShowWinds;
					// Changing this check box raises chkTablePoints_CheckedChanged, which refills
					// the point boxes from Globals or sets them to "0" when unchecked.
					chkTablePoints.Checked = Globals.UseTablePoints;

					txtSession1Extra.Text = Globals.Session1ExtraText;
					txtSession2Extra.Text = Globals.Session2ExtraText;
					txtSession3Extra.Text = Globals.Session3ExtraText;
					txtSession4Extra.Text = Globals.Session4ExtraText;
					txtSession5Extra.Text = Globals.Session5ExtraText;
					txtSession6Extra.Text = Globals.Session6ExtraText;
					txtSession7Extra.Text = Globals.Session7ExtraText;
					txtSession8Extra.Text = Globals.Session8ExtraText;
					txtSession9Extra.Text = Globals.Session9ExtraText;
					txtSession10Extra.Text = Globals.Session10ExtraText;
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error opening settingsfile: "+ex.Message, "Error!");
				}
				finally
				{
					// The reader and stream are closed on both the success path and the error
					// path.
					br.Close();
					fs.Close();
				}
			}
		}

		/// <summary>
		/// Validates before the save dialog opens, then refreshes Globals from the controls so the
		/// file reflects what is on screen.
		/// </summary>
		private void btnSaveSettings_Click(object sender, System.EventArgs e)
		{
			if(!CheckData())
				return;

			saveFileDialogSettings.Filter = "bin Data|*.bin";
			if(saveFileDialogSettings.ShowDialog() == DialogResult.OK)
			{
				// Errors inside SaveSettingsInGlobal, such as an unreadable XML file, are shown
				// there and do not stop the save. The file then holds whatever Globals contained
				// at that point.
				SaveSettingsInGlobal();
				// File.Create replaces any existing file with the same name.
				FileStream fs = File.Create(saveFileDialogSettings.FileName);
				BinaryWriter bw = new BinaryWriter(fs);
				try
				{
					// Write order defines the file format read by btnLoadSettings_Click. Adding,
					// removing or reordering a field here needs the same change there, or older
					// files will be misread.
					bw.Write(Globals.ScoringSessions);
					bw.Write(Globals.PointsFirst);
					bw.Write(Globals.PointsSecond);
					bw.Write(Globals.PointsThird);
					bw.Write(Globals.PointsLast);
					bw.Write(Globals.CompetitorsFile);
					bw.Write(Globals.TablePairingsFile);
					bw.Write(Globals.TournamentName);
					bw.Write(Globals.ShowWinds);
					bw.Write(Globals.UseTablePoints);

					bw.Write(Globals.Session1ExtraText);
					bw.Write(Globals.Session2ExtraText);
					bw.Write(Globals.Session3ExtraText);
					bw.Write(Globals.Session4ExtraText);
					bw.Write(Globals.Session5ExtraText);
					bw.Write(Globals.Session6ExtraText);
					bw.Write(Globals.Session7ExtraText);
					bw.Write(Globals.Session8ExtraText);
					bw.Write(Globals.Session9ExtraText);
					bw.Write(Globals.Session10ExtraText);
					
					bw.Flush();
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error saving settingsfile: "+ex.Message, "Error!");
				}
				finally
				{
					bw.Close();
					fs.Close();
				}
			}
		}

		/// <summary>
		/// Writes through to Globals immediately, independent of Ok or Cancel.
		/// </summary>
		private void cbShowWinds_CheckedChanged(object sender, System.EventArgs e)
		{
			Globals.ShowWinds = cbShowWinds.Checked;
		}

		/// <summary>
		/// Updates Globals and shows or hides the four point rows. When unchecked, the boxes are
		/// set to "0" so that later validation and parsing still succeed.
		/// </summary>
		private void chkTablePoints_CheckedChanged(object sender, System.EventArgs e)
		{
			Globals.UseTablePoints = chkTablePoints.Checked;
			SetchkTablePoints(chkTablePoints.Checked);
		}


		#endregion


		#region Non-Event Methods
		/// <summary>
		/// Returns false at the first missing item, showing a message for it. Checks run in this
		/// order: competitors file, pairings file, the four point boxes, then the session
		/// selection. File paths are only tested for null, and the point boxes only for being
		/// empty, not for being numeric.
		/// </summary>
		private bool CheckData()
		{
			if(Globals.CompetitorsFile == null)
			{
				MessageBox.Show("No Participants File has been chosen");
				return false;
			}
			if(Globals.TablePairingsFile == null)
			{
				MessageBox.Show("No TablePairings File has been chosen");
				return false;
			}
			if(txtFirst.Text == "" || txtSecond.Text == "" || txtThird.Text == "" || txtLast.Text == "")
			{
				MessageBox.Show("Number of points for placings must be set for all competitors");
				return false;
			}
			if(ddlSessions.SelectedIndex == -1 || ddlSessions.Items[ddlSessions.SelectedIndex].ToString() == "")
			{
				MessageBox.Show("No number of Sessions have been chosen");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Selects the dropdown item whose text equals NumberOfSessions, for example "4" selects
		/// index 3. The loop bound comes from Globals.TotalSessionNumber rather than from
		/// Items.Count. If nothing matches, the current selection is left unchanged.
		/// </summary>
		private void UpdateSelectedIndexForDdlSessions(string NumberOfSessions)
		{
			for(int i=0;i<Globals.TotalSessionNumber;i++)
			{
				if(ddlSessions.Items[i].ToString() == NumberOfSessions)
				{
					ddlSessions.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// DTDs are prohibited, so a file containing one throws XmlException. The null resolver
		/// means no external resources are fetched while reading.
		/// </summary>
		private static XmlReader CreateSafeXmlReader(string fileName)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			return XmlReader.Create(fileName, settings);
		}

		/// <summary>
		/// Copies every control value into Globals and reloads both DataSets from the paths shown
		/// in the labels. All steps share one try block, so the first failure stops the rest. For
		/// instance, if the competitors file cannot be read, the pairings DataSet and the session
		/// texts are not updated.
		/// </summary>
		private void SaveSettingsInGlobal()
		{
			try
			{
				// Throws ArgumentOutOfRangeException when SelectedIndex is -1, which is then
				// caught below.
				Globals.ScoringSessions		= Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString());
				Globals.PointsFirst			= Double.Parse(txtFirst.Text);
				Globals.PointsSecond		= Double.Parse(txtSecond.Text);
				Globals.PointsThird			= Double.Parse(txtThird.Text);
				Globals.PointsLast			= Double.Parse(txtLast.Text);

				Globals.ShowWinds			= cbShowWinds.Checked;
				Globals.UseTablePoints		= chkTablePoints.Checked;
				Globals.TournamentName		= txtTournamentName.Text;
				// The label text is used as the path, so a label still showing "<None>" is passed
				// to the XML reader as a file name.
				Globals.CompetitorsFile		= lblCompetitorsFileName.Text;
				Globals.dsCompetitors		= new DataSet();
				using(XmlReader competitorsReader = CreateSafeXmlReader(Globals.CompetitorsFile))
				{
					// InferSchema builds tables and columns from the element structure of the file
					// itself.
					Globals.dsCompetitors.ReadXml(competitorsReader, XmlReadMode.InferSchema);
				}
				
				Globals.TablePairingsFile	= lblTablePairingsFile.Text;
				Globals.dsTablePairings		= new DataSet();
				using(XmlReader tablePairingsReader = CreateSafeXmlReader(Globals.TablePairingsFile))
				{
					Globals.dsTablePairings.ReadXml(tablePairingsReader, XmlReadMode.InferSchema);
				}
				
				Globals.Session1ExtraText	= txtSession1Extra.Text;
				Globals.Session2ExtraText	= txtSession2Extra.Text;
				Globals.Session3ExtraText	= txtSession3Extra.Text;
				Globals.Session4ExtraText	= txtSession4Extra.Text;
				Globals.Session5ExtraText	= txtSession5Extra.Text;
				Globals.Session6ExtraText	= txtSession6Extra.Text;
				Globals.Session7ExtraText	= txtSession7Extra.Text;
				Globals.Session8ExtraText	= txtSession8Extra.Text;
				Globals.Session9ExtraText	= txtSession9Extra.Text;
				Globals.Session10ExtraText	= txtSession10Extra.Text;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// When the flag is true, the point boxes and labels are shown and refilled from Globals,
		/// discarding any unsaved edits. When false, they are hidden and set to "0".
		/// </summary>
		private void SetchkTablePoints(bool m_Visible)
		{
			if(m_Visible)
			{
				txtFirst.Text = Globals.PointsFirst.ToString();
				txtSecond.Text = Globals.PointsSecond.ToString();
				txtThird.Text = Globals.PointsThird.ToString();
				txtLast.Text = Globals.PointsLast.ToString();
				
				txtFirst.Visible = true;
				txtSecond.Visible = true;
				txtThird.Visible = true;
				txtLast.Visible = true;
				
				lblFirst.Visible = true;
				lblSecond.Visible = true;
				lblThird.Visible = true;
				lblLast.Visible = true;

			}
			else
			{
				txtFirst.Text = "0";
				txtSecond.Text = "0";
				txtThird.Text = "0";
				txtLast.Text = "0";
				
				txtFirst.Visible = false;
				txtSecond.Visible = false;
				txtThird.Visible = false;
				txtLast.Visible = false;
				
				lblFirst.Visible = false;
				lblSecond.Visible = false;
				lblThird.Visible = false;
				lblLast.Visible = false;
			}
		}

		/// <summary>
		/// Shows session rows 1 to N for the selected count N and hides the rest. For example,
		/// selecting "3" shows rows 1–3 and hides rows 4–10.
		/// </summary>
		private void SetVisibleForSessionExtraText()
		{
			if(ddlSessions.SelectedIndex != -1)
			{
				// If the selected text is not numeric according to Globals.CheckNumericString,
				// visibility is left exactly as it was.
				if(Globals.CheckNumericString(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
				{
					if(1<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession1Extra.Visible = true;
						lblSession1.Visible = true;
					}
					else
					{
						txtSession1Extra.Visible = false;
						lblSession1.Visible = false;
					}
					if(2<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession2Extra.Visible = true;
						lblSession2.Visible = true;
					}
					else
					{
						txtSession2Extra.Visible = false;
						lblSession2.Visible = false;
					}
					if(3<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession3Extra.Visible = true;
						lblSession3.Visible = true;
					}
					else
					{
						txtSession3Extra.Visible = false;
						lblSession3.Visible = false;
					}
					if(4<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession4Extra.Visible = true;
						lblSession4.Visible = true;
					}
					else
					{
						txtSession4Extra.Visible = false;
						lblSession4.Visible = false;
					}
					if(5<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession5Extra.Visible = true;
						lblSession5.Visible = true;
					}
					else
					{
						txtSession5Extra.Visible = false;
						lblSession5.Visible = false;
					}
					if(6<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession6Extra.Visible = true;
						lblSession6.Visible = true;
					}
					else
					{
						txtSession6Extra.Visible = false;
						lblSession6.Visible = false;
					}
					if(7<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession7Extra.Visible = true;
						lblSession7.Visible = true;
					}
					else
					{
						txtSession7Extra.Visible = false;
						lblSession7.Visible = false;
					}
					if(8<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession8Extra.Visible = true;
						lblSession8.Visible = true;
					}
					else
					{
						txtSession8Extra.Visible = false;
						lblSession8.Visible = false;
					}
					if(9<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession9Extra.Visible = true;
						lblSession9.Visible = true;
					}
					else
					{
						txtSession9Extra.Visible = false;
						lblSession9.Visible = false;
					}

					if(10<=Int32.Parse(ddlSessions.Items[ddlSessions.SelectedIndex].ToString()))
					{
						txtSession10Extra.Visible = true;
						lblSession10.Visible = true;
					}
					else
					{
						txtSession10Extra.Visible = false;
						lblSession10.Visible = false;
					}
				}
			}
			else
			{
				// With no session count selected, every extra-text row is hidden.
				txtSession1Extra.Visible	= false;
				lblSession1.Visible			= false;
				txtSession2Extra.Visible	= false;
				lblSession2.Visible			= false;
				txtSession3Extra.Visible	= false;
				lblSession3.Visible			= false;
				txtSession4Extra.Visible	= false;
				lblSession4.Visible			= false;
				txtSession5Extra.Visible	= false;
				lblSession5.Visible			= false;
				txtSession6Extra.Visible	= false;
				lblSession6.Visible			= false;
				txtSession7Extra.Visible	= false;
				lblSession7.Visible			= false;
				txtSession8Extra.Visible	= false;
				lblSession8.Visible			= false;
				txtSession9Extra.Visible	= false;
				lblSession9.Visible			= false;
				txtSession10Extra.Visible	= false;
				lblSession10.Visible		= false;
			}
		}
		#endregion

	}
}
