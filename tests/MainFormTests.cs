/*
 * Drives MainForm through the Ui helpers on the test thread. The tests check the first-start
 * display, the Browse dialog, the reset button and that Close stores the startup values for the
 * next form. They share Settings.Default, so each test starts from whatever the previous one
 * saved, and the first test resets it.
 */
namespace DiagnosisToolLauncher.Tests
{
	using System.IO;
	using System.Windows.Forms;
	using DiagnosisToolLauncher.Properties;
	using Xunit;

	///////////////////////////////////////////////////////////////////////////////

	public class MainFormTests
	{
		[Fact]
		public void StartShowsNotRunningAndTheDefaultsTheFirstTime()
		{
			// Mono's Reset only resets the values that have been read.
			Assert.NotNull(Settings.Default.ExecutablePath);
			// Reset returns to the attribute defaults that the asserts below expect: an empty
			// path, a checked box and 10 minutes.
			Settings.Default.Reset();

			using (MainForm form = Ui.Start())
			{
				Assert.Equal("Not running", Ui.Text(form, "_statusTextBox"));
				// Before any run, the size box shows n.a. and View and Save are disabled.
				Assert.Equal("n.a.", Ui.Text(form, "_logfileSizeTextBox"));
				Assert.False(Ui.Find<Button>(form, "_viewButton").Enabled);
				Assert.False(Ui.Find<Button>(form, "_saveButton").Enabled);
				Assert.Equal("", Ui.Text(form, "_executablePathTextBox"));
				Assert.True(Ui.Find<CheckBox>(form, "_exceptionsCheckBox").Checked);
				Assert.Equal(10, Ui.Find<NumericUpDown>(form, "_timeNumericUpDown").Value);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void BrowsePutsTheChosenFileIntoThePathBox()
		{
			// Both paths are real temporary files, so the dialog accepts them. The seed shows what
			// the dialog starts with, and chosen is what it returns.
			string seed = Path.GetTempFileName();
			string chosen = Path.GetTempFileName();
			string seen = null;

			using (MainForm form = Ui.Start())
			{
				Ui.Find<TextBox>(form, "_executablePathTextBox").Text = seed;
				// The handler is queued before the click because the dialog runs modally inside
				// Click. Only a timer tick inside the dialog's own message loop can answer it.
				Ui.WhenShown(delegate(Form dialog)
				{
					seen = Ui.FileNameBox(dialog).Text;
					Ui.FileNameBox(dialog).Text = chosen;
					Ui.Press(dialog, "Open");
				});
				Ui.Click(form, "_executablePathButton");

				// The dialog is seeded with the file name part of the path only.
				Assert.Equal(Path.GetFileName(seed), seen);
				Assert.Equal(chosen, Ui.Text(form, "_executablePathTextBox"));
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void ResetToDefaultsChecksBothAndSetsTenMinutes()
		{
			using (MainForm form = Ui.Start())
			{
				Ui.Find<CheckBox>(form, "_exceptionsCheckBox").Checked = false;
				Ui.Find<CheckBox>(form, "_memoryInformationCheckBox").Checked = false;
				Ui.Find<NumericUpDown>(form, "_timeNumericUpDown").Value = 3;

				// Reset touches only the run options, which are set to non-default values first so
				// the change is visible.
				Ui.Click(form, "_resetToDefaultsButton");

				Assert.True(Ui.Find<CheckBox>(form, "_exceptionsCheckBox").Checked);
				Assert.True(Ui.Find<CheckBox>(form, "_memoryInformationCheckBox").Checked);
				Assert.Equal(10, Ui.Find<NumericUpDown>(form, "_timeNumericUpDown").Value);
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[Fact]
		public void CloseSavesTheStartupSettingsForTheNextStart()
		{
			// There is no using here because the close button must dispose the form itself, which
			// the IsDisposed assert checks.
			MainForm form = Ui.Start();

			Ui.Find<TextBox>(form, "_executablePathTextBox").Text = "/opt/app.exe";
			Ui.Find<TextBox>(form, "_commandLineArgumentsTextBox").Text = "1 2";
			Ui.Find<CheckBox>(form, "_exceptionsCheckBox").Checked = false;
			Ui.Find<CheckBox>(form, "_memoryInformationCheckBox").Checked = false;
			Ui.Find<NumericUpDown>(form, "_timeNumericUpDown").Value = 7;
			Ui.Click(form, "_closeButton");

			Assert.True(form.IsDisposed);

			// Reload rereads the stored values, so the next form shows what closing saved, not
			// what is still in memory.
			Settings.Default.Reload();

			using (MainForm next = Ui.Start())
			{
				Assert.Equal("/opt/app.exe", Ui.Text(next, "_executablePathTextBox"));
				Assert.Equal("1 2", Ui.Text(next, "_commandLineArgumentsTextBox"));
				Assert.False(Ui.Find<CheckBox>(next, "_exceptionsCheckBox").Checked);
				Assert.False(Ui.Find<CheckBox>(next, "_memoryInformationCheckBox").Checked);
				Assert.Equal(7, Ui.Find<NumericUpDown>(next, "_timeNumericUpDown").Value);
			}
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
