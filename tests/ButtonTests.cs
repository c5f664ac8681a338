using System;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class ButtonTests
	{
		[Fact]
		public void DisablingCancelLeavesTheWizardWorking()
		{
			Wizard w = new Wizard(WizardMode.New, 2);
			bool cancelEnabled = true;
			IWizardControl selected = null;

			DialogResult result = w.Run(
				() => w.Form.SetButtonEnabled(WizardButtonType.Cancel, false),
				() => { cancelEnabled = w.Button("btnCancel").Enabled; w.Click("btnNext"); },
				() => { selected = w.Form.SelectedStep; w.Form.SetButtonEnabled(WizardButtonType.Cancel, true); },
				() => w.Click("btnCancel"));

			Assert.False(cancelEnabled);
			Assert.Same(w[2], selected);
			Assert.Equal(DialogResult.Cancel, result);
		}
	}
}
