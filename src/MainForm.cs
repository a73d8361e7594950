/*
 * Holds one part of the application's main window class: the fields for the form's designer-built
 * controls, a few state fields, and the Dispose override that releases the component container.
 * The controls are Windows Forms menus and dialogs, Infragistics tab and toolbar controls, and the
 * program's own editor and button controls. Only declarations appear here. The state fields begin
 * at their C# defaults (false, zero or null) until other members of the class assign them. Dispose
 * releases the container before the base Form cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.DataSelection;
using OpenNETCF.Desktop.Communication;

namespace Jalvinor.TRM
{
	public partial class MainForm : Form
	{
		#region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Root tab control. The page controls declared as ultraTabPageControl2 through 6 are
        /// separate fields, one per tab page.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TabControl;
        /// <summary>
        /// An UltraTabSharedControlsPage carries controls that appear on every tab, not just on one
        /// page.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Menu bar of the form. The ToolStripMenuItem and separator fields that follow are its
        /// entries and sub-entries.
        /// </summary>
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Infragistics toolbars manager. It lays out its toolbars in the four dock areas declared
        /// next, one along each edge of the form.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Main_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Main_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Main_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Main_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        /// <summary>
        /// Held as a field rather than created locally, so one dialog instance lasts as long as the
        /// form.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportWizardToolStripMenuItem;
        /// <summary>
        /// Separator placed next to the web-link menu entries, apart from the ordinary separators
        /// numbered below.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorWeblinks;
        private System.Windows.Forms.ToolStripMenuItem aboutTRMToolStripMenuItem;
        private Trace_Net.Forms.TraceNetControlPlus traceNetControl1;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ToolStripMenuItem eventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lossMethodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currentEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twoPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multipleEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fiberAttenuationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editCommentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reCalcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rEstoreLSADefaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAsBaselineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem lastReportToolStripMenuItem;
        /// <summary>
        /// The program's own editor controls (ATD, OPM, batch edit) are also held as fields, like
        /// the stock controls.
        /// </summary>
        private Jalvinor.TRM.OPMEdit.ATDEditorPlus atdEditor1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editFileInfoToolStripMenuItem;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.Panel MainPnl;
        /// <summary>
        /// Six LANLADORButtonCtl fields. Their names parallel menu items declared above: last
        /// report, batch editor, OLTS viewer, trace viewer, report wizard and view results.
        /// </summary>
        private Jalvinor.Windows.Controls.LANLADORButtonCtl lanladorLastReportButton;
        private Jalvinor.Windows.Controls.LANLADORButtonCtl lanladorOTDRTraceBatchEditorButton;
        private Jalvinor.Windows.Controls.LANLADORButtonCtl lanladorOLTSViewerButton;
        private Jalvinor.Windows.Controls.LANLADORButtonCtl lanladorOTDRTraceViewerButton;
        private Jalvinor.Windows.Controls.LANLADORButtonCtl lanladorReportWizardButton;
        private Jalvinor.Windows.Controls.LANLADORButtonCtl lanladorViewResultsButton;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Jalvinor.TRM.TraceView.Controls.BatchEdit batchEdit1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem reportOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oTDRTraceViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oLTSViewerEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oTDRTraceBatchEditorToolStripMenuItem;
        /// <summary>
        /// Infragistics tooltip manager. It attaches tooltips to other controls rather than being a
        /// visible control itself.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager UIToolTipManager;
        private Jalvinor.Windows.WeblinkToolstripMenuItem weblinkController;
        /// <summary>
        /// Separator and item for the most-recently-used file list in the menu.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mruSeparator;
        private Jalvinor.Windows.MRUToolStripItem mruToolStripItem1;
        private System.Windows.Forms.ToolStripMenuItem printTraceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer PreLoadTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem exportJobToFileToolStripMenuItem;
        private Jalvinor.TRM.OPMEdit.OPMEditorPlus opmEditorPlus1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem withOverlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sideBySide1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sideBySide2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editFiberUnderTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editUserRulesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printOLTSReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        /// <summary>
        /// Folder picker, unlike dlgSaveFile, which picks a file name.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog dlgOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem exportToCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oPMEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInHorizontallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutHorizontallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInVerticallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutVerticallyToolStripMenuItem;
        /// <summary>
        /// Despite the menu-item name, this field and toolStripMenuItem2 and 3 below are
        /// ToolStripSeparator instances.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem unZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aBCursorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem viewToolbarTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ofl2GoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exportSorToCSVToolStripMenuItem;

        /// <summary>
        /// Starts false, as every C# bool field does until assigned.
        /// </summary>
        private bool mbIgnoreEvents;
		/// <summary>
		/// The three TreeItem references start null. Code reading them before assignment must allow
		/// for that.
		/// </summary>
		private TreeItem mSelectedTreeItem;
		private TreeItem mLastTraceItem;
		private TreeItem mLastOLTSItem;
		/// <summary>
		/// Both ints start at zero until set.
		/// </summary>
		private int mnOrigButtonWidth;
		private int mnOrigButtonHeight;
		/// <summary>
		/// Both flags start false until assigned.
		/// </summary>
		private bool mbSaveLastWindowPosition;
		private bool mbHideResultsSelectors;
        /// <summary>
        /// Starts null until a ResultsExplorer is assigned.
        /// </summary>
        private ResultsExplorer mResultsExplorer;

        /// <summary>
        /// RAPI is the OpenNETCF desktop wrapper for the Windows CE Remote API. The field has no
        /// access modifier, so it is private, and it starts null.
        /// </summary>
        RAPI moRapi;
        // State Vars
        USBClassLibrary.USBClass USBPort;
        /// <summary>
        /// Like USBPort above, it is declared without a modifier, so it is private to the class and
        /// begins at its type's default value.
        /// </summary>
        USBClassLibrary.USBClass.DeviceProperties USBDeviceProperties;

        /// <summary>
        /// Private by default and null until assigned.
        /// </summary>
        Zip_Progress zp;

        #endregion //Fields

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose: during finalization the managed components may already
            // be gone. A null check covers forms that never created the container.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component that was added to it.
                components.Dispose();
            }
            // Runs whether or not the container existed, so Form still releases its own handle and
            // child controls. It comes after the container cleanup.
            base.Dispose(disposing);
        }
	}
}
