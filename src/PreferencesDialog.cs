/*
 * Builds the preferences dialog's state from stored settings and writes the user's choices back
 * when OK is clicked. The constructor fills two language lists, then sets the distance-unit
 * buttons and the remaining check boxes and radio buttons. The language lists hold CultureInfo
 * objects: the invariant culture stands for the startup culture, followed by en-US and each
 * specific culture that has a satellite resource file in a subfolder of the startup directory. The
 * two owner-draw handlers render each item by native name. The OK handler saves the settings and,
 * after a confirmation, applies a new program culture.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using Jalvinor.CF;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.Properties;

namespace Jalvinor.TRM
{
	public partial class PreferencesDialog : Form
	{
		/// <summary>
		/// True when the current program-language setting is already covered without a separate
		/// entry (empty or en-US under an en-US startup, or matching an installed satellite
		/// culture); it suppresses the date and number warning label.
		/// </summary>
		private bool mbIncludedLanguageProgram;
		/// <summary>
		/// Same flag as above, for the report-language list.
		/// </summary>
		private bool mbIncludedLanguageReport;
		public PreferencesDialog()
		{
			// InitializeComponent must run first because the steps below write to the controls it
			// creates.
			InitializeComponent();
			UpdateLanguages();
			SetCurrentUnits();
			SetOtherControls();
		}

		/// <summary>
		/// If the stored unit matches none of the cases, the Meters button stays checked as its
		/// default.
		/// </summary>
		private void SetCurrentUnits()
		{
			//Check if the user defined any distance units
			switch (TRMRegistry.DistanceUnits)
			{
				case DistanceUnitTypes.Feet:
					distFeetOptn.Checked = true;
					break;
				case DistanceUnitTypes.Kilofeet:
					distKiloftOptn.Checked = true;
					break;
				case DistanceUnitTypes.Kilometers:
					distKmOptn.Checked = true;
					break;
				case DistanceUnitTypes.Meters:
					distMeterOptn.Checked = true;
					break;
				case DistanceUnitTypes.Miles:
					distMilesOptn.Checked = true;
					break;
			}
		}

		private void UpdateLanguages()
		{
			// Indexes of the items to preselect; 0 remains the choice when no stored culture
			// matches.
			int culturePosition = 0;
			int cultureReportPosition = 0;

			string currentProgramCulture = SettingsBase.GetItem("ProgramCulture");//Global settings
			string currentReportCulture = SettingsBase.GetItem("ReportCulture");//Global settings
			string startupCulture = SettingsBase.GetItem("StartupCulture");//Global settings
			this.mbIncludedLanguageProgram = false;
			this.mbIncludedLanguageReport = false;

			//If the startup culture is not English (US), then include default and English (US)
			if (startupCulture != "en-US")
			{
				// Under a non-en-US startup, index 0 is the invariant culture, which the draw
				// handlers show as the system setting, and index 1 is en-US. For example, with
				// startup fr-FR and ProgramCulture en-US, culturePosition becomes 1.
				listAvailableLangs.Items.Add(CultureInfo.InvariantCulture);
				listAvailableLangs.Items.Add(new CultureInfo("en-US"));
				if (currentProgramCulture == "en-US")
				{
					culturePosition = 1;
				}
			}
			else
			{
				//English is included in all languages, no need to store it in a resource dir
				listAvailableLangs.Items.Add(new CultureInfo("en-US"));
				// Under an en-US startup, en-US is the only fixed entry, so an empty or en-US
				// setting selects index 0 and hides the label.
				this.mbIncludedLanguageProgram = currentProgramCulture.Length == 0 || currentProgramCulture == "en-US";
			}

			//If the startup culture is not English (US), then include default and English
			if (startupCulture != "en-US")
			{
				listReportLangs.Items.Add(CultureInfo.InvariantCulture);
				listReportLangs.Items.Add(new CultureInfo("en-US"));
				if (currentReportCulture == "en-US")
				{
					cultureReportPosition = 1;
				}
			}
			else
			{
				//English is included in all languages, no need to store it in a resource dir
				listReportLangs.Items.Add(new CultureInfo("en-US"));
				this.mbIncludedLanguageReport = currentReportCulture.Length == 0 || currentReportCulture == "en-US";
			}

			//Get installed languages in application's directory
			DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
			// Satellite files are searched by the executable's name plus ".resources.dll" in every
			// direct subfolder.
			string assy = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
			foreach (DirectoryInfo langDir in di.GetDirectories())
			{
				foreach (FileInfo entry in langDir.GetFiles(assy + ".resources.dll"))
				{
					try
					{
						// Any exception while resolving the culture skips that file and continues
						// with the next one.
						CultureInfo cultureEntry = new CultureInfo(TRMRegistry.FindCultureFromAssembly(entry.FullName));
						// Neutral cultures such as a bare language code are left out, so only
						// specific cultures are listed; entries named ru-RU are skipped as well.
						if (!cultureEntry.IsNeutralCulture)
						{
							if (cultureEntry.Name != "ru-RU")
							{
								// Contains keeps a culture that is already listed, such as en-US,
								// from being added a second time.
								if (!listAvailableLangs.Items.Contains(cultureEntry))
								{
									// Items.Add returns the new item's index, which is kept if it
									// matches the stored culture.
									int pos = listAvailableLangs.Items.Add(cultureEntry);
									if (cultureEntry.Name == currentProgramCulture)
									{
										culturePosition = pos;
									}
									// An empty setting means the startup culture is in use;
									// finding its satellite file counts as included.
									if (currentProgramCulture.Length == 0 && cultureEntry.Name == startupCulture)
									{
										this.mbIncludedLanguageProgram = true;
									}
								}
								if (!listReportLangs.Items.Contains(cultureEntry))
								{
									int pos = listReportLangs.Items.Add(cultureEntry);
									if (cultureEntry.Name == currentReportCulture)
									{
										cultureReportPosition = pos;
									}
									if (currentReportCulture.Length == 0 && cultureEntry.Name == startupCulture)
									{
										this.mbIncludedLanguageReport = true;
									}
								}
							}//if ru-RU
						}//N-Culture
					}//try
					catch
					{
					}//catch
				}//dll
			}//directories

			//If we are using the "only installed languages", then is there an
			//  entry in the list that is not also compiled in the EXE?
			this.lblDateAndNumberProgram.Visible = !this.mbIncludedLanguageProgram && culturePosition == 0;
			// The label shows only when nothing matched the stored culture or the invariant entry
			// is chosen, and the culture is not otherwise included.
			this.lblDateAndNumberReport.Visible = !this.mbIncludedLanguageReport && cultureReportPosition == 0;

			if (culturePosition >= 0)
			{
				// Setting SelectedIndex raises SelectedIndexChanged, which recomputes the label's
				// visibility.
				listAvailableLangs.SelectedIndex = culturePosition;
			}
			if (cultureReportPosition >= 0)
			{
				listReportLangs.SelectedIndex = cultureReportPosition;
			}
		}

		private void SetOtherControls()
		{
			// The value is lowercased, so any stored value starting with "t" counts as checked.
			bool save = SettingsBase.GetItem("SaveLastWindowPosition", "false").ToLower().StartsWith("t");
			this.chkSaveWindowPosition.Checked = save;

			bool hide = SettingsBase.GetItem("HideResultsSelectors", "false").ToLower().StartsWith("t");
			this.chkHideResultsSelectors.Checked = hide;

			bool unzoomed = SettingsBase.GetItem("PrintUnzoomed", "false").ToLower().StartsWith("t");
			this.chkPrintUnzoomed.Checked = unzoomed;

			// If the stored value is not Always, Prompt or Never, every one of the three buttons
			// ends up unchecked.
			string rule = SettingsBase.GetItem("SaveNewRules", "Prompt");
			this.rbSaveEditableRulesAlways.Checked = (rule == "Always");
			this.rbSaveEditableRulesPrompt.Checked = (rule == "Prompt");
			this.rbSaveEditableRulesNever.Checked = (rule == "Never");
		}

		private void listAvailableLangs_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index is -1 when a draw happens with no item, so nothing is painted then.
			if (e.Index >= 0)
			{
				string nativeName = string.Empty;
				if ((CultureInfo)listReportLangs.Items[e.Index] == CultureInfo.InvariantCulture)
				{
					// The startup culture is read again on every draw to label the invariant entry
					// with its native name.
					string startupCulture = SettingsBase.GetItem("StartupCulture");//Global settings
					CultureInfo cultureStartup = new CultureInfo(startupCulture);
					nativeName = string.Format(Resources.System_Settings, cultureStartup.NativeName);
				}
				else
				{
					nativeName = ((CultureInfo)listAvailableLangs.Items[e.Index]).NativeName;
				}
				e.DrawBackground();
				using (Brush myBrush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(nativeName, e.Font, myBrush, new PointF(e.Bounds.X, e.Bounds.Y));
			}
		}

		private void listReportLangs_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				string nativeName = string.Empty;
				if ((CultureInfo)listReportLangs.Items[e.Index] == CultureInfo.InvariantCulture)
				{
					string startupCulture = SettingsBase.GetItem("StartupCulture");//Global settings
					CultureInfo cultureStartup = new CultureInfo(startupCulture);
					nativeName = string.Format(Resources.System_Settings, cultureStartup.NativeName);
				}
				else
				{
					nativeName = ((CultureInfo)listReportLangs.Items[e.Index]).NativeName;
				}
				e.DrawBackground();
				using (Brush myBrush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(nativeName, e.Font, myBrush, new PointF(e.Bounds.X, e.Bounds.Y));
			}
		}

		/// <summary>
		/// Because btnOK carries DialogResult.OK, the dialog closes after this handler returns.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// The program culture is saved only when the choice differs from both the running
			// thread's culture and the stored setting.
			string previousProgramCulture = CultureInfo.CurrentCulture.Name;//From current thread
			string startupCulture = SettingsBase.GetItem("StartupCulture");//Global settings
			CultureInfo cultureStartup = new CultureInfo(startupCulture);

			//Check if there are new culture settings (program)
			if (listAvailableLangs.SelectedIndex > -1)
			{
				string currentUserCulture = SettingsBase.GetItem("ProgramCulture");//User settings
				string newUserCulture = ((CultureInfo)listAvailableLangs.Items[listAvailableLangs.SelectedIndex]).Name;
				if (previousProgramCulture != newUserCulture && currentUserCulture != newUserCulture)
				{
					//If we are about to change the language, then the user should receive a
					//  warning that existing data may be improperly formatted in the main UI list (with undefined numbering patterns)
					if (MessageBox.Show(Resources.Warn_ChangeCulture, Resources.Warn_UpdateLang_Header, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						// If the user answers No, the program culture keeps its old value, but the
						// steps below still save everything else.
						SettingsBase.SetItem("ProgramCulture", ((CultureInfo)listAvailableLangs.Items[listAvailableLangs.SelectedIndex]).Name);
						Program.Restart();
					}
				}
			}

			//Check if there are new culture settings (Report)
			if (listReportLangs.SelectedIndex > -1)
			{
				string currentReportCulture = SettingsBase.GetItem("ReportCulture");//User settings
				string newReportCulture = ((CultureInfo)listReportLangs.Items[listReportLangs.SelectedIndex]).Name;
				// Unlike the program culture, a new report culture is saved with no prompt.
				if (currentReportCulture != newReportCulture)
				{
					SettingsBase.SetItem("ReportCulture", ((CultureInfo)listReportLangs.Items[listReportLangs.SelectedIndex]).Name);
				}
			}

			//Save distance units
			if (distMeterOptn.Checked)
			{
				// Only one button in the group is checked at a time, so the first match gives the
				// unit to save.
				TRMRegistry.DistanceUnits = DistanceUnitTypes.Meters;
			}
			else if (distFeetOptn.Checked)
			{
				TRMRegistry.DistanceUnits = DistanceUnitTypes.Feet;
			}
			else if (distKiloftOptn.Checked)
			{
				TRMRegistry.DistanceUnits = DistanceUnitTypes.Kilofeet;
			}
			else if (distKmOptn.Checked)
			{
				TRMRegistry.DistanceUnits = DistanceUnitTypes.Kilometers;
			}
			else if (distMilesOptn.Checked)
			{
				TRMRegistry.DistanceUnits = DistanceUnitTypes.Miles;
			}

			// Booleans are stored as the strings "true" and "false", which SetOtherControls reads
			// back by their first letter.
			SettingsBase.SetItem("SaveLastWindowPosition", chkSaveWindowPosition.Checked ? "true" : "false");
			SettingsBase.SetItem("HideResultsSelectors", chkHideResultsSelectors.Checked ? "true" : "false");
			SettingsBase.SetItem("PrintUnzoomed", chkPrintUnzoomed.Checked ? "true" : "false");

			string toSave = string.Empty;
			if(rbSaveEditableRulesAlways.Checked)
			{
				toSave = "Always";
			}
			else if(rbSaveEditableRulesPrompt.Checked)
			{
				toSave = "Prompt";
			}
			else if(rbSaveEditableRulesNever.Checked)
			{
				toSave = "Never";
			}

			SettingsBase.SetItem("SaveNewRules", toSave);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		private void listAvailableLangs_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Refresh repaints the owner-drawn items so the highlight follows the new selection.
			this.Refresh();
			// Index 0 is en-US under an en-US startup, so the name check hides the label there;
			// the invariant entry's empty name passes the check.
			this.lblDateAndNumberProgram.Visible = !this.mbIncludedLanguageProgram
				&& this.listAvailableLangs.SelectedIndex == 0
				&& ((CultureInfo)this.listAvailableLangs.Items[this.listAvailableLangs.SelectedIndex]).Name != "en-US";
		}

		private void listReportLangs_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Refresh();
			// Mirrors the program-list rule for the report list, using mbIncludedLanguageReport.
			this.lblDateAndNumberReport.Visible = !this.mbIncludedLanguageReport
				&& this.listReportLangs.SelectedIndex == 0
				&& ((CultureInfo)this.listReportLangs.Items[this.listReportLangs.SelectedIndex]).Name != "en-US";
		}
	}//PreferencesDialog class
}//namespace
