namespace Jalvinor.TRM
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Opens Report Wizard at the Report Preview Page.\r\nUser can print, create a PDF or" +
                        " go back and change the report.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Allows the user to edit a group (Cable\'s worth) of traces.\r\nEdit cursors, Pass/Fa" +
                        "il Criteria and Trace information.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Review Loss data. Select or change rules\r\nto apply to Auto-Test Results.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Review OTDR traces, edit single fiber single direction results.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Walks user thru cover pages and templates to create\r\nprofessional customized rep" +
                        "orts for submissions.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Quick view of results from a results manager screen.\r\nHelps find results for report" +
                        " generation and editing.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbMainMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Report Wizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastReport");
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbTraceTools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrevFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NextFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HorizPlus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HorizMinus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VertPlus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VertMinus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnZoom");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReZoom");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrevEvent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NextEvent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("A-B Cursor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Report Wizard");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Transfer");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HorizPlus");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HorizMinus");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VertPlus");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VertMinus");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("|");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnZoom");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReZoom");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrevEvent");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NextEvent");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("A-B Cursor");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrevFile");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NextFile");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastReport");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.MainPnl = new System.Windows.Forms.Panel();
            this.lanladorLastReportButton = new Jalvinor.Windows.Controls.LANLADORButtonCtl();
            this.lanladorOTDRTraceBatchEditorButton = new Jalvinor.Windows.Controls.LANLADORButtonCtl();
            this.lanladorOLTSViewerButton = new Jalvinor.Windows.Controls.LANLADORButtonCtl();
            this.lanladorOTDRTraceViewerButton = new Jalvinor.Windows.Controls.LANLADORButtonCtl();
            this.lanladorReportWizardButton = new Jalvinor.Windows.Controls.LANLADORButtonCtl();
            this.lanladorViewResultsButton = new Jalvinor.Windows.Controls.LANLADORButtonCtl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.opmEditorPlus1 = new Jalvinor.TRM.OPMEdit.OPMEditorPlus();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.traceNetControl1 = new Trace_Net.Forms.TraceNetControlPlus();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.atdEditor1 = new Jalvinor.TRM.OPMEdit.ATDEditorPlus();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.batchEdit1 = new Jalvinor.TRM.TraceView.Controls.BatchEdit();
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsBaselineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printOLTSReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printTraceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withOverlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sideBySide1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sideBySide2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.importDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofl2GoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.exportJobToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSorToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editFileInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editUserRulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editFiberUnderTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.reportOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oTDRTraceViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oLTSViewerEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oTDRTraceBatchEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPMEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lossMethodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiberAttenuationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.currentEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.nextEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.autoEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reCalcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.rEstoreLSADefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.unZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aBCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolbarTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorWeblinks = new System.Windows.Forms.ToolStripSeparator();
            this.licenseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutTRMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._Main_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._Main_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Main_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Main_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.UIToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.PreLoadTimer = new System.Windows.Forms.Timer(this.components);
            this.dlgOpenFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.weblinkController = new Jalvinor.Windows.WeblinkToolstripMenuItem(this.components);
            this.mruToolStripItem1 = new Jalvinor.Windows.MRUToolStripItem(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            this.MainPnl.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.MainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weblinkController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruToolStripItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.MainPnl);
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // MainPnl
            // 
            this.MainPnl.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.MainPnl, "MainPnl");
            this.MainPnl.Controls.Add(this.lanladorLastReportButton);
            this.MainPnl.Controls.Add(this.lanladorOTDRTraceBatchEditorButton);
            this.MainPnl.Controls.Add(this.lanladorOLTSViewerButton);
            this.MainPnl.Controls.Add(this.lanladorOTDRTraceViewerButton);
            this.MainPnl.Controls.Add(this.lanladorReportWizardButton);
            this.MainPnl.Controls.Add(this.lanladorViewResultsButton);
            this.MainPnl.ForeColor = System.Drawing.SystemColors.Control;
            this.MainPnl.Name = "MainPnl";
            this.MainPnl.Resize += new System.EventHandler(this.MainPnl_Resize);
            // 
            // lanladorLastReportButton
            // 
            this.lanladorLastReportButton.Active = false;
            this.lanladorLastReportButton.BackColor = System.Drawing.Color.Transparent;
            this.lanladorLastReportButton.Caption = global::Jalvinor.TRM.Properties.Resources.btnText_LastReport;
            this.lanladorLastReportButton.CurrentButtonState = Jalvinor.Windows.Controls.LANLADORButtonCtl.ButtonState.Inactive;
            this.lanladorLastReportButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lanladorLastReportButton, "lanladorLastReportButton");
            this.lanladorLastReportButton.Graphic = global::Jalvinor.TRM.Properties.Resources.LastReport;
            this.lanladorLastReportButton.GraphicSizing = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lanladorLastReportButton.ImageActive = ((System.Drawing.Image)(resources.GetObject("lanladorLastReportButton.ImageActive")));
            this.lanladorLastReportButton.ImageDown = ((System.Drawing.Image)(resources.GetObject("lanladorLastReportButton.ImageDown")));
            this.lanladorLastReportButton.ImageInactive = ((System.Drawing.Image)(resources.GetObject("lanladorLastReportButton.ImageInactive")));
            this.lanladorLastReportButton.ImageUp = ((System.Drawing.Image)(resources.GetObject("lanladorLastReportButton.ImageUp")));
            this.lanladorLastReportButton.Name = "lanladorLastReportButton";
            this.lanladorLastReportButton.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lanladorLastReportButton.TextLineAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.UIToolTipManager.SetUltraToolTip(this.lanladorLastReportButton, ultraToolTipInfo1);
            this.lanladorLastReportButton.Click += new System.EventHandler(this.lanladorLastReportButton_Click);
            // 
            // lanladorOTDRTraceBatchEditorButton
            // 
            this.lanladorOTDRTraceBatchEditorButton.Active = false;
            this.lanladorOTDRTraceBatchEditorButton.BackColor = System.Drawing.Color.Transparent;
            this.lanladorOTDRTraceBatchEditorButton.Caption = global::Jalvinor.TRM.Properties.Resources.btnText_BatchEdit;
            this.lanladorOTDRTraceBatchEditorButton.CurrentButtonState = Jalvinor.Windows.Controls.LANLADORButtonCtl.ButtonState.Inactive;
            this.lanladorOTDRTraceBatchEditorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lanladorOTDRTraceBatchEditorButton, "lanladorOTDRTraceBatchEditorButton");
            this.lanladorOTDRTraceBatchEditorButton.Graphic = global::Jalvinor.TRM.Properties.Resources.BatchEditor;
            this.lanladorOTDRTraceBatchEditorButton.GraphicSizing = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lanladorOTDRTraceBatchEditorButton.ImageActive = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceBatchEditorButton.ImageActive")));
            this.lanladorOTDRTraceBatchEditorButton.ImageDown = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceBatchEditorButton.ImageDown")));
            this.lanladorOTDRTraceBatchEditorButton.ImageInactive = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceBatchEditorButton.ImageInactive")));
            this.lanladorOTDRTraceBatchEditorButton.ImageUp = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceBatchEditorButton.ImageUp")));
            this.lanladorOTDRTraceBatchEditorButton.Name = "lanladorOTDRTraceBatchEditorButton";
            this.lanladorOTDRTraceBatchEditorButton.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lanladorOTDRTraceBatchEditorButton.TextLineAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.UIToolTipManager.SetUltraToolTip(this.lanladorOTDRTraceBatchEditorButton, ultraToolTipInfo2);
            this.lanladorOTDRTraceBatchEditorButton.Click += new System.EventHandler(this.lanladorOTDRTraceBatchEditorButton_Click);
            // 
            // lanladorOLTSViewerButton
            // 
            this.lanladorOLTSViewerButton.Active = false;
            this.lanladorOLTSViewerButton.BackColor = System.Drawing.Color.Transparent;
            this.lanladorOLTSViewerButton.Caption = global::Jalvinor.TRM.Properties.Resources.btnText_OLTSEditor;
            this.lanladorOLTSViewerButton.CurrentButtonState = Jalvinor.Windows.Controls.LANLADORButtonCtl.ButtonState.Inactive;
            this.lanladorOLTSViewerButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lanladorOLTSViewerButton, "lanladorOLTSViewerButton");
            this.lanladorOLTSViewerButton.Graphic = global::Jalvinor.TRM.Properties.Resources.OLTSEditor;
            this.lanladorOLTSViewerButton.GraphicSizing = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lanladorOLTSViewerButton.ImageActive = ((System.Drawing.Image)(resources.GetObject("lanladorOLTSViewerButton.ImageActive")));
            this.lanladorOLTSViewerButton.ImageDown = ((System.Drawing.Image)(resources.GetObject("lanladorOLTSViewerButton.ImageDown")));
            this.lanladorOLTSViewerButton.ImageInactive = ((System.Drawing.Image)(resources.GetObject("lanladorOLTSViewerButton.ImageInactive")));
            this.lanladorOLTSViewerButton.ImageUp = ((System.Drawing.Image)(resources.GetObject("lanladorOLTSViewerButton.ImageUp")));
            this.lanladorOLTSViewerButton.Name = "lanladorOLTSViewerButton";
            this.lanladorOLTSViewerButton.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lanladorOLTSViewerButton.TextLineAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this.UIToolTipManager.SetUltraToolTip(this.lanladorOLTSViewerButton, ultraToolTipInfo3);
            this.lanladorOLTSViewerButton.Click += new System.EventHandler(this.lanladorOLTSViewerButton_Click);
            // 
            // lanladorOTDRTraceViewerButton
            // 
            this.lanladorOTDRTraceViewerButton.Active = false;
            this.lanladorOTDRTraceViewerButton.BackColor = System.Drawing.Color.Transparent;
            this.lanladorOTDRTraceViewerButton.Caption = global::Jalvinor.TRM.Properties.Resources.btnText_OTDRTraceViewer;
            this.lanladorOTDRTraceViewerButton.CurrentButtonState = Jalvinor.Windows.Controls.LANLADORButtonCtl.ButtonState.Inactive;
            this.lanladorOTDRTraceViewerButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lanladorOTDRTraceViewerButton, "lanladorOTDRTraceViewerButton");
            this.lanladorOTDRTraceViewerButton.Graphic = global::Jalvinor.TRM.Properties.Resources.OTDREditor;
            this.lanladorOTDRTraceViewerButton.GraphicSizing = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lanladorOTDRTraceViewerButton.ImageActive = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceViewerButton.ImageActive")));
            this.lanladorOTDRTraceViewerButton.ImageDown = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceViewerButton.ImageDown")));
            this.lanladorOTDRTraceViewerButton.ImageInactive = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceViewerButton.ImageInactive")));
            this.lanladorOTDRTraceViewerButton.ImageUp = ((System.Drawing.Image)(resources.GetObject("lanladorOTDRTraceViewerButton.ImageUp")));
            this.lanladorOTDRTraceViewerButton.Name = "lanladorOTDRTraceViewerButton";
            this.lanladorOTDRTraceViewerButton.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lanladorOTDRTraceViewerButton.TextLineAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.UIToolTipManager.SetUltraToolTip(this.lanladorOTDRTraceViewerButton, ultraToolTipInfo4);
            this.lanladorOTDRTraceViewerButton.Click += new System.EventHandler(this.lanladorOTDRTraceViewerButton_Click);
            // 
            // lanladorReportWizardButton
            // 
            this.lanladorReportWizardButton.Active = false;
            this.lanladorReportWizardButton.BackColor = System.Drawing.Color.Transparent;
            this.lanladorReportWizardButton.Caption = global::Jalvinor.TRM.Properties.Resources.btnText_ReportWizard;
            this.lanladorReportWizardButton.CurrentButtonState = Jalvinor.Windows.Controls.LANLADORButtonCtl.ButtonState.Inactive;
            this.lanladorReportWizardButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lanladorReportWizardButton, "lanladorReportWizardButton");
            this.lanladorReportWizardButton.Graphic = global::Jalvinor.TRM.Properties.Resources.ReportWizard;
            this.lanladorReportWizardButton.GraphicSizing = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lanladorReportWizardButton.ImageActive = ((System.Drawing.Image)(resources.GetObject("lanladorReportWizardButton.ImageActive")));
            this.lanladorReportWizardButton.ImageDown = ((System.Drawing.Image)(resources.GetObject("lanladorReportWizardButton.ImageDown")));
            this.lanladorReportWizardButton.ImageInactive = ((System.Drawing.Image)(resources.GetObject("lanladorReportWizardButton.ImageInactive")));
            this.lanladorReportWizardButton.ImageUp = ((System.Drawing.Image)(resources.GetObject("lanladorReportWizardButton.ImageUp")));
            this.lanladorReportWizardButton.Name = "lanladorReportWizardButton";
            this.lanladorReportWizardButton.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lanladorReportWizardButton.TextLineAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
            this.UIToolTipManager.SetUltraToolTip(this.lanladorReportWizardButton, ultraToolTipInfo5);
            this.lanladorReportWizardButton.Click += new System.EventHandler(this.lanladorReportWizardButton_Click);
            // 
            // lanladorViewResultsButton
            // 
            this.lanladorViewResultsButton.Active = false;
            this.lanladorViewResultsButton.BackColor = System.Drawing.Color.Transparent;
            this.lanladorViewResultsButton.Caption = global::Jalvinor.TRM.Properties.Resources.btnText_ViewResults;
            this.lanladorViewResultsButton.CurrentButtonState = Jalvinor.Windows.Controls.LANLADORButtonCtl.ButtonState.Inactive;
            this.lanladorViewResultsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lanladorViewResultsButton, "lanladorViewResultsButton");
            this.lanladorViewResultsButton.Graphic = global::Jalvinor.TRM.Properties.Resources.ResultsFolder;
            this.lanladorViewResultsButton.GraphicSizing = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lanladorViewResultsButton.ImageActive = ((System.Drawing.Image)(resources.GetObject("lanladorViewResultsButton.ImageActive")));
            this.lanladorViewResultsButton.ImageDown = ((System.Drawing.Image)(resources.GetObject("lanladorViewResultsButton.ImageDown")));
            this.lanladorViewResultsButton.ImageInactive = ((System.Drawing.Image)(resources.GetObject("lanladorViewResultsButton.ImageInactive")));
            this.lanladorViewResultsButton.ImageUp = ((System.Drawing.Image)(resources.GetObject("lanladorViewResultsButton.ImageUp")));
            this.lanladorViewResultsButton.Name = "lanladorViewResultsButton";
            this.lanladorViewResultsButton.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lanladorViewResultsButton.TextLineAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "|FontData";
            ultraToolTipInfo6.Appearance = appearance1;
            resources.ApplyResources(ultraToolTipInfo6, "ultraToolTipInfo6");
            this.UIToolTipManager.SetUltraToolTip(this.lanladorViewResultsButton, ultraToolTipInfo6);
            this.lanladorViewResultsButton.Click += new System.EventHandler(this.lanladorViewResultsButton_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.opmEditorPlus1);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // opmEditorPlus1
            // 
            resources.ApplyResources(this.opmEditorPlus1, "opmEditorPlus1");
            this.opmEditorPlus1.Name = "opmEditorPlus1";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.traceNetControl1);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // traceNetControl1
            // 
            resources.ApplyResources(this.traceNetControl1, "traceNetControl1");
            this.traceNetControl1.LogLevel = Jalvinor.CF.OTDR.Logic.LogLevels.Minimal;
            this.traceNetControl1.Name = "traceNetControl1";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.atdEditor1);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // atdEditor1
            // 
            resources.ApplyResources(this.atdEditor1, "atdEditor1");
            this.atdEditor1.Name = "atdEditor1";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.batchEdit1);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // batchEdit1
            // 
            resources.ApplyResources(this.batchEdit1, "batchEdit1");
            this.batchEdit1.Name = "batchEdit1";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            ultraTab6.Key = "tabHome";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.ForceApplyResources = "";
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.Image = global::Jalvinor.TRM.Properties.Resources.ATD;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            ultraTab2.Appearance = appearance5;
            ultraTab2.Key = "tabOPMEditor";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.Visible = false;
            ultraTab2.ForceApplyResources = "";
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.Image = global::Jalvinor.TRM.Properties.Resources.SM;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            ultraTab4.Appearance = appearance4;
            ultraTab4.Key = "tabTraceEditor";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.Image = global::Jalvinor.TRM.Properties.Resources.AT_Button;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            ultraTab5.Appearance = appearance3;
            ultraTab5.Key = "tabRulesEditor";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            ultraTab3.Key = "tabBatchEdit";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6,
            ultraTab2,
            ultraTab4,
            ultraTab5,
            ultraTab3});
            this.TabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.eventsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.ShowItemToolTips = true;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.setAsBaselineToolStripMenuItem,
            this.toolStripSeparator2,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.convertToolStripMenuItem,
            this.exportToCSVToolStripMenuItem,
            this.printOLTSReportToolStripMenuItem,
            this.printTraceReportToolStripMenuItem,
            this.toolStripSeparator4,
            this.closeToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.toolStripSeparator6,
            this.importDataToolStripMenuItem,
            this.ofl2GoToolStripMenuItem,
            this.toolStripSeparator13,
            this.exportJobToFileToolStripMenuItem,
            this.exportSorToCSVToolStripMenuItem,
            this.backupDataToolStripMenuItem,
            this.restoreDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem,
            this.mruSeparator});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // setAsBaselineToolStripMenuItem
            // 
            this.setAsBaselineToolStripMenuItem.Name = "setAsBaselineToolStripMenuItem";
            resources.ApplyResources(this.setAsBaselineToolStripMenuItem, "setAsBaselineToolStripMenuItem");
            this.setAsBaselineToolStripMenuItem.Click += new System.EventHandler(this.setAsBaselineToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            resources.ApplyResources(this.convertToolStripMenuItem, "convertToolStripMenuItem");
            this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
            // 
            // exportToCSVToolStripMenuItem
            // 
            this.exportToCSVToolStripMenuItem.Name = "exportToCSVToolStripMenuItem";
            resources.ApplyResources(this.exportToCSVToolStripMenuItem, "exportToCSVToolStripMenuItem");
            this.exportToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportToCSVToolStripMenuItem_Click);
            // 
            // printOLTSReportToolStripMenuItem
            // 
            this.printOLTSReportToolStripMenuItem.Name = "printOLTSReportToolStripMenuItem";
            resources.ApplyResources(this.printOLTSReportToolStripMenuItem, "printOLTSReportToolStripMenuItem");
            this.printOLTSReportToolStripMenuItem.Click += new System.EventHandler(this.printOLTSReportToolStripMenuItem_Click);
            // 
            // printTraceReportToolStripMenuItem
            // 
            this.printTraceReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.withOverlayToolStripMenuItem,
            this.singleToolStripMenuItem,
            this.sideBySide1ToolStripMenuItem,
            this.sideBySide2ToolStripMenuItem});
            this.printTraceReportToolStripMenuItem.Name = "printTraceReportToolStripMenuItem";
            resources.ApplyResources(this.printTraceReportToolStripMenuItem, "printTraceReportToolStripMenuItem");
            // 
            // withOverlayToolStripMenuItem
            // 
            this.withOverlayToolStripMenuItem.Name = "withOverlayToolStripMenuItem";
            resources.ApplyResources(this.withOverlayToolStripMenuItem, "withOverlayToolStripMenuItem");
            this.withOverlayToolStripMenuItem.Click += new System.EventHandler(this.withOverlayToolStripMenuItem_Click);
            // 
            // singleToolStripMenuItem
            // 
            this.singleToolStripMenuItem.Name = "singleToolStripMenuItem";
            resources.ApplyResources(this.singleToolStripMenuItem, "singleToolStripMenuItem");
            this.singleToolStripMenuItem.Click += new System.EventHandler(this.singleToolStripMenuItem_Click);
            // 
            // sideBySide1ToolStripMenuItem
            // 
            this.sideBySide1ToolStripMenuItem.Name = "sideBySide1ToolStripMenuItem";
            resources.ApplyResources(this.sideBySide1ToolStripMenuItem, "sideBySide1ToolStripMenuItem");
            this.sideBySide1ToolStripMenuItem.Click += new System.EventHandler(this.sideBySide1ToolStripMenuItem_Click);
            // 
            // sideBySide2ToolStripMenuItem
            // 
            this.sideBySide2ToolStripMenuItem.Name = "sideBySide2ToolStripMenuItem";
            resources.ApplyResources(this.sideBySide2ToolStripMenuItem, "sideBySide2ToolStripMenuItem");
            this.sideBySide2ToolStripMenuItem.Click += new System.EventHandler(this.sideBySide2ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            resources.ApplyResources(this.closeAllToolStripMenuItem, "closeAllToolStripMenuItem");
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // importDataToolStripMenuItem
            // 
            this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
            resources.ApplyResources(this.importDataToolStripMenuItem, "importDataToolStripMenuItem");
            this.importDataToolStripMenuItem.Click += new System.EventHandler(this.importDataToolStripMenuItem_Click);
            // 
            // ofl2GoToolStripMenuItem
            // 
            this.ofl2GoToolStripMenuItem.Name = "ofl2GoToolStripMenuItem";
            resources.ApplyResources(this.ofl2GoToolStripMenuItem, "ofl2GoToolStripMenuItem");
            this.ofl2GoToolStripMenuItem.Click += new System.EventHandler(this.ofl2GoToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // exportJobToFileToolStripMenuItem
            // 
            this.exportJobToFileToolStripMenuItem.Name = "exportJobToFileToolStripMenuItem";
            resources.ApplyResources(this.exportJobToFileToolStripMenuItem, "exportJobToFileToolStripMenuItem");
            this.exportJobToFileToolStripMenuItem.Click += new System.EventHandler(this.exportJobToFileToolStripMenuItem_Click);
            // 
            // exportSorToCSVToolStripMenuItem
            // 
            this.exportSorToCSVToolStripMenuItem.Name = "exportSorToCSVToolStripMenuItem";
            resources.ApplyResources(this.exportSorToCSVToolStripMenuItem, "exportSorToCSVToolStripMenuItem");
            this.exportSorToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportSorToCSVToolStripMenuItem_Click);
            // 
            // backupDataToolStripMenuItem
            // 
            this.backupDataToolStripMenuItem.Name = "backupDataToolStripMenuItem";
            resources.ApplyResources(this.backupDataToolStripMenuItem, "backupDataToolStripMenuItem");
            this.backupDataToolStripMenuItem.Click += new System.EventHandler(this.backupDataToolStripMenuItem_Click);
            // 
            // restoreDataToolStripMenuItem
            // 
            this.restoreDataToolStripMenuItem.Name = "restoreDataToolStripMenuItem";
            resources.ApplyResources(this.restoreDataToolStripMenuItem, "restoreDataToolStripMenuItem");
            this.restoreDataToolStripMenuItem.Click += new System.EventHandler(this.restoreDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // mruSeparator
            // 
            this.mruSeparator.Name = "mruSeparator";
            resources.ApplyResources(this.mruSeparator, "mruSeparator");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editFileInfoToolStripMenuItem,
            this.editUserRulesToolStripMenuItem,
            this.editFiberUnderTestToolStripMenuItem,
            this.toolStripSeparator5,
            this.reportOptionsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // editFileInfoToolStripMenuItem
            // 
            this.editFileInfoToolStripMenuItem.Name = "editFileInfoToolStripMenuItem";
            resources.ApplyResources(this.editFileInfoToolStripMenuItem, "editFileInfoToolStripMenuItem");
            this.editFileInfoToolStripMenuItem.Click += new System.EventHandler(this.editFileInfoToolStripMenuItem_Click);
            // 
            // editUserRulesToolStripMenuItem
            // 
            this.editUserRulesToolStripMenuItem.Name = "editUserRulesToolStripMenuItem";
            resources.ApplyResources(this.editUserRulesToolStripMenuItem, "editUserRulesToolStripMenuItem");
            this.editUserRulesToolStripMenuItem.Click += new System.EventHandler(this.editUserRulesToolStripMenuItem_Click);
            // 
            // editFiberUnderTestToolStripMenuItem
            // 
            this.editFiberUnderTestToolStripMenuItem.Name = "editFiberUnderTestToolStripMenuItem";
            resources.ApplyResources(this.editFiberUnderTestToolStripMenuItem, "editFiberUnderTestToolStripMenuItem");
            this.editFiberUnderTestToolStripMenuItem.Click += new System.EventHandler(this.editFiberUnderTestToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // reportOptionsToolStripMenuItem
            // 
            this.reportOptionsToolStripMenuItem.Name = "reportOptionsToolStripMenuItem";
            resources.ApplyResources(this.reportOptionsToolStripMenuItem, "reportOptionsToolStripMenuItem");
            this.reportOptionsToolStripMenuItem.Click += new System.EventHandler(this.reportOptionsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewResultsToolStripMenuItem,
            this.reportWizardToolStripMenuItem,
            this.oTDRTraceViewerToolStripMenuItem,
            this.oLTSViewerEditorToolStripMenuItem,
            this.oTDRTraceBatchEditorToolStripMenuItem,
            this.oPMEditorToolStripMenuItem,
            this.lastReportToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // viewResultsToolStripMenuItem
            // 
            this.viewResultsToolStripMenuItem.Name = "viewResultsToolStripMenuItem";
            resources.ApplyResources(this.viewResultsToolStripMenuItem, "viewResultsToolStripMenuItem");
            this.viewResultsToolStripMenuItem.Click += new System.EventHandler(this.viewResultsToolStripMenuItem_Click);
            // 
            // reportWizardToolStripMenuItem
            // 
            this.reportWizardToolStripMenuItem.Name = "reportWizardToolStripMenuItem";
            resources.ApplyResources(this.reportWizardToolStripMenuItem, "reportWizardToolStripMenuItem");
            this.reportWizardToolStripMenuItem.Click += new System.EventHandler(this.reportWizardToolStripMenuItem_Click);
            // 
            // oTDRTraceViewerToolStripMenuItem
            // 
            this.oTDRTraceViewerToolStripMenuItem.Name = "oTDRTraceViewerToolStripMenuItem";
            resources.ApplyResources(this.oTDRTraceViewerToolStripMenuItem, "oTDRTraceViewerToolStripMenuItem");
            this.oTDRTraceViewerToolStripMenuItem.Click += new System.EventHandler(this.oTDRTraceViewerToolStripMenuItem_Click);
            // 
            // oLTSViewerEditorToolStripMenuItem
            // 
            this.oLTSViewerEditorToolStripMenuItem.Name = "oLTSViewerEditorToolStripMenuItem";
            resources.ApplyResources(this.oLTSViewerEditorToolStripMenuItem, "oLTSViewerEditorToolStripMenuItem");
            this.oLTSViewerEditorToolStripMenuItem.Click += new System.EventHandler(this.oLTSViewerEditorToolStripMenuItem_Click);
            // 
            // oTDRTraceBatchEditorToolStripMenuItem
            // 
            this.oTDRTraceBatchEditorToolStripMenuItem.Name = "oTDRTraceBatchEditorToolStripMenuItem";
            resources.ApplyResources(this.oTDRTraceBatchEditorToolStripMenuItem, "oTDRTraceBatchEditorToolStripMenuItem");
            this.oTDRTraceBatchEditorToolStripMenuItem.Click += new System.EventHandler(this.oTDRTraceBatchEditorToolStripMenuItem_Click);
            // 
            // oPMEditorToolStripMenuItem
            // 
            this.oPMEditorToolStripMenuItem.Name = "oPMEditorToolStripMenuItem";
            resources.ApplyResources(this.oPMEditorToolStripMenuItem, "oPMEditorToolStripMenuItem");
            this.oPMEditorToolStripMenuItem.Click += new System.EventHandler(this.oPMEditorToolStripMenuItem_Click);
            // 
            // lastReportToolStripMenuItem
            // 
            this.lastReportToolStripMenuItem.Name = "lastReportToolStripMenuItem";
            resources.ApplyResources(this.lastReportToolStripMenuItem, "lastReportToolStripMenuItem");
            this.lastReportToolStripMenuItem.Click += new System.EventHandler(this.lastReportToolStripMenuItem_Click);
            // 
            // eventsToolStripMenuItem
            // 
            this.eventsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addEventToolStripMenuItem,
            this.lossMethodToolStripMenuItem,
            this.toolStripSeparator7,
            this.currentEventToolStripMenuItem,
            this.toolStripSeparator8,
            this.nextEventToolStripMenuItem,
            this.previousEventToolStripMenuItem,
            this.toolStripSeparator9,
            this.deleteAllEventsToolStripMenuItem,
            this.restoreEventToolStripMenuItem,
            this.toolStripSeparator10,
            this.autoEventsToolStripMenuItem,
            this.reCalcToolStripMenuItem,
            this.toolStripSeparator11,
            this.rEstoreLSADefaultsToolStripMenuItem});
            this.eventsToolStripMenuItem.Name = "eventsToolStripMenuItem";
            resources.ApplyResources(this.eventsToolStripMenuItem, "eventsToolStripMenuItem");
            // 
            // addEventToolStripMenuItem
            // 
            this.addEventToolStripMenuItem.Name = "addEventToolStripMenuItem";
            resources.ApplyResources(this.addEventToolStripMenuItem, "addEventToolStripMenuItem");
            this.addEventToolStripMenuItem.Click += new System.EventHandler(this.addEventToolStripMenuItem_Click);
            // 
            // lossMethodToolStripMenuItem
            // 
            this.lossMethodToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.twoPointToolStripMenuItem,
            this.singleEventToolStripMenuItem,
            this.multipleEventToolStripMenuItem,
            this.fiberAttenuationToolStripMenuItem,
            this.startToolStripMenuItem,
            this.endToolStripMenuItem});
            this.lossMethodToolStripMenuItem.Name = "lossMethodToolStripMenuItem";
            resources.ApplyResources(this.lossMethodToolStripMenuItem, "lossMethodToolStripMenuItem");
            // 
            // twoPointToolStripMenuItem
            // 
            this.twoPointToolStripMenuItem.Name = "twoPointToolStripMenuItem";
            resources.ApplyResources(this.twoPointToolStripMenuItem, "twoPointToolStripMenuItem");
            this.twoPointToolStripMenuItem.Click += new System.EventHandler(this.twoPointToolStripMenuItem_Click);
            // 
            // singleEventToolStripMenuItem
            // 
            this.singleEventToolStripMenuItem.Name = "singleEventToolStripMenuItem";
            resources.ApplyResources(this.singleEventToolStripMenuItem, "singleEventToolStripMenuItem");
            this.singleEventToolStripMenuItem.Click += new System.EventHandler(this.singleEventToolStripMenuItem_Click);
            // 
            // multipleEventToolStripMenuItem
            // 
            this.multipleEventToolStripMenuItem.Name = "multipleEventToolStripMenuItem";
            resources.ApplyResources(this.multipleEventToolStripMenuItem, "multipleEventToolStripMenuItem");
            this.multipleEventToolStripMenuItem.Click += new System.EventHandler(this.multipleEventToolStripMenuItem_Click);
            // 
            // fiberAttenuationToolStripMenuItem
            // 
            this.fiberAttenuationToolStripMenuItem.Name = "fiberAttenuationToolStripMenuItem";
            resources.ApplyResources(this.fiberAttenuationToolStripMenuItem, "fiberAttenuationToolStripMenuItem");
            this.fiberAttenuationToolStripMenuItem.Click += new System.EventHandler(this.fiberAttenuationToolStripMenuItem_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // endToolStripMenuItem
            // 
            this.endToolStripMenuItem.Name = "endToolStripMenuItem";
            resources.ApplyResources(this.endToolStripMenuItem, "endToolStripMenuItem");
            this.endToolStripMenuItem.Click += new System.EventHandler(this.endToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // currentEventToolStripMenuItem
            // 
            this.currentEventToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editCommentToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.currentEventToolStripMenuItem.Name = "currentEventToolStripMenuItem";
            resources.ApplyResources(this.currentEventToolStripMenuItem, "currentEventToolStripMenuItem");
            // 
            // editCommentToolStripMenuItem
            // 
            this.editCommentToolStripMenuItem.Name = "editCommentToolStripMenuItem";
            resources.ApplyResources(this.editCommentToolStripMenuItem, "editCommentToolStripMenuItem");
            this.editCommentToolStripMenuItem.Click += new System.EventHandler(this.editCommentToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // nextEventToolStripMenuItem
            // 
            this.nextEventToolStripMenuItem.Name = "nextEventToolStripMenuItem";
            resources.ApplyResources(this.nextEventToolStripMenuItem, "nextEventToolStripMenuItem");
            this.nextEventToolStripMenuItem.Click += new System.EventHandler(this.nextEventToolStripMenuItem_Click);
            // 
            // previousEventToolStripMenuItem
            // 
            this.previousEventToolStripMenuItem.Name = "previousEventToolStripMenuItem";
            resources.ApplyResources(this.previousEventToolStripMenuItem, "previousEventToolStripMenuItem");
            this.previousEventToolStripMenuItem.Click += new System.EventHandler(this.previousEventToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // deleteAllEventsToolStripMenuItem
            // 
            this.deleteAllEventsToolStripMenuItem.Name = "deleteAllEventsToolStripMenuItem";
            resources.ApplyResources(this.deleteAllEventsToolStripMenuItem, "deleteAllEventsToolStripMenuItem");
            this.deleteAllEventsToolStripMenuItem.Click += new System.EventHandler(this.deleteAllEventsToolStripMenuItem_Click);
            // 
            // restoreEventToolStripMenuItem
            // 
            this.restoreEventToolStripMenuItem.Name = "restoreEventToolStripMenuItem";
            resources.ApplyResources(this.restoreEventToolStripMenuItem, "restoreEventToolStripMenuItem");
            this.restoreEventToolStripMenuItem.Click += new System.EventHandler(this.restoreEventToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // autoEventsToolStripMenuItem
            // 
            this.autoEventsToolStripMenuItem.Name = "autoEventsToolStripMenuItem";
            resources.ApplyResources(this.autoEventsToolStripMenuItem, "autoEventsToolStripMenuItem");
            this.autoEventsToolStripMenuItem.Click += new System.EventHandler(this.autoEventsToolStripMenuItem_Click);
            // 
            // reCalcToolStripMenuItem
            // 
            this.reCalcToolStripMenuItem.Name = "reCalcToolStripMenuItem";
            resources.ApplyResources(this.reCalcToolStripMenuItem, "reCalcToolStripMenuItem");
            this.reCalcToolStripMenuItem.Click += new System.EventHandler(this.reCalcToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // rEstoreLSADefaultsToolStripMenuItem
            // 
            this.rEstoreLSADefaultsToolStripMenuItem.Name = "rEstoreLSADefaultsToolStripMenuItem";
            resources.ApplyResources(this.rEstoreLSADefaultsToolStripMenuItem, "rEstoreLSADefaultsToolStripMenuItem");
            this.rEstoreLSADefaultsToolStripMenuItem.Click += new System.EventHandler(this.rEstoreLSADefaultsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInHorizontallyToolStripMenuItem,
            this.zoomOutHorizontallyToolStripMenuItem,
            this.zoomInVerticallyToolStripMenuItem,
            this.zoomOutVerticallyToolStripMenuItem,
            this.toolStripMenuItem1,
            this.unZoomToolStripMenuItem,
            this.reZoomToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aBCursorToolStripMenuItem,
            this.toolStripMenuItem3,
            this.viewToolbarTextToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // zoomInHorizontallyToolStripMenuItem
            // 
            this.zoomInHorizontallyToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.HorizIn;
            this.zoomInHorizontallyToolStripMenuItem.Name = "zoomInHorizontallyToolStripMenuItem";
            resources.ApplyResources(this.zoomInHorizontallyToolStripMenuItem, "zoomInHorizontallyToolStripMenuItem");
            this.zoomInHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.zoomInHorizontallyToolStripMenuItem_Click);
            // 
            // zoomOutHorizontallyToolStripMenuItem
            // 
            this.zoomOutHorizontallyToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.HorizOut;
            this.zoomOutHorizontallyToolStripMenuItem.Name = "zoomOutHorizontallyToolStripMenuItem";
            resources.ApplyResources(this.zoomOutHorizontallyToolStripMenuItem, "zoomOutHorizontallyToolStripMenuItem");
            this.zoomOutHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.zoomOutHorizontallyToolStripMenuItem_Click);
            // 
            // zoomInVerticallyToolStripMenuItem
            // 
            this.zoomInVerticallyToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.VertIn;
            this.zoomInVerticallyToolStripMenuItem.Name = "zoomInVerticallyToolStripMenuItem";
            resources.ApplyResources(this.zoomInVerticallyToolStripMenuItem, "zoomInVerticallyToolStripMenuItem");
            this.zoomInVerticallyToolStripMenuItem.Click += new System.EventHandler(this.zoomInVerticallyToolStripMenuItem_Click);
            // 
            // zoomOutVerticallyToolStripMenuItem
            // 
            this.zoomOutVerticallyToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.VertOut;
            this.zoomOutVerticallyToolStripMenuItem.Name = "zoomOutVerticallyToolStripMenuItem";
            resources.ApplyResources(this.zoomOutVerticallyToolStripMenuItem, "zoomOutVerticallyToolStripMenuItem");
            this.zoomOutVerticallyToolStripMenuItem.Click += new System.EventHandler(this.zoomOutVerticallyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // unZoomToolStripMenuItem
            // 
            this.unZoomToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.Unzoom;
            this.unZoomToolStripMenuItem.Name = "unZoomToolStripMenuItem";
            resources.ApplyResources(this.unZoomToolStripMenuItem, "unZoomToolStripMenuItem");
            this.unZoomToolStripMenuItem.Click += new System.EventHandler(this.unZoomToolStripMenuItem_Click);
            // 
            // reZoomToolStripMenuItem
            // 
            this.reZoomToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.Rezoom;
            this.reZoomToolStripMenuItem.Name = "reZoomToolStripMenuItem";
            resources.ApplyResources(this.reZoomToolStripMenuItem, "reZoomToolStripMenuItem");
            this.reZoomToolStripMenuItem.Click += new System.EventHandler(this.reZoomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // aBCursorToolStripMenuItem
            // 
            this.aBCursorToolStripMenuItem.Image = global::Jalvinor.TRM.Properties.Resources.Cursors;
            this.aBCursorToolStripMenuItem.Name = "aBCursorToolStripMenuItem";
            resources.ApplyResources(this.aBCursorToolStripMenuItem, "aBCursorToolStripMenuItem");
            this.aBCursorToolStripMenuItem.Click += new System.EventHandler(this.aBCursorToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // viewToolbarTextToolStripMenuItem
            // 
            this.viewToolbarTextToolStripMenuItem.Checked = true;
            this.viewToolbarTextToolStripMenuItem.CheckOnClick = true;
            this.viewToolbarTextToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewToolbarTextToolStripMenuItem.Name = "viewToolbarTextToolStripMenuItem";
            resources.ApplyResources(this.viewToolbarTextToolStripMenuItem, "viewToolbarTextToolStripMenuItem");
            this.viewToolbarTextToolStripMenuItem.Click += new System.EventHandler(this.viewToolbarTextToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparatorWeblinks,
            this.licenseInformationToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutTRMToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // toolStripSeparatorWeblinks
            // 
            this.toolStripSeparatorWeblinks.BackColor = System.Drawing.Color.Orange;
            this.toolStripSeparatorWeblinks.ForeColor = System.Drawing.Color.Lime;
            this.toolStripSeparatorWeblinks.Name = "toolStripSeparatorWeblinks";
            resources.ApplyResources(this.toolStripSeparatorWeblinks, "toolStripSeparatorWeblinks");
            // 
            // licenseInformationToolStripMenuItem
            // 
            this.licenseInformationToolStripMenuItem.Name = "licenseInformationToolStripMenuItem";
            resources.ApplyResources(this.licenseInformationToolStripMenuItem, "licenseInformationToolStripMenuItem");
            this.licenseInformationToolStripMenuItem.Click += new System.EventHandler(this.licenseInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // aboutTRMToolStripMenuItem
            // 
            this.aboutTRMToolStripMenuItem.Name = "aboutTRMToolStripMenuItem";
            resources.ApplyResources(this.aboutTRMToolStripMenuItem, "aboutTRMToolStripMenuItem");
            this.aboutTRMToolStripMenuItem.Click += new System.EventHandler(this.aboutTRMToolStripMenuItem_Click);
            // 
            // _Main_Toolbars_Dock_Area_Left
            // 
            this._Main_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Main_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._Main_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Main_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._Main_Toolbars_Dock_Area_Left, "_Main_Toolbars_Dock_Area_Left");
            this._Main_Toolbars_Dock_Area_Left.Name = "_Main_Toolbars_Dock_Area_Left";
            this._Main_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarManager;
            // 
            // ToolbarManager
            // 
            this.ToolbarManager.DesignerFlags = 0;
            this.ToolbarManager.DockWithinContainer = this;
            this.ToolbarManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ToolbarManager.ImageListSmall = this.imageListSmall;
            this.ToolbarManager.MiniToolbar.ToolRowCount = 1;
            this.ToolbarManager.ShowFullMenusDelay = 500;
            this.ToolbarManager.ShowQuickCustomizeButton = false;
            this.ToolbarManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            UltraToolbar1.DockedColumn = 0;
            UltraToolbar1.DockedRow = 0;
            UltraToolbar1.FloatingSize = new System.Drawing.Size(100, 114);
            UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool29,
            buttonTool32,
            buttonTool1,
            buttonTool27});
            resources.ApplyResources(UltraToolbar1, "ultraToolbar1");
            UltraToolbar2.DockedColumn = 1;
            UltraToolbar2.DockedRow = 0;
            UltraToolbar2.FloatingSize = new System.Drawing.Size(811, 43);
            UltraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool23,
            buttonTool24,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool13,
            buttonTool15,
            buttonTool17,
            buttonTool18,
            buttonTool19});
            resources.ApplyResources(UltraToolbar2, "ultraToolbar2");
            this.ToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1,
            UltraToolbar2});
            this.ToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            this.ToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.Image = "Wand2.gif";
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.Image = "HorizIn.ico";
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            appearance23.ForceApplyResources = "FontData|";
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.Image = "HorizOut.ico";
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            appearance24.ForceApplyResources = "FontData|";
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.Image = "VertIn.ico";
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            appearance25.ForceApplyResources = "FontData|";
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.Image = "VertOut.ico";
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            appearance26.ForceApplyResources = "FontData|";
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(textBoxTool2.SharedPropsInternal, "textBoxTool2.SharedPropsInternal");
            textBoxTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            textBoxTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.Image = "Unzoom.ico";
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            appearance13.ForceApplyResources = "FontData|";
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.Image = "Rezoom.ico";
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            appearance14.ForceApplyResources = "FontData|";
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.Image = "PrevEvent.ico";
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            appearance15.ForceApplyResources = "FontData|";
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.Image = "NextEvent.ico";
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            appearance16.ForceApplyResources = "FontData|";
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.Image = "Cursors.ico";
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            appearance17.ForceApplyResources = "FontData|";
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.Image = "PrevFile.ico";
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            appearance18.ForceApplyResources = "FontData|";
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool25.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.Image = "NextFile.ico";
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            appearance19.ForceApplyResources = "FontData|";
            buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.Image = "PrintHS.gif";
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            appearance20.ForceApplyResources = "FontData|";
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool28.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.Image = "Open.gif";
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            appearance21.ForceApplyResources = "FontData|";
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool30.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.Image = "Save.gif";
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            appearance22.ForceApplyResources = "FontData|";
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool33.SharedPropsInternal");
            buttonTool33.ForceApplyResources = "SharedPropsInternal";
            this.ToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            controlContainerTool2,
            textBoxTool2,
            buttonTool14,
            buttonTool16,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool25,
            buttonTool26,
            buttonTool28,
            buttonTool30,
            buttonTool31,
            buttonTool33});
            this.ToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarManager_ToolClick);
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "VertOut.ico");
            this.imageListSmall.Images.SetKeyName(1, "HorizIn.ico");
            this.imageListSmall.Images.SetKeyName(2, "HorizOut.ico");
            this.imageListSmall.Images.SetKeyName(3, "VertIn.ico");
            this.imageListSmall.Images.SetKeyName(4, "Unzoom.ico");
            this.imageListSmall.Images.SetKeyName(5, "Rezoom.ico");
            this.imageListSmall.Images.SetKeyName(6, "Cursors.ico");
            this.imageListSmall.Images.SetKeyName(7, "NextEvent.ico");
            this.imageListSmall.Images.SetKeyName(8, "PrevEvent.ico");
            this.imageListSmall.Images.SetKeyName(9, "NextFile.ico");
            this.imageListSmall.Images.SetKeyName(10, "PrevFile.ico");
            this.imageListSmall.Images.SetKeyName(11, "PrintHS.gif");
            this.imageListSmall.Images.SetKeyName(12, "Save.gif");
            this.imageListSmall.Images.SetKeyName(13, "Open.gif");
            this.imageListSmall.Images.SetKeyName(14, "Wand2.gif");
            // 
            // _Main_Toolbars_Dock_Area_Right
            // 
            this._Main_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Main_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._Main_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Main_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._Main_Toolbars_Dock_Area_Right, "_Main_Toolbars_Dock_Area_Right");
            this._Main_Toolbars_Dock_Area_Right.Name = "_Main_Toolbars_Dock_Area_Right";
            this._Main_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarManager;
            // 
            // _Main_Toolbars_Dock_Area_Top
            // 
            this._Main_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Main_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._Main_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Main_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._Main_Toolbars_Dock_Area_Top, "_Main_Toolbars_Dock_Area_Top");
            this._Main_Toolbars_Dock_Area_Top.Name = "_Main_Toolbars_Dock_Area_Top";
            this._Main_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarManager;
            // 
            // _Main_Toolbars_Dock_Area_Bottom
            // 
            this._Main_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Main_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._Main_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Main_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._Main_Toolbars_Dock_Area_Bottom, "_Main_Toolbars_Dock_Area_Bottom");
            this._Main_Toolbars_Dock_Area_Bottom.Name = "_Main_Toolbars_Dock_Area_Bottom";
            this._Main_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarManager;
            // 
            // UIToolTipManager
            // 
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "|FontData";
            this.UIToolTipManager.Appearance = appearance2;
            this.UIToolTipManager.ContainingControl = this;
            this.UIToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            // 
            // PreLoadTimer
            // 
            this.PreLoadTimer.Tick += new System.EventHandler(this.PreLoadTimer_Tick);
            // 
            // weblinkController
            // 
            this.weblinkController.WeblinkItem = this.toolStripSeparatorWeblinks;
            this.weblinkController.MenuItemClicked += new System.EventHandler(this.weblinkController_MenuItemClicked);
            // 
            // mruToolStripItem1
            // 
            this.mruToolStripItem1.MaxFiles = 10;
            this.mruToolStripItem1.MruItem = this.mruSeparator;
            this.mruToolStripItem1.MRUStyle = Jalvinor.Windows.MRUFiles.MRUStyle.XPList;
            this.mruToolStripItem1.StorageName = "mru";
            this.mruToolStripItem1.StorageStyle = Jalvinor.Windows.MRUFiles.StorageStyle.CompanyAppUser;
            this.mruToolStripItem1.MRUItemClicked += new Jalvinor.Windows.MRUItemClickedHandler(this.mruToolStripItem1_MRUItemClicked);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this._Main_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Main_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Main_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Main_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.MainMenu);
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.Main_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.MainPnl.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weblinkController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruToolStripItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
 }
