// Working replacement for the outside reader/writer of optical power meter result files (.fbx).
// The real file format is unknown: this reads and writes a plain text format of the program's own
// that stands in for it. Format (text, one entry a line, numbers in invariant culture, blank lines
// and lines starting with '#' are skipped):
//   Power=<fiber>,<wavelength nm>,<power dBm>,<reference dBm>    one line per fiber and wavelength
using System.Collections.Generic;
using System.IO;

namespace Jalvinor.CF.IO.OPM.Fbx
{
	public class PowerFile
	{
		public string FileName { get; set; }
		public List<PowerReading> Readings { get; private set; }

		public PowerFile()
		{
			Readings = new List<PowerReading>();
		}

		public static PowerFile Load(string fileName)
		{
			PowerFile file = new PowerFile();
			file.FileName = fileName;
			foreach (string line in File.ReadAllLines(fileName))
			{
				if (!line.StartsWith("Power="))
					continue;
				string[] parts = line.Substring(6).Split(',');
				PowerReading r = new PowerReading();
				r.Fiber = (int)LossTestFile.Num(parts[0]);
				r.Wavelength = LossTestFile.Num(parts[1]);
				r.Power = LossTestFile.Num(parts[2]);
				r.Reference = LossTestFile.Num(parts[3]);
				file.Readings.Add(r);
			}
			return file;
		}

		public void Save(string fileName)
		{
			using (StreamWriter w = new StreamWriter(fileName))
			{
				w.WriteLine("# TRM power meter readings (the program's own text format)");
				foreach (PowerReading r in Readings)
					w.WriteLine("Power=" + r.Fiber + "," + LossTestFile.Str(r.Wavelength) + "," +
						LossTestFile.Str(r.Power) + "," + LossTestFile.Str(r.Reference));
			}
		}
	}

	public class PowerReading
	{
		public int Fiber { get; set; }
		/// <summary>Wavelength in nm.</summary>
		public double Wavelength { get; set; }
		/// <summary>Measured power in dBm.</summary>
		public double Power { get; set; }
		/// <summary>Reference (source) power in dBm.</summary>
		public double Reference { get; set; }

		/// <summary>Loss in dB = reference − power.</summary>
		public double Loss
		{
			get { return Reference - Power; }
		}
	}
}
