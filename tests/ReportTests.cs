/*
 * Builds reports from the sample data shipped beside the tests and checks them through the report
 * wizard, the trace report menus, Last Report, the OLTS print command and the Document class
 * itself. Setup copies the sample job and the templates into place. Reports answers each report
 * window a command opens, hands its preview's Document to a check, and then closes the window.
 * Lines and Render read a Document the way it prints: Lines joins each template's text lines in
 * turn, and Render lays out and draws the pages. The last two tests use Document without the main
 * window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.TRM.Report.Wizard;
using Jalvinor.TRM.TRMPreview;
using Trace_Net.Forms;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class ReportTests
	{
		/// <summary>
		/// Cable folder of the copied sample job; Setup sets it and Sors reads it.
		/// </summary>
		private string mCable;

		/// <summary>Copies the shipped sample job into a fresh folder, stored as LastPath; returns the cable folder.</summary>
		private string Setup()
		{
			string root = TestEnv.Reset();
			// Each test reports on a fresh copy, so edits and saved settings start from the same
			// files every time.
			CopyDir(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample Data"), root);
			// The trailing separator marks LastPath as a folder.
			SettingsBase.SetItem("LastPath", root + Path.DirectorySeparatorChar);
			InstallTemplates();
			mCable = Path.Combine(root, "Sample Job.job", "Site A_Site B.rte", "Cable 1.cbl");
			return mCable;
		}

		private static void CopyDir(string from, string to)
		{
			Directory.CreateDirectory(to);
			// File.Copy without overwrite throws on a file already there; CopyDir recurses into
			// each subfolder with the same rule.
			foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
			foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
		}

		private string[] Sors()
		{
			// Sorting by name keeps the indexes stable, so sors[0] is the same trace in every
			// test.
			return Directory.GetFiles(mCable, "*.sor").OrderBy(s => s).ToArray();
		}

		/// <summary>The printed lines of the document's templates, in order.</summary>
		private static List<string> Lines(Document document)
		{
			// BuildLines is private and returns a non-generic sequence. Its items become strings,
			// and the templates' lines follow one another in template order.
			return document.Templates.SelectMany(t => ((IEnumerable)Priv.Call(document, "BuildLines", t)).Cast<object>())
				.Select(o => o.ToString()).ToList();
		}

		/// <summary>Lays the document out on Letter pages and draws each on a bitmap; returns the page count.</summary>
		private static int Render(Document document)
		{
			// The bitmap is 850 × 1100, Letter's 8.5 × 11 inches at 100 per inch. The rectangle
			// leaves 100 on each side: 850 - 200 = 650 wide and 1100 - 200 = 900 high. DrawPage
			// then runs over each page BuildPages counted.
			int pages = document.BuildPages(new Rectangle(100, 100, 650, 900));
			using (Bitmap bitmap = new Bitmap(850, 1100))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				for (int i = 0; i < pages; i++) document.DrawPage(g, i);
			}
			return pages;
		}

		private static void Menu(MainForm form, string item)
		{
			Priv.Get<ToolStripMenuItem>(form, item).PerformClick();
		}

		private static void Launcher(MainForm form, string button)
		{
			Priv.Call(Priv.Get<Control>(form, button), "OnClick", EventArgs.Empty);
		}

		private static void Toolbar(MainForm form, string key)
		{
			// Toolbar items sit in ToolStrips inside the top dock area, and the first item with
			// the given name is clicked.
			Modal.All<ToolStrip>(Priv.Get<Control>(form, "_Main_Toolbars_Dock_Area_Top")).SelectMany(s => s.Items.Cast<ToolStripItem>())
				.First(i => i.Name == key).PerformClick();
		}

		/// <summary>
		/// Runs action answering each report window that opens: its preview's document (null while the
		/// wizard shows its welcome page) and the window go to check, then the window is closed; returns
		/// the number of report windows.
		/// </summary>
		private static int Reports(Action action, Action<Document, Form> check)
		{
			int count = 0;
			Exception error = null;
			using (Modal.Answer(f =>
			{
				// Only a Preview or the wizard counts as a report window. Any other modal window
				// gets false and is left to other handlers, such as the Save Changes answer in the
				// wizard test.
				PreviewControl preview = f is Preview ? ((Preview)f).PreviewControl : f is TRMWizardForm ? Priv.Get<PreviewControl>(f, "mPreview") : null;
				if (preview == null)
					return false;
				count++;
				// Pumping lets the preview finish building before check reads it.
				Ui.Pump(200);
				try
				{
					// A hidden preview means the wizard is still on its welcome page, so check
					// gets null.
					check(preview.Visible ? preview.Document : null, f);
				}
				catch (Exception ex)
				{
					// The failure is kept and rethrown after the handler is removed, so the window
					// still closes and the assertion fails the test from outside the modal window.
					error = ex;
				}
				f.Close();
				return true;
			}))
			{
				action();
				// Pumping after action lets the windows it opens appear and close while the
				// handler is still registered.
				Ui.Pump(300);
			}
			if (error != null)
				throw error;
			return count;
		}

		/// <summary>The templates ship beside the program: here beside the test host.</summary>
		private static string InstallTemplates()
		{
			string to = Path.Combine(Application.StartupPath, "Templates");
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), "*.xml", SearchOption.AllDirectories))
			{
				string target = to + file.Substring(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates").Length);
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target, true);
			}
			return to;
		}

		private static TraceNetControl Viewer(MainForm form)
		{
			return Priv.Get<TraceNetControlPlus>(form, "traceNetControl1").TraceNet;
		}

		[Fact]
		public void ReportWizardBuildsThePreviewOfTheChosenTemplatesAndFilesAndPrintsIt()
		{
			string cable = Setup();
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				bool printAsked = false;
				// Unsaved OLTS changes are offered for saving first: Cancel keeps the wizard shut, No goes on.
				ATDEditor editor = Priv.Get<ATDEditorPlus>(form, "atdEditor1").ATDEd;
				editor.LoadRulesSelector(new List<FileItem> { new FileItem(ResultsItemType.atdFile, Path.Combine(cable, "Cable 1.atd")) });
				// A changed OLTS file makes opening the wizard first raise the Save Changes
				// question.
				editor.DataChanged = true;
				string answer = "Cancel";
				// save stays registered across both wizard openings and is disposed by hand after
				// them, because its answer changes between the two.
				IDisposable save = Modal.Answer(f =>
				{
					if (f.Text != "Save Changes")
						return false;
					Modal.Click(f, answer);
					return true;
				});
				// Cancel stops before any report window opens, so the count is 0.
				Assert.Equal(0, Reports(() => Launcher(form, "lanladorReportWizardButton"), (d, f) => { }));
				answer = "No";
				int n = Reports(() => Launcher(form, "lanladorReportWizardButton"), (document, f) =>
				{
					Assert.Null(document);
					CheckedListBox templates = Priv.Get<CheckedListBox>(f, "mTemplates");
					Assert.Equal(5, templates.Items.Count);
					// The template is found by its file name among the five listed.
					templates.SetItemChecked(templates.Items.IndexOf("Single Trace Report.xml"), true);
					Jalvinor.Windows.Controls.ResultsManager.ResultsManager2 results = Priv.Get<Jalvinor.Windows.Controls.ResultsManager.ResultsManager2>(f, "mResults");
					// The walk goes down from the first root through each first child until the
					// item's file name is the cable folder, so the cable must lie on the first
					// branch at every level, as it does in the sample job.
					TreeNode node = results.Tree.Nodes.Cast<TreeNode>().First();
					while (((TreeItem)node.Tag).Filename != cable) node = node.Nodes[0];
					node.Checked = true;
					// Next builds the preview from the checked template and folder, so the
					// document is read again from the control instead of from check's null
					// argument.
					Priv.Get<Button>(f, "mNext").PerformClick();

					document = Priv.Get<PreviewControl>(f, "mPreview").Document;
					// Both of the cable's traces and its single .atd end up in the document, and
					// the Job table carries the job's name.
					Assert.Equal(2, document.Traces.Count);
					Assert.Equal(Path.Combine(cable, "Cable 1.atd"), document.OPMReports.Keys.Single());
					Assert.Equal("Sample Job", document.Data.Tables["Job"].Rows[0]["Name"]);
					List<string> lines = Lines(document);
					Assert.Equal("Single Trace Report", lines[0]);
					Assert.Contains("    Cable ID: " + document.Traces[1].CableID, lines);
					Assert.Contains(lines, l => l.StartsWith("    Event 1: Type "));
					Assert.True(Render(document) >= 1);

					// The nested handler catches the window opened by the wizard's Print, records
					// whether its caption is Print, and closes it without printing.
					using (Modal.Answer(p =>
					{
						printAsked = p.Text == "Print";
						p.Close();
						return true;
					}))
					{
						Modal.Click(f, "Print");
					}
				});
				save.Dispose();
				Assert.Equal(1, n);
				// Answering No leaves the OLTS editor unchanged once the wizard has run.
				Assert.False(editor.DataChanged);
				Assert.True(printAsked);
				// LastReportFiles joins the report's files with '|': both traces and the .atd,
				// compared without regard to order.
				Assert.Equal(Sors().Concat(new[] { Path.Combine(cable, "Cable 1.atd") }).OrderBy(s => s),
					SettingsBase.GetItem("LastReportFiles").Split('|').OrderBy(s => s));

				// Tools menu and toolbar (shown on the editor tabs) open the wizard too.
				Assert.Equal(1, Reports(() => Menu(form, "reportWizardToolStripMenuItem"), (d, f) => Assert.Null(d)));
				Priv.Call(form, "ShowPage", "tabTraceEditor", false);
				// The toolbar is searched only after switching to the trace editor tab.
				Assert.Equal(1, Reports(() => Toolbar(form, "Report Wizard"), (d, f) => Assert.Null(d)));
				form.Dispose();
			});
		}

		[Fact]
		public void TraceReportMenusPreviewNormalTracesWithTheirTemplateAndLastReportReopensIt()
		{
			Setup();
			string[] sors = Sors();
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				string message = null;
				using (Modal.Answer(f =>
				{
					message = Modal.Text(f);
					Modal.Click(f, "OK");
					return true;
				}))
				{
					// Before any report exists, Last Report shows only a message box, answered OK.
					Launcher(form, "lanladorLastReportButton");
					Ui.Pump(300);
				}
				Assert.Equal("No report has been made yet.", message);

				Priv.Call(form, "ShowPage", "tabTraceEditor", false);
				// With no trace open, the overlay command opens no report window.
				Assert.Equal(0, Reports(() => Menu(form, "withOverlayToolStripMenuItem"), (d, f) => { }));
				Viewer(form).DoOpenTrace(sors[0], TraceModes.Normal);
				// The second trace opens as a Baseline, and every menu below reports only the
				// Normal trace, sors[0].
				Viewer(form).DoOpenTrace(sors[1], TraceModes.Baseline);
				string[,] menus =
				{
					{ "withOverlayToolStripMenuItem", "Overlay Trace Report.xml" },
					{ "sideBySide1ToolStripMenuItem", "Trace Report 2.xml" },
					{ "sideBySide2ToolStripMenuItem", "Trace Report.xml" },
					{ "singleToolStripMenuItem", "Single Trace Report.xml" },
				};
				for (int i = 0; i < menus.GetLength(0); i++)
				{
					// check reads i, which the lambda shares with the loop. It still sees the
					// right row because Reports runs the menu and check before the loop moves on.
					Assert.Equal(1, Reports(() => Menu(form, menus[i, 0]), (document, f) =>
					{
						// Each menu's template comes from the report culture's template folder.
						Assert.Equal(Path.Combine(TRMRegistry.ReportCultureTemplatePath, menus[i, 1]), document.Templates.Single());
						Assert.Equal(sors[0], document.Traces.Single().Filename);
						Assert.Contains("    Fiber: " + document.Traces[0].FiberNumber, Lines(document));
						// One trace under one template fills exactly one page here.
						Assert.Equal(1, Render(document));
					}));
				}

				// The last report (Single) reopens from the Tools menu and the toolbar, read again from its files.
				Menu(form, "closeAllToolStripMenuItem");
				foreach (Action open in new Action[] { () => Menu(form, "lastReportToolStripMenuItem"), () => Toolbar(form, "LastReport") })
				{
					Assert.Equal(1, Reports(open, (document, f) =>
					{
						Assert.EndsWith("Single Trace Report.xml", document.Templates.Single());
						Assert.Equal(sors[0], document.Traces.Single().Filename);
						Assert.Equal("Single Trace Report", Lines(document)[0]);
					}));
				}
				form.Dispose();
			});
		}

		[Fact]
		public void PrintOltsReportPreviewsTheLossResultsAndTheJob()
		{
			string cable = Setup();
			string atd = Path.Combine(cable, "Cable 1.atd");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				Priv.Call(form, "ShowPage", "tabRulesEditor", false);
				ATDEditor editor = Priv.Get<ATDEditorPlus>(form, "atdEditor1").ATDEd;
				editor.LoadRulesSelector(new List<FileItem> { new FileItem(ResultsItemType.atdFile, atd) });
				Assert.Equal(1, Reports(() => Menu(form, "printOLTSReportToolStripMenuItem"), (document, f) =>
				{
					// The document uses the editor's own report object, as Same checks.
					Assert.Same(editor.Reports[atd], document.OPMReports[atd]);
					List<string> lines = Lines(document);
					Assert.Equal("OLTS (Auto-Test Mode) Expanded Certification Loss Table", lines[0]);
					// After the title come the job name, the job folder (the cable folder's
					// grandparent, above the route) and the file name. From lines[4] on, each
					// result row gives one line, so the line count minus four equals the row
					// count.
					Assert.Equal(new[] { "Sample Job", "    Folder: " + Path.GetDirectoryName(Path.GetDirectoryName(cable)), "Cable 1.atd" }, lines.Skip(1).Take(3));
					var row = editor.Reports[atd].Rows[0];
					Assert.Equal(string.Format("    Result 1: Fiber {0}, Wavelength {1:0.00}, Loss {2:0.00}, Limit {3:0.00}, Result {4}",
						row.Fiber, row.Wavelength, row.Loss, row.Limit, row.Result), lines[4]);
					Assert.Equal(editor.Reports[atd].Rows.Count, lines.Count - 4);
					Assert.True(Render(document) >= 1);
				}));
				form.Dispose();
			});
		}

		[Fact]
		public void ReportLanguagePicksTheTemplateFolderAndFallsBackToEnUs()
		{
			TestEnv.Reset();
			// Only the templates are installed, since no sample job is needed.
			string templates = InstallTemplates();
			string german = Path.Combine(templates, "de-DE");
			Directory.CreateDirectory(Path.Combine(german, "Detail"));
			try
			{
				SettingsBase.SetItem("ReportCulture", "fr-FR");
				Document document = new Document();
				// fr-FR has no template folder, so the en-US folder is used, where the file
				// exists.
				document.LoadTemplates(new[] { "Detail\\OLTS (Auto-Test Mode) Expanded Certification Loss Table.xml" }, Document.CulturePath.culture);
				Assert.True(File.Exists(document.Templates[0]));
				Assert.StartsWith(Path.Combine(templates, "en-US"), document.Templates[0]);

				SettingsBase.SetItem("ReportCulture", "de-DE");
				// The de-DE folder holds only an empty Detail folder, yet X.xml is taken from it:
				// the choice follows the culture folder, not the file. LoadTemplates appends, so
				// this entry is Templates[1].
				document.LoadTemplates(new[] { "Detail\\X.xml" }, Document.CulturePath.culture);
				Assert.Equal(Path.Combine(german, "Detail", "X.xml"), document.Templates[1]);
			}
			finally
			{
				// Deleting the German folder in finally leaves later tests with only the installed
				// cultures.
				Directory.Delete(german, true);
			}
		}

		[Fact]
		public void EachTemplateStartsAPageAndLongReportsRunOntoMorePages()
		{
			string dir = TestEnv.Reset();
			string template = Path.Combine(dir, "t.xml");
			// The template lists traces under a CableID heading. Length shows one decimal, each
			// event becomes a numbered line of Position and Loss with two decimals, and Operator
			// comes from UserData.
			File.WriteAllText(template, "<Template Title='T'><Section Items='Traces' Heading='CableID'>" +
				"<Field Name='Length' Label='Length' Format='0.0'/><Field Name='Events' Label='Event' Fields='Position,Loss' Format='0.00'/>" +
				"<Field Name='Operator' Label='Operator'/></Section></Template>");
			Document document = new Document();
			document.UserData["Operator"] = "Ann";
			// Adding the same template twice gives two runs over the same single trace.
			document.Templates.Add(template);
			document.Templates.Add(template);
			CTrace trace = new CTrace { CableID = "C7" };
			trace.Events.Add(new CEvent { Position = 1234.5, Loss = 0.25 });
			document.Traces.Add(trace);
			// Under format 0.0, 1234.5 shows as "1234.5"; under 0.00 it shows as "1234.50".
			Assert.Equal(new[] { "T", "C7", "    Length: 1234.5", "    Event 1: Position 1234.50, Loss 0.25", "    Operator: Ann" }, Lines(document).Take(5));
			// Each template starts its own page, so two short runs take two pages.
			Assert.Equal(2, Render(document));

			for (int i = 0; i < 60; i++) document.Traces.Add(trace);
			int pages = Render(document);
			// With 61 traces each run fills more than one page. Both runs are the same length, so
			// the total is even and above 2.
			Assert.True(pages > 2 && pages % 2 == 0, pages + " pages");
		}
	}
}
