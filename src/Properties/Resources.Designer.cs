namespace Jalvinor.TRM.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalvinor.TRM.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LANLADOR_FINAL {
            get {
                object obj = ResourceManager.GetObject("LANLADOR_FINAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AT_Button {
            get {
                object obj = ResourceManager.GetObject("AT_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ATD {
            get {
                object obj = ResourceManager.GetObject("ATD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BatchEditor {
            get {
                object obj = ResourceManager.GetObject("BatchEditor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string BtnTest {
            get {
                return ResourceManager.GetString("BtnTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_About {
            get {
                return ResourceManager.GetString("btnText_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_BatchEdit {
            get {
                return ResourceManager.GetString("btnText_BatchEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_Exit {
            get {
                return ResourceManager.GetString("btnText_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_LastReport {
            get {
                return ResourceManager.GetString("btnText_LastReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_OLTSEditor {
            get {
                return ResourceManager.GetString("btnText_OLTSEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_OTDRTraceViewer {
            get {
                return ResourceManager.GetString("btnText_OTDRTraceViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_ReportWizard {
            get {
                return ResourceManager.GetString("btnText_ReportWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_Settings {
            get {
                return ResourceManager.GetString("btnText_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string btnText_ViewResults {
            get {
                return ResourceManager.GetString("btnText_ViewResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CannotOpenErrorLogCaption {
            get {
                return ResourceManager.GetString("CannotOpenErrorLogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CannotOpenErrorLogMessage {
            get {
                return ResourceManager.GetString("CannotOpenErrorLogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CouldNotDeleteCaption {
            get {
                return ResourceManager.GetString("CouldNotDeleteCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CouldNotDeleteMessage {
            get {
                return ResourceManager.GetString("CouldNotDeleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CreateEmailError {
            get {
                return ResourceManager.GetString("CreateEmailError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CreateEmailErrorCaption {
            get {
                return ResourceManager.GetString("CreateEmailErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cursors {
            get {
                object obj = ResourceManager.GetObject("Cursors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DeletedErrorLogCaption {
            get {
                return ResourceManager.GetString("DeletedErrorLogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DeletedErrorLogMessage {
            get {
                return ResourceManager.GetString("DeletedErrorLogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Do_You_Wish_To_Continue {
            get {
                return ResourceManager.GetString("Do_You_Wish_To_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Do_You_Wish_To_Continue2 {
            get {
                return ResourceManager.GetString("Do_You_Wish_To_Continue2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_ConfigFileNotFound {
            get {
                return ResourceManager.GetString("Error_ConfigFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_Generic {
            get {
                return ResourceManager.GetString("Error_Generic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InitUserGuides {
            get {
                return ResourceManager.GetString("Error_InitUserGuides", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InitWeblinks {
            get {
                return ResourceManager.GetString("Error_InitWeblinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InitWeblinksTitle {
            get {
                return ResourceManager.GetString("Error_InitWeblinksTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidCableName {
            get {
                return ResourceManager.GetString("Error_InvalidCableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidCableName_Title {
            get {
                return ResourceManager.GetString("Error_InvalidCableName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidEnd1Name {
            get {
                return ResourceManager.GetString("Error_InvalidEnd1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidEnd1Name_Title {
            get {
                return ResourceManager.GetString("Error_InvalidEnd1Name_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidEnd2Name {
            get {
                return ResourceManager.GetString("Error_InvalidEnd2Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidEnd2Name_Title {
            get {
                return ResourceManager.GetString("Error_InvalidEnd2Name_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidJobName {
            get {
                return ResourceManager.GetString("Error_InvalidJobName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidJobName_Title {
            get {
                return ResourceManager.GetString("Error_InvalidJobName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_InvalidRoute_Title {
            get {
                return ResourceManager.GetString("Error_InvalidRoute_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_LaunchWeblink {
            get {
                return ResourceManager.GetString("Error_LaunchWeblink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_MalformedCable {
            get {
                return ResourceManager.GetString("Error_MalformedCable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_MalformedJob {
            get {
                return ResourceManager.GetString("Error_MalformedJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_MalformedRoute {
            get {
                return ResourceManager.GetString("Error_MalformedRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_NoFilesFoundToExport {
            get {
                return ResourceManager.GetString("Error_NoFilesFoundToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_NoOTDRTracesFound {
            get {
                return ResourceManager.GetString("Error_NoOTDRTracesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_OFL2Go {
            get {
                return ResourceManager.GetString("Error_OFL2Go", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_Ofl2GoEdit {
            get {
                return ResourceManager.GetString("Error_Ofl2GoEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_RestartWarning {
            get {
                return ResourceManager.GetString("Error_RestartWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_SelectFiberWithOTDRTraces {
            get {
                return ResourceManager.GetString("Error_SelectFiberWithOTDRTraces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Error_Title_OFL2Go {
            get {
                return ResourceManager.GetString("Error_Title_OFL2Go", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ErrorLogEmailBody {
            get {
                return ResourceManager.GetString("ErrorLogEmailBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ErrorLogEmailSubject {
            get {
                return ResourceManager.GetString("ErrorLogEmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ErrorLogFoundMessage {
            get {
                return ResourceManager.GetString("ErrorLogFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Exceptions_BatchExport {
            get {
                return ResourceManager.GetString("Exceptions_BatchExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Exceptions_InBatchExportFiles {
            get {
                return ResourceManager.GetString("Exceptions_InBatchExportFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HorizIn {
            get {
                object obj = ResourceManager.GetObject("HorizIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HorizOut {
            get {
                object obj = ResourceManager.GetObject("HorizOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LastReport {
            get {
                object obj = ResourceManager.GetObject("LastReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MainForm_CheckDataSave_AT_OPM {
            get {
                return ResourceManager.GetString("MainForm_CheckDataSave_AT_OPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MainForm_CheckDataSave_OPM {
            get {
                return ResourceManager.GetString("MainForm_CheckDataSave_OPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MainForm_CheckDataSave_Trace {
            get {
                return ResourceManager.GetString("MainForm_CheckDataSave_Trace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Message_ConversionComplete {
            get {
                return ResourceManager.GetString("Message_ConversionComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Message_ConversionCompleteWithErrors {
            get {
                return ResourceManager.GetString("Message_ConversionCompleteWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Message_ConvertFileWarning {
            get {
                return ResourceManager.GetString("Message_ConvertFileWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Message_CultureInvalid {
            get {
                return ResourceManager.GetString("Message_CultureInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Message_InvalidFile {
            get {
                return ResourceManager.GetString("Message_InvalidFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Message_UnknownFilenameFormat {
            get {
                return ResourceManager.GetString("Message_UnknownFilenameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string NoBackupsCaption {
            get {
                return ResourceManager.GetString("NoBackupsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string NoBackupsMessage {
            get {
                return ResourceManager.GetString("NoBackupsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string NoErrorLogMessage {
            get {
                return ResourceManager.GetString("NoErrorLogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap JALVINOR_logo_rebrand {
            get {
                object obj = ResourceManager.GetObject("JALVINOR_logo_rebrand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OLTSEditor {
            get {
                object obj = ResourceManager.GetObject("OLTSEditor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OTDREditor {
            get {
                object obj = ResourceManager.GetObject("OTDREditor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RE_Open_Baseline {
            get {
                return ResourceManager.GetString("RE_Open_Baseline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RE_Open_OLTS {
            get {
                return ResourceManager.GetString("RE_Open_OLTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RE_Open_OPM {
            get {
                return ResourceManager.GetString("RE_Open_OPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RE_Open_Trace {
            get {
                return ResourceManager.GetString("RE_Open_Trace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ReportWizard {
            get {
                object obj = ResourceManager.GetObject("ReportWizard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResultsFolder {
            get {
                object obj = ResourceManager.GetObject("ResultsFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rezoom {
            get {
                object obj = ResourceManager.GetObject("Rezoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Sidebar {
            get {
                object obj = ResourceManager.GetObject("Sidebar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SM {
            get {
                object obj = ResourceManager.GetObject("SM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Splash {
            get {
                object obj = ResourceManager.GetObject("Splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Splash_About {
            get {
                return ResourceManager.GetString("Splash_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Splash_Loading {
            get {
                return ResourceManager.GetString("Splash_Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Splash_Version {
            get {
                return ResourceManager.GetString("Splash_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Success_ExportFiles {
            get {
                return ResourceManager.GetString("Success_ExportFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string System_Settings {
            get {
                return ResourceManager.GetString("System_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string TechSupportEmail {
            get {
                return ResourceManager.GetString("TechSupportEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Title_ConversionComplete {
            get {
                return ResourceManager.GetString("Title_ConversionComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Title_ConversionWarning {
            get {
                return ResourceManager.GetString("Title_ConversionWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Title_Export {
            get {
                return ResourceManager.GetString("Title_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Title_Ofl2GoEdit {
            get {
                return ResourceManager.GetString("Title_Ofl2GoEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Title_SOR_to_CSV {
            get {
                return ResourceManager.GetString("Title_SOR_to_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon TRMLite {
            get {
                object obj = ResourceManager.GetObject("TRMLite", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Unsaved_Data {
            get {
                return ResourceManager.GetString("Unsaved_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Unsaved_Modifications {
            get {
                return ResourceManager.GetString("Unsaved_Modifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Unzoom {
            get {
                object obj = ResourceManager.GetObject("Unzoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VertIn {
            get {
                object obj = ResourceManager.GetObject("VertIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VertOut {
            get {
                object obj = ResourceManager.GetObject("VertOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Vista_Copy_Message {
            get {
                return ResourceManager.GetString("Vista_Copy_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Vista_Warning {
            get {
                return ResourceManager.GetString("Vista_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Warn_ChangeCulture {
            get {
                return ResourceManager.GetString("Warn_ChangeCulture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Warn_UpdateLang_Header {
            get {
                return ResourceManager.GetString("Warn_UpdateLang_Header", resourceCulture);
            }
        }
    }
}
