using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Jalvinor.CF.TestData;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalvinor.TRM.Tests
{
	/// <summary>
	/// Runs all UI work of the tests on one long-lived thread, as the program's own UI thread would.
	/// </summary>
	public static class Ui
	{
		private static readonly BlockingCollection<Action> mQueue = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() =>
			{
				foreach (Action action in mQueue.GetConsumingEnumerable())
					action();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			ExceptionDispatchInfo error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				mQueue.Add(() =>
				{
					try
					{
						body();
					}
					catch (Exception ex)
					{
						error = ExceptionDispatchInfo.Capture(ex);
					}
					finally
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
							if (form.Modal)
								form.Close();
						done.Set();
					}
				});
				if (!done.Wait(TimeSpan.FromMinutes(2)))
					throw new TimeoutException("The UI test did not finish (a modal dialog left unanswered?)");
			}
			if (error != null)
				error.Throw();
		}

		/// <summary>
		/// Pumps the message loop of the UI thread for the given time.
		/// </summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			while (DateTime.Now < end);
		}
	}

	public static class TestEnv
	{
		/// <summary>
		/// Clears the program's stored settings and returns a new empty temporary folder.
		/// </summary>
		public static string Reset()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Jalvinor\TRM", false);
			Properties.Settings.Default.Reset();
			string dir = Path.Combine(Path.GetTempPath(), "trm-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// Creates and shows the main window as Program.Main does once licensed (call inside Ui.Run).
		/// </summary>
		public static MainForm NewMainForm()
		{
			MainForm form = new MainForm();
			form.Show();
			Ui.Pump(300);
			// The test host's own command line is not a file to open.
			Priv.Get<System.Windows.Forms.Timer>(form, "PreLoadTimer").Enabled = false;
			return form;
		}
	}

	public static class Priv
	{
		private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, All);
				if (field != null)
					return (T)field.GetValue(o);
				PropertyInfo property = t.GetProperty(name, All);
				if (property != null)
					return (T)property.GetValue(o);
			}
			throw new MissingMemberException(o.GetType().Name, name);
		}

		public static object Call(object o, string method, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo info = t.GetMethods(All).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				if (info != null)
				{
					try
					{
						return info.Invoke(o, args);
					}
					catch (TargetInvocationException ex)
					{
						ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
					}
				}
			}
			throw new MissingMethodException(o.GetType().Name, method);
		}
	}

	/// <summary>
	/// Answers the modal dialogs that the code under test opens.
	/// </summary>
	public static class Modal
	{
		public static IDisposable Answer(Func<Form, bool> handler)
		{
			HashSet<Form> handled = new HashSet<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!form.Visible || !form.Modal || handled.Contains(form))
						continue;
					handled.Add(form);
					// Answered outside the tick, so that the timer also ticks in a dialog the answer opens.
					Form current = form;
					current.BeginInvoke((Action)(() =>
					{
						if (!handler(current))
							handled.Remove(current);
					}));
				}
			};
			timer.Start();
			return timer;
		}

		public static void Click(Form form, string text)
		{
			Button button = All<Button>(form).FirstOrDefault(b => string.Equals(b.Text.Replace("&", ""), text, StringComparison.OrdinalIgnoreCase));
			if (button == null)
				throw new InvalidOperationException("No button '" + text + "' on " + form.Text);
			button.PerformClick();
		}

		/// <summary>
		/// The texts a form shows: its labels, or a message box's message.
		/// </summary>
		public static string Text(Form form)
		{
			FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (message != null)
				return (string)message.GetValue(form);
			return string.Join("\n", All<Label>(form).Select(l => l.Text));
		}

		/// <summary>The node of a results tree whose item is the file or folder path.</summary>
		public static TreeNode Node(TreeNodeCollection nodes, string path)
		{
			foreach (TreeNode node in nodes)
			{
				if (((TreeItem)node.Tag).Filename == path) return node;
				TreeNode found = Node(node.Nodes, path);
				if (found != null) return found;
			}
			return null;
		}

		public static IEnumerable<T> All<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				if (child is T)
					yield return (T)child;
				foreach (T inner in All<T>(child))
					yield return inner;
			}
		}
	}
}
