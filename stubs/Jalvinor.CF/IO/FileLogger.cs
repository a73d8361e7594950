// Working replacement for the Jalvinor common framework's text file logger (outside library).
using System;
using System.IO;

namespace Jalvinor.CF.IO
{
	public enum LogLevelEnum
	{
		Info,
		Error
	}

	public class FileLogger : IDisposable
	{
		private StreamWriter mWriter;

		public FileLogger(string fileName, bool append)
		{
			mWriter = new StreamWriter(fileName, append);
		}

		/// <summary>
		/// Writes one line: time, level and text.
		/// </summary>
		public void WriteLine(string text, LogLevelEnum level)
		{
			mWriter.WriteLine("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}", DateTime.Now, level, text);
			mWriter.Flush();
		}

		public void Dispose()
		{
			if (mWriter != null)
			{
				mWriter.Dispose();
				mWriter = null;
			}
		}
	}
}
