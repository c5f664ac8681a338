using System;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class ShowTests
	{
		[Fact]
		public void FirstActivationSelectsFirstStepAndCancelCloses()
		{
			Wizard w = new Wizard(WizardMode.New, 2);
			string banner = null;

			DialogResult result = w.Run(
				() => banner = w.Form.Controls["topPanel"].Controls["BannerName"].Text,
				() => w.Click("btnCancel"));

			Assert.Equal(DialogResult.Cancel, result);
			Assert.Equal("Banner 1", banner);
			Assert.Equal(new[] { "s1.OnFirstSelect", "s1.OnSelecting", "s1.OnSelected", "s1.SetFocus" }, w.Log);
		}
	}
}
