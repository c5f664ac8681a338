/*
 * Tests of leaving the wizard without finishing. A shared helper sets an exit message and logs the
 * Canceling and Canceled events. Each test drives one way out and checks the log, whether the form
 * is still visible, and the dialog result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class CancelTests
	{
		static WizardDriver Watched(WizardMode mode)
		{
			WizardDriver w = new WizardDriver(mode, 2);
			w.Form.ExitMessage = "Leave?";
			w.Form.Canceling += (sender, args) => w.Log.Add("Canceling " + ((TestStep) args.Control).StepName);
			w.Form.Canceled += (sender, args) => w.Log.Add("Canceled");
			return w;
		}

		[Theory]
		[InlineData("button")]
		[InlineData("escape")]
		[InlineData("close")]
		public void CancelClosesTheWizard(string how)
		{
			WizardDriver w = Watched(WizardMode.New);

			DialogResult result = w.Run(() =>
			{
				w.Log.Clear();
				switch(how)
				{
					case "button": w.Click("btnCancel"); break;
					case "escape": w.Escape(); break;
					default: w.Form.Close(); break;
				}
			});

			// Distinct folds repeated entries, so the check holds as long as Canceling for s1
			// comes before Canceled.
			Assert.Equal(new[] { "Canceling s1", "Canceled" }, w.Log.Distinct());
			Assert.Equal(DialogResult.Cancel, result);
		}

		[Fact]
		public void CancelingKeepsTheWizardOpen()
		{
			WizardDriver w = Watched(WizardMode.New);
			bool keep = true;
			// This handler is added after the logging one. Through keep, the first click is vetoed
			// and the second is let through.
			w.Form.Canceling += (sender, args) => args.Cancel = keep;

			w.Run(
				() => w.Click("btnCancel"),
				() => { Assert.True(w.Form.Visible); keep = false; w.Click("btnCancel"); });

			Assert.Equal(1, w.Log.Count(e => e == "Canceled"));
		}

		[Fact]
		public void ExitMessageIsAskedForChangesOrAlways()
		{
			WizardDriver w = Watched(WizardMode.New);

			w.Run(
				() => { w[2].IsChanged = true; w.Form.Close(); },
				() => w.Answer("No"),
				() =>
				{
					// Answering No to the exit message, asked because a step is changed, keeps the
					// wizard open and raises no Canceled.
					Assert.True(w.Form.Visible);
					Assert.DoesNotContain("Canceled", w.Log);
					w[2].IsChanged = false;
					// With no step changed, only AlwaysAskExitMessage makes this close ask again,
					// and Yes lets it go through.
					w.Form.AlwaysAskExitMessage = true;
					w.Form.Close();
				},
				() => w.Answer("Yes"));

			Assert.Equal("Canceled", w.Log.Last());
		}

		[Fact]
		public void ViewModeClosesWithoutPromptOrCanceled()
		{
			WizardDriver w = Watched(WizardMode.View);
			// Even with asking forced on, View mode is expected to close with no prompt and no
			// cancel events.
			w.Form.AlwaysAskExitMessage = true;

			DialogResult result = w.Run(() => w.Click("btnCancel"));

			Assert.DoesNotContain(w.Log, e => e.StartsWith("Cancel"));
			Assert.Equal(DialogResult.Cancel, result);
		}
	}
}
