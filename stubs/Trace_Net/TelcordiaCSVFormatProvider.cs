// Working replacement for the trace library's CSV export (outside library): writes a trace
// as a few header lines then one "distance,level" row per data point.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Jalvinor.CF.OTDR.Logic;

namespace Jalvinor.CF.IO.OTDR.CSV
{
	public class TelcordiaCSVFormatProvider
	{
		public void Save(CTrace trace, Stream stream, bool closeStream)
		{
			CultureInfo c = CultureInfo.InvariantCulture;
			StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false));
			w.WriteLine("File," + trace.Filename);
			w.WriteLine("Cable," + trace.CableID);
			w.WriteLine("Fiber," + trace.FiberNumber.ToString(c));
			w.WriteLine("Wavelength (nm)," + trace.Wavelength.ToString(c));
			w.WriteLine("Distance (m),Level (dB)");
			for (int i = 0; i < trace.DataPoints.Count; i++)
			{
				w.WriteLine((i * trace.SampleSpacing).ToString("0.###", c) + "," + trace.DataPoints[i].ToString("0.###", c));
			}
			w.Flush();
			if (closeStream)
			{
				w.Close();
			}
		}
	}
}
