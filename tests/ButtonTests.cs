/*
 * Tests of the calls that set the buttons on a shown wizard: their texts, the accept and cancel
 * buttons, enabling single buttons, and locking the selected step. Each test builds a WizardDriver
 * with a mode and a step count and hands Run a series of actions. It then checks values captured
 * inside those actions, together with the dialog result Run returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class ButtonTests
	{
		[Fact]
		public void CallerSteersTheButtons()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 2);
			w.Form.SetButtonText(WizardButtonType.Next, "Go");
			w.Form.SetButtonText(WizardButtonType.Finish, "Done");
			w.Form.SetButtonText(WizardButtonType.Back, "Prev");
			w.Form.SetButtonText(WizardButtonType.Cancel, "Stop");
			string[] texts = null;

			DialogResult result = w.Run(
				() =>
				{
					// Reads the texts while the wizard is shown, so the assertion after Run checks
					// texts that were set before showing.
					texts = new[] { "btnBack", "btnNext", "btnCancel" }.Select(n => w.Button(n).Text).ToArray();
					w.Form.DisableAcceptButton();
					// The second disable in a row must still leave AcceptButton null.
					w.Form.DisableAcceptButton();
					Assert.Null(w.Form.AcceptButton);
					w.Form.EnableAcceptButton();
					Assert.Same(w.Button("btnNext"), w.Form.AcceptButton);
					w.Form.DisableCancelButton();
					// With the cancel button disabled, Escape is expected to leave the wizard
					// open, which the next action checks.
					w.Escape();
				},
				() =>
				{
					Assert.True(w.Form.Visible);
					w.Click("btnNext");
				},
				() =>
				{
					// Once Next reaches the last of the two steps, the Next button carries the
					// text set for Finish.
					Assert.Equal("Done", w.Button("btnNext").Text);
					w.Form.EnableCancelButton();
					w.Escape();
				});

			Assert.Equal(new[] { "Prev", "Go", "Stop" }, texts);
			Assert.Equal(DialogResult.Cancel, result);
		}

		[Fact]
		public void DisablingCancelLeavesTheWizardWorking()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 2);
			bool cancelEnabled = true;
			IWizardControl selected = null;

			DialogResult result = w.Run(
				() => w.Form.SetButtonEnabled(WizardButtonType.Cancel, false),
				() => { cancelEnabled = w.Button("btnCancel").Enabled; w.Click("btnNext"); },
				() => { selected = w.Form.SelectedStep; w.Form.SetButtonEnabled(WizardButtonType.Cancel, true); },
				() => w.Click("btnCancel"));

			Assert.False(cancelEnabled);
			// Disabling Cancel did not stop Next from reaching the second step.
			Assert.Same(w[2], selected);
			Assert.Equal(DialogResult.Cancel, result);
		}

		[Fact]
		public void PinsLastUntilTheNextStepSwitch()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 3);

			w.Run(
				() =>
				{
					w.Form.SetButtonEnabled(WizardButtonType.Next, false);
					w.Form.SetButtonEnabled(WizardButtonType.Back, true);
					// A state change from the selected step must not undo buttons that were set by
					// hand.
					w[1].RaiseStateChanged(true);
					Assert.False(w.Button("btnNext").Enabled);
					Assert.True(w.Button("btnBack").Enabled);
					w.Form.SelectStep("s2");
				},
				() =>
				{
					w.Form.SetButtonEnabled(WizardButtonType.Back, false);
					// Selecting the current step again leaves Back disabled, yet the state change
					// raised after it enables both buttons again.
					w.Form.SelectStep("s2");
					Assert.False(w.Button("btnBack").Enabled);
					w[2].RaiseStateChanged(true);
					Assert.True(w.Button("btnBack").Enabled);
					Assert.True(w.Button("btnNext").Enabled);
					w.Click("btnCancel");
				});
		}

		[Fact]
		public void LockTurnsOffOnlyTheMovingButtons()
		{
			// Configure mode is used so that the OK button exists and can be checked among the
			// moving buttons.
			WizardDriver w = new WizardDriver(WizardMode.Configure, 3);
			string[] moving = { "btnBack", "btnNext", "btnOk" };
			string[] others = { "btnCancel", "btnHelp" };

			w.Run(
				() => w.Click("btnNext"),
				() =>
				{
					w.Form.LockSelectedControl();
					Assert.All(moving, n => Assert.False(w.Button(n).Enabled));
					Assert.All(others, n => Assert.True(w.Button(n).Enabled));
					w.Form.UnlockSelectedControl();
					Assert.All(moving.Concat(others), n => Assert.True(w.Button(n).Enabled));
					w.Click("btnCancel");
				});
		}
	}
}
