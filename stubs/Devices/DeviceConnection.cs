// Device stand-in for the tester connection library (Jalvinor.Devices.Connection). Plain
// stand-in: a tester is a mounted drive folder (a subfolder of the folder the USB stand-in
// watches, or one the user names) holding RESULTS/TRACES. Its jobs are the *.job folders there,
// its loose traces the *.sor files there; both are copied as plain files.
using System.Collections.Generic;
using System.IO;
using USBClassLibrary;

namespace Jalvinor.Devices.Connection
{
	/// <summary>One connected tester.</summary>
	public class DeviceModel
	{
		public DeviceModel(string drive)
		{
			Drive = drive;
		}

		/// <summary>The tester's drive folder.</summary>
		public string Drive { get; private set; }

		/// <summary>The tester's results folder (Drive/RESULTS/TRACES).</summary>
		public string ResultsFolder
		{
			get { return Path.Combine(Path.Combine(Drive, "RESULTS"), "TRACES"); }
		}

		public override string ToString()
		{
			return Path.GetFileName(Drive.TrimEnd(Path.DirectorySeparatorChar)) + " (" + Drive + ")";
		}
	}

	/// <summary>Finds testers and lists and copies their results.</summary>
	public static class TesterConnection
	{
		/// <summary>The tester in this drive folder, or null when it holds no RESULTS/TRACES.</summary>
		public static DeviceModel Open(string drive)
		{
			DeviceModel model = new DeviceModel(drive);
			return Directory.Exists(model.ResultsFolder) ? model : null;
		}

		/// <summary>The testers mounted under the USB stand-in's mount folder.</summary>
		public static List<DeviceModel> FindTesters()
		{
			List<DeviceModel> testers = new List<DeviceModel>();
			foreach (string drive in USBClass.GetDrives())
			{
				DeviceModel model = Open(drive);
				if (model != null) testers.Add(model);
			}
			return testers;
		}

		/// <summary>The tester's job folders, by name.</summary>
		public static string[] GetJobs(DeviceModel model)
		{
			string[] jobs = Directory.GetDirectories(model.ResultsFolder, "*.job");
			System.Array.Sort(jobs, System.StringComparer.OrdinalIgnoreCase);
			return jobs;
		}

		/// <summary>The tester's loose traces (not inside a job), by name.</summary>
		public static string[] GetTraces(DeviceModel model)
		{
			string[] traces = Directory.GetFiles(model.ResultsFolder, "*.sor");
			System.Array.Sort(traces, System.StringComparer.OrdinalIgnoreCase);
			return traces;
		}

		/// <summary>Copies a job folder or trace file into destFolder; returns the copy's path.</summary>
		public static string Copy(string source, string destFolder)
		{
			string dest = Path.Combine(destFolder, Path.GetFileName(source));
			if (File.Exists(source))
			{
				Directory.CreateDirectory(destFolder);
				File.Copy(source, dest, true);
				return dest;
			}
			Directory.CreateDirectory(dest);
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(dest, Path.GetFileName(file)), true);
			foreach (string dir in Directory.GetDirectories(source))
				Copy(dir, dest);
			return dest;
		}
	}
}
