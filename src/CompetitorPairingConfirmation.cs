/*
 * Lists pairing results handed over through Globals and lets the organiser save them as a plain
 * text file. The headline and result list are read once, when the form is built, so later changes
 * to Globals are not shown. The export writes exactly what the list box holds, one item per line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Mahjong_Tournament_Organizer
{
    public partial class CompetitorPairingConfirmation : Form
    {
        private String Headline;
        List<String> ResultList;

        public CompetitorPairingConfirmation()
        {
            InitializeComponent();
            myInitialize();
        }
        /// <summary>
        /// A null result list leaves the list box empty; the headline becomes both the form's name
        /// and its caption.
        /// </summary>
        private void myInitialize()
        {
            Headline = Globals.Headline;            
            ResultList = Globals.ResultListForDebug;
            
            this.Name = Headline;
            this.Text = Headline;

            if (ResultList != null)
            {
                foreach (String SingleResult in ResultList)
                {
                    lbResults.Items.Add(SingleResult);
                }
            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nothing is written if the save dialog is cancelled; CreateText creates the chosen file
        /// or overwrites it.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            StreamWriter SWriter = null;

            try
            {

                DialogResult dlgResult = sfdExportFile.ShowDialog();
                if (dlgResult == System.Windows.Forms.DialogResult.OK)
                {
                    FileInfo fiInfo = new FileInfo(sfdExportFile.FileName);
                    SWriter = fiInfo.CreateText();

                    SWriter.Flush();
                    for (int index = 0; index < lbResults.Items.Count; index++)
                    {
                        SWriter.WriteLine(lbResults.Items[index].ToString());
                    }
                    
                }
            }


            catch (Exception expt)
            {
                MessageBox.Show("An error occured during the export: " + expt.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs after success or failure alike, so the file is closed even when a write
                // throws.
                if (SWriter != null)
                {
                    SWriter.Close();
                }
            }
        }
    }
}
