// Working replacement for the outside reader/writer of loss-test result files (.atd/.fb1/.fbr).
// The real file formats are unknown: this reads and writes a plain text format of the program's own
// that stands in for them. Format (text, one entry a line, numbers in invariant culture, blank lines
// and lines starting with '#' are skipped):
//   Length=<metres>                 fiber under test: length
//   Connectors=<count>              fiber under test: connectors
//   Splices=<count>                 fiber under test: splices
//   Attenuation=<dB/km>             rules (optional; a file without them has Rules = null)
//   ConnectorLoss=<dB per connector>
//   SpliceLoss=<dB per splice>
//   Loss=<fiber>,<wavelength nm>,<loss dB>    one line per fiber and wavelength
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Jalvinor.CF.IO.OPM.Fbx
{
	public class LossTestFile
	{
		public string FileName { get; set; }
		/// <summary>Fiber under test: length in metres.</summary>
		public double Length { get; set; }
		public int Connectors { get; set; }
		public int Splices { get; set; }
		/// <summary>Pass/fail rules; null when the file holds none.</summary>
		public LossRules Rules { get; set; }
		public List<LossReading> Readings { get; private set; }

		public LossTestFile()
		{
			Readings = new List<LossReading>();
		}

		/// <summary>Allowed loss: length(km) × attenuation + connectors × connector loss + splices × splice loss.</summary>
		public double Limit
		{
			get { return Length / 1000.0 * Rules.Attenuation + Connectors * Rules.ConnectorLoss + Splices * Rules.SpliceLoss; }
		}

		public static LossTestFile Load(string fileName)
		{
			LossTestFile file = new LossTestFile();
			file.FileName = fileName;
			LossRules rules = new LossRules();
			bool hasRules = false;
			foreach (string line in File.ReadAllLines(fileName))
			{
				int eq = line.IndexOf('=');
				if (line.StartsWith("#") || eq < 0)
					continue;
				string value = line.Substring(eq + 1).Trim();
				switch (line.Substring(0, eq).Trim())
				{
					case "Length": file.Length = Num(value); break;
					case "Connectors": file.Connectors = (int)Num(value); break;
					case "Splices": file.Splices = (int)Num(value); break;
					case "Attenuation": rules.Attenuation = Num(value); hasRules = true; break;
					case "ConnectorLoss": rules.ConnectorLoss = Num(value); hasRules = true; break;
					case "SpliceLoss": rules.SpliceLoss = Num(value); hasRules = true; break;
					case "Loss":
						string[] parts = value.Split(',');
						file.Readings.Add(new LossReading((int)Num(parts[0]), Num(parts[1]), Num(parts[2])));
						break;
				}
			}
			if (hasRules)
				file.Rules = rules;
			return file;
		}

		public void Save(string fileName)
		{
			using (StreamWriter w = new StreamWriter(fileName))
			{
				w.WriteLine("# TRM loss-test results (the program's own text format)");
				w.WriteLine("Length=" + Str(Length));
				w.WriteLine("Connectors=" + Connectors);
				w.WriteLine("Splices=" + Splices);
				if (Rules != null)
				{
					w.WriteLine("Attenuation=" + Str(Rules.Attenuation));
					w.WriteLine("ConnectorLoss=" + Str(Rules.ConnectorLoss));
					w.WriteLine("SpliceLoss=" + Str(Rules.SpliceLoss));
				}
				foreach (LossReading r in Readings)
					w.WriteLine("Loss=" + r.Fiber + "," + Str(r.Wavelength) + "," + Str(r.Loss));
			}
		}

		internal static double Num(string s)
		{
			return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
		}

		internal static string Str(double d)
		{
			return d.ToString("R", CultureInfo.InvariantCulture);
		}
	}

	public class LossRules
	{
		/// <summary>Fiber attenuation in dB/km.</summary>
		public double Attenuation { get; set; }
		/// <summary>Loss allowed per connector in dB.</summary>
		public double ConnectorLoss { get; set; }
		/// <summary>Loss allowed per splice in dB.</summary>
		public double SpliceLoss { get; set; }
	}

	public class LossReading
	{
		public int Fiber { get; set; }
		/// <summary>Wavelength in nm.</summary>
		public double Wavelength { get; set; }
		/// <summary>Measured loss in dB.</summary>
		public double Loss { get; set; }

		public LossReading(int fiber, double wavelength, double loss)
		{
			Fiber = fiber;
			Wavelength = wavelength;
			Loss = loss;
		}
	}
}
