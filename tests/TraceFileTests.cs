using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jalvinor.CF.IO.OTDR.CSV;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.TRM.AppSettings;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class TraceFileTests
	{
		[Fact]
		public void SorRoundTripKeepsFieldsAndUnknownBlocksAndWritesAValidChecksum()
		{
			string dir = TestEnv.Reset();
			string first = Path.Combine(dir, "a.sor");
			CTrace written = SorTestFiles.Write(first, "Cable 9", 12, "North", "South", "Job 5", 1310);
			byte[] vendor = { (byte)'V', (byte)'n', (byte)'d', (byte)'r', 0, 1, 2, 3, 250 };
			File.WriteAllBytes(first, InsertBlock(File.ReadAllBytes(first), "Vndr", vendor));

			CTrace read = Trace_Net.General.OpenFile(first, true);
			Assert.Equal(TraceModes.Normal, ((Jalvinor.Windows.Otdr.CDrawnTrace)read).TraceMode);
			read.CableID = "Cable 10";
			read.Events[0].Comment = "moved";
			bool ok = false;
			string second = Path.Combine(dir, "b.sor");
			Trace_Net.General.SaveFile(read, second, ref ok);
			Assert.True(ok);

			byte[] bytes = File.ReadAllBytes(second);
			Assert.Equal(BitConverter.ToUInt16(bytes, bytes.Length - 2), Crc(bytes, bytes.Length - 2));
			Assert.Contains("Vndr", Blocks(bytes).Keys);
			Assert.Equal(vendor, Blocks(bytes)["Vndr"]);

			CTrace again = Trace_Net.General.OpenFile(second, false);
			Assert.Equal("Cable 10", again.CableID);
			Assert.Equal(12u, again.FiberNumber);
			Assert.Equal("North", again.EndOneSite);
			Assert.Equal("South", again.EndTwoSite);
			Assert.Equal("Job 5", again.JobSite);
			Assert.Equal(1310, again.Wavelength);
			Assert.Equal(1.4682, again.RefractiveIndex, 5);
			Assert.Equal(10, again.SampleSpacing, 4);
			Assert.Equal(written.Date, again.Date);
			Assert.Equal(written.DataPoints, again.DataPoints);
			Assert.Equal(3, again.Events.Count);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(written.Events[i].Position, again.Events[i].Position, 1);
				Assert.Equal(written.Events[i].Loss, again.Events[i].Loss, 3);
				Assert.Equal(written.Events[i].Reflectance, again.Events[i].Reflectance, 3);
				Assert.Equal(written.Events[i].Type, again.Events[i].Type);
				Assert.Equal(written.Events[i].LossMethod, again.Events[i].LossMethod);
			}
			Assert.Equal("moved", again.Events[0].Comment);

			string text = Path.Combine(dir, "note.sor");
			File.WriteAllText(text, "not a trace");
			Assert.ThrowsAny<Exception>(() => Trace_Net.General.OpenFile(text, true));
		}

		[Fact]
		public void CsvProviderWritesHeaderThenDistanceLevelRows()
		{
			string dir = TestEnv.Reset();
			CTrace trace = SorTestFiles.Write(Path.Combine(dir, "c.sor"));
			MemoryStream stream = new MemoryStream();
			new TelcordiaCSVFormatProvider().Save(trace, stream, false);

			string[] lines = Encoding.UTF8.GetString(stream.ToArray()).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			string[] rows = lines.Skip(lines.Length - trace.DataPoints.Count).ToArray();
			Assert.Contains(lines.Take(lines.Length - rows.Length), l => l.Contains("C1"));
			for (int i = 0; i < rows.Length; i++)
			{
				string[] cells = rows[i].Split(',');
				Assert.Equal(i * 10.0, double.Parse(cells[0], CultureInfo.InvariantCulture), 3);
				Assert.Equal(trace.DataPoints[i], double.Parse(cells[1], CultureInfo.InvariantCulture), 3);
			}
		}

		[Fact]
		public void ExportSorToCsvStaysHiddenAndDoesNothingWithoutLicence()
		{
			string dir = TestEnv.Reset();
			string cable = Path.Combine(dir, "J.job", "A_B.rte", "C.cbl");
			string sor = Path.Combine(cable, "A-B-C_001_1550.sor");
			SorTestFiles.Write(sor);
			SettingsBase.SetItem("LastPath", sor);
			SettingsBase.SetItem("LastItem", "-2");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				try
				{
					ToolStripMenuItem item = Priv.Get<ToolStripMenuItem>(form, "exportSorToCSVToolStripMenuItem");
					Assert.False(item.Available);
					item.PerformClick();
					Priv.Call(form, "exportSorToCSVToolStripMenuItem_Click", item, EventArgs.Empty);
					Ui.Pump(200);
				}
				finally
				{
					form.Dispose();
				}
			});
			Assert.Empty(Directory.GetFiles(cable, "*.csv"));
		}

		/// <summary>The blocks of a .sor file by name, as its Map lists them.</summary>
		internal static Dictionary<string, byte[]> Blocks(byte[] file)
		{
			Dictionary<string, byte[]> blocks = new Dictionary<string, byte[]>();
			int p = 4 + 2;
			int pos = BitConverter.ToInt32(file, p);
			int count = BitConverter.ToUInt16(file, p + 4) - 1;
			p += 6;
			for (int i = 0; i < count; i++)
			{
				int end = Array.IndexOf(file, (byte)0, p);
				string name = Encoding.ASCII.GetString(file, p, end - p);
				int size = BitConverter.ToInt32(file, end + 3);
				blocks[name] = file.Skip(pos).Take(size).ToArray();
				p = end + 7;
				pos += size;
			}
			return blocks;
		}

		/// <summary>A copy of a .sor file with one more block, listed in the Map before the checksum block.</summary>
		private static byte[] InsertBlock(byte[] file, string name, byte[] block)
		{
			int oldMap = BitConverter.ToInt32(file, 6);
			int count = BitConverter.ToUInt16(file, 10);
			int cksumEntry = oldMap - ("Cksum".Length + 7);
			List<byte> result = new List<byte>(file.Take(cksumEntry));
			result.AddRange(Encoding.ASCII.GetBytes(name + "\0"));
			result.AddRange(BitConverter.GetBytes((ushort)200));
			result.AddRange(BitConverter.GetBytes(block.Length));
			result.AddRange(file.Skip(cksumEntry).Take(oldMap - cksumEntry));
			result.AddRange(file.Skip(oldMap).Take(file.Length - oldMap - 8));
			result.AddRange(block);
			result.AddRange(file.Skip(file.Length - 8));
			byte[] bytes = result.ToArray();
			BitConverter.GetBytes(oldMap + name.Length + 7).CopyTo(bytes, 6);
			BitConverter.GetBytes((ushort)(count + 1)).CopyTo(bytes, 10);
			return bytes;
		}

		/// <summary>CRC-16/CCITT: polynomial 0x1021, start 0xFFFF, no reflection.</summary>
		private static ushort Crc(byte[] data, int length)
		{
			ushort crc = 0xFFFF;
			for (int i = 0; i < length; i++)
			{
				crc ^= (ushort)(data[i] << 8);
				for (int b = 0; b < 8; b++)
				{
					crc = (ushort)((crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1);
				}
			}
			return crc;
		}
	}
}
