/*
 * Main window of the program: Main runs it and shows the message of any exception that escapes the
 * message loop. Each menu click creates a new window and shows it without blocking, so several
 * windows can be open at once. The Competitors window is given the shared Globals.dsCompetitors
 * when one exists. Exit ends the application.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Mahjong_Tournament_Organizer
{
    /// <summary>
    /// Summary description for MainMenu.
    /// </summary>
    public class MainMenu : System.Windows.Forms.Form
    {
        //********************
        //-----------------
        // Element Section
        //-----------------
        //********************

        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem TablePairingsMenu;
        private System.Windows.Forms.MenuItem ScoresMenu;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem AboutMenu;
        private System.Windows.Forms.MainMenu mmnu;
        public ScoresForm SForm;
        public About AForm;
        public TablePairings TPForm;
        public NewTablePairings NTPForm = new NewTablePairings();
        public CompetitorsForm PForm;
        private System.Windows.Forms.MenuItem CompetitorsMenu;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem mnuExit;

        private System.ComponentModel.IContainer components;

        //********************
        //-----------------
        // Initialization
        //-----------------
        //********************

        public MainMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not from a
            // finalizer.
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
        /// Builds two top-level menus. Entries holds Competitors, Tablepairings, Scores, a
        /// separator (a MenuItem whose text is "-") and Exit on Ctrl+X. Help holds About.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.mmnu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.CompetitorsMenu = new System.Windows.Forms.MenuItem();
            this.TablePairingsMenu = new System.Windows.Forms.MenuItem();
            this.ScoresMenu = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.AboutMenu = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mmnu
            // 
            this.mmnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                 this.menuItem1,
                                                                                 this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.CompetitorsMenu,
                                                                                      this.TablePairingsMenu,
                                                                                      this.ScoresMenu,
                                                                                      this.menuItem3,
                                                                                      this.mnuExit});
            this.menuItem1.Text = "Entries";
            // 
            // CompetitorsMenu
            // 
            this.CompetitorsMenu.Index = 0;
            this.CompetitorsMenu.Text = "Competitors";
            this.CompetitorsMenu.Click += new System.EventHandler(this.CompetitorsMenu_Click);
            // 
            // TablePairingsMenu
            // 
            this.TablePairingsMenu.Index = 1;
            this.TablePairingsMenu.Text = "Tablepairings";
            this.TablePairingsMenu.Click += new System.EventHandler(this.TablePairingsMenu_Click);
            // 
            // ScoresMenu
            // 
            this.ScoresMenu.Index = 2;
            this.ScoresMenu.Text = "Scores";
            this.ScoresMenu.Click += new System.EventHandler(this.ScoresMenu_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 4;
            this.mnuExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.AboutMenu});
            this.menuItem2.Text = "Help";
            // 
            // AboutMenu
            // 
            this.AboutMenu.Index = 0;
            this.AboutMenu.Text = "About...";
            this.AboutMenu.Click += new System.EventHandler(this.AboutMenu_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(152, 206);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Menu = this.mmnu;
            this.MinimizeBox = false;
            this.Name = "MainMenu";
            this.Text = "Main";
            this.ResumeLayout(false);

        }
        #endregion

        [STAThread]
        static void Main()
        {
            try
            {
                // Blocks until the main form closes or Application.Exit is called. If an exception
                // leaves this call, its message is shown, Main returns and the process ends.
                Application.Run(new MainMenu());
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unhandled error has occured: " + ex.Message, "Error!");
            }
        }

        //********************
        //-----------------
        // Event Subroutines
        //-----------------
        //********************

        private void CompetitorsMenu_Click(object sender, System.EventArgs e)
        {
            StartCompetitorsForm();
        }

        // The forms open modeless on this thread, side by side with the main menu and with each
        // other: under Mono a form on a second UI thread hangs when its grid scrolls.
        private void StartCompetitorsForm()
        {
            // A fresh instance is made on every click, so repeated clicks open more Competitors
            // windows.
            CompetitorsForm CForm = new CompetitorsForm();
            // Binding happens only when a dataset is already loaded; otherwise the new window
            // keeps its own. The same DataSet object is assigned, so edits in one window change
            // the data seen by every other window, and the dataset needs a table named
            // "Competitor".
            if (Globals.dsCompetitors != null)
            {
                CForm.dsCompetitors = Globals.dsCompetitors;
                CForm.dgCompetitors.SetDataBinding(CForm.dsCompetitors, "Competitor");
            }
            CForm.Show();
        }

        private void TablePairingsMenu_Click(object sender, System.EventArgs e)
        {
            StartTablePairingsForm();
        }

        private void StartTablePairingsForm()
        {
            // Each call opens a new window that is independent of any earlier one.
            TablePairings TPForm = new TablePairings();
            TPForm.Show();
        }

        private void ScoresMenu_Click(object sender, System.EventArgs e)
        {
            StartScoresForm();

        }

        private void StartScoresForm()
        {
            // Each click opens a new Scores window with no data handed to it here.
            ScoresForm SForm = new ScoresForm();
            SForm.Show();
        }

        private void AboutMenu_Click(object sender, System.EventArgs e)
        {
            StartAboutForm();
        }

        private void StartAboutForm()
        {
            About AForm = new About();
            AForm.Show();
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // Closes every open form and makes Application.Run in Main return.
            Application.Exit();
        }
    }
}
