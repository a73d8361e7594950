using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.Win32;
using OpenNETCF.Desktop.Communication;

using Jalvinor.CF;
using Jalvinor.CF.IO;
using Jalvinor.CF.Settings;
using Jalvinor.CF.TestData;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.Windows;
using Jalvinor.Windows.Otdr;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.TraceView.Controls;
using Jalvinor.TRM.TRMPreview;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.Report.Wizard;
using Jalvinor.TRM.License.Wizard;
using Jalvinor.TRM.Properties;
using Jalvinor.CF.IO.OTDR.CSV;

namespace Jalvinor.TRM
{
	/// <summary>
	/// This is the main application form.
	/// </summary>
	public partial class MainForm : Form
	{
		#region MRU Events
		/// <summary>
		/// Opens the selected file item in the appropriate editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void mruToolStripItem1_MRUItemClicked(object sender, MRUItemClickedEventArgs e)
		{
			FileItem fi = new FileItem();

			// Determine file type
			switch (Path.GetExtension(e.File.ToLower()))
			{
				case ".sor":
				case ".sorbak":
					{
                        // Нажатие в "Последних файлах" .sor- или .sorbak-файла
						// Open the trace
						ShowPage("tabTraceEditor", false);

						// We must check the save state of the display
						// Если трасса модифицирована и была нажата клавиша ESC
                        if (!traceNetControl1.TraceNet.DoCloseTrace(TraceModes.Normal))
						{
							// Cancelling the close (for example the user pressing Escape on a
							// modified trace) leaves the current trace open, and neither the
							// last-selected settings nor the results tree are updated.
							break;
						}

						// At this point, can load in a new batch.
                        traceNetControl1.TraceNet.DoOpenTrace(e.File, TraceModes.Normal);

						// Save trace as last selected
						SettingsBase.SetItem("LastItem", "-2");
						SettingsBase.SetItem("LastPath", e.File);

						// Reload the results tree
                        traceNetControl1.Results.ResultsTree.ReloadTree(false);
					}
					break;

				case ".atd":
				case ".fb1":
				case ".fbr":
					{
                        // Нажатие в "Последних файлах" ATD-файла, FB1-файла, FBR-файла
						// Open the rules editor
						ShowPage("tabRulesEditor", false);

						// Load the item
						List<FileItem> fiLst = new List<FileItem>();
						// Every rules-file extension in this group (.atd, .fb1, .fbr) is wrapped
						// as an atdFile item, so the rules selector receives them all as the same
						// item type.
						fiLst.Add(new FileItem(ResultsItemType.atdFile, e.File));

                        atdEditor1.ATDEd.LoadRulesSelector(fiLst);

						// Save file as last selected
						SettingsBase.SetItem("LastItem", "-2");
						SettingsBase.SetItem("LastPath", e.File);

						// Reload the results tree
                        atdEditor1.Results.ResultsTree.ReloadTree(false);
					}
					break;

				// A .fbx file only switches to the OPM editor page and the file itself is not
				// loaded here. The image extensions and unknown extensions do nothing beyond the
				// control refresh below.
				case ".fbx":
					ShowPage("tabOPMEditor", false);
					break;

				case ".bmp":
				case ".jpg":
				case ".tiff":
				case ".png":
				case ".gif":
					break;

				default:
					break;
			}

			// This runs after every branch, including a cancelled trace close, so the toolbar
			// always matches whatever page and file are now active.
			EnableControls();
		}

		/// <summary>
		/// Handles the open trace file action.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabResultsExplorer", false);
		}
		#endregion

		#region File Menu Opens

		/// <summary>
		/// Handles the showing of the Report Wizard page.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void reportWizardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Moving to the report wizard only happens when CheckDataSave returns true, so the
			// user can cancel with unsaved editor data still in place.
			if (CheckDataSave())
			{
				ShowPage("tabReportWizard", false);
			}
		}

		/// <summary>
		/// Saves the active editor's data to the current (opened) file.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Save goes to whichever editor owns the selected tab. On any other tab the command
			// does nothing.
			switch (TabControl.SelectedTab.Key)
			{
				case "tabTraceEditor":
                    traceNetControl1.TraceNet.SaveFiles();
					break;

				case "tabOPMEditor":
                    opmEditorPlus1.SaveFiles();
					break;

				case "tabRulesEditor":
                    atdEditor1.ATDEd.SaveData();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Saves the active editor's data to a new file.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveAsDialog fileDialog;
			string fileName;

			switch (TabControl.SelectedTab.Key)
			{
				case "tabTraceEditor":
                    // The stored default dialog style is used here. Convert can override it
                    // through the style chooser.
                    traceNetControl1.TraceNet.SaveFileAs(Properties.Settings.Default.SaveAsConvertDialogStyle);
					// Make sure toolbar is correct for the trace
					EnableControls();
					break;

				case "tabOPMEditor":
					break;

				case "tabRulesEditor":
					// Without any loaded rules file there is no current file to seed the dialog,
					// so Save As is skipped.
					if (atdEditor1.ATDEd.Files.Count > 0)
					{
                        fileName = atdEditor1.ATDEd.CurrentFile;
						fileDialog = new SaveAsDialog(fileName, false);

						if (fileDialog.ShowDialog(this) == DialogResult.OK)
						{
                            atdEditor1.ATDEd.SaveData(fileDialog.FileName);
						}
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Converts an open file to a new format.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void convertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (TabControl.SelectedTab.Key)
			{
				case "tabTraceEditor":
					{
						// The stored style is the fallback. If the chooser is disabled or
						// cancelled, that style is still used for the conversion.
						int style = Properties.Settings.Default.SaveAsConvertDialogStyle;
						if (Properties.Settings.Default.ShowSaveAsStyleChooser)
						{
							StyleChooser chooser = new StyleChooser();
							if (chooser.ShowDialog(this) == DialogResult.OK)
							{
								style = chooser.Style;
							}
						}

                        traceNetControl1.TraceNet.SaveFileAs(style);

						// Make sure toolbar is correct for the trace
						EnableControls();
					}
					break;

				default:
					break;
			}

		}

		/// <summary>
		/// Handles the editing of the fiber under test parameters.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void editFiberUnderTestToolStripMenuItem_Click(object sender, EventArgs e)
		{
            atdEditor1.ATDEd.EditFiberUnderTest();
		}

		/// <summary>
		/// Handles the editing of the trace file info.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void editFileInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.DoEditTrace();
		}

		/// <summary>
		/// Handles the editing of the OLTS user rules.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void editUserRulesToolStripMenuItem_Click(object sender, EventArgs e)
		{
            atdEditor1.ATDEd.EditUserRules();
		}

		/// <summary>
		/// Exits the application.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Settings are saved and the application exits only when pending editor data has been
			// handled. If CheckDataSave returns false the application keeps running.
			if (CheckDataSave())
			{
				SaveSettings();
				Application.Exit();
			}
		}
		#endregion

		#region Tools Menu Opens
		/// <summary>
		/// Handles the showing of the last Report Wizard page.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void lastReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabLastReport", false);
		}

		/// <summary>
		/// Handles the showing of the Rules Editor page.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void oLTSViewerEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabRulesEditor", false);
		}

		/// <summary>
		/// Handles the showing of the OPM Editor page.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void oPMEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabOPMEditor", false);
		}

		/// <summary>
		/// Handles the showing of the Trace Batch Editor page.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void oTDRTraceBatchEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabBatchEdit", false);
		}

		/// <summary>
		/// Handles the showing of the Trace Editor page.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void oTDRTraceViewerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabTraceEditor", false);
		}
		#endregion

		#region Reports Menu Events

		/// <summary>
		/// Event that prints an overlaid trace report.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void withOverlayToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // With no traces in the graph, no wizard opens. The same guard appears in every trace
            // report handler below.
            if (traceNetControl1.TraceNet.TraceMainGraph.Traces.Count > 0)
			{
				List<string> templates = new List<string>();
				// The template path depends on the report culture folder, so each report looks for
				// its XML under the current culture.
				templates.Add(Path.Combine(TRMRegistry.ReportCultureTemplatePath, "Overlay Trace Report.xml"));
				
				CTraces traces = new CTraces();
                for (int i = 0; i < traceNetControl1.TraceNet.TraceMainGraph.Traces.Count; i++)
				{
                    // Only traces in Normal mode go into the report. Traces drawn in other modes,
                    // such as a baseline, are left out, so the wizard can receive an empty set
                    // even though the guard above passed.
                    if (((CDrawnTrace)traceNetControl1.TraceNet.TraceMainGraph.Traces[i]).TraceMode == TraceModes.Normal)
					{
                        traces.Add(traceNetControl1.TraceNet.TraceMainGraph.Traces[i]);
					}
				}
				TRMWizardForm.ShowWizard("CompletePage", templates, traces);
			}
		}

		/// <summary>
		/// Event that prints an trace report.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void singleToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (traceNetControl1.TraceNet.TraceMainGraph.Traces.Count > 0)
			{
				List<string> templates = new List<string>();
				templates.Add(Path.Combine(TRMRegistry.ReportCultureTemplatePath, "Single Trace Report.xml"));
				
				CTraces traces = new CTraces();
                for (int i = 0; i < traceNetControl1.TraceNet.TraceMainGraph.Traces.Count; i++)
                {
                    if (((CDrawnTrace)traceNetControl1.TraceNet.TraceMainGraph.Traces[i]).TraceMode == TraceModes.Normal)
                    {
                        traces.Add(traceNetControl1.TraceNet.TraceMainGraph.Traces[i]);
					}
				}
				TRMWizardForm.ShowWizard("CompletePage", templates, traces);
			}
		}

		/// <summary>
		/// Event that prints an trace report - side-by-side.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void sideBySide1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (traceNetControl1.TraceNet.TraceMainGraph.Traces.Count > 0)
			{
				List<string> templates = new List<string>();
				templates.Add(Path.Combine(TRMRegistry.ReportCultureTemplatePath, "Trace Report 2.xml"));
				
				CTraces traces = new CTraces();
                for (int i = 0; i < traceNetControl1.TraceNet.TraceMainGraph.Traces.Count; i++)
                {
                    if (((CDrawnTrace)traceNetControl1.TraceNet.TraceMainGraph.Traces[i]).TraceMode == TraceModes.Normal)
                    {
                        traces.Add(traceNetControl1.TraceNet.TraceMainGraph.Traces[i]);
					}
				}
				TRMWizardForm.ShowWizard("CompletePage", templates, traces);
			}
		}

		/// <summary>
		/// Event that prints an trace report.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void sideBySide2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (traceNetControl1.TraceNet.TraceMainGraph.Traces.Count > 0)
			{
				List<string> templates = new List<string>();
				templates.Add(Path.Combine(TRMRegistry.ReportCultureTemplatePath, "Trace Report.xml"));
				
				CTraces traces = new CTraces();
                for (int i = 0; i < traceNetControl1.TraceNet.TraceMainGraph.Traces.Count; i++)
                {
                    if (((CDrawnTrace)traceNetControl1.TraceNet.TraceMainGraph.Traces[i]).TraceMode == TraceModes.Normal)
                    {
                        traces.Add(traceNetControl1.TraceNet.TraceMainGraph.Traces[i]);
					}
				}
				TRMWizardForm.ShowWizard("CompletePage", templates, traces);
			}
		}

		/// <summary>
		/// Export the current OLTS results into a CSV file.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
		{
            atdEditor1.ATDEd.ExportToCSV();
		}
		#endregion

		#region Other Events

		/// <summary>
		/// Handles the printing of the expanded loss certification report.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void printOLTSReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A fresh preview dialog is cleared of any user data, tables, templates and OPM
			// reports before this editor's reports are added. Each OPM report is keyed by its own
			// GetKey value, so two reports with the same key collide in the dictionary.
			Preview dlg = new Preview();
			dlg.PreviewControl.Document.UserData.Clear();
			dlg.PreviewControl.Document.Data.Tables.Clear();
			dlg.PreviewControl.Document.Templates.Clear();
			dlg.PreviewControl.Document.OPMReports.Clear();
			foreach (string file in atdEditor1.ATDEd.Reports.Keys)
			{
				string	key = atdEditor1.ATDEd.Reports[file].GetKey();
				dlg.PreviewControl.Document.OPMReports.Add(key, atdEditor1.ATDEd.Reports[file]);
			}
			dlg.PreviewControl.Document.LoadJobs(atdEditor1.ATDEd.RulesSelectionControl.Job);
			dlg.PreviewControl.Document.LoadTemplates(new string[]{"Detail\\OLTS (Auto-Test Mode) Expanded Certification Loss Table.xml"}, Document.CulturePath.culture);
			dlg.ShowDialog(this);
			// The preview is disposed here because ShowDialog does not dispose a modal form.
			dlg.Dispose();
		}

		/// <summary>
		/// Event to set the current displayed trace as the baseline trace.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void setAsBaselineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The explorer is kept in a field while the dialog is open so that the USB handlers
			// can reload its tree. It is disposed and set back to null afterwards so those
			// handlers skip it once it is closed.
			mResultsExplorer = new ResultsExplorer();
			mResultsExplorer.SelectType = DDOpenType.Baseline;
			mResultsExplorer.SelectButtonText = Jalvinor.TRM.Properties.Resources.RE_Open_Baseline;
			if (mResultsExplorer.ShowDialog(this) == DialogResult.OK)
			{
                traceNetControl1.TraceNet.OpenAsBaseline(mResultsExplorer.SelectedItem);
			}
			mResultsExplorer.Results.Dispose();
			mResultsExplorer.Dispose();
			mResultsExplorer = null;
		}

		/// <summary>
		/// Event to view the results files.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void viewResultsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowPage("tabResultsExplorer", false);
		}

		/// <summary>
		/// Event to add an event in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void addEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("AddEvent");
		}

		/// <summary>
		/// Event to invoke 2 point loss in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void twoPointToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("TwoPoint");
		}

		/// <summary>
		/// Event to invoke Single point loss in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void singleEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("Single");
		}

		/// <summary>
		/// Event to invoke Multiple point loss in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void multipleEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("Multiple");
		}

		/// <summary>
		/// Event to invoke Fiber attenuation in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void fiberAttenuationToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("Attenuation");
		}

		/// <summary>
		/// Event to view the Start window in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void startToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("Start");
		}

		/// <summary>
		/// Event to view the End window in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void endToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("End");
		}

		/// <summary>
		/// Event to edit or view the current event's comment in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void editCommentToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("EditComment");
		}

		/// <summary>
		/// Event to delete the current event in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("DeleteEvent");
		}

		/// <summary>
		/// Event to view the next event in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void nextEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("NextEvent");
		}

		/// <summary>
		/// Event to view the previous event in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void previousEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("PrevEvent");
		}

		/// <summary>
		/// Event to display the Delete All Events window in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void deleteAllEventsToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("DeleteAllEvents");
		}

		/// <summary>
		/// Event to display the Restore Event window in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void restoreEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("RestoreEvent");
		}

		/// <summary>
		/// Event to recalculate all of the events in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void autoEventsToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("AutoEvents");
		}

		/// <summary>
		/// Event to recalculate all of the events in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void reCalcToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("ReCalc");
		}

		/// <summary>
		/// Event to restore the default LSA values in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void rEstoreLSADefaultsToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("RestoreLSADefaults");
		}

		/// <summary>
		/// Event to display the Preferences window.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void reportOptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// While the trace editor is active, the trace control shows its own options. Otherwise
			// the general preferences dialog opens, and afterwards the cached flags are re-read
			// and each editor is refreshed.
			if (TabControl.ActiveTab.Key == "tabTraceEditor")
			{
                traceNetControl1.TraceNet.ProcessButtonEvent("Options");
				atdEditor1.ATDEd.RulesSelectionControl.UpdateUnits();
				batchEdit1.UpdateUnits();
			}
			else
			{
				PreferencesDialog pd = new PreferencesDialog();
				pd.ShowDialog(this);
				pd.Dispose();

				// Refresh program after changes
				SaveLastWindowPosition = SettingsBase.GetItem("SaveLastWindowPosition", "false").StartsWith("t");
				atdEditor1.ATDEd.RulesSelectionControl.UpdateUnits();
				batchEdit1.UpdateUnits();

                traceNetControl1.TraceNet.DoInit();

				HideResultsSelectors = SettingsBase.GetItem("HideResultsSelectors", "false").StartsWith("t");
			}
		}

		/// <summary>
		/// Event to zoom-in horizontally in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void zoomInHorizontallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("HorizPlus");
		}

		/// <summary>
		/// Event to zoom-out horizontally in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void zoomOutHorizontallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("HorizMinus");
		}

		/// <summary>
		/// Event to zoom-in vertically in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void zoomInVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("VertPlus");
		}

		/// <summary>
		/// Event to zoom-out veritically in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void zoomOutVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("VertMinus");
		}

		/// <summary>
		/// Event to unzoom in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void unZoomToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("UnZoom");
		}

		/// <summary>
		/// Event to rezoom in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void reZoomToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("ReZoom");
		}

		/// <summary>
		/// Event to display the A and B cursors in the Trace Editor.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Event arguments.</param>
		private void aBCursorToolStripMenuItem_Click(object sender, EventArgs e)
		{
            traceNetControl1.TraceNet.ProcessButtonEvent("A-B Cursor");
		}

		/// <summary>
		/// Handles the viewing of the toolstrip text.
		/// </summary>
		/// <param name="sender">Typically the menu item that fired the event.</param>
		/// <param name="e">Action event arguments.</param>
		private void viewToolbarTextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The checked state of the menu item is applied to the toolbar and also stored as
			// "true" or "false" under showToolbarText.
			ToolbarManager.ToolbarSettings.ToolDisplayStyle = viewToolbarTextToolStripMenuItem.Checked ? ToolDisplayStyle.ImageAndText : ToolDisplayStyle.TextOnlyInMenus;
			SettingsBase.SetItem("showToolbarText", viewToolbarTextToolStripMenuItem.Checked ? "true" : "false");
		}

		private void licenseInformationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LicenseInfoDialog dlg = new LicenseInfoDialog();
			dlg.ShowDialog(this);
		}

		#endregion

		#region Controls

		/// <summary>
		/// Handles changing the instance of the selected tab.
		/// </summary>
		/// <param name="sender">The tab control selected tab that fired the event.</param>
		/// <param name="e">Selected tab changed event arguments.</param>
		private void TabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// mbIgnoreEvents suppresses the page switch during programmatic tab changes, but the
			// controls are still re-enabled below either way.
			if (!mbIgnoreEvents)
			{
				switch (e.Tab.Key)
				{
					case "tabOPMEditor":
						ShowPage("tabOPMEditor", false);
						break;

					case "tabTraceEditor":
						ShowPage("tabTraceEditor", false);
						break;

					case "tabRulesEditor":
						ShowPage("tabRulesEditor", false);
						break;

					case "tabBatchEdit":
						ShowPage("tabBatchEdit", false);
						break;

					default:
						break;
				}
			}
			EnableControls();
		}

		/// <summary>
		/// Handles the clicking of a toolstrip item.
		/// </summary>
		/// <param name="sender">The toolstrip item that fired the event.</param>
		/// <param name="e">Tool click event arguments.</param>
		private void ToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Open":
					ShowPage("tabResultsExplorer", false);
					break;

				case "Save":
					// The menu save handler ignores sender and e, so passing null is enough to
					// reuse it.
					saveToolStripMenuItem_Click(null, null);
					break;

				case "Report Wizard":
					if (CheckDataSave())
					{
					    ShowPage("tabReportWizard", false);
					}
					break;

				case "LastReport":
					if (CheckDataSave())
					{
                        ShowPage("tabLastReport", false);
					}
					break;

				case "tabBatchEdit":
					ShowPage("tabBatchEdit", false);
					break;

				default:
                    // Any toolbar key not handled above is passed unchanged to the trace control
                    // as a button command, so a tool's key must match a command name it
                    // understands.
                    traceNetControl1.TraceNet.ProcessButtonEvent(e.Tool.Key);
					break;
			}
		}

		/// <summary>
		/// For the sender to react to the clicking of a weblink.
		/// </summary>
		/// <param name="sender">The sender to launch the weblink.</param>
		/// <param name="e">Event arguments.</param>
		private void weblinkController_MenuItemClicked(object sender, EventArgs e)
		{
			try
			{
				(sender as Weblink).Launch();
			}
			catch (Exception exc)
			{
				ExceptionLogger.AddToDefLog(exc);
				MessageBox.Show(String.Format("{0}\n\n{1}",
					Resources.Error_LaunchWeblink, exc.Message),
					Resources.Error_LaunchWeblink, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		
		#region Private

		#region Application Methods

		private void PreLoadTimer_Tick(object sender, EventArgs e)
		{
			// The timer is disabled first so that the command-line file is handled only once.
			PreLoadTimer.Enabled = false;
			string[] args = Environment.GetCommandLineArgs();
			// The first command-line argument is the executable itself, so a file passed in
			// appears at index 1. The argument is used only when its parent directory exists.
			if (args.Length > 1)
			{
				if (Directory.Exists(Path.GetDirectoryName(args[1])))
				{
					// save clicked file as last selected
					SettingsBase.SetItem("LastItem", "-2");
					SettingsBase.SetItem("LastPath", args[1]);

					// Open the results explorer
					ShowPage("tabResultsExplorer", false);
				}
			}
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (TabControl.ActiveTab.Key == "tabOPMEditor")
			{
				// Every key except Delete goes to the OPM editor, because that editor handles
				// Delete on its own.
				if (e.KeyCode != Keys.Delete) // the OPMEditor has its own delete function
				{
					opmEditorPlus1.Editor.OnKeyPress(e);
				}
			}
		}

		#endregion

		#region OPM Editor Methods

		private void OPMEditor_AddSource(object sender, EventArgs e)
		{
			mResultsExplorer = new ResultsExplorer();
			mResultsExplorer.SelectType = DDOpenType.OPM; 
			mResultsExplorer.SelectButtonText = Jalvinor.TRM.Properties.Resources.RE_Open_OPM;
			if (mResultsExplorer.ShowDialog(this) == DialogResult.OK)
			{
				// In OPM we want to use all the files in the group
				if (mResultsExplorer.SelectedItem.Files.Count == 0)
				{
					List<FileItem> items = mResultsExplorer.Results.GetAllFiles(mResultsExplorer.Results.SelectedNodes[0], false);
					for (int i = 0; i < items.Count; i++)
					{
						mResultsExplorer.SelectedItem.Files.Add(items[i]);
					}
				}

				// process the file
				opmEditorPlus1.Editor.LoadFile(mResultsExplorer.SelectedItem);
			}
			// The Results control is disposed separately before the explorer itself, and the field
			// is cleared so the USB handlers stop using the closed dialog.
			mResultsExplorer.Results.Dispose();
			mResultsExplorer.Dispose();
			mResultsExplorer = null;
		}
		#endregion

		#region Devices

		private void ActiveSync_Active()
		{
			bool present = moRapi.DevicePresent;
		}

		private void moRapi_RAPIConnected()
		{
			bool present = moRapi.DevicePresent;
		}

		private void moRapi_RAPIDisconnected()
		{
			bool present = moRapi.DevicePresent;
		}

		private void USBPort_USBDeviceAttached(object sender, USBClassLibrary.USBClass.USBDeviceEventArgs e)
		{
			// Whenever a drive arrives, every open results tree is reloaded, including the
			// explorer dialog's tree if it is open. The drive path computed here is not passed on
			// to those reloads.
			if (e.IsDrive)
			{
				string drive = e.Drive;
				drive = Path.Combine(drive, @"RESULTS\TRACES");
				traceNetControl1.Results.ResultsTree.ReloadTree(false);
                atdEditor1.Results.ResultsTree.ReloadTree(false);
                opmEditorPlus1.Results.ResultsTree.ReloadTree(false);
                if (mResultsExplorer != null)
                    mResultsExplorer.Results.ReloadTree(false);
			}
			else
			{
                // For non-drive devices the device properties field is refreshed from a lookup by
                // fixed vendor and product IDs.
                USBClassLibrary.USBClass.GetUSBDevice(0x0403, 0xe968, ref USBDeviceProperties, false);
            }
		}

		private void USBPort_USBDeviceRemoved(object sender, USBClassLibrary.USBClass.USBDeviceEventArgs e)
		{
			// Removing a drive mirrors attaching one: every open results tree is reloaded so
			// results from the removed drive no longer appear.
			if (e.IsDrive)
			{
				string drive = e.Drive;
				drive = Path.Combine(drive, @"RESULTS\TRACES");
				traceNetControl1.Results.ResultsTree.ReloadTree(false);
                atdEditor1.Results.ResultsTree.ReloadTree(false);
                opmEditorPlus1.Results.ResultsTree.ReloadTree(false);
                if (mResultsExplorer != null)
                    mResultsExplorer.Results.ReloadTree(false);
			}
			else
			{
                USBClassLibrary.USBClass.GetUSBDevice(0x0403, 0xe968, ref USBDeviceProperties, false);
			}

		}
		#endregion
		#endregion

		private void exportSorToCSVToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // The SOR-to-CSV export runs only when the CSV_Creation feature is licensed. Otherwise
            // the menu command does nothing.
            if (LicenseManager.FeatureLicensed(LicensedFeature.CSV_Creation))
			{
			    DoExportSORtoCSVFile();
			}
		}

	}
}
