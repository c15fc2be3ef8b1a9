// Stand-in for a .NET program running under the launcher's profiler, which is unmanaged and does not
// load under Mono: the program connects to the launcher itself and sends, as text, what the profiler
// would report of it: its exceptions and its own memory figures.
namespace DiagnosisToolLauncher.Stubs
{
	using System;
	using System.Globalization;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;

	///////////////////////////////////////////////////////////////////////////////

	public static class Program
	{
		private static NetworkStream s_stream;

		///////////////////////////////////////////////////////////////////////////

		// Prints the sum of the numbers among the arguments, once a second, until it is ended.
		public static void Main(string[] args)
		{
			TcpClient client = new TcpClient(
				Environment.GetEnvironmentVariable("DiagnosisTool_Host"),
				int.Parse(Environment.GetEnvironmentVariable("DiagnosisTool_Port")));
			bool exceptions = Environment.GetEnvironmentVariable("DiagnosisTool_Exceptions") == "1";
			bool memoryInformation = Environment.GetEnvironmentVariable("DiagnosisTool_MemoryInformation") == "1";

			s_stream = client.GetStream();

			while (true)
			{
				double sum = 0;

				foreach (string arg in args)
				{
					try
					{
						sum += double.Parse(arg, CultureInfo.InvariantCulture);
					}
					catch (Exception exception)
					{
						if (exceptions)
						{
							Send(string.Format("Exception {0}: {1}\n{2}\n",
								exception.GetType().FullName, exception.Message, exception.StackTrace));
						}
					}
				}

				Console.WriteLine("Sum = {0}", sum);

				if (memoryInformation)
				{
					Send(string.Format("Memory: managed heap = {0} Bytes, collections gen 0 = {1}, gen 1 = {2}, gen 2 = {3}\n",
						GC.GetTotalMemory(false), GC.CollectionCount(0), GC.CollectionCount(1), GC.CollectionCount(2)));
				}

				Thread.Sleep(1000);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private static void Send(string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);

			s_stream.Write(bytes, 0, bytes.Length);
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
