/*
 * Checks a Logfile only through what SaveToDisk writes and through Size: first that blocks come
 * back in order with Size matching their bytes, then that old blocks are trimmed only when a new
 * one arrives.
 */
namespace DiagnosisToolLauncher.Tests
{
	using System.IO;
	using System.Text;
	using System.Threading;
	using Xunit;

	///////////////////////////////////////////////////////////////////////////////

	public class LogfileTests
	{
		/// <summary>
		/// Writes to a temporary file and deletes it after reading, since saving is the only way to
		/// read the blocks back.
		/// </summary>
		private static string Saved(Logfile logfile)
		{
			string fileName = Path.GetTempFileName();

			logfile.SaveToDisk(fileName);
			string text = File.ReadAllText(fileName);
			File.Delete(fileName);
			return text;
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void KeepsWhatItIsGivenInOrderAndCountsItsBytes()
		{
			Logfile logfile = new Logfile(10);

			logfile.AddProfilerData(Encoding.ASCII.GetBytes("profiler block\n"));
			logfile.AddPerfCounterData("snapshot\n");
			logfile.AddMarker("my marker");
			logfile.AddProfilerData(Encoding.ASCII.GetBytes("last block\n"));

			string text = Saved(logfile);

			// \r?\n accepts either line ending that a marker may carry.
			Assert.Matches("^profiler block\nsnapshot\nMarker .*: my marker\r?\nlast block\n$", text);
			// All the text is ASCII, so its UTF-8 byte count equals the sum of the stored block
			// lengths.
			Assert.Equal(Encoding.UTF8.GetByteCount(text), logfile.Size);
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void DropsWhatCameInMoreThanTheDiscardTimeAgoWhenSomethingArrives()
		{
			Logfile keeping = new Logfile(1);
			Logfile discarding = new Logfile(0);

			keeping.AddPerfCounterData("old\n");
			discarding.AddPerfCounterData("old\n");
			// The pause makes the second stamp strictly later: 50 ms exceeds a zero discard time
			// but not one minute.
			Thread.Sleep(50);

			// Nothing has been dropped yet, because trimming waits for the next add.
			Assert.Equal(4, discarding.Size);

			keeping.AddPerfCounterData("new\n");
			discarding.AddPerfCounterData("new\n");

			Assert.Equal("old\nnew\n", Saved(keeping));
			Assert.Equal("new\n", Saved(discarding));
			// The size is 4 again: minus 4 for "old\n", plus 4 for "new\n".
			Assert.Equal(4, discarding.Size);
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
