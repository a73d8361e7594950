using System;
using System.IO;
using Jalvinor.CF.OTDR.Logic;

namespace Jalvinor.TRM.Tests
{
	/// <summary>
	/// Writes small valid Telcordia SR-4731 .sor files for tests: 300 points 10 m apart, a splice
	/// at 1 km, a connector at 2 km and the fiber end at 2.5 km.
	/// </summary>
	public static class SorTestFiles
	{
		public static CTrace Write(string path, string cableId = "C1", uint fiber = 1, string end1 = "A", string end2 = "B",
			string job = "J1", double wavelength = 1550)
		{
			CTrace trace = new CTrace
			{
				CableID = cableId, FiberNumber = fiber, EndOneSite = end1, EndTwoSite = end2, JobSite = job,
				Wavelength = wavelength, RefractiveIndex = 1.4682, SampleSpacing = 10,
				Date = new DateTime(2020, 5, 4, 3, 2, 1)
			};
			trace.Events.Add(new CEvent { Position = 1000, Loss = 0.3, Type = "0F9999", LossMethod = "LS", Comment = "splice" });
			trace.Events.Add(new CEvent { Position = 2000, Loss = 0.5, Reflectance = -45, Type = "1F9999", LossMethod = "2P" });
			trace.Events.Add(new CEvent { Position = 2500, Reflectance = -14, Type = "1E9999", LossMethod = "LS" });
			for (int i = 0; i < 300; i++)
			{
				double x = i * 10.0;
				double level = -0.0002 * x - (x >= 1000 ? 0.3 : 0) - (x >= 2000 ? 0.5 : 0);
				trace.DataPoints.Add(x > 2500 ? -25 - (i % 3) * 0.1 : Math.Round(level, 3));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			bool ok = false;
			Trace_Net.General.SaveFile(trace, path, ref ok);
			trace.Filename = path;
			return trace;
		}
	}
}
