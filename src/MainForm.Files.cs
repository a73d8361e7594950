/*
 * Covers the main form's page switching, window-position saving, zip backup, restore and job
 * export, batch export of SOR traces to CSV, form load and close, and the menu and button
 * handlers. Button and menu handlers route through ShowPage, which either refreshes the page
 * already shown or selects another tab and then calls EnableControls. mResultsExplorer is created
 * fresh for each use and disposed and cleared afterwards. zp is the progress window shared between
 * the zip routines and the two progress handlers. Folder choices persist across sessions through
 * the LastPath, LastItem and LastRestoration settings.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.TestData;
using Jalvinor.CF.Settings;
using Jalvinor.CF.IO;
using Jalvinor.CF.IO.OTDR.CSV;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.Devices.Connection;
using Jalvinor.Windows;
using Jalvinor.Windows.Controls;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.DataDownload.Wizard;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.TRM.Properties;
using Jalvinor.TRM.Report.Wizard;
using Jalvinor.TRM.TraceView;
using Jalvinor.TRM.TraceView.Controls;
using Jalvinor.Windows.Otdr;
using Ionic.Zip;

namespace Jalvinor.TRM {
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm:Form {

    #region Page Display
        /// <summary>
        /// Asking for the tab that is already selected only refreshes that tab's control. Any other
        /// page is opened or switched to. bSkipLoad stops mSelectedTreeItem from being loaded into
        /// the trace or rules editor after the switch.
        /// </summary>
        private void ShowPage(string sPage,bool bSkipLoad) {

			if(sPage == TabControl.SelectedTab.Key) {
				if(sPage == "tabTraceEditor") {
					traceNetControl1.UpdateTree();
				}else if(sPage == "tabRulesEditor") {
					atdEditor1.UpdateTree();
				} else if (sPage == "tabBatchEdit") {
                    batchEdit1.DoBatchEdit();
                }
			}else {
				switch(sPage) {
                    case "tabHome":
                        // Programmatic tab changes set mbIgnoreEvents and call DoEvents before
                        // clearing it. Handlers that read the flag therefore see it set while the
                        // switch is processed.
                        mbIgnoreEvents = true;
                        TabControl.SelectedTab = TabControl.Tabs["tabHome"];
                        Application.DoEvents();
                        mbIgnoreEvents = false;
                        break;
					// The explorer's select mode follows the tab shown when it opens: traces from
					// the trace editor, OLTS from the rules editor, OPM data from the OPM editor.
					// From any other tab the explorer keeps its default mode.
					case "tabResultsExplorer":
                        mbIgnoreEvents = false;
                        mResultsExplorer = new ResultsExplorer();
                        if (TabControl.SelectedTab.Key == "tabTraceEditor") {
                            mResultsExplorer.SelectType = DDOpenType.Traces;
                            mResultsExplorer.SelectButtonText = Resources.RE_Open_Trace;
                        } else if (TabControl.SelectedTab.Key == "tabRulesEditor") {
                            mResultsExplorer.SelectType = DDOpenType.OLTS;
                            mResultsExplorer.SelectButtonText = Resources.RE_Open_OLTS;
                        } else if (TabControl.SelectedTab.Key == "tabOPMEditor") {
                            mResultsExplorer.SelectType = DDOpenType.OPM_Data;
                            mResultsExplorer.SelectButtonText = Resources.RE_Open_OPM;
                        }
                        // CheckDataSave runs only after the user confirms, because &&
                        // short-circuits. A refusal there leaves the current data open and skips
                        // ShowItem.
                        if (mResultsExplorer.ShowDialog(this) == DialogResult.OK && CheckDataSave()) {
                            this.Refresh();
                            Application.DoEvents();
                            TreeItem item = mResultsExplorer.SelectedItem;
                            // For item types that rank numerically below Device, the item's file
                            // list is rebuilt from every file under the selected tree node. The
                            // highlighted item is copied too, so ShowItem gets the full set and
                            // not only the clicked entry.
                            if ((int) mResultsExplorer.Results.ActiveItem.Type < (int) ItemType.Device) {
                                item.Files.Clear();
                                List<FileItem> files = mResultsExplorer.Results.GetAllFiles(mResultsExplorer.Results.Tree.SelectedNode,false);
                                for (int i = 0; i < files.Count; i++) {
                                    item.Files.Add(files[i]);
                                }
                                item.HighlightedItem = mResultsExplorer.Results.ActiveItem.HighlightedItem;
                            }
                            ShowItem(item,mResultsExplorer.OpenType,true);
                        }
                        // The explorer and its Results tree are disposed and the field cleared
                        // whatever the dialog returned. The field stays non-null only while the
                        // dialog is open.
                        mResultsExplorer.Results.Dispose();
                        mResultsExplorer.Dispose();
                        mResultsExplorer = null;
                        break;
					case "tabReportWizard":
						TRMWizardForm.ShowWizard("WelcomePage",false);
						break;
					case "tabTraceEditor":
						traceNetControl1.UpdateTree();
                        mbIgnoreEvents = true;
                        TabControl.SelectedTab = TabControl.Tabs["tabTraceEditor"];
                        Application.DoEvents();
                        mbIgnoreEvents = false;
						// The selected tree item is loaded as a trace results file only when
						// loading was not skipped and an item exists. Otherwise the editor just
						// shows its refreshed tree.
						if(!bSkipLoad && mSelectedTreeItem != null) LoadTraceEditor(mSelectedTreeItem,ResultsItemType.TraceResultsFile,true);
						break;
					case "tabRulesEditor":
						atdEditor1.UpdateTree();
                        mbIgnoreEvents = true;
                        TabControl.SelectedTab = TabControl.Tabs["tabRulesEditor"];
                        Application.DoEvents();
                        mbIgnoreEvents = false;
						if(!bSkipLoad && mSelectedTreeItem != null) LoadRulesEditor(mSelectedTreeItem,true);
						break;
                    case "tabBatchEdit":
                        mbIgnoreEvents = true;
                        TabControl.SelectedTab = TabControl.Tabs["tabBatchEdit"];
                        Application.DoEvents();
                        mbIgnoreEvents = false;
						batchEdit1.DoBatchEdit();
                        break;
					case "tabLastReport":
						TRMWizardForm.ShowWizard("CompletePage",false);
						break;
                    case "tabOPMEditor":
                        // The OPM editor tab and its menu item are made visible before the tab is
                        // selected, so the selection can succeed on a tab that starts hidden.
                        this.oPMEditorToolStripMenuItem.Visible = true;
                        TabControl.Tabs["tabOPMEditor"].Visible = true;
                        opmEditorPlus1.UpdateTree();
                        mbIgnoreEvents = true;
                        TabControl.SelectedTab = TabControl.Tabs["tabOPMEditor"];
                        Application.DoEvents();
                        mbIgnoreEvents = false;
						break;
				}
			}
			// Runs after both the refresh branch and the switch branch, so control states always
			// match the page finally shown.
			this.EnableControls();
		}
		#endregion
    #region Window Location and Size
		/// <summary>
		/// Bounds are saved only in the Normal window state, so maximized or minimized sizes never
		/// overwrite the last normal position. The values are stored as strings.
		/// </summary>
		private void StoreWindowPosition() {
			if(this.WindowState == FormWindowState.Normal) {
				SettingsBase.SetItem("Position_X",this.Left.ToString());
				SettingsBase.SetItem("Position_Y",this.Top.ToString());
				SettingsBase.SetItem("Position_W",this.Width.ToString());
				SettingsBase.SetItem("Position_H",this.Height.ToString());
			}
		}
		#endregion
    #region  compress/decompress
		/// <summary>
		/// Adds the folder under its own name inside the archive. For "C:\Data\Job1" the last
		/// separator is at index 7, which is above 2 and below length-1, so entries go under
		/// "Job1". A drive root such as "C:\" (index 2) or a path with a trailing separator is
		/// added at the archive root instead. Errors are logged and shown, not rethrown.
		/// </summary>
		private void compressDirectory(string sPath,string sSaveAs) {
            try {
                ZipFile zip = new ZipFile();
                int i = sPath.LastIndexOf(Path.DirectorySeparatorChar);
                if (i > 2 && i < sPath.Length - 1) {
                    string s = sPath.Substring(i + 1);
                    zip.AddDirectory(sPath,s);
                } else {
                    zip.AddDirectory(sPath);
                }
                zip.Save(sSaveAs);
            } catch (System.Exception ex) {
                Jalvinor.CF.IO.ExceptionLogger.AddToDefLog(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds one backup archive from all the given folders, using the same naming rule per
        /// folder as compressDirectory. The progress window is created before the description
        /// prompt but is shown only if the prompt is confirmed.
        /// </summary>
        private void compressDirectories(List<string> lDirectories) {
            GetDescription dlg = new GetDescription();
            zp = new Zip_Progress();
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                zp.Show();
                ZipFile zip = new ZipFile();
                // The handler lets the progress window report percent saved and cancel the save.
                // It is detached in the finally block so later saves don't drive a closed window.
                zip.SaveProgress += new EventHandler<SaveProgressEventArgs>(zip_SaveProgress);
                try {
                    // The archive comment records the current short date and time in parentheses,
                    // followed by the user's description.
                    zip.Comment = "(" + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() + ") " + dlg.Description;
                    for(int i = 0; i < lDirectories.Count; i++) {
                        string sPath = lDirectories[i];
                        int k = sPath.LastIndexOf(Path.DirectorySeparatorChar);
                        if (k > 2 && k < sPath.Length - 1) {
                            string s = sPath.Substring(k + 1);
                            zip.AddDirectory(sPath,s);
                        } else {
                            zip.AddDirectory(sPath);
                        }
                    }
                    string sFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),"TRM Backups");
                    if(!Directory.Exists(sFolder)) Directory.CreateDirectory(sFolder);
                    // Backups go to a "TRM Backups" folder under the user's Personal folder,
                    // created on demand. They are named with a yyyyMMdd_HHmmss timestamp plus
                    // "_Backup.afz", so two backups within the same second would get the same
                    // name.
                    sFolder = System.IO.Path.Combine(sFolder,DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_Backup.afz");
                    zip.Save(sFolder);
                } catch (System.Exception ex) {
                    Jalvinor.CF.IO.ExceptionLogger.AddToDefLog(ex);
                    MessageBox.Show(ex.Message);
                }finally{
                    zip.SaveProgress -= zip_SaveProgress;
                    zp.Close();
                }
            }
            dlg.Dispose();
        }
        /// <summary>
        /// With bRestoreAll set, the whole archive is extracted into a folder the user picks.
        /// Otherwise the archive is handed to the DataRestoration dialog, which does the selective
        /// restore.
        /// </summary>
        private void decompressDirectories(string sArchive,bool bRestoreAll) {
            if (bRestoreAll) {
                // The folder dialog starts at the last restore target. Without one, it starts at
                // the folder that contains the job named in LastPath.
                string sStartFolder = SettingsBase.GetItem("LastRestoration","");
                if (sStartFolder.Length == 0) {
                    sStartFolder = SettingsBase.GetItem("LastPath");
                    // LastPath is cut at the first ".job", falling back to ".rte" then ".cbl",
                    // matched case-insensitively. The result is then trimmed to its parent.
                    // "D:\Jobs\Site.job\Fiber1" becomes "D:\Jobs\Site", then "D:\Jobs". With no
                    // match, or a match at index 0, LastPath is used unchanged.
                    int i = sStartFolder.ToLower().IndexOf(".job");
                    if (i < 0) i = sStartFolder.ToLower().IndexOf(".rte");
                    if (i < 0) i = sStartFolder.ToLower().IndexOf(".cbl");
                    if (i > 0) {
                        sStartFolder = sStartFolder.Substring(0,i);
                        i = sStartFolder.LastIndexOf(Path.DirectorySeparatorChar);
                        if(i > 0) sStartFolder = sStartFolder.Substring(0,i);
                    }
                }
                dlgOpenFolder.SelectedPath = sStartFolder;
                // The archive is opened and its progress handler attached before the folder
                // prompt. The handler is detached and the archive disposed after the prompt,
                // whether or not the user extracted.
                ZipFile z = new ZipFile(sArchive);
                z.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                int iCount = z.EntryFileNames.Count;
                if (dlgOpenFolder.ShowDialog(this) == DialogResult.OK) {
                    zp = new Zip_Progress();
                    zp.Show();
                    try {
                        // ExtractExistingFileAction.Throw makes a file that already exists in the
                        // target raise an exception. That ends the extraction rather than
                        // overwriting the file.
                        z.ExtractAll(dlgOpenFolder.SelectedPath,ExtractExistingFileAction.Throw);
                    } catch(ZipException ze) {
                        // Zip errors are reported only if the user did not press cancel in the
                        // progress window, because cancelling through the progress handler also
                        // ends the extraction early.
                        if (!zp.Cancel) {
                            MessageBox.Show(ze.Message);
                        }
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    } finally {
                        // The chosen folder is saved in the finally block whether extraction
                        // succeeded, failed or was cancelled, so the next restore starts there.
                        SettingsBase.SetItem("LastRestoration",dlgOpenFolder.SelectedPath);
                        zp.Close();
                    }
                }
                z.ExtractProgress -= new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                z.Dispose();
            } else {
                this.Cursor = Cursors.WaitCursor;
                DataRestoration win = new DataRestoration(sArchive);
                win.ShowDialog(this);
                win.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Copies the progress window's cancel flag into the event so a cancel click stops the
        /// save. The percent is entries saved over total: 3 of 12 gives 25. The EntriesTotal check
        /// avoids pushing NaN or infinity from a float division by zero.
        /// </summary>
        private void zip_SaveProgress(object sender,SaveProgressEventArgs e) {
            e.Cancel = zp.Cancel;
            if(e.EntriesTotal > 0) zp.Value = e.EntriesSaved * 100f / e.EntriesTotal;
        }
        /// <summary>
        /// Same scheme as the save handler, driven by the extracted-entry count.
        /// </summary>
        private void zip_ExtractProgress(object sender,ExtractProgressEventArgs e) {
            e.Cancel = zp.Cancel;
            if(e.EntriesTotal > 0) zp.Value = e.EntriesExtracted * 100f / e.EntriesTotal;
        }
		#endregion
    #region SOR to CSV Utility
		/// <summary>
		/// The active item must be a .sor file, checked case-insensitively. Then every .sor file in
		/// the results tree's file list is gathered, listed one per line for confirmation, and
		/// exported with its log placed in the active item's root folder.
		/// </summary>
		private void DoExportSORtoCSVFile() {
			string sSOR = traceNetControl1.Results.ResultsTree.ActiveItem.Filename;
			string sPath = traceNetControl1.Results.ResultsTree.ActiveItem.RootFolder;
			List<FileItem> files = traceNetControl1.Results.ResultsTree.Files;
			List<string> fileList = new List<string>();
            string folders = string.Empty;
			if(string.IsNullOrEmpty(sSOR) || !sSOR.ToLower().EndsWith(".sor")) {
				MessageBox.Show(Resources.Error_SelectFiberWithOTDRTraces,
					Resources.Title_SOR_to_CSV,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			foreach(FileItem item in files) {
				string fileName = item.FileName;
				if(fileName.ToLower().EndsWith(".sor")) {
					fileList.Add(fileName);
					folders += fileName;
					folders += "\n";
				}
			}
			if(fileList.Count == 0) {
				MessageBox.Show(Resources.Error_NoOTDRTracesFound,
					Resources.Title_SOR_to_CSV,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			DialogResult r = MessageBox.Show(folders,Resources.Title_SOR_to_CSV,
				MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk);
			if(r == DialogResult.Cancel) return;
			ExportFiles(sPath,fileList);
		}

		/// <summary>
		/// FileMode.Create replaces any existing file of that name before the CSV format provider
		/// writes the trace into the stream.
		/// </summary>
		private void ExportFile(Jalvinor.CF.OTDR.Logic.CTrace trace,string filename) {
			System.IO.FileStream stream = new System.IO.FileStream(filename,System.IO.FileMode.Create,System.IO.FileAccess.Write);
            TelcordiaCSVFormatProvider provider = new TelcordiaCSVFormatProvider();
			provider.Save(trace,stream,true);
		}

		/// <summary>
		/// Each trace is opened with warnings ignored and written next to its source with ".csv"
		/// appended, so "A1.sor" becomes "A1.sor.csv". A failure on one file is logged to
		/// Export.log in the folder and the loop moves on to the next file.
		/// </summary>
		private void ExportFiles(string path,List<string> files) {
			if(files.Count == 0) {
				MessageBox.Show(string.Format(Resources.Error_NoFilesFoundToExport,path),
					Resources.Title_Export,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
            FileLogger log = null;
			bool bErrors = false;
			string sLogFile = System.IO.Path.Combine(path,"Export.log");
            try {
                log = new FileLogger(sLogFile,true);
                log.WriteLine(string.Format("Exporting Files in: {0}",path),LogLevelEnum.Info);
                foreach(string s in files) {
                    try{
						Jalvinor.CF.OTDR.Logic.CTrace trace = OpenTrace(s,true);
						ExportFile(trace,s + ".csv");
					}catch(Exception ex) {
                        log.WriteLine(ex.Message,LogLevelEnum.Error);
						bErrors = true;
					}
                }
                // A single summary message follows the loop. It either names the log file when any
                // file failed, or reports success for the folder.
                if (bErrors) {
                    MessageBox.Show(string.Format(Resources.Exceptions_InBatchExportFiles,sLogFile),
                        Resources.Title_Export,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }else{
                    MessageBox.Show(string.Format(Resources.Success_ExportFiles,path),
                        Resources.Title_Export,MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
			}catch(Exception ex) {
				MessageBox.Show(Resources.Exceptions_BatchExport + ex.Message,
					Resources.Title_Export,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}finally {
                // The logger is disposed before the delete so the file is not held open. The log
                // is kept only when a per-file error occurred, and any failure to delete it is
                // ignored.
                if (log != null) log.Dispose();
				if(!bErrors) {try { System.IO.File.Delete(sLogFile); } catch(Exception) { } }
            }
		}

		/// <summary>
		/// Opening is delegated to the trace-viewer library, and its ignoreWarnings setting is
		/// passed straight through.
		/// </summary>
		private Jalvinor.CF.OTDR.Logic.CTrace OpenTrace(string sFilename,bool ignoreWarnings) {
			return Trace_Net.General.OpenFile(sFilename,ignoreWarnings);
		}
		#endregion

    #region Form Events
        /// <summary>
        /// Closing is cancelled when CheckDataSave declines. Settings are saved only when the close
        /// proceeds.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (!CheckDataSave()) {
                e.Cancel = true;
            } else {
                SaveSettings();
                base.OnClosing(e);
            }
        }
        private void Main_Load(object sender,EventArgs e) {
            RestoreWindowPosition();
            // maxX and maxY are the furthest right and bottom edges over all screens. With two
            // 1920-wide screens side by side maxX is 3840, so a restored window at Left 3500 and
            // Width 800 is moved to Left 3040. A window larger than that extent is placed at 0 and
            // shrunk to fit.
            int maxX = 0;
            int maxY = 0;
            foreach (Screen screen in Screen.AllScreens) {
                if (screen.Bounds.Left + screen.Bounds.Width > maxX) maxX = screen.Bounds.Left + screen.Bounds.Width;
                if (screen.Bounds.Top + screen.Bounds.Height > maxY) maxY = screen.Bounds.Top + screen.Bounds.Height;
            }
            if (this.Top + this.Height > maxY) {
                this.Top = Math.Max(0,maxY - this.Height);
                this.Height = Math.Min(this.Height,maxY);
            }
            if (this.Left + this.Width > maxX) {
                this.Left = Math.Max(0,maxX - this.Width);
                this.Width = Math.Min(this.Width,maxX);
            }
            // -- get the weblinks path with added culture
            string sCultureName = SettingsBase.GetItem("ProgramCulture");
            // A culture other than en-US looks for the weblinks file in a culture subfolder of the
            // startup folder first. An empty culture uses the startup folder directly.
            string sPath = Application.StartupPath + @"\";
            if(sCultureName != string.Empty && sCultureName != "en-US") {
                sPath = sPath + sCultureName + @"\";
            }
            try {
                // -- first try to load the settings file from current folder
                string sFile = System.IO.Path.Combine(sPath,"TRM_Weblinks.xml");
                if (!System.IO.File.Exists(sFile)) {
                    // -- now try to load from main folder
                    sFile = System.IO.Path.Combine(Application.StartupPath,"TRM_Weblinks.xml");
                }
                // -- make sure the file really exists
                if(System.IO.File.Exists(sFile)) {
                    // The weblink controller is put in init mode while the parsed links are added
                    // in one batch. A null result from the loader adds nothing.
                    this.weblinkController.BeginInit();
                    // -- parse the xml file into the weblinkcollection
                    // passed collection to function, xml filename, and whether to replace variables or not
                    IEnumerable<Weblink> weblinks = Weblink.LoadFromXML(sFile,Path.GetDirectoryName(Application.ExecutablePath),true);
                    if(weblinks != null) this.weblinkController.Weblinks.AddRange(weblinks);
                    this.weblinkController.EndInit();
                }
            } catch {
                MessageBox.Show(Resources.Error_InitWeblinks,Resources.Error_InitWeblinksTitle,
					MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            // On first run LastPath points at the "Sample Data" folder beside the executable, with
            // a trailing separator.
            if (SettingsBase.GetItem("LastPath").Length == 0) {
                string s = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath),"Sample Data");
                SettingsBase.SetItem("LastPath",s + System.IO.Path.DirectorySeparatorChar);
            }
            // The first argument is the executable itself, so a count above one means a file or
            // option was passed. The preload timer then handles it after the form has loaded.
            if (Environment.GetCommandLineArgs().Length > 1) {
                PreLoadTimer.Enabled = true;
            }
        }
        private void MainPnl_Resize(object sender,EventArgs e) {
            SetButtonPositions();
        }
        #endregion
    #region child control events
        /// <summary>
        /// An editor asking to show another item goes through ShowItem with loading enabled, the
        /// same route as opening from the results explorer.
        /// </summary>
        private void trmEditor_TabChangeRequest(object sender,TreeItem item,DDOpenType openType) {
            ShowItem(item,openType,true);
        }
        private void opmEditContainer_StatusMessage(object sender,string message,int status_pane) {
        }
		#endregion
    #region LeftButtonMenu events
		private void lanladorViewResultsButton_Click(object sender,EventArgs e) {
			ShowPage("tabResultsExplorer",false);
		}

		/// <summary>
		/// The report wizard and the last report page require outstanding changes to be resolved
		/// first. The editor pages don't check at this point.
		/// </summary>
		private void lanladorReportWizardButton_Click(object sender,EventArgs e) {
			if(CheckDataSave()) ShowPage("tabReportWizard",false);
		}

		private void lanladorOTDRTraceViewerButton_Click(object sender,EventArgs e) {
			ShowPage("tabTraceEditor",false);
		}

		private void lanladorOLTSViewerButton_Click(object sender,EventArgs e) {
			ShowPage("tabRulesEditor",false);
		}

		private void lanladorOTDRTraceBatchEditorButton_Click(object sender,EventArgs e) {
			ShowPage("tabBatchEdit",false);
		}

        private void lanladorLastReportButton_Click(object sender,EventArgs e) {
			if(CheckDataSave()) ShowPage("tabLastReport",false);
        }
		#endregion
    #region About menu events
		private void aboutTRMToolStripMenuItem_Click(object sender,EventArgs e) {
			TRM_About win = new TRM_About();
			win.ShowDialog(this);
			win.Dispose();
		}

		private void lanlaDorTelecommunicationsWebSiteToolStripMenuItem_Click(object sender,EventArgs e) {

		}
		#endregion
    #region File menu events


        /// <summary>
        /// Each selected node's item contributes its root folder to the backup, and nodes with no
        /// item tag are skipped. The explorer is disposed whether or not a backup was made.
        /// </summary>
        private void backupDataToolStripMenuItem_Click(object sender,EventArgs e) {
            mResultsExplorer = new ResultsExplorer();
            mResultsExplorer.OpenType = DDOpenType.ComputerData;
            mResultsExplorer.SelectType = DDOpenType.ComputerData;
            if (mResultsExplorer.ShowDialog(this) == DialogResult.OK) {
                List<string> lFolders = new List<string>();
                for (int i = 0; i < mResultsExplorer.Results.SelectedNodes.Count; i++) {
                    TreeNode node = mResultsExplorer.Results.SelectedNodes[i];
                    TreeItem item = (TreeItem)node.Tag;
                    if (item != null) lFolders.Add(item.RootFolder);
                }
                compressDirectories(lFolders);
            }
            mResultsExplorer.Results.Dispose();
            mResultsExplorer.Dispose();
            mResultsExplorer = null;
        }

        /// <summary>
        /// File watchers are switched off while files are extracted and re-enabled in a finally
        /// block, so a failed restore cannot leave them off. Every results tree, including an open
        /// explorer, is then reloaded to show the restored data.
        /// </summary>
        private void restoreDataToolStripMenuItem_Click(object sender,EventArgs e) {
            try {
                RestoreData win = new RestoreData();
                if (win.ShowDialog(this) == DialogResult.OK) {
                    TRMRegistry.FileWatchersEnabled = false;
                    try {
                        decompressDirectories(win.Selected,win.RestoreAll);
                    } finally {
                        TRMRegistry.FileWatchersEnabled = true;
                    }
                    traceNetControl1.Results.ResultsTree.ReloadTree(false);
                    atdEditor1.Results.ResultsTree.ReloadTree(false);
                    opmEditorPlus1.Results.ResultsTree.ReloadTree(false);
                    if (mResultsExplorer != null) mResultsExplorer.Results.ReloadTree(false);
                } else {
                    MessageBox.Show(this,Resources.NoBackupsMessage,Resources.NoBackupsCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                win.Dispose();
            } catch (Exception ex) {
                ExceptionLogger.AddToDefLog(ex);
            }
        }

        private void batchEditToolStripMenuItem_Click(object sender,EventArgs e) {
            ShowPage("tabBatchEdit",false);
        }

        /// <summary>
        /// Closes the active item of whichever editor tab is selected. On other tabs the command
        /// does nothing.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender,EventArgs e) {
            switch(TabControl.SelectedTab.Key) {
                case "tabTraceEditor":
                    traceNetControl1.TraceNet.DoCloseTrace(TraceModes.OTDR);
                    break;
                case "tabRulesEditor":
                    atdEditor1.ATDEd.Close();
                    break;
                case "tabOPMEditor":
                    opmEditorPlus1.Close();
                    break;
            }
        }

        /// <summary>
        /// Close All acts only on the trace editor.
        /// </summary>
        private void closeAllToolStripMenuItem_Click(object sender,EventArgs e) {
            switch(TabControl.SelectedTab.Key) {
                case "tabTraceEditor":
                    traceNetControl1.TraceNet.DoCloseAll();
                    break;
            }
        }
        #endregion
    #region toolstrip menu events
        /// <summary>
        /// Zips the root folder of the single item picked in the explorer into the chosen .zip
        /// file. compressDirectory handles its own errors, so the cursor is always reset.
        /// </summary>
        private void exportJobToFileToolStripMenuItem_Click(object sender,EventArgs e) {
            mResultsExplorer = new ResultsExplorer();
            mResultsExplorer.OpenType = DDOpenType.ComputerData;
            mResultsExplorer.SelectType = DDOpenType.ComputerData;
            if (mResultsExplorer.ShowDialog(this) == DialogResult.OK) {
                dlgSaveFile.Filter = "Zip Archive (*.zip)|*.zip";
                if (dlgSaveFile.ShowDialog(this) == DialogResult.OK) {
                    this.Cursor = Cursors.WaitCursor;
                    compressDirectory(mResultsExplorer.SelectedItem.RootFolder,dlgSaveFile.FileName);
                    this.Cursor = Cursors.Default;
                }
            }
            mResultsExplorer.Results.Dispose();
            mResultsExplorer.Dispose();
            mResultsExplorer = null;
        }

        private void importDataToolStripMenuItem_Click(object sender,EventArgs e) {
            try {
                DataDownloadWizardForm win = new DataDownloadWizardForm();
                // The DataReady handler is attached before the wizard is shown, so downloads that
                // finish during the modal wizard reach this form.
                win.DataReady += new DataReadyEventHandler(mDataDownloadWizard_DataReady);
                win.ShowDialog(this);
                win.Dispose();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// An empty page name falls back to the results explorer. Each recognised data type sets
        /// LastItem to "-2" and LastPath to the downloaded file's name.
        /// </summary>
        private void mDataDownloadWizard_DataReady(object sender,DeviceModel model,string sPage,object data) {
            if (sPage.Length == 0) sPage = "tabResultsExplorer";
            if (data != null) {
                if (data is JobClass) {
                    SettingsBase.SetItem("LastItem","-2");
                    SettingsBase.SetItem("LastPath",((JobClass)data).Filename);
                } else if (data is Dictionary<int,object>) {
                    Dictionary<int,object> dict = (Dictionary<int,object>)data;
                    // Only the first dictionary entry is used, and its value is cast to JobClass.
                    // This is the only branch that also switches page.
                    foreach (int id in dict.Keys) {
                        SettingsBase.SetItem("LastItem","-2");
                        SettingsBase.SetItem("LastPath",((JobClass)dict[id]).Filename);
                        ShowPage(sPage,false);
                        break;
                    }
                } else if (data is List<CTrace>) {
                    SettingsBase.SetItem("LastItem","-2");
                    // LastPath takes the first trace's filename.
                    CTrace[] traces = ((List<CTrace>)data).ToArray();
                    SettingsBase.SetItem("LastPath",traces[0].Filename);
                }
            }
        }

        private void ofl2GoToolStripMenuItem_Click(object sender,EventArgs e) {
            try {
                // The dialog is modal and disposed after it closes. Exceptions are logged without
                // a message.
                Ofl2GoForm win = new Ofl2GoForm();
                win.ShowDialog(this);
                win.Dispose();
            } catch (System.Exception ex) {
                Jalvinor.CF.IO.ExceptionLogger.AddToDefLog(ex);
            }
        }
        #endregion
	}
}
