/*
 * Tests that the help button and F1 raise ShowHelp for the selected step, and that F1 raises
 * nothing in View mode. A help file name and path are set, and each ShowHelp is logged with the
 * step's name.
 */
using System;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class HelpTests
	{
		static WizardDriver Watched(WizardMode mode)
		{
			WizardDriver w = new WizardDriver(mode, 2);
			w.Form.HelpFileName = "wizard.chm";
			w.Form.HelpFilePath = "help";
			w.Form.ShowHelp += (sender, args) => w.Log.Add("ShowHelp " + ((TestStep) args.Control).StepName);
			return w;
		}

		[Fact]
		public void HelpButtonAndF1ShowTheStepsHelp()
		{
			WizardDriver w = Watched(WizardMode.New);

			w.Run(
				() => { w.Log.Clear(); w.Click("btnHelp"); },
				() => w.Click("btnNext"),
				() => w.Key(Keys.F1),
				() => w.Click("btnCancel"));

			Assert.Equal("ShowHelp s1", w.Log[0]);
			Assert.Equal("ShowHelp s2", w.Log[w.Log.Count - 1]);
		}

		[Fact]
		public void F1DoesNothingInViewMode()
		{
			WizardDriver w = Watched(WizardMode.View);

			w.Run(
				() => w.Key(Keys.F1),
				() => w.Click("btnCancel"));

			// Only s1 is ever selected here, so its entry is the one F1 could have logged.
			Assert.DoesNotContain("ShowHelp s1", w.Log);
		}
	}
}
