namespace DiagnosisToolLauncher.Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	///////////////////////////////////////////////////////////////////////////////

	// The jobs of a running program, with the profiler's stand-in (stubs/ProfiledProgram) as that program.
	public class RunTests
	{
		/// <summary>
		/// ProfiledProgram.exe must be copied next to the test assembly.
		/// </summary>
		private static readonly string s_profiledProgram = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfiledProgram.exe");

		///////////////////////////////////////////////////////////////////////////

		private static MainForm Run(string path, string arguments, bool exceptions, bool memoryInformation)
		{
			MainForm form = Ui.Start();

			Ui.Find<TextBox>(form, "_executablePathTextBox").Text = path;
			Ui.Find<TextBox>(form, "_commandLineArgumentsTextBox").Text = arguments;
			Ui.Find<CheckBox>(form, "_exceptionsCheckBox").Checked = exceptions;
			Ui.Find<CheckBox>(form, "_memoryInformationCheckBox").Checked = memoryInformation;
			Ui.Click(form, "_runButton");
			return form;
		}

		///////////////////////////////////////////////////////////////////////////

		private static MainForm Running(string arguments, bool exceptions, bool memoryInformation)
		{
			MainForm form = Run(s_profiledProgram, arguments, exceptions, memoryInformation);

			// The status changes to waiting inside the Run click itself. It becomes Running only
			// after the program connects, which needs messages pumped.
			Assert.Equal("Waiting for connection", Ui.Text(form, "_statusTextBox"));
			Ui.WaitFor(() => Ui.Text(form, "_statusTextBox") == "Running");
			return form;
		}

		///////////////////////////////////////////////////////////////////////////

		private static void Pump(double seconds)
		{
			// Nothing but time meets the condition, so this just pumps messages for the given
			// number of seconds, letting the form's timers and events run.
			DateTime until = DateTime.Now.AddSeconds(seconds);

			Ui.WaitFor(() => DateTime.Now > until);
		}

		///////////////////////////////////////////////////////////////////////////

		private static string NewLogName()
		{
			// A fresh name for each save, so File.Exists in EndAndSave cannot see an older file.
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dtlog");
		}

		///////////////////////////////////////////////////////////////////////////

		private static Action<Form> SaveTo(string fileName)
		{
			// Types the full path into the name box and presses Save.
			return delegate(Form dialog)
			{
				Ui.FileNameBox(dialog).Text = fileName;
				Ui.Press(dialog, "Save");
			};
		}

		///////////////////////////////////////////////////////////////////////////

		// Ends the program with Quit or Kill and answers the launcher's question with Yes, saving the log.
		private static string EndAndSave(MainForm form, string button)
		{
			string fileName = NewLogName();

			// The save dialog opens only after Yes is pressed, so its handler is queued first.
			// Because the question is stored as answered, the new handler skips it and waits for
			// the save dialog.
			Ui.WhenShown(delegate(Form question)
			{
				Ui.WhenShown(SaveTo(fileName));
				Ui.Press(question, "Yes");
			});
			Ui.Click(form, button);
			// The save can finish after the click returns, so wait until the file exists.
			Ui.WaitFor(() => File.Exists(fileName));

			Assert.Equal("Not running", Ui.Text(form, "_statusTextBox"));
			return File.ReadAllText(fileName);
		}

		///////////////////////////////////////////////////////////////////////////

		private static string Save(MainForm form)
		{
			string fileName = NewLogName();

			Ui.WhenShown(SaveTo(fileName));
			Ui.Click(form, "_saveButton");
			return File.ReadAllText(fileName);
		}

		///////////////////////////////////////////////////////////////////////////

		private static void Kill(MainForm form)
		{
			// No means the program is killed without saving.
			Ui.WhenShown(question => Ui.Press(question, "No"));
			Ui.Click(form, "_killButton");
			Ui.WaitFor(() => Ui.Text(form, "_statusTextBox") == "Not running");
			// Forms from Running are not in a using block, so they are disposed here.
			form.Dispose();
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void RunLogsWhatTheProgramReportsAndKillEndsItWithTheSavePrompt()
		{
			using (MainForm form = Running("1 2 x 4", true, true))
			{
				// The size box shows 0 KB while empty, so this waits until the first report has
				// arrived.
				Ui.WaitFor(() => Ui.Text(form, "_logfileSizeTextBox") != "0 KB");

				// Closing while a program runs leaves the form undisposed, as the next assert
				// checks.
				form.Close();
				Assert.False(form.IsDisposed);

				string log = EndAndSave(form, "_killButton");

				Assert.Contains("System.FormatException", log);
				Assert.Contains("managed heap", log);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void UncheckedFlagsKeepReportsAndSnapshotsOutAndQuitEndsTheProgram()
		{
			using (MainForm form = Running("1 x", false, false))
			{
				// Six seconds covers more than one five-second snapshot interval. With both flags
				// off, the "x" argument's exception and the snapshots are all kept out, so the
				// saved log is empty.
				Pump(6);

				Assert.Equal("", EndAndSave(form, "_quitButton"));
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void MemoryInformationAddsACounterSnapshotEveryFiveSeconds()
		{
			MainForm form = Running("1", false, true);

			// Just over five seconds, enough for one counter snapshot, which carries the Timestamp
			// line.
			Pump(5.5);
			string log = Save(form);
			Kill(form);

			Assert.Contains("Timestamp = ", log);
			Assert.Contains("managed heap", log);
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void AddMarkerLogsTheConfirmedTextAndOffersItNextTime()
		{
			MainForm form = Running("1", false, false);
			string offered = null;

			// OK logs the first marker. The second dialog is opened with the last confirmed text,
			// and Cancel adds nothing, so the marker is the only entry in a run with both flags
			// off.
			Ui.WhenShown(delegate(Form dialog)
			{
				Ui.Find<TextBox>(dialog, "_textBox").Text = "first marker";
				Ui.Press(dialog, "OK");
			});
			Ui.Click(form, "_addMarkerButton");
			Ui.WhenShown(delegate(Form dialog)
			{
				offered = Ui.Text(dialog, "_textBox");
				Ui.Find<TextBox>(dialog, "_textBox").Text = "second marker";
				Ui.Press(dialog, "Cancel");
			});
			Ui.Click(form, "_addMarkerButton");

			string log = Save(form);
			Kill(form);

			Assert.Equal("first marker", offered);
			Assert.Matches("^Marker .*: first marker\r?\n$", log);
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void AnEmptyPathShowsAnErrorAndStaysNotRunning()
		{
			bool shown = false;

			// Queued before Run because the error box is shown modally inside the Run click.
			Ui.WhenShown(delegate(Form error)
			{
				shown = true;
				Ui.Press(error, "OK");
			});

			using (MainForm form = Run("", "", true, true))
			{
				Assert.True(shown);
				Assert.Equal("Not running", Ui.Text(form, "_statusTextBox"));
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void SaveShowsAWriteErrorAndAsksAgain()
		{
			MainForm form = Running("1", false, true);
			string fileName = NewLogName();

			// The first save dialog is given a path under /proc, which cannot be written. Its
			// error box is answered with OK, and the handler queued for the save dialog that opens
			// again uses a writable name. Each handler is queued before the press that opens the
			// next window.
			Ui.WhenShown(delegate(Form dialog)
			{
				Ui.WhenShown(delegate(Form error)
				{
					Ui.WhenShown(SaveTo(fileName));
					Ui.Press(error, "OK");
				});
				SaveTo("/proc/log.dtlog")(dialog);
			});
			Ui.Click(form, "_saveButton");
			Kill(form);

			Assert.True(File.Exists(fileName));
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void ViewWritesTheLogToATemporaryTextFileForTheShell()
		{
			MainForm form = Running("x", true, false);
			// Listing the .txt files first lets the one that View writes be found as the
			// difference. Single fails if any other .txt file appears in the temporary folder
			// meanwhile.
			string[] before = Directory.GetFiles(Path.GetTempPath(), "*.txt");

			Ui.WaitFor(() => Ui.Text(form, "_logfileSizeTextBox") != "0 KB");
			// Whatever box View shows is answered with OK; the test checks only the text file it
			// leaves behind.
			Ui.WhenShown(error => Ui.Press(error, "OK"));
			Ui.Click(form, "_viewButton");
			Kill(form);

			string viewed = Directory.GetFiles(Path.GetTempPath(), "*.txt").Except(before).Single();

			Assert.Contains("System.FormatException", File.ReadAllText(viewed));
			File.Delete(viewed);
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
