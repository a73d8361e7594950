// Working replacement for the OTDR trace model of the trace library (outside library): one
// OTDR trace as read from / written to a Telcordia SR-4731 .sor file (see SorFile.cs).
using System;
using System.Collections.Generic;

namespace Jalvinor.CF.OTDR.Logic
{
	public enum TraceModes
	{
		Normal,
		Raw,
		OTDR,
		Baseline
	}

	public enum LogLevels
	{
		Minimal
	}

	public static class EnhancedAutoEvents
	{
		public static string AlgorithmSettingsPath { get; set; }
	}

	/// <summary>One key event of a trace.</summary>
	public class CEvent
	{
		/// <summary>Distance from the start, metres.</summary>
		public double Position { get; set; }
		/// <summary>Splice/connector loss, dB.</summary>
		public double Loss { get; set; }
		/// <summary>Reflectance, dB (0 = none).</summary>
		public double Reflectance { get; set; }
		/// <summary>The SR-4731 six-character event code, e.g. "0F9999" (non-reflective) or "1E9999" (reflective end).</summary>
		public string Type { get; set; }
		/// <summary>Loss measurement technique: "2P", "LS", ...</summary>
		public string LossMethod { get; set; }
		public string Comment { get; set; }

		public CEvent()
		{
			Type = "0F9999";
			LossMethod = "LS";
			Comment = "";
		}

		public CEvent Clone()
		{
			return (CEvent)MemberwiseClone();
		}
	}

	public class CTrace
	{
		public string Filename { get; set; }
		public bool IsDirty { get; set; }
		public string JobSite { get; set; }
		public string CableID { get; set; }
		public string EndOneSite { get; set; }
		public string EndTwoSite { get; set; }
		public uint FiberNumber { get; set; }
		public int ResultsDirectionIdx { get; set; }
		/// <summary>Wavelength, nm.</summary>
		public double Wavelength { get; set; }
		/// <summary>Group index of the fiber.</summary>
		public double RefractiveIndex { get; set; }
		/// <summary>Metres between two data points.</summary>
		public double SampleSpacing { get; set; }
		public DateTime Date { get; set; }
		/// <summary>Level of each data point, dB.</summary>
		public List<double> DataPoints { get; set; }
		public List<CEvent> Events { get; set; }
		/// <summary>The events as read from the file.</summary>
		public List<CEvent> FileEvents { get; set; }

		/// <summary>The file's blocks as read (name, bytes), kept so that the ones this model does not map are written back unchanged.</summary>
		internal List<KeyValuePair<string, byte[]>> Blocks = new List<KeyValuePair<string, byte[]>>();
		/// <summary>Version numbers of the blocks as listed in the file's Map.</summary>
		internal Dictionary<string, ushort> BlockVersions = new Dictionary<string, ushort>();

		public CTrace()
		{
			JobSite = CableID = EndOneSite = EndTwoSite = "";
			Wavelength = 1550;
			RefractiveIndex = 1.4682;
			SampleSpacing = 1;
			Date = DateTime.Now;
			DataPoints = new List<double>();
			Events = new List<CEvent>();
			FileEvents = new List<CEvent>();
		}

		/// <summary>Fiber length, metres: the last event's position, else the span of the data points.</summary>
		public double Length
		{
			get
			{
				if (Events.Count > 0)
				{
					return Events[Events.Count - 1].Position;
				}
				return Math.Max(0, DataPoints.Count - 1) * SampleSpacing;
			}
		}
	}

	public class CTraces : List<CTrace>
	{
	}
}

namespace Jalvinor.Windows.Otdr
{
	using Jalvinor.CF.OTDR.Logic;

	/// <summary>A trace as shown by the viewer.</summary>
	public class CDrawnTrace : CTrace
	{
		public TraceModes TraceMode { get; set; }
	}
}
