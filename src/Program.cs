/*
 * Starts the desktop application and runs its startup sequence. Main counts processes that share
 * the product name, then sets up exception logging, UI-thread error handling and the saved
 * culture. On newer Windows it offers, once per product version, to copy the bundled sample data
 * into a writable folder the user picks. It then loads the license file, may show a nag screen or
 * the license wizard, and opens MainForm only when no license is still required. Restart delays
 * Application.Restart through a UI timer.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Jalvinor.SoftwareLicensing;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.IO;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.Properties;
using Jalvinor.TRM.License.Wizard;

namespace Jalvinor.TRM
{
    internal static class Program
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread's message loop, so it only fires
        /// while that loop is running.
        /// </summary>
        private static readonly System.Windows.Forms.Timer RestartTimer = new System.Windows.Forms.Timer(); 

        /// <summary>
        /// The process count includes the current process, so with one other instance running the
        /// count is 2 and startup continues; with two others it is 3 and Main returns without
        /// showing anything.
        /// </summary>
        private const int ONLY_INSTANCE_COUNT = 2;
        private const string SETTING_STARTUP_CULTURE = "StartupCulture";
        private const string SETTING_SAMPLES_COPIED = "Samples Version Copied";
        private const string SETTING_LAST_PATH = "LastPath";
        private const string SETTING_CULTURE = "ProgramCulture";
        private const string COMMON_LICENSE_FILE = "trm.lic";

        /// <summary>
        /// Each read asks the Licenser singleton again instead of caching, so reads made after the
        /// wizard runs get whatever license is current then.
        /// </summary>
        private static JalvinorSoftwareLicense SoftwareLicense
        {
            get { return Licenser.Instance.GetCurrentLicense(); }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process[] thisProcess = Process.GetProcessesByName(Application.ProductName);
            // This is assigned before the instance check, so it is set even when Main exits early.
            EnhancedAutoEvents.AlgorithmSettingsPath = Application.UserAppDataPath;
            
            if (thisProcess.Length <= ONLY_INSTANCE_COUNT)
            {
                ExceptionLogger.DefLogFile = Path.Combine(Application.UserAppDataPath, @"ExceptionLog.xml");

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ThreadException +=
                    new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

                try
                {
                    // The culture is recorded before SetCulture can change it. If culture setup
                    // throws, the error is logged and startup continues with the thread's current
                    // culture.
                    SettingsBase.SetItem(SETTING_STARTUP_CULTURE, Application.CurrentCulture.Name);
                    SetCulture();
                }
                catch (Exception e)
                {
                    ExceptionLogger.AddToDefLog(e);
                }

                //Windows Vista and more recent use file virtualization: TFS# 17299
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    // The stored version acts as a once-per-version flag, so the first run and
                    // each upgrade see a different value.
                    string sCopiedVer = SettingsBase.GetItem(SETTING_SAMPLES_COPIED);
                    string sCurVer = Application.ProductVersion;

                    if (sCopiedVer != sCurVer)
                    {
                        // The new version is saved before the user answers, so declining or
                        // cancelling is not asked again until the version changes.
                        SettingsBase.SetItem(SETTING_SAMPLES_COPIED, sCurVer);

                        if (MessageBox.Show(Resources.Vista_Copy_Message, Resources.Vista_Warning,
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            //The user should select the folder where the
                            //sample folder will be copied to. This can not
                            //be \Program Files\
                            FolderBrowserDialog dlgSelCopy = new FolderBrowserDialog();
                            dlgSelCopy.RootFolder = Environment.SpecialFolder.Personal;
                            dlgSelCopy.SelectedPath = Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                @"Jalvinor Sample Data"
                            );

                            // sCreatedFolder holds the default folder only if this code just
                            // created it, so it can be removed later; an empty value means the
                            // folder already existed and must be left alone.
                            string sCreatedFolder = dlgSelCopy.SelectedPath;

                            if (!Directory.Exists(dlgSelCopy.SelectedPath))
                            {
                                Directory.CreateDirectory(dlgSelCopy.SelectedPath);
                            }
                            else
                            {
                                sCreatedFolder = string.Empty;
                            }

                            //This will be true until the user selects a valid directory.
                            bool bTryAgain = true;

                            // Choosing OK on a writable folder ends the loop. OK on a folder that
                            // fails the probe shows the dialog again. Cancel removes the created
                            // default folder and breaks with bTryAgain still true, which skips the
                            // copy.
                            while (bTryAgain)
                            {
                                if (dlgSelCopy.ShowDialog() == DialogResult.OK)
                                {
                                    //now lets try to write to the folder and if that fails
                                    //just move on.
                                    try
                                    {
                                        // This is a write probe: a "dt" subfolder is created and
                                        // then deleted. Any exception leaves bTryAgain true.
                                        string sTestDir = Path.Combine(dlgSelCopy.SelectedPath, "dt");
                                        Directory.CreateDirectory(sTestDir);
                                        //Clean up.
                                        Directory.Delete(sTestDir);

                                        bTryAgain = false;
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    if (sCreatedFolder.Length > 0)
                                    {
                                        // Without the recursive flag, Directory.Delete only
                                        // succeeds on an empty folder, which a freshly created
                                        // default folder is.
                                        Directory.Delete(sCreatedFolder);
                                    }
                                    break;
                                }
                            }

                            if (!bTryAgain)
                            {
                                //Remove the created folder since it will be reflected in the copy.
                                if (sCreatedFolder.Length > 0 && dlgSelCopy.SelectedPath != sCreatedFolder)
                                {
                                    // If the user picked a different folder, the unused default is
                                    // removed. If they kept the default, it stays as the copy
                                    // target.
                                    Directory.Delete(sCreatedFolder);
                                }

                                // The source is the "Sample Data" folder next to the executable.
                                string sSampleData = Path.Combine(
                                    Path.GetDirectoryName(Application.ExecutablePath), @"Sample Data");
                                string sExamplesDir = dlgSelCopy.SelectedPath;

                                try
                                {
                                    // A failed copy is swallowed. LastPath is saved only when the
                                    // whole copy succeeds.
                                    CopyDirectory(sSampleData, sExamplesDir);

                                    // The trailing separator is kept in the stored path.
                                    SettingsBase.SetItem(SETTING_LAST_PATH, sExamplesDir + Path.DirectorySeparatorChar);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                //Load the license files into the Licenser
                try
                {
                    // Only the first two version parts are used, so 3.1.x.y becomes "3.1".
                    var v = Assembly.GetExecutingAssembly().GetName().Version;
                    string version = v.Major.ToString(Application.CurrentCulture) + @"." +
                                     v.Minor.ToString(Application.CurrentCulture);

                    // CommonAppDataPath ends in a product-version folder. Taking its parent places
                    // trm.lic in a folder shared by all versions.
                    var sPath = Path.GetDirectoryName(Application.CommonAppDataPath);
                    if (!string.IsNullOrEmpty(sPath))
                    {
                        Licenser.Instance.LicenseFilePath = Path.Combine(sPath, COMMON_LICENSE_FILE);
                        // If loading fails, the error is logged and SoftwareLicense is still read
                        // below.
                        Licenser.Instance.GetProductLicense("trm", version, true);
                    }
                }
                catch (Exception e)
                {
                    ExceptionLogger.AddToDefLog(e);
                }

                //if the license wizard is shown, don't bother with the "DisplayPreview" mode nag.
                if (SetupNagScreen() || SoftwareLicense.LicenseRequired)
                {
                    // SetupNagScreen runs first. If it returns true, the wizard opens without
                    // checking LicenseRequired; otherwise the wizard opens only when a license is
                    // required.
                    TRMLicenseWizardForm.ShowWizard();
                }

                try
                {
                    //If a trial license has expired and they don't enter an acceptable license
                    //then there is no point in going into the program because whatever functions
                    //are malfunctioning will end up crashing the program later.
                    if (!SoftwareLicense.LicenseRequired)
                    {
                        // LicenseRequired is read again after the wizard. If it is still true,
                        // Main returns and the process ends without a main form.
                        Application.Run(new MainForm());
                    }
                }
                catch (Exception e)
                {
                    // An exception that escapes Application.Run gets a generic message and is
                    // logged, and then Main returns.
                    MessageBox.Show(Resources.Error_Generic, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    ExceptionLogger.AddToDefLog(e);
                }
            }
        }

        /// <summary>
        /// Returns true only when a nag screen was actually shown and the user answered Yes.
        /// Perpetual, invalid or expired licenses return false without showing anything.
        /// </summary>
        private static bool SetupNagScreen()
        {
            if (SoftwareLicense.IsPerpetual)
                return false;

            if (!SoftwareLicense.IsValid || SoftwareLicense.IsExpired)
                return false;

            //Case 24929:  Show Nag Screen? for evaluation licenses.
            var nagScreen = new LicenseNagScreen
            {
                DisplayMode = LicenseManager.CurrentNagType()
            };
            // Because of the short-circuit, the dialog is never shown when the mode is
            // DisplayNone.
            return nagScreen.DisplayMode != NagDisplayModes.DisplayNone &&
                   nagScreen.ShowDialog() == DialogResult.Yes;
        }

        /// <summary>
        /// Copies the source tree into the destination recursively, overwriting any existing files
        /// with the same names.
        /// </summary>
        private static void CopyDirectory(string sSource, string sDestination)
        {
            string[] fileList = Directory.GetFiles(sSource);

            for (int i = 0; i < fileList.Length; i++)
            {
                // The destination is only created inside the file loop, so empty leaf folders are
                // not recreated. A folder that holds only subfolders still appears, because
                // CreateDirectory at a deeper level builds all missing parents.
                if (!Directory.Exists(sDestination))
                {
                    Directory.CreateDirectory(sDestination);
                }

                string sFileName = Path.GetFileName(fileList[i]);
                string dstFilePath = Path.Combine(sDestination, sFileName);

                // Overwrite is true, so rerunning over an earlier copy replaces files instead of
                // throwing.
                File.Copy(fileList[i], dstFilePath, true);
                //Files in program data are read only so we need to make sure the copied ones are 
                //editable.
                File.SetAttributes(dstFilePath, FileAttributes.Archive);
            }

            string[] directoryList = Directory.GetDirectories(sSource);

            for (int j = 0; j < directoryList.Length; j++)
            {
                string sDirName = Path.GetFileName(directoryList[j]);
                // The recursion depth follows the depth of the source tree.
                CopyDirectory(directoryList[j], Path.Combine(sDestination, sDirName));
            }
        }

        public static void SetCulture()
        {
            // An empty setting leaves the thread culture unchanged; the UI culture is only aligned
            // with it.
            string CultureName = SettingsBase.GetItem(SETTING_CULTURE);
            //Make sure the UI is set to match (in case the user changes the CurrentThread.CurrentCulture
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            if (CultureName.Length > 0)
            {
                // An unknown culture name makes the CultureInfo constructor throw. From Main that
                // exception is caught and logged.
                CultureInfo ThreadCulture = new CultureInfo(CultureName);
                // Neutral names such as "de" are rejected, while specific names such as "de-DE"
                // are applied to both culture properties.
                if (!ThreadCulture.IsNeutralCulture)
                {
                    Thread.CurrentThread.CurrentUICulture = ThreadCulture;
                    Thread.CurrentThread.CurrentCulture = ThreadCulture;
                }
                else
                {
                    // After this message the thread keeps the culture set just above.
                    MessageBox.Show(Resources.Message_CultureInvalid);
                }
            }
        }

        /// <summary>
        /// The exception is logged and a generic message is shown, then the message loop continues.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionLogger.AddToDefLog(e.Exception);
            MessageBox.Show(string.Format("{0} has encountered an error. If the problem persists, please contact Technical Support.", Application.ProductName),
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        internal static void Restart()
        {
            // The Tick handler is attached once however often this is called, so one tick restarts
            // the program once.
            RestartTimer.Tick -= RestartTimer_Tick;
            RestartTimer.Tick += RestartTimer_Tick;
            // The restart runs 2000 ms after the last call, on the UI thread.
            RestartTimer.Interval = 2000;
            RestartTimer.Enabled = true;
        }

        private static void RestartTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so it cannot tick again while Application.Restart shuts
            // the application down.
            RestartTimer.Enabled = false;
            Application.Restart();
        }
    }
}
