/*
 * Lists the entries of a zip archive and extracts the user's choice into a folder. The constructor
 * opens the archive and hooks its progress event, builds the controls, then fills the list and the
 * destination box. With the jobs-only box checked, the list shows one item per job, taken from the
 * text before ".job" in entry names; otherwise it shows every entry name. Once the list's
 * selection changes, OK extracts only the checked items instead of the whole archive, after saving
 * the folder to settings, while a progress window shows the share done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ionic.Zip;

using Jalvinor.TRM.AppSettings;

namespace Jalvinor.TRM
{
    public partial class DataRestoration : Form
    {
        #region Fields

        /// <summary>
        /// Lowercased job names already listed, so each job appears once; DecompressFiles later
        /// reuses it for the entry names it will extract.
        /// </summary>
        private List<string> lsJobs = new List<string>();
        private Zip_Progress zp;
        private ZipFile zip;
        /// <summary>
        /// Floats so the progress division keeps fractions: entry 3 of 4 gives 3 * 100 / 4 = 75.
        /// </summary>
        private float mfCurrentEntry;
        private float mfTotalEntries;
        private string msArchive = string.Empty;
        /// <summary>
        /// Starts true and turns false on the first selection change; nothing sets it back.
        /// </summary>
        private bool mbExtractAll = true;
        /// <summary>
        /// Set while CheckSimilar changes check states, so the selection handler ignores those
        /// changes.
        /// </summary>
        private bool IgnoreEvents;

        #endregion

        #region Constructors

        public DataRestoration(string sArchive)
        {
            Cursor = Cursors.WaitCursor;
            msArchive = sArchive;
            zip = new ZipFile(msArchive);
            zip.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
            InitializeComponent();
            // The designer sets chkJobsOnly.Checked before hooking CheckedChanged, so this call
            // makes the first list load.
            LoadFiles();
            LoadDestination();
            Cursor = Cursors.Default;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the selected item's check state to every other item whose lowercased text starts
        /// with the selected text, e.g. checking "A" also checks "A.job".
        /// </summary>
        private void CheckSimilar()
        {
            if (lstFiles.SelectedItem == null)
                return;

            bool check = lstFiles.GetItemChecked(lstFiles.SelectedIndex);
            string curr = lstFiles.SelectedItem.ToString().ToLower();
            IgnoreEvents = true;
            for (int i = 0; i < lstFiles.Items.Count; i++)
            {
                if (lstFiles.Items[i] != lstFiles.SelectedItem && lstFiles.Items[i].ToString().ToLower().StartsWith(curr))
                    lstFiles.SetItemChecked(i, check);
            }
            IgnoreEvents = false;
        }

        /// <summary>
        /// Prefers the saved LastRestoration folder; if it is empty, LastPath is cut at its first
        /// ".job", else ".rte", else ".cbl", and then at its last separator.
        /// "Data\Jobs\X.job\r.cbl" gives "Data\Jobs\X", then "Data\Jobs". A match at position 0
        /// leaves the path unchanged.
        /// </summary>
        private void LoadDestination()
        {
            string sPath = SettingsBase.GetItem("LastRestoration","");

            if (sPath.Length == 0)
            {
                sPath = SettingsBase.GetItem("LastPath");
                int ipos = sPath.ToLower().IndexOf(".job");
                if (ipos < 0)
                    ipos = sPath.ToLower().IndexOf(".rte");
                if (ipos < 0)
                    ipos = sPath.ToLower().IndexOf(".cbl");
                if (ipos > 0)
                {
                    sPath = sPath.Substring(0, ipos);
                    ipos = sPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    if (ipos > 0) sPath = sPath.Substring(0, ipos);
                }
            }

            txtPath.Text = sPath;
        }

        /// <summary>
        /// Every item is added checked. In jobs mode, two entries of job "Site1" differing only in
        /// case give one item, spelled as in the first entry.
        /// </summary>
        private void LoadFiles()
        {
            this.Cursor = Cursors.WaitCursor;
            lstFiles.Items.Clear();
            lsJobs.Clear();

            for (int i = 0; i < zip.EntryFileNames.Count; i++)
            {
                if (!chkJobsOnly.Checked)
                    lstFiles.Items.Add(zip[i].FileName, true);
                else
                {
                    int iPos = zip[i].FileName.ToLower().IndexOf(".job");
                    if (iPos > 0)
                    {
                        string sJob = zip[i].FileName.ToLower().Substring(0, iPos);
                        if (!lsJobs.Contains(sJob))
                        {
                            lsJobs.Add(sJob);
                            lstFiles.Items.Add(zip[i].FileName.Substring(0, iPos), true);
                        }
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void DecompressFiles()
        {
            zp = new Zip_Progress();
            zp.Show();
            try
            {
                // ExtractExistingFileAction.Throw makes an existing file abort extraction, and the
                // catch below shows the message.
                if (mbExtractAll)
                    zip.ExtractAll(txtPath.Text, ExtractExistingFileAction.Throw);
                else
                {
                    if (chkJobsOnly.Checked)
                    {
                        lsJobs.Clear();
                        //Get files associated with job
                        for (int i = 0; i < zip.Entries.Count; i++)
                        {
                            foreach (string s in lstFiles.CheckedItems)
                            {
                                // The break adds each entry only once, even when it matches
                                // several checked jobs. The entries of job "Site1" start with
                                // "Site1.job", which those of "Site10" do not.
                                if (zip[i].FileName.ToLower().StartsWith(s.ToLower() + ".job"))
                                {
                                    lsJobs.Add(zip[i].FileName);
                                    break;
                                }
                            }
                        }

                        mfTotalEntries = lsJobs.Count;
                        mfCurrentEntry = 0;
                        foreach (string s in lsJobs)
                        {
                            // Counted before Extract, so progress events raised during entry k
                            // report k of the total.
                            mfCurrentEntry = mfCurrentEntry + 1;
                            zip[s].Extract(txtPath.Text);
                        }
                    }
                    else
                    {
                        mfTotalEntries = lstFiles.CheckedItems.Count;
                        mfCurrentEntry = 0;
                        // In all-files mode the checked items are entry names and serve directly
                        // as archive keys.
                        foreach (string s in lstFiles.CheckedItems)
                        {
                            mfCurrentEntry = mfCurrentEntry + 1;
                            zip[s].Extract(txtPath.Text);
                        }
                    }
                }
            }
            catch (ZipException zex)
            {
                MessageBox.Show(zex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The progress window closes on success and on any reported exception.
                zp.Close();
            }
        }

        #endregion

        #region Event Handlers

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at LastPath, not at the current destination box.
            dlgOpenFolder.SelectedPath = SettingsBase.GetItem("LastPath");
            if (dlgOpenFolder.ShowDialog(this) == DialogResult.OK)
                txtPath.Text = dlgOpenFolder.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The folder is saved before extracting, so it is kept even when extraction fails.
            SettingsBase.SetItem("LastRestoration", txtPath.Text);
            DecompressFiles();
        }

        private void chkJobsOnly_CheckedChanged(object sender, EventArgs e)
        {
            LoadFiles();
        }

        private void lstFiles_SelectedValueChanged(object sender, EventArgs e)
        {
            if (IgnoreEvents)
                return;
            mbExtractAll = false;
            CheckSimilar();
        }

        private void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (zp != null)
            {
                // Passes the progress window's cancel request to the zip library.
                e.Cancel = zp.Cancel;
                // Only the selective paths set mfTotalEntries, and mbExtractAll never returns to
                // true, so ExtractAll runs see 0 and use the library's own entry counts.
                if (mfTotalEntries > 0)
                    zp.Value = mfCurrentEntry * 100 / mfTotalEntries;
                else if (e.EntriesTotal > 0)
                    zp.Value = e.EntriesExtracted * 100f / e.EntriesTotal;
            }
        }
        #endregion
    }
}
