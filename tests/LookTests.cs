using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	public class LookTests
	{
		[Fact]
		public void ApplicationIconFallsBackToTheEmbeddedIcon()
		{
			Wizard w = new Wizard(WizardMode.New, 1);
			w.Owner = new Form();
			Icon icon = null;

			w.Run(
				() => { w.Form.ApplicationIcon = null; icon = w.Form.ApplicationIcon; },
				() => w.Click("btnCancel"));

			Assert.NotNull(icon);
			Assert.Equal(new Size(16, 16), icon.Size);
		}
	}
}
