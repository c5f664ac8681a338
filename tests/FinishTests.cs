/*
 * Tests of finishing: Next on the last step, OK in Configure mode, finishes blocked by a step or a
 * handler, and finishing past hidden steps. A helper logs Finishing, Finished and FinishFailed
 * into the same log the steps write their calls to. The expected lists therefore fix the order of
 * validation, events and deselection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class FinishTests
	{
		static WizardDriver Watched(WizardMode mode, int steps)
		{
			WizardDriver w = new WizardDriver(mode, steps);
			w.Form.Finishing += (sender, args) => w.Log.Add("Finishing");
			w.Form.Finished += (sender, args) => w.Log.Add("Finished");
			// The sender is cast to the test step, so the failing step, not the form, is expected
			// to be the sender.
			w.Form.FinishFailed += (sender, args) => w.Log.Add("FinishFailed " + ((TestStep) sender).StepName);
			return w;
		}

		[Fact]
		public void NextOnTheLastStepFinishes()
		{
			WizardDriver w = Watched(WizardMode.New, 2);
			w.Form.ExitMessage = "Leave?";
			w.Form.AlwaysAskExitMessage = true;
			w.Form.Canceled += (sender, args) => w.Log.Add("Canceled");
			string text = null;

			DialogResult result = w.Run(
				() => w.Click("btnNext"),
				() => { text = w.Button("btnNext").Text; w.Log.Clear(); w.Click("btnNext"); });

			Assert.Equal("&Finish", text);
			// Every step is validated for Finish before Finishing, and only the selected s2 is
			// deselected. Asking is forced on, yet the finish needs no answer and logs no
			// Canceled.
			Assert.Equal(new[] { "s1.IsValid(Finish)", "s2.IsValid(Finish)", "Finishing", "s2.OnDeselecting", "Finished" }, w.Log);
			Assert.Equal(DialogResult.OK, result);
		}

		[Fact]
		public void OkFinishesAtOnceInConfigureMode()
		{
			WizardDriver w = Watched(WizardMode.Configure, 3);

			DialogResult result = w.Run(() => { w.Log.Clear(); w.Click("btnOk"); });

			// OK on the first of three steps validates all three, including steps never visited,
			// and deselects only s1.
			Assert.Equal(new[] { "s1.IsValid(Finish)", "s2.IsValid(Finish)", "s3.IsValid(Finish)", "Finishing", "s1.OnDeselecting", "Finished" }, w.Log);
			Assert.Equal(DialogResult.OK, result);
		}

		[Fact]
		public void FailedOrCanceledFinishKeepsTheDialogOpen()
		{
			WizardDriver w = Watched(WizardMode.New, 2);
			w[1].FinishValid = false;
			bool cancelFinishing = true;
			w.Form.Finishing += (sender, args) => args.Cancel = cancelFinishing;

			DialogResult result = w.Run(
				() => w.Click("btnNext"),
				() => w.Click("btnNext"),
				() =>
				{
					Assert.True(w.Form.Visible);
					// The failed finish check on s1 stops before Finishing and names that step.
					Assert.Equal("FinishFailed s1", w.Log.Last());
					w[1].FinishValid = true;
					w.Click("btnNext");
				},
				() =>
				{
					Assert.True(w.Form.Visible);
					Assert.Equal("Finishing", w.Log.Last());
					cancelFinishing = false;
					// Once Finishing passes, a veto in the selected step's OnDeselecting still
					// keeps the dialog open.
					w[2].VetoDeselecting = true;
					w.Click("btnNext");
				},
				() =>
				{
					Assert.True(w.Form.Visible);
					Assert.Equal("s2.OnDeselecting", w.Log.Last());
					w[2].VetoDeselecting = false;
					w.Click("btnNext");
				});

			Assert.Equal("Finished", w.Log.Last());
			Assert.Equal(DialogResult.OK, result);
		}

		[Fact]
		public void HiddenStepsArePassedBy()
		{
			WizardDriver w = Watched(WizardMode.New, 4);
			// Hiding s2 and s4 makes s3 the last visible step, so Next on s3 finishes and the
			// invalid check on s4 is never reached.
			w.Form.Hide("s2");
			w.Form.Hide("s4");
			w[4].FinishValid = false;
			IWizardControl[] selected = new IWizardControl[2];
			string text = null;

			DialogResult result = w.Run(
				() => w.Click("btnNext"),
				() => { selected[0] = w.Form.SelectedStep; text = w.Button("btnNext").Text; w.Click("btnBack"); },
				() => { selected[1] = w.Form.SelectedStep; w.Click("btnNext"); },
				() => w.Click("btnNext"));

			// Next from s1 skips to s3, and Back from s3 skips back to s1.
			Assert.Equal(new IWizardControl[] { w[3], w[1] }, selected);
			Assert.Equal("&Finish", text);
			Assert.DoesNotContain("s2.IsValid(Finish)", w.Log);
			Assert.DoesNotContain("s4.IsValid(Finish)", w.Log);
			Assert.Equal("Finished", w.Log.Last());
			Assert.Equal(DialogResult.OK, result);
		}
	}
}
