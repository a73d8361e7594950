// Working replacement for the Jalvinor common framework's exception logger (outside library):
// appends one XML entry per exception to the default log file.
using System;
using System.IO;
using System.Xml.Linq;

namespace Jalvinor.CF.IO
{
	public static class ExceptionLogger
	{
		private static readonly object mLock = new object();

		public static string DefLogFile { get; set; }

		public static void AddToDefLog(Exception ex)
		{
			AddToDefLog(ex, null, false);
		}

		/// <summary>
		/// Appends the exception (time, product, message, type, stack trace and, when given, the
		/// extra message) to DefLogFile. Nothing is written while no log file is set.
		/// </summary>
		public static void AddToDefLog(Exception ex, string message, bool includeMessage)
		{
			if (string.IsNullOrEmpty(DefLogFile) || ex == null)
				return;

			lock (mLock)
			{
				XDocument doc = File.Exists(DefLogFile) ? XDocument.Load(DefLogFile) : new XDocument(new XElement("Exceptions"));
				XElement entry = new XElement("Exception",
					new XElement("Time", DateTime.Now.ToString("o")),
					new XElement("Product", General.Product + " " + General.Version),
					new XElement("Message", ex.Message),
					new XElement("Type", ex.GetType().FullName),
					new XElement("StackTrace", ex.StackTrace));
				if (includeMessage && !string.IsNullOrEmpty(message))
					entry.Add(new XElement("ExtraMessage", message));
				doc.Root.Add(entry);
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DefLogFile)));
				doc.Save(DefLogFile);
			}
		}
	}
}
