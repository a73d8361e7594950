namespace Jalvinor.TRM
{
	partial class PreferencesDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDateAndNumberReport = new System.Windows.Forms.Label();
			this.lblDateAndNumberProgram = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.listReportLangs = new System.Windows.Forms.ListBox();
			this.listAvailableLangs = new System.Windows.Forms.ListBox();
			this.distanceOptn = new System.Windows.Forms.GroupBox();
			this.distFeetOptn = new System.Windows.Forms.RadioButton();
			this.distKiloftOptn = new System.Windows.Forms.RadioButton();
			this.distMilesOptn = new System.Windows.Forms.RadioButton();
			this.distMeterOptn = new System.Windows.Forms.RadioButton();
			this.distKmOptn = new System.Windows.Forms.RadioButton();
			this.chkSaveWindowPosition = new System.Windows.Forms.CheckBox();
			this.chkHideResultsSelectors = new System.Windows.Forms.CheckBox();
			this.chkPrintUnzoomed = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbSaveEditableRulesNever = new System.Windows.Forms.RadioButton();
			this.rbSaveEditableRulesPrompt = new System.Windows.Forms.RadioButton();
			this.rbSaveEditableRulesAlways = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.distanceOptn.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.lblDateAndNumberReport);
			this.groupBox1.Controls.Add(this.lblDateAndNumberProgram);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.listReportLangs);
			this.groupBox1.Controls.Add(this.listAvailableLangs);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblDateAndNumberReport
			// 
			this.lblDateAndNumberReport.AccessibleDescription = null;
			this.lblDateAndNumberReport.AccessibleName = null;
			resources.ApplyResources(this.lblDateAndNumberReport, "lblDateAndNumberReport");
			this.lblDateAndNumberReport.Font = null;
			this.lblDateAndNumberReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblDateAndNumberReport.Name = "lblDateAndNumberReport";
			// 
			// lblDateAndNumberProgram
			// 
			this.lblDateAndNumberProgram.AccessibleDescription = null;
			this.lblDateAndNumberProgram.AccessibleName = null;
			resources.ApplyResources(this.lblDateAndNumberProgram, "lblDateAndNumberProgram");
			this.lblDateAndNumberProgram.Font = null;
			this.lblDateAndNumberProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblDateAndNumberProgram.Name = "lblDateAndNumberProgram";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// listReportLangs
			// 
			this.listReportLangs.AccessibleDescription = null;
			this.listReportLangs.AccessibleName = null;
			resources.ApplyResources(this.listReportLangs, "listReportLangs");
			this.listReportLangs.BackgroundImage = null;
			this.listReportLangs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listReportLangs.Font = null;
			this.listReportLangs.FormattingEnabled = true;
			this.listReportLangs.Name = "listReportLangs";
			this.listReportLangs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listReportLangs_DrawItem);
			this.listReportLangs.SelectedIndexChanged += new System.EventHandler(this.listReportLangs_SelectedIndexChanged);
			// 
			// listAvailableLangs
			// 
			this.listAvailableLangs.AccessibleDescription = null;
			this.listAvailableLangs.AccessibleName = null;
			resources.ApplyResources(this.listAvailableLangs, "listAvailableLangs");
			this.listAvailableLangs.BackgroundImage = null;
			this.listAvailableLangs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listAvailableLangs.Font = null;
			this.listAvailableLangs.FormattingEnabled = true;
			this.listAvailableLangs.Name = "listAvailableLangs";
			this.listAvailableLangs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listAvailableLangs_DrawItem);
			this.listAvailableLangs.SelectedIndexChanged += new System.EventHandler(this.listAvailableLangs_SelectedIndexChanged);
			// 
			// distanceOptn
			// 
			this.distanceOptn.AccessibleDescription = null;
			this.distanceOptn.AccessibleName = null;
			resources.ApplyResources(this.distanceOptn, "distanceOptn");
			this.distanceOptn.BackgroundImage = null;
			this.distanceOptn.Controls.Add(this.distFeetOptn);
			this.distanceOptn.Controls.Add(this.distKiloftOptn);
			this.distanceOptn.Controls.Add(this.distMilesOptn);
			this.distanceOptn.Controls.Add(this.distMeterOptn);
			this.distanceOptn.Controls.Add(this.distKmOptn);
			this.distanceOptn.Font = null;
			this.distanceOptn.Name = "distanceOptn";
			this.distanceOptn.TabStop = false;
			// 
			// distFeetOptn
			// 
			this.distFeetOptn.AccessibleDescription = null;
			this.distFeetOptn.AccessibleName = null;
			resources.ApplyResources(this.distFeetOptn, "distFeetOptn");
			this.distFeetOptn.BackgroundImage = null;
			this.distFeetOptn.Font = null;
			this.distFeetOptn.Name = "distFeetOptn";
			// 
			// distKiloftOptn
			// 
			this.distKiloftOptn.AccessibleDescription = null;
			this.distKiloftOptn.AccessibleName = null;
			resources.ApplyResources(this.distKiloftOptn, "distKiloftOptn");
			this.distKiloftOptn.BackgroundImage = null;
			this.distKiloftOptn.Font = null;
			this.distKiloftOptn.Name = "distKiloftOptn";
			// 
			// distMilesOptn
			// 
			this.distMilesOptn.AccessibleDescription = null;
			this.distMilesOptn.AccessibleName = null;
			resources.ApplyResources(this.distMilesOptn, "distMilesOptn");
			this.distMilesOptn.BackgroundImage = null;
			this.distMilesOptn.Font = null;
			this.distMilesOptn.Name = "distMilesOptn";
			// 
			// distMeterOptn
			// 
			this.distMeterOptn.AccessibleDescription = null;
			this.distMeterOptn.AccessibleName = null;
			resources.ApplyResources(this.distMeterOptn, "distMeterOptn");
			this.distMeterOptn.BackgroundImage = null;
			this.distMeterOptn.Checked = true;
			this.distMeterOptn.Font = null;
			this.distMeterOptn.Name = "distMeterOptn";
			this.distMeterOptn.TabStop = true;
			// 
			// distKmOptn
			// 
			this.distKmOptn.AccessibleDescription = null;
			this.distKmOptn.AccessibleName = null;
			resources.ApplyResources(this.distKmOptn, "distKmOptn");
			this.distKmOptn.BackgroundImage = null;
			this.distKmOptn.Font = null;
			this.distKmOptn.Name = "distKmOptn";
			// 
			// chkSaveWindowPosition
			// 
			this.chkSaveWindowPosition.AccessibleDescription = null;
			this.chkSaveWindowPosition.AccessibleName = null;
			resources.ApplyResources(this.chkSaveWindowPosition, "chkSaveWindowPosition");
			this.chkSaveWindowPosition.BackgroundImage = null;
			this.chkSaveWindowPosition.Font = null;
			this.chkSaveWindowPosition.Name = "chkSaveWindowPosition";
			this.chkSaveWindowPosition.UseVisualStyleBackColor = true;
			// 
			// chkHideResultsSelectors
			// 
			this.chkHideResultsSelectors.AccessibleDescription = null;
			this.chkHideResultsSelectors.AccessibleName = null;
			resources.ApplyResources(this.chkHideResultsSelectors, "chkHideResultsSelectors");
			this.chkHideResultsSelectors.BackgroundImage = null;
			this.chkHideResultsSelectors.Font = null;
			this.chkHideResultsSelectors.Name = "chkHideResultsSelectors";
			this.chkHideResultsSelectors.UseVisualStyleBackColor = true;
			// 
			// chkPrintUnzoomed
			// 
			this.chkPrintUnzoomed.AccessibleDescription = null;
			this.chkPrintUnzoomed.AccessibleName = null;
			resources.ApplyResources(this.chkPrintUnzoomed, "chkPrintUnzoomed");
			this.chkPrintUnzoomed.BackgroundImage = null;
			this.chkPrintUnzoomed.Font = null;
			this.chkPrintUnzoomed.Name = "chkPrintUnzoomed";
			this.chkPrintUnzoomed.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.rbSaveEditableRulesNever);
			this.groupBox2.Controls.Add(this.rbSaveEditableRulesPrompt);
			this.groupBox2.Controls.Add(this.rbSaveEditableRulesAlways);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// rbSaveEditableRulesNever
			// 
			this.rbSaveEditableRulesNever.AccessibleDescription = null;
			this.rbSaveEditableRulesNever.AccessibleName = null;
			resources.ApplyResources(this.rbSaveEditableRulesNever, "rbSaveEditableRulesNever");
			this.rbSaveEditableRulesNever.BackgroundImage = null;
			this.rbSaveEditableRulesNever.Font = null;
			this.rbSaveEditableRulesNever.Name = "rbSaveEditableRulesNever";
			this.rbSaveEditableRulesNever.UseVisualStyleBackColor = true;
			// 
			// rbSaveEditableRulesPrompt
			// 
			this.rbSaveEditableRulesPrompt.AccessibleDescription = null;
			this.rbSaveEditableRulesPrompt.AccessibleName = null;
			resources.ApplyResources(this.rbSaveEditableRulesPrompt, "rbSaveEditableRulesPrompt");
			this.rbSaveEditableRulesPrompt.BackgroundImage = null;
			this.rbSaveEditableRulesPrompt.Checked = true;
			this.rbSaveEditableRulesPrompt.Font = null;
			this.rbSaveEditableRulesPrompt.Name = "rbSaveEditableRulesPrompt";
			this.rbSaveEditableRulesPrompt.TabStop = true;
			this.rbSaveEditableRulesPrompt.UseVisualStyleBackColor = true;
			// 
			// rbSaveEditableRulesAlways
			// 
			this.rbSaveEditableRulesAlways.AccessibleDescription = null;
			this.rbSaveEditableRulesAlways.AccessibleName = null;
			resources.ApplyResources(this.rbSaveEditableRulesAlways, "rbSaveEditableRulesAlways");
			this.rbSaveEditableRulesAlways.BackgroundImage = null;
			this.rbSaveEditableRulesAlways.Font = null;
			this.rbSaveEditableRulesAlways.Name = "rbSaveEditableRulesAlways";
			this.rbSaveEditableRulesAlways.UseVisualStyleBackColor = true;
			// 
			// PreferencesDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.chkPrintUnzoomed);
			this.Controls.Add(this.chkHideResultsSelectors);
			this.Controls.Add(this.chkSaveWindowPosition);
			this.Controls.Add(this.distanceOptn);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreferencesDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.distanceOptn.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listReportLangs;
		private System.Windows.Forms.ListBox listAvailableLangs;
		private System.Windows.Forms.GroupBox distanceOptn;
		private System.Windows.Forms.RadioButton distFeetOptn;
		private System.Windows.Forms.RadioButton distKiloftOptn;
		private System.Windows.Forms.RadioButton distMilesOptn;
		private System.Windows.Forms.RadioButton distMeterOptn;
		private System.Windows.Forms.RadioButton distKmOptn;
		private System.Windows.Forms.CheckBox chkSaveWindowPosition;
		private System.Windows.Forms.CheckBox chkHideResultsSelectors;
		private System.Windows.Forms.CheckBox chkPrintUnzoomed;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbSaveEditableRulesNever;
		private System.Windows.Forms.RadioButton rbSaveEditableRulesPrompt;
		private System.Windows.Forms.RadioButton rbSaveEditableRulesAlways;
		private System.Windows.Forms.Label lblDateAndNumberProgram;
		private System.Windows.Forms.Label lblDateAndNumberReport;
	}
}
