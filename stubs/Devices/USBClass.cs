// Device stand-in for the USB device-notification library (USBClassLibrary). Plain stand-in:
// no USB access. RegisterForDeviceChange starts a timer that watches a mount folder (setting
// "UsbMountFolder", default /media) and reports each subfolder that appears or vanishes as a
// drive attached or removed. ProcessWindowsMessage does nothing; GetUSBDevice finds nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF.Settings;

namespace USBClassLibrary
{
	public class USBClass
	{
		public class DeviceProperties
		{
		}

		public class USBDeviceEventArgs : EventArgs
		{
			public USBDeviceEventArgs(bool isDrive, string drive)
			{
				IsDrive = isDrive;
				Drive = drive;
			}

			public bool IsDrive { get; private set; }

			public string Drive { get; private set; }
		}

		public delegate void USBDeviceEventHandler(object sender, USBDeviceEventArgs e);

		public event USBDeviceEventHandler USBDeviceAttached;
		public event USBDeviceEventHandler USBDeviceRemoved;

		private Timer mTimer;
		private List<string> mDrives = new List<string>();

		/// <summary>The folder under which drives are mounted (setting "UsbMountFolder").</summary>
		public static string MountFolder
		{
			get { return SettingsStore.Get("UsbMountFolder", "/media"); }
		}

		/// <summary>The subfolders of the mount folder (none when it does not exist).</summary>
		public static List<string> GetDrives()
		{
			List<string> drives = new List<string>();
			if (Directory.Exists(MountFolder))
				drives.AddRange(Directory.GetDirectories(MountFolder));
			drives.Sort();
			return drives;
		}

		public bool RegisterForDeviceChange(bool register, Form form)
		{
			if (mTimer != null)
			{
				mTimer.Dispose();
				mTimer = null;
			}
			if (register)
			{
				mDrives = GetDrives();
				mTimer = new Timer();
				mTimer.Interval = 1000;
				mTimer.Tick += delegate { CheckDrives(); };
				mTimer.Start();
				form.Disposed += delegate { RegisterForDeviceChange(false, form); };
			}
			return true;
		}

		private void CheckDrives()
		{
			List<string> drives = GetDrives();
			List<string> old = mDrives;
			mDrives = drives;
			foreach (string d in drives)
				if (!old.Contains(d) && USBDeviceAttached != null)
					USBDeviceAttached(this, new USBDeviceEventArgs(true, d));
			foreach (string d in old)
				if (!drives.Contains(d) && USBDeviceRemoved != null)
					USBDeviceRemoved(this, new USBDeviceEventArgs(true, d));
		}

		public void ProcessWindowsMessage(ref Message m)
		{
		}

		public static bool GetUSBDevice(uint vid, uint pid, ref DeviceProperties dp, bool getComPort)
		{
			return false;
		}
	}
}
