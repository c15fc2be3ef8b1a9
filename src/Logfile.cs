/*
 * Keeps a time-stamped queue of data blocks from one run and how many bytes they hold. Each add
 * first drops blocks at the head that are older than the discard time, measured against the new
 * block's time, and then appends the new block. Text goes in as UTF-8. SaveToDisk writes the
 * remaining blocks back to back with no separators, so trimming happens only when something is
 * added.
 */
namespace DiagnosisToolLauncher
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;

	///////////////////////////////////////////////////////////////////////////////

	// The log of one run: what came in during the last discard time, in order.
	public class Logfile
	{
		/// <summary>
		/// One block, with the time used by Add to decide when it expires.
		/// </summary>
		private class Entry
		{
			internal readonly DateTime	Time;
			internal readonly byte[]	Data;

			///////////////////////////////////////////////////////////////////////

			internal Entry(DateTime time, byte[] data)
			{
				this.Time	= time;
				this.Data	= data;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private readonly TimeSpan		_discardTime;
		/// <summary>
		/// Add enqueues at the tail, so the head is the earliest block still kept and the first one
		/// checked for trimming.
		/// </summary>
		private readonly Queue<Entry>	_entries = new Queue<Entry>();
		/// <summary>
		/// Running total of Data.Length over the queued blocks, raised and lowered only in Add.
		/// </summary>
		private long					_size;

		///////////////////////////////////////////////////////////////////////////

		public Logfile(int discardTimeInMinutes)
		{
			// Zero minutes gives a zero span, so the next add drops every block stamped even
			// slightly earlier.
			_discardTime = TimeSpan.FromMinutes(discardTimeInMinutes);
		}

		///////////////////////////////////////////////////////////////////////////

		public long Size
		{
			get
			{
				return _size;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		public void AddProfilerData(byte[] data)
		{
			this.Add(DateTime.Now, data);
		}

		///////////////////////////////////////////////////////////////////////////

		public void AddPerfCounterData(string text)
		{
			this.Add(DateTime.Now, Encoding.UTF8.GetBytes(text));
		}

		///////////////////////////////////////////////////////////////////////////

		public void AddMarker(string text)
		{
			DateTime now = DateTime.Now;

			// The text ends with Environment.NewLine, so the line ending depends on the platform,
			// and the time is formatted with the current culture.
			this.Add(now, Encoding.UTF8.GetBytes(string.Format("Marker {0}: {1}{2}", now, text, Environment.NewLine)));
		}

		///////////////////////////////////////////////////////////////////////////

		public void SaveToDisk(string fileName)
		{
			using (FileStream stream = File.Create(fileName))
			{
				foreach (Entry entry in _entries)
				{
					stream.Write(entry.Data, 0, entry.Data.Length);
				}
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void Add(DateTime now, byte[] data)
		{
			// Only the head is tested, and the comparison is strict. With ten minutes, a block
			// from 12:00 is dropped by an add at 12:11 but kept by one at exactly 12:10.
			while (_entries.Count > 0 && now - _entries.Peek().Time > _discardTime)
			{
				// Subtracting the dropped length keeps _size equal to the bytes still queued.
				_size -= _entries.Dequeue().Data.Length;
			}

			_entries.Enqueue(new Entry(now, data));
			_size += data.Length;
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
