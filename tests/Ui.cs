/*
 * Drives the launcher's forms from the test thread, with no separate UI thread. Start shows a form
 * and processes its pending messages. Find, Text and Click locate controls by Name anywhere below
 * a parent. WhenShown relies on a Windows Forms timer, which ticks only while messages are pumped,
 * either by a modal dialog's own loop or by the DoEvents calls in WaitFor. The handlers share
 * s_answered, so nested handlers skip a window that is still closing.
 */
namespace DiagnosisToolLauncher.Tests
{
	using System;
	using System.Diagnostics;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;

	///////////////////////////////////////////////////////////////////////////////

	// Drives the launcher's windows as a user does, pumping their messages on the test's thread.
	internal static class Ui
	{
		internal static MainForm Start()
		{
			MainForm form = new MainForm();

			form.Show();
			Application.DoEvents();
			return form;
		}

		///////////////////////////////////////////////////////////////////////////

		internal static T Find<T>(Control parent, string name) where T : Control
		{
			// Single throws when no control or more than one control has the name, so a renamed
			// control fails the test at once.
			return (T) parent.Controls.Find(name, true).Single();
		}

		///////////////////////////////////////////////////////////////////////////

		internal static string Text(Control parent, string name)
		{
			return Find<Control>(parent, name).Text;
		}

		///////////////////////////////////////////////////////////////////////////

		internal static void Click(Control parent, string name)
		{
			Find<Button>(parent, name).PerformClick();
		}

		///////////////////////////////////////////////////////////////////////////

		private static Form s_answered;

		///////////////////////////////////////////////////////////////////////////

		// Hands the next modal window, other than the one answered last, to answer, which closes it.
		internal static void WhenShown(Action<Form> answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

			timer.Interval = 50;
			timer.Tick += delegate
			{
				// LastOrDefault takes the most recently opened modal window that is still visible.
				// Excluding s_answered keeps a window that was just answered but is still open
				// from being picked again.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible && form != s_answered);

				if (dialog != null)
				{
					// The timer is disposed before answer runs, so each handler fires once even if
					// answer opens another modal window.
					timer.Dispose();
					s_answered = dialog;
					answer(dialog);
				}
			};
			timer.Start();
		}

		///////////////////////////////////////////////////////////////////////////

		internal static void Press(Form dialog, string buttonText)
		{
			// Buttons are matched by their visible text, and only among the dialog's direct
			// children.
			dialog.Controls.OfType<Button>().First(button => button.Text == buttonText).PerformClick();
		}

		///////////////////////////////////////////////////////////////////////////

		// The file name box of Mono's file dialogs: the second plain combo box.
		internal static ComboBox FileNameBox(Form dialog)
		{
			// The exact type check leaves out subclasses of ComboBox, and ElementAt(1) takes the
			// second match that remains.
			return dialog.Controls.OfType<ComboBox>().Where(box => box.GetType() == typeof(ComboBox)).ElementAt(1);
		}

		///////////////////////////////////////////////////////////////////////////

		internal static void WaitFor(Func<bool> condition)
		{
			Stopwatch stopwatch = Stopwatch.StartNew();

			while (!condition())
			{
				// After 20 seconds the wait fails the test with a TimeoutException.
				if (stopwatch.Elapsed > TimeSpan.FromSeconds(20))
				{
					throw new TimeoutException();
				}

				Application.DoEvents();
				Thread.Sleep(20);
			}
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
