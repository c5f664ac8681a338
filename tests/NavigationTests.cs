/*
 * Each test builds a WizardDriver with a mode and steps named s1, s2 and so on, and passes Run a
 * series of actions. It asserts on button and link states, the selected step, and the log written
 * by steps and handlers. Arrays carry values captured inside the actions out to the assertions
 * after Run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	/// <summary>
	/// Moving between steps with Next, Back, the links and SelectStep, and the rules that allow it.
	/// </summary>
	public class NavigationTests
	{
		[Fact]
		public void NextAndBackMoveWhileTheStepIsValid()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 2);
			// s1 starts invalid, so Next starts disabled until the step reports a valid state.
			w[1].Valid = false;
			bool[] nextEnabled = new bool[2];

			w.Run(
				() =>
				{
					nextEnabled[0] = w.Button("btnNext").Enabled;
					w[1].RaiseStateChanged(true);
					nextEnabled[1] = w.Button("btnNext").Enabled;
					w.Log.Clear();
					w.Click("btnNext");
				},
				() =>
				{
					// A forward move deselects and validates s1 before touching s2. OnFirstSelect
					// runs on the first visit only, and the move ends by selecting and focusing
					// s2.
					Assert.Equal(new[] { "s1.OnDeselecting", "s1.IsValid(Deselect)", "s2.OnFirstSelect", "s2.OnSelecting", "s1.OnDeselected", "s2.OnSelected", "s2.SetFocus" }, w.Log);
					w.Log.Clear();
					w.Click("btnBack");
				},
				() => w.Click("btnCancel"));

			Assert.Equal(new[] { false, true }, nextEnabled);
			// Moving back skips the Deselect validation and OnFirstSelect for a step already
			// visited.
			Assert.Equal(new[] { "s2.OnDeselecting", "s1.OnSelecting", "s2.OnDeselected", "s1.OnSelected", "s1.SetFocus" }, w.Log);
		}

		[Fact]
		public void LinksAndSelectStepMove()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 3);
			IWizardControl[] selected = new IWizardControl[3];

			// Links must react to a click and to Space, reached by calling the protected Control
			// handlers by name through WizardDriver.Raise.
			w.Run(
				() => WizardDriver.Raise(w.Link(2), typeof(Control), "OnClick", EventArgs.Empty),
				() => { selected[0] = w.Form.SelectedStep; WizardDriver.Raise(w.Link(1), typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Space)); },
				() => { selected[1] = w.Form.SelectedStep; w.Form.SelectStep("s3"); },
				() => { selected[2] = w.Form.SelectedStep; w.Click("btnCancel"); });

			Assert.Equal(new IWizardControl[] { w[2], w[1], w[3] }, selected);
		}

		[Fact]
		public void LinksFollowTheModeAndTheLock()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 4);
			w[3].Valid = false;
			// Builds one mark for each link of s2 to s4, plus for enabled and minus for disabled;
			// for example "++-" means s2 and s3 can be reached but s4 cannot.
			Func<string> enabled = () => string.Join("", new[] { 2, 3, 4 }.Select(n => w.Link(n).Enabled ? "+" : "-"));
			string[] states = new string[4];

			w.Run(
				() =>
				{
					states[0] = enabled();
					w.Form.Mode = WizardMode.Configure;
					w[1].RaiseStateChanged(false);
					states[1] = enabled();
					w[1].RaiseStateChanged(true);
					states[2] = enabled();
					w.Form.LockSelectedControl();
					states[3] = enabled();
				},
				() => w.Click("btnCancel"));

			// In New mode the links stop after the invalid s3. In Configure mode every link
			// follows the current step's state, and the lock turns them all off.
			Assert.Equal(new[] { "++-", "---", "+++", "---" }, states);
		}

		[Fact]
		public void DeselectValidationHoldsOnlyForward()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 2);
			// s1 fails Deselect validation, so Next is expected to leave it selected.
			w[1].DeselectValid = false;

			w.Run(
				() => w.Click("btnNext"),
				() =>
				{
					Assert.Same(w[1], w.Form.SelectedStep);
					w[1].DeselectValid = true;
					w[2].DeselectValid = false;
					w.Click("btnNext");
				},
				() => w.Click("btnBack"),
				() =>
				{
					Assert.Same(w[1], w.Form.SelectedStep);
					// Back still left s2 even though s2 fails Deselect validation. Next in View
					// mode is expected to leave s1 even though s1 fails that check.
					w.Form.Mode = WizardMode.View;
					w[1].DeselectValid = false;
					w.Click("btnNext");
				},
				() =>
				{
					Assert.Same(w[2], w.Form.SelectedStep);
					w.Click("btnCancel");
				});
		}

		[Fact]
		public void VetoesAndCancelsStopAMove()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 2);
			bool cancelPage = false;
			w.Form.PageChanging += (sender, args) => args.Cancel = cancelPage;
			w.Form.PageChanged += (sender, args) => w.Log.Add("PageChanged");

			w.Run(
				() => { w[2].CancelSelecting = true; w.Click("btnNext"); },
				() => { w[2].CancelSelecting = false; cancelPage = true; w.Click("btnNext"); },
				() => { Assert.Same(w[1], w.Form.SelectedStep); cancelPage = false; w.Click("btnNext"); },
				() => { w[2].VetoDeselecting = true; w.Click("btnBack"); },
				() => { Assert.Same(w[2], w.Form.SelectedStep); w.Click("btnCancel"); });

			// The cancel s2 gives in OnSelecting still logs the call, while a canceled
			// PageChanging stops before it. PageChanged fires once on showing and once for the
			// move that went through, and the vetoed Back never selects s1 again.
			Assert.Equal(2, w.Log.Count(e => e == "s2.OnSelecting"));
			Assert.Equal(1, w.Log.Count(e => e == "s2.OnSelected"));
			Assert.Equal(2, w.Log.Count(e => e == "PageChanged"));
			Assert.Equal(1, w.Log.Count(e => e == "s1.OnSelecting"));
		}

		[Fact]
		public void ShowHideAndEnableSteps()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 3);
			int top2 = 0;

			w.Run(
				() =>
				{
					top2 = w.Link(2).Top;
					w.Form.Hide("s2");
					Assert.False(w.Link(2).Visible);
					Assert.False(w[2].Visible);
					// The hidden link gives up its space, so the link of s3 moves up to where the
					// link of s2 was.
					Assert.Equal(top2, w.Link(3).Top);
					w.Form.Show("s2");
					Assert.True(w.Link(2).Visible);
					Assert.True(w.Link(3).Top > top2);
					w.Form.SetEnabled("s3", false);
					Assert.False(w[3].Enabled);
				},
				() => w.Click("btnCancel"));
		}

		[Fact]
		public void StepStateChangesRefreshTheForm()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 1);
			TestStep inserted = new TestStep(w.Log);
			inserted.StepName = "in";
			inserted.Caption = "Step 2";
			inserted.Inserted = true;
			// Inserting at 0 puts this step ahead of s1, so it is the step selected once the
			// wizard is shown.
			w.Form.Insert(0, inserted);
			bool[] nextEnabled = new bool[2];
			bool[] changed = new bool[2];

			w.Run(
				() =>
				{
					changed[0] = w.Form.Changed;
					inserted.IsChanged = true;
					// The changed flag shows through the form's Changed after this state change,
					// and an invalid state disables Next.
					inserted.RaiseStateChanged(false);
					nextEnabled[0] = w.Button("btnNext").Enabled;
					changed[1] = w.Form.Changed;
					inserted.RaiseStateChanged(true);
					nextEnabled[1] = w.Button("btnNext").Enabled;
				},
				() => w.Click("btnCancel"));

			Assert.Same(inserted, w.Form.SelectedStep);
			Assert.Equal(new[] { false, true }, nextEnabled);
			Assert.Equal(new[] { false, true }, changed);
		}
	}
}
