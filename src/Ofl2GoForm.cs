/*
 * Lets the user pick one cable's folder of trace files and write each file into a destination tree
 * named job, route and cable, stamping those names and a fiber number into every trace. On the
 * import side, SetImportFolder fills the folder combo, and the combo's selection drives
 * SetCableSelection to list cable names. The one checked cable name then feeds ConvertFiles. On
 * the destination side, CheckDirectory reads job, route-end and cable names back out of a chosen
 * .job, .rte or .cbl folder. The name, folder and direction controls are data-bound to
 * Settings.Default, which is saved after Convert and on closing; each name-field change re-runs
 * UpdateConvertButtonState to gate the Convert button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Jalvinor.CF.IO;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.TRM.Properties;

using Infragistics.Win.UltraWinListView;

using Path=System.IO.Path;

namespace Jalvinor.TRM
{
    public class Ofl2GoForm : Form
    {
        #region Fields

        /// <summary>
        /// Suffixes of the three destination folder levels. ConvertFiles builds
        /// &lt;job&gt;.job\&lt;end1&gt;_&lt;end2&gt;.rte\&lt;cable&gt;.cbl from them, and
        /// CheckDirectory recognises the same names when it parses a chosen folder.
        /// </summary>
        private const string JOB_EXTENSION = ".job";
        private const string ROUTE_EXTENSION = ".rte";
        private const string CABLE_EXTENSION = ".cbl";

        /// <summary>
        /// Whitelist used both to filter keystrokes in the name fields and to check names read from
        /// folder names. It holds ASCII letters, digits, space and the listed punctuation;
        /// underscore and hyphen are absent, so typed names cannot contain the separators later
        /// used in route folder names and output file names.
        /// </summary>
        private readonly List<char> _allowedCharacters;

        /// <summary>
        /// Re-entrancy guard: unchecking the other items inside
        /// chkFileSelection_ItemCheckStateChanged raises the same event again, and this flag makes
        /// those nested calls return at once.
        /// </summary>
        private bool _isSelecting;

        #endregion
        #region Constructors

        public Ofl2GoForm()
        {
            InitializeComponent();

            // Only rdioEnd1.Checked is bound to the End1Checked setting, so rdioEnd2 is set to the
            // opposite here to restore the saved choice.
            rdioEnd2.Checked = !Settings.Default.End1Checked;

            _allowedCharacters = new List<char>(new[] { ' ', ',', '$', '#', '+', '&', '@', '!', '%', '~', '=', '\'', '(', ')', '^', ';', '.' });
            for (char c = '0'; c <= '9'; ++c)
            {
                this._allowedCharacters.Add(c);
            }
            for (char c = 'a'; c <= 'z'; ++c)
            {
                this._allowedCharacters.Add(c);
            }
            for (char c = 'A'; c <= 'Z'; ++c)
            {
                this._allowedCharacters.Add(c);
            }

            // Choosing a subfolder in the combo reloads the cable list from it. When the combo
            // index is -1, its Text is empty, and SetCableSelection then only clears the list.
            this.cboFolder.SelectedIndexChanged += this.cboFolder_SelectedIndexChanged;
        }

        #endregion

        #region Event handling

        private void cboFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetCableSelection(cboFolder.Text);
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }
        
        private void btnSelectImportFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderDlg = new FolderBrowserDialog { SelectedPath = this.txtImportFolder.Text };
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    // The returned path may be a RESULTS or TRACES folder below the one picked, or
                    // an empty string if the folder does not exist. Whatever comes back also lands
                    // in the bound ImportFolder setting.
                    this.txtImportFolder.Text = this.SetImportFolder(folderDlg.SelectedPath);
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void Ofl2GoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Persists the values that the data bindings pushed into Settings.Default:
                // folders, names and the End 1 choice.
                Settings.Default.Save();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void chkFileSelection_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
		{
			try
			{
                if (this._isSelecting)
                {
                    return;
                }
                this._isSelecting = true;
                foreach (UltraListViewItem item in this.chkFileSelection.Items)
                {
                    // Unchecks every other item. ConvertFiles reads only the first checked item,
                    // so several checked cables would be ambiguous.
                    if (item != e.Item)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }
                // This also runs when an item is unchecked, so the cable name stays filled after
                // the item is cleared. Setting the text re-evaluates the Convert button through
                // txtCable_TextChanged.
                this.txtCable.Text = e.Item.Text;
            }
			catch (Exception exception)
			{
				ExceptionLogger.AddToDefLog(exception);
			}
            finally
            {
                this._isSelecting = false;
            }
        }

        private void Ofl2GoForm_Load(object sender, EventArgs e)
        {
            // Rebuilds the folder combo and the cable list from the saved import folder before the
            // Convert button state is first computed.
            this.txtImportFolder.Text = SetImportFolder(Settings.Default.ImportFolder);
            this.UpdateConvertButtonState();
        }

        private void btnSelectDestinationFolder_Click(object sender, EventArgs e)
        {
            try
            {
                var folderDlg = new FolderBrowserDialog { SelectedPath = this.txtOutputFolder.Text };
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    this.CheckDirectory(new DirectoryInfo(folderDlg.SelectedPath));
                }
                this.UpdateConvertButtonState();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void txtJob_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateConvertButtonState();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void txtEnd1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateConvertButtonState();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void txtEnd2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateConvertButtonState();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void txtCable_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateConvertButtonState();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                ConvertFiles();
                Settings.Default.Save();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void outputField_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Characters with codes up to 8, including Backspace (8), pass untouched, so
                // deleting is never blocked by the length limit or the whitelist.
                if (e.KeyChar > 8)
                {
                    TextBox textBox = sender as TextBox;
                    // Once the field holds 24 characters, a new character is refused unless some
                    // text is selected and would be replaced by it.
                    if (textBox != null && textBox.SelectionLength == 0 && textBox.Text.Length >= 24)
                    {
                        e.Handled = true;
                        return;
                    }
                    e.Handled = !this._allowedCharacters.Contains(e.KeyChar);
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void cboSeriesTypeSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the job panel and cuts the four name fields to the same 24-character limit
                // that typing enforces.
                this.pnlJob.Visible = true;

                this.txtCable.Text = TrimLength(this.txtCable);
                this.txtEnd1.Text = TrimLength(this.txtEnd1);
                this.txtEnd2.Text = TrimLength(this.txtEnd2);
                this.txtJob.Text = TrimLength(this.txtJob);

                this.UpdateConvertButtonState();
            }
            catch (Exception exception)
            {
                ExceptionLogger.AddToDefLog(exception);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns at most the first 24 characters. A 30-character name keeps characters 0 to 23,
        /// and shorter text comes back unchanged.
        /// </summary>
        private static string TrimLength(TextBox txt)
        {
            return txt.Text.Substring(0, Math.Min(txt.Text.Length, 24));
        }

        /// <summary>
        /// Interprets the chosen destination by its suffix. A .cbl folder fills cable, ends and
        /// job; a .rte folder fills the ends and job; a .job folder fills the job. In those cases
        /// the output folder becomes the parent of the .job folder, or null when a structure check
        /// fails; any other folder is used as the output root as it is.
        /// </summary>
        private void CheckDirectory(DirectoryInfo directory)
        {
            if (directory.Name.EndsWith(JOB_EXTENSION))
            {
                this.txtOutputFolder.Text = this.CheckJob(directory);
            }
            else if (directory.Name.EndsWith(ROUTE_EXTENSION))
            {
                this.txtOutputFolder.Text = this.CheckRoute(directory);
            }
            else if (directory.Name.EndsWith(CABLE_EXTENSION))
            {
                this.txtOutputFolder.Text = this.CheckCable(directory);
            }
            else
            {
                this.txtOutputFolder.Text = directory.FullName;
            }
        }

        private string CheckJob(DirectoryInfo directory)
        {
            // A .job folder needs a parent, because that parent becomes the output root.
            if (directory.Parent == null)
            {
                MessageBox.Show(this, Resources.Error_MalformedJob, Resources.Error_InvalidJobName_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // For example "North.job" gives "North". An invalid name only shows a warning; the
            // parent path is still returned.
            string textValue = directory.Name.Replace(JOB_EXTENSION, string.Empty);
            if (!this.ContainsInvalidCharacters(textValue))
            {
                this.txtJob.Text = textValue;
            }
            else
            {
                MessageBox.Show(this, Resources.Error_InvalidJobName, Resources.Error_InvalidJobName_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return directory.Parent.FullName;
        }

        private string CheckRoute(DirectoryInfo directory)
        {
            // Route names must split on '_' into exactly two end names, so "SiteA_SiteB.rte" gives
            // "SiteA" and "SiteB". The route folder must also sit directly inside a .job folder.
            string trimmed = directory.Name.Replace(ROUTE_EXTENSION, string.Empty);
            string[] locations = trimmed.Split('_');
            if (directory.Parent == null || !directory.Parent.Name.EndsWith(JOB_EXTENSION) || locations.Length != 2)
            {
                MessageBox.Show(this, Resources.Error_MalformedRoute, Resources.Error_InvalidRoute_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            string textValue = locations[0];
            if (!this.ContainsInvalidCharacters(textValue))
            {
                this.txtEnd1.Text = textValue;
            }
            else
            {
                MessageBox.Show(this, Resources.Error_InvalidEnd1Name, Resources.Error_InvalidEnd1Name_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            textValue = locations[1];
            if (!this.ContainsInvalidCharacters(textValue))
            {
                this.txtEnd2.Text = textValue;
            }
            else
            {
                MessageBox.Show(this, Resources.Error_InvalidEnd2Name, Resources.Error_InvalidEnd2Name_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Climbs to the enclosing .job folder, whose parent becomes the output root.
            return this.CheckJob(directory.Parent);
        }

        private string CheckCable(DirectoryInfo directory)
        {
            // A cable folder must sit directly inside a .rte folder. CheckRoute then also requires
            // that folder to sit inside a .job folder.
            if (directory.Parent == null || !directory.Parent.Name.EndsWith(ROUTE_EXTENSION))
            {
                MessageBox.Show(this, Resources.Error_MalformedCable, Resources.Error_InvalidCableName_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            string textValue = directory.Name.Replace(CABLE_EXTENSION, string.Empty);
            if (!this.ContainsInvalidCharacters(textValue))
            {
                this.txtCable.Text = textValue;
            }
            else
            {
                MessageBox.Show(Resources.Error_InvalidCableName, Resources.Error_InvalidCableName_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Climbs through the route to the job, filling the end names and the job name on the
            // way.
            return this.CheckRoute(directory.Parent);
        }

        private bool ContainsInvalidCharacters(string fieldText)
        {
            // True if any character is outside the whitelist; an empty name yields false.
            return fieldText.Any(c => !this._allowedCharacters.Contains(c));
        }

        private string SetImportFolder(string folderPath)
        {
            // Cleared first, so a missing or empty path leaves both the combo and the cable list
            // empty.
            this.cboFolder.SelectedIndex = -1;
            this.cboFolder.Items.Clear();

            if (string.IsNullOrEmpty(folderPath))
            {
                return string.Empty;
            }
            if (!Directory.Exists(folderPath))
            {
                return string.Empty;
            }

            // Descends into RESULTS and then into TRACES inside whichever folder was reached. If
            // that layout exists, picking the top folder, its RESULTS folder or its TRACES folder
            // leads to the same listing.
            string resultsPath = Path.Combine(folderPath, "RESULTS");
            if (Directory.Exists(resultsPath))
            {
                folderPath = resultsPath;
            }

            string tracesPath = Path.Combine(folderPath, "TRACES");
            if (Directory.Exists(tracesPath))
            {
                folderPath = tracesPath;
            }

            string[] directories = Directory.GetDirectories(folderPath);
            // Entries are full paths, and the combo's Text is passed as is to SetCableSelection.
            cboFolder.Items.AddRange(directories);

            if (directories.Length > 0)
            {
                // Selecting the first entry raises SelectedIndexChanged, which fills the cable
                // list.
                cboFolder.SelectedIndex = 0;
            }

            return folderPath;
        }

        /// <summary>
        /// Adds one item per distinct leading name among subfolders whose names contain '_'. For
        /// example "C1_A_B" and "C1_B_A" yield a single item "C1", and folders without '_' are
        /// ignored. The key is the parent path joined with the cable name, which ConvertFiles
        /// splits back into folder and name.
        /// </summary>
        private void SetCableSelection(string folderPath)
        {
            this.chkFileSelection.Items.Clear();

            if (string.IsNullOrEmpty(folderPath))
            {
                return;
            }

            foreach (string result in Directory.GetDirectories(folderPath))
            {
                string parentFolder = Path.GetDirectoryName(result);
                string folder = Path.GetFileName(result);
                string[] folderRoute = folder.Split('_');
                if (folderRoute.Length >= 2)
                {
                    string cable = folderRoute[0];
                    string key = Path.Combine(parentFolder, cable);
                    if (!this.chkFileSelection.Items.Exists(key))
                    {
                        UltraListViewItem item = new UltraListViewItem(key) { Value = cable };
                        this.chkFileSelection.Items.Add(item);
                    }
                }
            }
        }

        private void UpdateConvertButtonState()
        {
            // Checked items are not considered here; ConvertFiles returns without any message when
            // none is checked.
            this.btnConvert.Enabled = this.txtOutputFolder.Text.Length > 0
                && this.txtCable.Text.Length > 0
                && this.txtEnd1.Text.Length > 0
                && this.txtEnd2.Text.Length > 0
                && this.txtJob.Text.Length > 0;
        }

        private void ConvertFiles()
        {
            if (this.chkFileSelection.CheckedItems.Count == 0)
            {
                return;
            }

            bool hadErrors = false;
            bool cancelled = false;

            string job = this.txtJob.Text;
            string end1 = this.txtEnd1.Text;
            string end2 = this.txtEnd2.Text;
            string cable = this.txtCable.Text;

            // For output "D:\Out", job "J", ends "A" and "B" and cable "C1", this gives
            // D:\Out\J.job\A_B.rte\C1.cbl. Directory.CreateDirectory also creates any missing
            // intermediate levels.
            string outputFolder = Path.Combine(
                Path.Combine(
                    Path.Combine(
                        this.txtOutputFolder.Text,
                        string.Format("{0}.job", job)),
                    string.Format("{0}_{1}.rte", end1, end2)),
                string.Format("{0}.cbl", cable));
            if (!Directory.Exists(outputFolder))
            {
                Directory.CreateDirectory(outputFolder);
            }

            // Splits the key built by SetCableSelection back into the scanned folder and the cable
            // name used in the subfolder pattern.
            string sourcePath = Path.GetDirectoryName(this.chkFileSelection.CheckedItems[0].Key);
            string sourceFolder = Path.GetFileName(this.chkFileSelection.CheckedItems[0].Key);

            // Every subfolder of the cable is converted. For cable "C1", this matches "C1_A_B" and
            // "C1_B_A" but not the folders of another cable such as "C10_A_B".
            foreach (string subfolder in Directory.GetDirectories(sourcePath, string.Format("{0}_*", sourceFolder)))
            {
                foreach (string sourceFilename in Directory.GetFiles(subfolder))
                {
                    string filename = Path.GetFileNameWithoutExtension(sourceFilename);
                    string[] filenameParts = filename.Split('_');

                    uint fiberIndex = 1;
                    string waveLength = null;
                    // With two or three parts, the second-to-last is the fiber number and the last
                    // the wavelength, so "X_12_1550" gives fiber 12 and wavelength "1550".
                    // TryParse always writes its out value, so a non-numeric fiber part yields 0,
                    // and the starting value of 1 never survives this path.
                    switch (filenameParts.Length)
                    {
                        case 2:
                        case 3:
                            uint.TryParse(filenameParts[filenameParts.Length - 2], out fiberIndex);
                            waveLength = filenameParts[filenameParts.Length - 1];
                            break;
                        default:
                            string unknownFileFormatMessage = string.Format(Resources.Message_UnknownFilenameFormat, sourceFilename);
                            hadErrors = true;
                            // Any other part count is reported. Yes skips just this file; No stops
                            // the whole run.
                            if (MessageBox.Show(this, unknownFileFormatMessage, Resources.Title_ConversionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                cancelled = true;
                                // This break leaves only the switch, which is why cancelled is
                                // checked after it and again after the file loop.
                                break;
                            }
                            continue;
                    }
                    if (cancelled)
                    {
                        break;
                    }

                    // With End 1 selected, end1 leads the name: ends "A" and "B", cable "C1",
                    // fiber 12 and wavelength 1550 give "A-B-C1_012_1550.sor". With End 2 it gives
                    // "B-A-C1_012_1550.sor", and {3:000} pads the fiber to three digits.
                    string sourceEnd = this.rdioEnd1.Checked ? end1 : end2;
                    string destinationEnd = this.rdioEnd1.Checked ? end2 : end1;
                    string destFilename = Path.Combine(outputFolder, string.Format("{0}-{1}-{2}_{3:000}_{4}.sor", sourceEnd, destinationEnd, cable, fiberIndex, waveLength));

                    // Declining the overwrite skips the file without counting it as an error.
                    // Accepting deletes the old file before the new one is written.
                    if (File.Exists(destFilename))
                    {
                        string overwriteMessage = string.Format(Resources.Message_ConvertFileWarning, sourceFilename, destFilename);
                        DialogResult choice = MessageBox.Show(this, overwriteMessage, Resources.Title_ConversionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (choice == DialogResult.No)
                        {
                            continue;
                        }
                        File.Delete(destFilename);
                    }

                    // A failure is logged with the file name and offered as a choice: Yes
                    // continues with the next file, No stops the run. Either way the summary
                    // reports errors.
                    try
                    {
                        this.EditFile(sourceFilename, destFilename, job, end1, end2, cable, fiberIndex, this.rdioEnd1.Checked);
                    }
                    catch (Exception exception)
                    {
                        hadErrors = true;
                        string message = string.Format(Resources.Error_Ofl2GoEdit, sourceFilename);
                        ExceptionLogger.AddToDefLog(exception, message, true);
                        if (MessageBox.Show(this, message, Resources.Title_Ofl2GoEdit, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            cancelled = true;
                            break;
                        }
                    }
                }
                if (cancelled)
                {
                    break;
                }
            }
            // The summary is shown after a cancel as well, so stopping early still reports whether
            // errors occurred.
            if (hadErrors)
            {
                MessageBox.Show(this, Resources.Message_ConversionCompleteWithErrors, Resources.Title_ConversionComplete, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(this, Resources.Message_ConversionComplete, Resources.Title_ConversionComplete, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads the trace, overwrites its job, cable, end and fiber fields, and writes it to the
        /// destination path. The direction index is 0 when End 1 is the source side and 1
        /// otherwise. Filename is set before saving so the saved trace carries its new path.
        /// </summary>
        private void EditFile(string sourceFilename, string destFilename, string job, string end1, string end2, string cable, uint fiberNumber, bool isAtoZ)
        {
            CTrace trace = Trace_Net.General.OpenFile(sourceFilename, true);
            trace.JobSite = job;
            trace.CableID = cable;
            trace.EndOneSite = end1;
            trace.EndTwoSite = end2;
            trace.FiberNumber = fiberNumber;
            trace.ResultsDirectionIdx = isAtoZ ? 0 : 1;

            trace.Filename = destFilename;
            bool saveFlag = true;
            // saveFlag is passed by reference; its value after the call is not read here.
            Trace_Net.General.SaveFile(trace, trace.Filename, ref saveFlag);
        }

        #endregion

        #region Generated code block

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.Button btnSelectImportFolder;
        private System.Windows.Forms.TextBox txtImportFolder;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.TextBox txtJob;
        private System.Windows.Forms.TextBox txtEnd1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSelectDestinationFolder;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Checkbox list of cable names built by SetCableSelection; each item key is the scanned
        /// folder path joined with a cable name.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView chkFileSelection;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEnd2;
        private System.Windows.Forms.Panel pnlCable;
        private System.Windows.Forms.Panel pnlRoute;
        private System.Windows.Forms.Panel pnlDestination;
        private System.Windows.Forms.Panel pnlJob;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel pnlLocatedAt;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Its Checked state is bound to End1Checked and its caption to End1Name, so the option
        /// always shows the current End 1 name.
        /// </summary>
        private System.Windows.Forms.RadioButton rdioEnd1;
        private System.Windows.Forms.RadioButton rdioEnd2;
        private System.Windows.Forms.ComboBox cboFolder;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and when disposal comes from Dispose
            // rather than a finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ofl2GoForm));
            this.lblFolder = new System.Windows.Forms.Label();
            this.btnSelectImportFolder = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.lblJob = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDestination = new System.Windows.Forms.Panel();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.btnSelectDestinationFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlJob = new System.Windows.Forms.Panel();
            this.txtJob = new System.Windows.Forms.TextBox();
            this.pnlRoute = new System.Windows.Forms.Panel();
            this.txtEnd2 = new System.Windows.Forms.TextBox();
            this.txtEnd1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlLocatedAt = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.rdioEnd1 = new System.Windows.Forms.RadioButton();
            this.rdioEnd2 = new System.Windows.Forms.RadioButton();
            this.pnlCable = new System.Windows.Forms.Panel();
            this.txtCable = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboFolder = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkFileSelection = new Infragistics.Win.UltraWinListView.UltraListView();
            this.txtImportFolder = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpOutput.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlDestination.SuspendLayout();
            this.pnlJob.SuspendLayout();
            this.pnlRoute.SuspendLayout();
            this.pnlLocatedAt.SuspendLayout();
            this.pnlCable.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, "lblFolder");
            this.lblFolder.Name = "lblFolder";
            // 
            // btnSelectImportFolder
            // 
            resources.ApplyResources(this.btnSelectImportFolder, "btnSelectImportFolder");
            this.btnSelectImportFolder.Name = "btnSelectImportFolder";
            this.btnSelectImportFolder.UseVisualStyleBackColor = true;
            this.btnSelectImportFolder.Click += new System.EventHandler(this.btnSelectImportFolder_Click);
            // 
            // btnConvert
            // 
            resources.ApplyResources(this.btnConvert, "btnConvert");
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // lblJob
            // 
            resources.ApplyResources(this.lblJob, "lblJob");
            this.lblJob.Name = "lblJob";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // grpOutput
            // 
            resources.ApplyResources(this.grpOutput, "grpOutput");
            this.grpOutput.Controls.Add(this.flowLayoutPanel1);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.pnlDestination);
            this.flowLayoutPanel1.Controls.Add(this.pnlJob);
            this.flowLayoutPanel1.Controls.Add(this.pnlRoute);
            this.flowLayoutPanel1.Controls.Add(this.pnlLocatedAt);
            this.flowLayoutPanel1.Controls.Add(this.pnlCable);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // pnlDestination
            // 
            resources.ApplyResources(this.pnlDestination, "pnlDestination");
            this.pnlDestination.Controls.Add(this.txtOutputFolder);
            this.pnlDestination.Controls.Add(this.btnSelectDestinationFolder);
            this.pnlDestination.Controls.Add(this.label3);
            this.flowLayoutPanel1.SetFlowBreak(this.pnlDestination, true);
            this.pnlDestination.Name = "pnlDestination";
            // 
            // txtOutputFolder
            // 
            resources.ApplyResources(this.txtOutputFolder, "txtOutputFolder");
            this.txtOutputFolder.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "OutputFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            this.txtOutputFolder.Text = global::Jalvinor.TRM.Properties.Settings.Default.OutputFolder;
            // 
            // btnSelectDestinationFolder
            // 
            resources.ApplyResources(this.btnSelectDestinationFolder, "btnSelectDestinationFolder");
            this.btnSelectDestinationFolder.Name = "btnSelectDestinationFolder";
            this.btnSelectDestinationFolder.UseVisualStyleBackColor = true;
            this.btnSelectDestinationFolder.Click += new System.EventHandler(this.btnSelectDestinationFolder_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlJob
            // 
            resources.ApplyResources(this.pnlJob, "pnlJob");
            this.pnlJob.Controls.Add(this.lblJob);
            this.pnlJob.Controls.Add(this.txtJob);
            this.pnlJob.Name = "pnlJob";
            // 
            // txtJob
            // 
            resources.ApplyResources(this.txtJob, "txtJob");
            this.txtJob.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "JobName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtJob.Name = "txtJob";
            this.txtJob.Text = global::Jalvinor.TRM.Properties.Settings.Default.JobName;
            this.txtJob.TextChanged += new System.EventHandler(this.txtJob_TextChanged);
            this.txtJob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.outputField_KeyPress);
            // 
            // pnlRoute
            // 
            resources.ApplyResources(this.pnlRoute, "pnlRoute");
            this.pnlRoute.Controls.Add(this.txtEnd2);
            this.pnlRoute.Controls.Add(this.txtEnd1);
            this.pnlRoute.Controls.Add(this.label1);
            this.pnlRoute.Controls.Add(this.label4);
            this.pnlRoute.Name = "pnlRoute";
            // 
            // txtEnd2
            // 
            resources.ApplyResources(this.txtEnd2, "txtEnd2");
            this.txtEnd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "End2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEnd2.Name = "txtEnd2";
            this.txtEnd2.Text = global::Jalvinor.TRM.Properties.Settings.Default.End2Name;
            this.txtEnd2.TextChanged += new System.EventHandler(this.txtEnd2_TextChanged);
            this.txtEnd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.outputField_KeyPress);
            // 
            // txtEnd1
            // 
            resources.ApplyResources(this.txtEnd1, "txtEnd1");
            this.txtEnd1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "End1Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEnd1.Name = "txtEnd1";
            this.txtEnd1.Text = global::Jalvinor.TRM.Properties.Settings.Default.End1Name;
            this.txtEnd1.TextChanged += new System.EventHandler(this.txtEnd1_TextChanged);
            this.txtEnd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.outputField_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlLocatedAt
            // 
            resources.ApplyResources(this.pnlLocatedAt, "pnlLocatedAt");
            this.pnlLocatedAt.Controls.Add(this.label5);
            this.pnlLocatedAt.Controls.Add(this.rdioEnd1);
            this.pnlLocatedAt.Controls.Add(this.rdioEnd2);
            this.pnlLocatedAt.MinimumSize = new System.Drawing.Size(361, 23);
            this.pnlLocatedAt.Name = "pnlLocatedAt";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rdioEnd1
            // 
            resources.ApplyResources(this.rdioEnd1, "rdioEnd1");
            this.rdioEnd1.Checked = global::Jalvinor.TRM.Properties.Settings.Default.End1Checked;
            this.rdioEnd1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Jalvinor.TRM.Properties.Settings.Default, "End1Checked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "End 1"));
            this.rdioEnd1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "End1Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdioEnd1.MinimumSize = new System.Drawing.Size(60, 17);
            this.rdioEnd1.Name = "rdioEnd1";
            this.rdioEnd1.TabStop = true;
            this.rdioEnd1.Text = global::Jalvinor.TRM.Properties.Settings.Default.End1Name;
            this.rdioEnd1.UseVisualStyleBackColor = true;
            // 
            // rdioEnd2
            // 
            resources.ApplyResources(this.rdioEnd2, "rdioEnd2");
            this.rdioEnd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "End2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "End 2"));
            this.rdioEnd2.MinimumSize = new System.Drawing.Size(60, 17);
            this.rdioEnd2.Name = "rdioEnd2";
            this.rdioEnd2.Text = global::Jalvinor.TRM.Properties.Settings.Default.End2Name;
            this.rdioEnd2.UseVisualStyleBackColor = true;
            // 
            // pnlCable
            // 
            this.pnlCable.Controls.Add(this.txtCable);
            this.pnlCable.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlCable, "pnlCable");
            this.pnlCable.Name = "pnlCable";
            // 
            // txtCable
            // 
            resources.ApplyResources(this.txtCable, "txtCable");
            this.txtCable.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "CableName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCable.Name = "txtCable";
            this.txtCable.Text = global::Jalvinor.TRM.Properties.Settings.Default.CableName;
            this.txtCable.TextChanged += new System.EventHandler(this.txtCable_TextChanged);
            this.txtCable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.outputField_KeyPress);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cboFolder);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.chkFileSelection);
            this.groupBox2.Controls.Add(this.lblFolder);
            this.groupBox2.Controls.Add(this.btnSelectImportFolder);
            this.groupBox2.Controls.Add(this.txtImportFolder);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cboFolder
            // 
            resources.ApplyResources(this.cboFolder, "cboFolder");
            this.cboFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolder.FormattingEnabled = true;
            this.cboFolder.Name = "cboFolder";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // chkFileSelection
            // 
            this.chkFileSelection.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.chkFileSelection.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            resources.ApplyResources(this.chkFileSelection, "chkFileSelection");
            this.chkFileSelection.Name = "chkFileSelection";
            this.chkFileSelection.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            ((Infragistics.Win.UltraWinListView.UltraListViewListSettingsBase)(this.chkFileSelection.ViewSettingsDetails)).CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            ((Infragistics.Win.UltraWinListView.UltraListViewListSettingsBase)(this.chkFileSelection.ViewSettingsList)).CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.chkFileSelection.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.chkFileSelection_ItemCheckStateChanged);
            // 
            // txtImportFolder
            // 
            resources.ApplyResources(this.txtImportFolder, "txtImportFolder");
            this.txtImportFolder.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Jalvinor.TRM.Properties.Settings.Default, "ImportFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtImportFolder.Name = "txtImportFolder";
            this.txtImportFolder.ReadOnly = true;
            this.txtImportFolder.Text = global::Jalvinor.TRM.Properties.Settings.Default.ImportFolder;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Ofl2GoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.btnConvert);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ofl2GoForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Ofl2GoForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ofl2GoForm_FormClosing);
            this.grpOutput.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlDestination.ResumeLayout(false);
            this.pnlDestination.PerformLayout();
            this.pnlJob.ResumeLayout(false);
            this.pnlJob.PerformLayout();
            this.pnlRoute.ResumeLayout(false);
            this.pnlRoute.PerformLayout();
            this.pnlLocatedAt.ResumeLayout(false);
            this.pnlLocatedAt.PerformLayout();
            this.pnlCable.ResumeLayout(false);
            this.pnlCable.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileSelection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
