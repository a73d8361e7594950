// Device stand-in for the desktop-to-handheld communication library (RAPI / ActiveSync).
// Plain stand-in: no device is ever present and its events never fire.
#pragma warning disable 67 // the events are never raised
namespace OpenNETCF.Desktop.Communication
{
	public delegate void RAPIConnectedHandler();

	public delegate void ActiveHandler();

	public class ActiveSync
	{
		public event ActiveHandler Active;
	}

	public class RAPI
	{
		private ActiveSync mActiveSync = new ActiveSync();

		public event RAPIConnectedHandler RAPIConnected;
		public event RAPIConnectedHandler RAPIDisconnected;

		public ActiveSync ActiveSync
		{
			get { return mActiveSync; }
		}

		public bool DevicePresent
		{
			get { return false; }
		}
	}
}
