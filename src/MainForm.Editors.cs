/*
 * Holds the main window's startup, shutdown checks, toolbar/menu state and the routing of a
 * selected results item into the editor tabs. The constructor builds the launcher buttons and
 * tooltips, wires the trace, ATD and OPM editors to shared menus and handlers, and sets up
 * ActiveSync and USB device notifications, which reach the USB class through WndProc. ShowItem
 * picks an open type for a tree item and calls LoadTraceEditor, LoadRulesEditor or LoadOPMEditor.
 * Each of these skips reloading when the item matches the one it cached last. The trace and rules
 * loaders can each load the other one once, passing false so the pair does not recurse.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.Properties;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Jalvinor.CF.Settings;
using Jalvinor.CF.TestData;
using OpenNETCF.Desktop.Communication;
using USBClassLibrary;
using Jalvinor.CF;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;
using Jalvinor.Windows.Otdr;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.IO;
using Jalvinor.CF.IO.OPM.Fbx;

namespace Jalvinor.TRM
	{
  public partial class MainForm : Form
    {
    /// <summary>
    /// Works with mLastTraceItem as LoadTraceEditor's reload cache: traces are reopened only when
    /// the item or its HighlightedItem differs from these stored values.
    /// </summary>
    private int mnHighlightedItemIndex = -1;

    public MainForm()
      {
      // The splash is created before InitializeComponent so it covers the whole constructor, and
      // it is closed near the end once setup is done.
      AlphaWindow.Splash splash = new AlphaWindow.Splash(Resources.Splash);

      InitializeComponent();

      // The designer size must be read before SetButtonPositions runs, because that method
      // overwrites Width and Height and scales from these stored originals on every later call.
      mnOrigButtonWidth = lanladorReportWizardButton.Width;
      mnOrigButtonHeight = lanladorReportWizardButton.Height;

      SetButtonPositions();

      // Tooltips are only reformatted at run time; GetFormattedTooltip turns the escaped line
      // breaks stored in each button's tip text into real ones.
      if (!DesignMode)
        {
        UIToolTipManager.SetUltraToolTip(lanladorLastReportButton.PictureBox, GetFormattedTooltip(lanladorLastReportButton));
        UIToolTipManager.SetUltraToolTip(lanladorOTDRTraceBatchEditorButton.PictureBox, GetFormattedTooltip(lanladorOTDRTraceBatchEditorButton));
        UIToolTipManager.SetUltraToolTip(lanladorOLTSViewerButton.PictureBox, GetFormattedTooltip(lanladorOLTSViewerButton));
        UIToolTipManager.SetUltraToolTip(lanladorOTDRTraceViewerButton.PictureBox, GetFormattedTooltip(lanladorOTDRTraceViewerButton));
        UIToolTipManager.SetUltraToolTip(lanladorReportWizardButton.PictureBox, GetFormattedTooltip(lanladorReportWizardButton));
        UIToolTipManager.SetUltraToolTip(lanladorViewResultsButton.PictureBox, GetFormattedTooltip(lanladorViewResultsButton));
        }

      // The trace editor and the ATD editor are both given the same MRU menu item, so both of them
      // hook up to one recent-files list.
      traceNetControl1.TraceNet.MRUMenu = mruToolStripItem1;
      traceNetControl1.TraceNet.EventMenu = eventsToolStripMenuItem;
      traceNetControl1.TraceNet.LossMenu = lossMethodToolStripMenuItem;
      atdEditor1.ATDEd.MRUMenu = mruToolStripItem1;

      // The stored strings are matched with a case-sensitive StartsWith("t"), so only values
      // beginning with a lowercase t count as true. Assigning HideResultsSelectors goes through
      // the property setter, which passes the value to all three editors.
      SaveLastWindowPosition = SettingsBase.GetItem("SaveLastWindowPosition", "false").StartsWith("t");
      HideResultsSelectors = SettingsBase.GetItem("HideResultsSelectors", "false").StartsWith("t");

      // Unlike the two settings above, this value is lowercased before the test. The click handler
      // is then called directly so the loaded Checked state takes effect without a user click.
      viewToolbarTextToolStripMenuItem.Checked = SettingsBase.GetItem("showToolbarText", "true").ToLower().StartsWith("t");
      viewToolbarTextToolStripMenuItem_Click(this, EventArgs.Empty);
      Distance.GlobalDistanceUnits = TRMRegistry.DistanceUnits;
      // ActiveSync setup failures are only logged, so the form still opens without device sync and
      // moRapi may stay unassigned.
      try
        {
        moRapi = new RAPI();
        moRapi.ActiveSync.Active += ActiveSync_Active;
        moRapi.RAPIConnected += moRapi_RAPIConnected;
        moRapi.RAPIDisconnected += moRapi_RAPIDisconnected;
        }
      catch (Exception ex)
        {
        ExceptionLogger.AddToDefLog(ex);
        }
      // RegisterForDeviceChange is given this form, so device-change messages arrive through
      // WndProc below. If anything here throws, the error is logged and USBPort may stay null.
      try
        {
        // Create an instance of USBPort object
        USBPort = new USBClass();
        USBDeviceProperties = new USBClass.DeviceProperties();
        USBPort.USBDeviceAttached += USBPort_USBDeviceAttached;
        USBPort.USBDeviceRemoved += USBPort_USBDeviceRemoved;
        //Register for any device change.
        USBPort.RegisterForDeviceChange(true, this);
        }
      catch (Exception ex)
        {
        ExceptionLogger.AddToDefLog(ex);
        }
      // All three editors raise tab change requests into one shared handler.
      opmEditorPlus1.TabChangeRequest += trmEditor_TabChangeRequest;
      opmEditorPlus1.Editor.AddSource += OPMEditor_AddSource;
      traceNetControl1.TabChangeRequest += trmEditor_TabChangeRequest;
      atdEditor1.TabChangeRequest += trmEditor_TabChangeRequest;
      General.Init(0, new VersionInfo(Assembly.GetExecutingAssembly().GetName().Version.ToString(3), VersionTypes.Released), "atd");

      traceNetControl1.LogLevel = Settings.Default.LogLevel;

      // Trace-to-CSV export is offered only when the trace comparison feature is licensed.
      if (!LicenseManager.FeatureLicensed(LicensedFeature.DoTraceComparisonTD))
        {
        exportSorToCSVToolStripMenuItem.Visible = false;
        }

      // Update forces an immediate repaint so the form is drawn as soon as the splash goes away.
      splash.Close();
      Update();
      }

    /// <summary>
    /// The base handler runs first, and then every message is also given to the USB class so it can
    /// spot attach and removal. The null check covers a failed USB setup and any messages that
    /// arrive before USBPort is assigned.
    /// </summary>
    protected override void WndProc(ref Message m)
      {
      base.WndProc(ref m);

      if (USBPort != null)
        USBPort.ProcessWindowsMessage(ref m);
      }

    /// <summary>
    /// The setter pushes the flag into the ATD, trace and OPM editors each time, so changing it at
    /// run time updates all three at once.
    /// </summary>
    public bool HideResultsSelectors
		  {
		  get { return mbHideResultsSelectors; }
		  set
		    {
		    mbHideResultsSelectors = value;
        atdEditor1.HideResultsSelector(mbHideResultsSelectors);
        traceNetControl1.HideResultsSelector(mbHideResultsSelectors);
        opmEditorPlus1.HideResultsSelector(mbHideResultsSelectors);
        }
		  }

	  /// <summary>
	  /// A plain stored flag, with no side effects; RestoreWindowPosition reads it to decide
	  /// whether to apply the saved bounds.
	  /// </summary>
	  public bool SaveLastWindowPosition
		  {
		  get { return mbSaveLastWindowPosition; }
		  set { mbSaveLastWindowPosition = value; }
		  }
  	
    /// <summary>
    /// Checks for unsaved files.
    /// </summary>
    /// <returns>True to continue, false if the user selects Cancel</returns>
    bool CheckDataSave()
      {
      // Stays true unless the user picks Cancel, so having nothing to save, or answering Yes or
      // No, lets the caller go on.
      bool bRetVal = true;

      // Create a save on exit form
      SaveOnExit form = new SaveOnExit();

      // Only ATD editor files marked IsOPM are listed, and they go under the "AT/OPM" type key.
      if (atdEditor1.ATDEd.DataChanged)
        {
        for (int i = 0; i < atdEditor1.ATDEd.Files.Count; i++)
          if (atdEditor1.ATDEd.Files[i].IsOPM)
            form.AddFile(atdEditor1.ATDEd.Files[i].FileName, "AT/OPM", Resources.MainForm_CheckDataSave_AT_OPM);
        }
      // Dirty traces are taken from the Raw link's trace list, and only those with IsDirty set are
      // offered.
      if (traceNetControl1.TraceNet.DataChanged)
        {
        CTraces traces = traceNetControl1.TraceNet.GetLink(TraceModes.Raw).Traces;
        for (int i = 0; i < traces.Count; i++)
          if (traces[i].IsDirty)
            form.AddFile(traces[i].Filename, "Trace", Resources.MainForm_CheckDataSave_Trace);
        }
      // Of the OPM editor's changed files, only those of type OpmResults are listed.
      if (opmEditorPlus1.DataChanged)
        {
        List<FileItem> opmFiles = opmEditorPlus1.GetChangedFiles();
        for (int i = 0; i < opmFiles.Count; i++)
          {
          if (opmFiles[i].Type == ResultsItemType.OpmResults)
            form.AddFile(opmFiles[i].FileName, "OPM", Resources.MainForm_CheckDataSave_OPM);
          }
        }

      // Show the form if there are file(s) which have changed.
      if (form.Rows.Count > 0)
        {
        // The dialog is shown only when at least one row was added; otherwise the method returns
        // true without asking.
        DialogResult dr = form.ShowDialog(this);

        // Save
        if (DialogResult.Yes == dr)
          {
          for (int i = 0; i < form.Rows.Count; i++)
            {
            // Each row's type string doubles as the dispatch key, so the type names passed to
            // AddFile above must match these case labels exactly.
            if ((bool)form.Rows[i]["SaveCol"])
              {
              string type = form.Rows[i]["TypeCol"].ToString();
              string file = form.Rows[i]["FileCol"].ToString();
              switch (type)
                {
                case "AT/OPM":
                  {
                  atdEditor1.ATDEd.SaveData(file);
                  }
                  break;
                case "Trace":
                  {
                  traceNetControl1.TraceNet.SaveFile(file);
                  }
                  break;
                case "OPM":
                  {
                  opmEditorPlus1.SaveFile(file);
                  }
                  break;
                }
              }
            }
          }
        // No
        else
          if (DialogResult.No == dr)
          {
          // No clears the changed flags on the ATD and trace editors; the OPM editor's changed
          // state is not touched here.
          atdEditor1.ATDEd.DataChanged = false;
          traceNetControl1.TraceNet.DataChanged = false;
          }
        // Cancel
        else
          if (DialogResult.Cancel == dr)
          {
          // Cancel is the only answer that stops the caller.
          bRetVal = false;
          }
        }

      // Clean out the form
      form.Dispose();

      return bRetVal;
      }

    /// <summary>
    /// Builds one message listing the dirty traces on the main graph and asks Yes/No/Cancel. It
    /// returns true when nothing changed or the user answers Yes (save) or No (discard), and false
    /// on Cancel.
    /// </summary>
    bool CheckTraceSave()
      {
      // Check for unsaved trace files
      bool bRetVal = true;
      System.Text.StringBuilder str = new System.Text.StringBuilder();

      // Check for unsaved data
      str.Append(Resources.Unsaved_Modifications);
      str.Append("\n\n");

      if (traceNetControl1.TraceNet.DataChanged)
        {
        str.Append(Resources.btnText_OTDRTraceViewer);
        if (0 < traceNetControl1.TraceNet.TraceMainGraph.Traces.Count)
          {
          // Loop through the active traces
          for (int i = 0; i < traceNetControl1.TraceNet.TraceMainGraph.Traces.Count; i++)
            {
            // Check for unsaved data
            if (traceNetControl1.TraceNet.TraceMainGraph.Traces[i].IsDirty)
              {
              // Add the name
              str.Append("\n  ");
              str.Append(traceNetControl1.TraceNet.TraceMainGraph.Traces[i].Filename);
              }
            }
          }
        // Confirm save
        str.Append("\n");
        // Setting false marks that something needs saving. It stays false only if the user cancels
        // the prompt below.
        bRetVal = false;
        }
      // Something needs saving
      if (!bRetVal)
        {
        // Confirm save
        str.Append("\n");
        str.Append(Resources.Do_You_Wish_To_Continue2);
        DialogResult res = MessageBox.Show(str.ToString(), Resources.Unsaved_Data, MessageBoxButtons.YesNoCancel);
        // Save the otdr traces
        if (DialogResult.Yes == res)
        {
          // Save the trace files
          traceNetControl1.TraceNet.SaveFiles();

          // SaveFiles is called on the trace editor as a whole, not on each file listed in the
          // message.
          bRetVal = true;
        }
        // Don't save the otdr traces
        else if (DialogResult.No == res)
        {
          bRetVal = true;
        }
      }
      
      return bRetVal;
      }

    private void EnableControls()
      {
      // Without an active tab there is nothing to key on, so all menu and toolbar states are left
      // unchanged.
      if (TabControl.ActiveTab == null)
        return;
      // The home tab hides the View menu and toolbars and uses the ExcelAlike style. Every other
      // tab shows them and uses the ribbon style.
      if (TabControl.ActiveTab.Key == "tabHome")
        {
        viewToolStripMenuItem.Visible = false;
        ToolbarManager.Visible = false;
        TabControl.Style = UltraTabControlStyle.ExcelAlike;
        }
      else
        {
        viewToolStripMenuItem.Visible = true;
        ToolbarManager.Visible = true;
        TabControl.Style = UltraTabControlStyle.Office2007Ribbon;
        }
      // The trace tools toolbar and the zoom and cursor commands below are available only on the
      // trace editor tab.
      ToolbarManager.Toolbars["tbTraceTools"].Visible = TabControl.ActiveTab.Key == "tabTraceEditor";

      bool isEditorTab = TabControl.ActiveTab.Key == "tabTraceEditor";
      zoomInHorizontallyToolStripMenuItem.Enabled = isEditorTab;
      zoomOutHorizontallyToolStripMenuItem.Enabled = isEditorTab;
      zoomInVerticallyToolStripMenuItem.Enabled = isEditorTab;
      zoomOutVerticallyToolStripMenuItem.Enabled = isEditorTab;
      reZoomToolStripMenuItem.Enabled = isEditorTab;
      unZoomToolStripMenuItem.Enabled = isEditorTab;
      aBCursorToolStripMenuItem.Enabled = isEditorTab;


      // Save is enabled on every tab except home and batch edit, and the toolbar Save button
      // copies this value at the end.
      saveToolStripMenuItem.Enabled = (TabControl.ActiveTab.Key != "tabHome") &&
        (TabControl.ActiveTab.Key != "tabBatchEdit");
      // Save As and Convert never apply together: on the trace editor tab, structured data enables
      // Save As and anything else enables Convert.
      saveAsToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabTraceEditor" && traceNetControl1.TraceNet.IsStructuredData;
      convertToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabTraceEditor" && !traceNetControl1.TraceNet.IsStructuredData;
      setAsBaselineToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabTraceEditor";
      closeAllToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabTraceEditor";
      closeToolStripMenuItem.Enabled = (TabControl.ActiveTab.Key != "tabBatchEdit") &&
        (TabControl.ActiveTab.Key != "tabHome");
      editFileInfoToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabTraceEditor";
      editFiberUnderTestToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabRulesEditor";
      editUserRulesToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabRulesEditor";
      eventsToolStripMenuItem.Enabled = TabControl.ActiveTab.Key == "tabTraceEditor";
      ToolbarManager.Tools["Save"].SharedProps.Enabled = saveToolStripMenuItem.Enabled;
      printTraceReportToolStripMenuItem.Visible = TabControl.ActiveTab.Key == "tabTraceEditor";
      printOLTSReportToolStripMenuItem.Visible = TabControl.ActiveTab.Key == "tabRulesEditor";
      // CSV export is always hidden from this menu, whatever tab is active.
      exportToCSVToolStripMenuItem.Visible = false;
      }

    /// <summary>
    /// Returns a new tip object whose text has literal backslash sequences turned into control
    /// characters. For example, the characters `Open\nTrace` become two lines.
    /// </summary>
    private UltraToolTipInfo GetFormattedTooltip(Control control)
      {
      UltraToolTipInfo tipinfo = new UltraToolTipInfo();
      string tiptext = UIToolTipManager.GetUltraToolTip(control).ToolTipText;
      tiptext = tiptext.Replace("\\r", "\r");
      tiptext = tiptext.Replace("\\n", "\n");
      tipinfo.ToolTipText = tiptext;
      return tipinfo;
      }

    private void LoadOPMEditor(TreeItem item)
      {
      // mLastOLTSItem is shared with LoadRulesEditor, so a reload happens only when the item
      // differs from whichever of the two ran last.
      if (mLastOLTSItem != item)
        {
        Cursor cursor = Cursor;
        Cursor = Cursors.WaitCursor;
        try
          {
          if (item.HasOPM)
            {
            opmEditorPlus1.LoadFiles(item.Files);
            }
          else
            {
            opmEditorPlus1.Close();
            }
          }
        finally
          {
          // The previous cursor is restored in finally, so a failing load does not leave the wait
          // cursor showing.
          Cursor = cursor;
          }
        }
      // The cache is updated only when the body finishes; if the load throws, this line is skipped
      // and the next call tries again.
      mLastOLTSItem = item;
      }

    private void LoadRulesEditor(TreeItem item, bool bSync)
    {
      if (mLastOLTSItem != item)
      {
        Cursor cursor = Cursor;
        Cursor = Cursors.WaitCursor;
        try
        {
          if (item.HasOPM)
          {
            atdEditor1.ATDEd.LoadRulesSelector(item.Files);
          }
          else
          {
            atdEditor1.ATDEd.Clear();
          }
        }
        finally
        {
          // Syncing runs in finally, so the trace editor is loaded even if the rules load throws.
          // HighlightedItem is reset to 0 so LoadTraceEditor takes its first-trace path, and
          // passing false stops it from calling back into this method.
          if (bSync)
          {
            if (item.HasTrace || item.HasTraceM)
            {
              item.HighlightedItem = 0;
              LoadTraceEditor(item, ResultsItemType.OtdrTraceSor, false);
            }
          }
          Cursor = cursor;
        }
      }
      mLastOLTSItem = item;
    }

    /// <summary>
    /// A reload happens only when the item or its highlighted file changes. A positive HighlightedItem
    /// is a 1-based index into Files of the file to load; without one, the Sor type loads only the
    /// first trace file and any other type loads every file of that type.
    /// </summary>
    private void LoadTraceEditor(TreeItem item, ResultsItemType resultsItemType, bool bSync)
      {
      Cursor cursor = Cursor;
      Cursor = Cursors.WaitCursor;
      try
        {
        // Distance units are refreshed on every call, even when the reload check below skips
        // loading.
        traceNetControl1.TraceNet.SetDistanceUnits(TRMRegistry.DistanceUnits);
        // For example, selecting the same item again with the same highlighted index reuses the
        // open traces; a different item or index closes and reloads them.
        if (mLastTraceItem != item || mnHighlightedItemIndex != item.HighlightedItem)
          {
          // Close the current files.
          traceNetControl1.TraceNet.DoCloseTrace(TraceModes.Raw);
          // Load the file.
          if (resultsItemType == ResultsItemType.OtdrTraceSor && item.HighlightedItem <= 0)
            {
          for (int i = 0; i < item.Files.Count; i++)
            {
            FileItem fi = item.Files[i];
            if (fi.IsTrace)
              {
              traceNetControl1.TraceNet.LoadFile(fi);
              break;
              }
            }
            }
          else if (item.HighlightedItem > 0)
            {
            // The index is 1-based: HighlightedItem 3 reads Files[2]. That file is loaded only if
            // it is a trace.
            FileItem fi = item.Files[item.HighlightedItem - 1];
            if (fi.IsTrace) traceNetControl1.TraceNet.LoadFile(fi);
            }
          else if (item.Files.Count > 0)
            {
            // Otherwise, every file whose Type equals the requested type is loaded, so several
            // traces can be open at once.
            for (int i = 0; i < item.Files.Count; i++)
              {
              FileItem fi = item.Files[i];
              if (fi.Type == resultsItemType)
                {
                traceNetControl1.TraceNet.LoadFile(fi);
                }
              else if (resultsItemType == ResultsItemType.OtdrTraceSor && fi.IsTrace)
                {
                traceNetControl1.TraceNet.LoadFile(fi);
                }
              }
            }
          }
        // The cache is written only after loading succeeds, so an exception leaves the old values
        // and the next call retries.
        mLastTraceItem = item;
        mnHighlightedItemIndex = item.HighlightedItem;
        }
      finally
        {
        // Passing false stops the rules editor from calling back into this method.
        if (bSync)
          {
          if (item.HasATD || item.HasOPM)
            {
            // Overwrite the OLTS selection.
            LoadRulesEditor(item, false);
            }
          }
        Cursor = cursor;
        }
      }

    void RestoreWindowPosition()
		  {
		  // Each stored value falls back to the current bound, so a missing key leaves that edge
		  // unchanged. A non-numeric stored value makes Convert.ToInt32 throw.
		  if (SaveLastWindowPosition)
			  {
			  Left = Convert.ToInt32(SettingsBase.GetItem("Position_X", Left.ToString()));
			  Top = Convert.ToInt32(SettingsBase.GetItem("Position_Y", Top.ToString()));
			  Width = Convert.ToInt32(SettingsBase.GetItem("Position_W", Width.ToString()));
			  Height = Convert.ToInt32(SettingsBase.GetItem("Position_H", Height.ToString()));
			  }
		  }

    void SaveSettings()
		  {
		  // Both steps are skipped in the designer.
		  if (!DesignMode)
			  {
			  StoreWindowPosition();
			  traceNetControl1.TraceNet.DoExit();
			  }
		  }

    void SetButtonPositions()
      {
      // Layout is suspended on the form, the panel and all six buttons so the many size and
      // position changes below are applied in one pass.
      SuspendLayout();
      MainPnl.SuspendLayout();
      lanladorViewResultsButton.SuspendLayout();
      lanladorReportWizardButton.SuspendLayout();
      lanladorOTDRTraceViewerButton.SuspendLayout();
      lanladorOLTSViewerButton.SuspendLayout();
      lanladorOTDRTraceBatchEditorButton.SuspendLayout();
      lanladorLastReportButton.SuspendLayout();
      float panelWidth = MainPnl.ClientRectangle.Width;
      float panelHeight = MainPnl.ClientRectangle.Height;
      // Caps each button at its original size, and at half the panel height and a third of the
      // panel width, so two rows of three buttons fit.
      float newButtonHeight = Math.Min(mnOrigButtonHeight, panelHeight / 2);
      float newButtonWidth = Math.Min(mnOrigButtonWidth, panelWidth / 3);
      // Shrinks whichever side is too large to keep the original aspect ratio. For example, with
      // 200x100 buttons in a 450x300 panel, the caps give 150x100. The ratio 0.667 is above 0.5,
      // so the height becomes 150*0.5 = 75, giving 150x75.
      float origRatio = (float)mnOrigButtonHeight / mnOrigButtonWidth;
      float newRatio = newButtonHeight / newButtonWidth;
      if (newRatio > origRatio)
        newButtonHeight = newButtonWidth * origRatio;
      else if (newRatio < origRatio)
        newButtonWidth = newButtonHeight / origRatio;
      lanladorViewResultsButton.Width = (int)newButtonWidth;
      lanladorReportWizardButton.Width = (int)newButtonWidth;
      lanladorOTDRTraceViewerButton.Width = (int)newButtonWidth;
      lanladorOLTSViewerButton.Width = (int)newButtonWidth;
      lanladorOTDRTraceBatchEditorButton.Width = (int)newButtonWidth;
      lanladorLastReportButton.Width = (int)newButtonWidth;
      lanladorViewResultsButton.Height = (int)newButtonHeight;
      lanladorReportWizardButton.Height = (int)newButtonHeight;
      lanladorOTDRTraceViewerButton.Height = (int)newButtonHeight;
      lanladorOLTSViewerButton.Height = (int)newButtonHeight;
      lanladorOTDRTraceBatchEditorButton.Height = (int)newButtonHeight;
      lanladorLastReportButton.Height = (int)newButtonHeight;
      // The report wizard and batch editor buttons are centered first, because the outer columns
      // are placed relative to this center column.
      lanladorReportWizardButton.Left = (int)(panelWidth / 2 - newButtonWidth / 2);
      lanladorOTDRTraceBatchEditorButton.Left = (int)(panelWidth / 2 - newButtonWidth / 2);
      // The rows are centered at one quarter and three quarters of the panel height.
      float newTop = (panelHeight / 4) - (newButtonHeight / 2);
      lanladorReportWizardButton.Top = (int)newTop;
      lanladorViewResultsButton.Top = (int)newTop;
      lanladorOTDRTraceViewerButton.Top = (int)newTop;
      newTop = (panelHeight * 3 / 4) - (newButtonHeight / 2);
      lanladorOLTSViewerButton.Top = (int)newTop;
      lanladorOTDRTraceBatchEditorButton.Top = (int)newTop;
      lanladorLastReportButton.Top = (int)newTop;
      // The left column is centered in the gap between the panel's left edge and the center
      // button's left edge. This reads the Left value just assigned, so it must come after the
      // center column is placed.
      float midPoint = lanladorReportWizardButton.Left;
      lanladorViewResultsButton.Left = (int)(midPoint / 2 - lanladorViewResultsButton.Width / 2);
      lanladorOLTSViewerButton.Left = (int)(midPoint / 2 - lanladorViewResultsButton.Width / 2);
      // The right column is centered in the gap between the center button's right edge and the
      // panel's right edge.
      midPoint = MainPnl.ClientRectangle.Width - (lanladorReportWizardButton.Left + lanladorReportWizardButton.Width);
      lanladorOTDRTraceViewerButton.Left = (int)(lanladorReportWizardButton.Left + lanladorReportWizardButton.Width + (midPoint / 2 - lanladorOTDRTraceViewerButton.Width / 2));
      lanladorLastReportButton.Left = (int)(lanladorReportWizardButton.Left + lanladorReportWizardButton.Width + (midPoint / 2 - lanladorOTDRTraceViewerButton.Width / 2));
      lanladorViewResultsButton.ResumeLayout();
      lanladorReportWizardButton.ResumeLayout();
      lanladorOTDRTraceViewerButton.ResumeLayout();
      lanladorOLTSViewerButton.ResumeLayout();
      lanladorOTDRTraceBatchEditorButton.ResumeLayout();
      lanladorLastReportButton.ResumeLayout();
      MainPnl.ResumeLayout();
      ResumeLayout();
      }

    private void ShowItem(TreeItem item, DDOpenType openType, bool bChangeTab)
      {
      // The flag is raised while editors load and tabs switch, and cleared at the end of the
      // dispatch.
      mbIgnoreEvents = true;
      mSelectedTreeItem = item;
      // A None open type is resolved from the item through ResultsManager2.GetOpenType.
      if (openType == DDOpenType.None) openType = ResultsManager2.GetOpenType(item);
      switch (openType)
        {
        // The batch editor, trace viewer and report wizard cases only switch tabs; they load
        // nothing into an editor.
        case DDOpenType.BatchEditor:
          if (bChangeTab) ShowPage("tabBatchEdit", false);
          break;
        case DDOpenType.TraceViewer:
          if (bChangeTab) ShowPage("tabTraceEditor", false);
          break;
        case DDOpenType.ReportWizard:
          if (bChangeTab) ShowPage("tabReportWizard", false);
          break;
        case DDOpenType.TraceEditor:
          {
          // An item with no files does not reload the trace editor, though the tab may still
          // switch.
          if (item.Files.Count > 0) LoadTraceEditor(item, item.Type, true);
          if (bChangeTab) ShowPage("tabTraceEditor", false);            
          }
          break;
        case DDOpenType.Baseline:
          LoadTraceEditor(item, ResultsItemType.Baseline, true);
          if (bChangeTab) ShowPage("tabTraceEditor", true);
          break;
        case DDOpenType.DiffTrace:
          LoadTraceEditor(item, ResultsItemType.Difftrace, true);
          if (bChangeTab) ShowPage("tabTraceEditor", true);
          break;
        case DDOpenType.ReflectanceTrace:
          LoadTraceEditor(item, ResultsItemType.ReflectanceTrace, true);
          if (bChangeTab) ShowPage("tabTraceEditor", true);
          break;
        case DDOpenType.MStreamTrace:
          LoadTraceEditor(item, ResultsItemType.MStreamTrace, true);
          if (bChangeTab) ShowPage("tabTraceEditor", true);
          break;
        case DDOpenType.RulesEditor:
          // Passing true means an item with trace data also loads its first trace into the trace
          // editor.
          LoadRulesEditor(item, true);
          if (bChangeTab) ShowPage("tabRulesEditor", true);
          break;
        case DDOpenType.PowersEditor:
          LoadOPMEditor(item);
          if (bChangeTab) ShowPage("tabOPMEditor", true);
          break;
        }
      mbIgnoreEvents = false;
      }
    }
  }
