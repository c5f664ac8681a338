/*
 * Each test sets up a WizardDriver, possibly changing steps and looks before showing. It finds
 * controls by name in the form's control tree and checks values captured during Run once Run
 * returns. The checks cover step order after Add, Insert and Remove, and the first activation.
 * They also cover buttons per mode, fonts, banners, padding, owner-draw layout, the fallback icon,
 * and a step driving its IWizardForm.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	/// <summary>
	/// Assembling, showing, modes, look and what a step may do to its wizard.
	/// </summary>
	public class ShowTests
	{
		[Fact]
		public void AssembledStepsGetLinksInTheirOrder()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 3);
			TestStep inserted = new TestStep(w.Log);
			inserted.StepName = "in";
			inserted.Caption = "Step 4";
			// Inserting at 1 and removing s2 before showing leaves the order s1, in, s3, which the
			// link tops and indexes must reflect.
			w.Form.Insert(1, inserted);
			w.Form.Remove("s2");
			int[] tops = null;
			Control[] panelControls = null;
			IWizardControl[] selected = new IWizardControl[3];

			w.Run(
				() =>
				{
					tops = new[] { 1, 4, 3 }.Select(n => w.Control<Control>(n).Top).ToArray();
					panelControls = w.Form.Controls["userControlPanel"].Controls.Cast<Control>().ToArray();
					Assert.Equal(1, w.Form.IndexOf(inserted));
					Assert.Equal(2, w.Form.IndexOf("s3"));
					Assert.Equal(-1, w.Form.IndexOf(w[2]));
					// Asking the driver for the removed s2 is expected to give null.
					Assert.Null(w.Control<Control>(2));
					w.Click("btnNext");
				},
				() => w.Click("btnNext"),
				() =>
				{
					// While shown, the selected step stays selected, and removing it shows the one
					// before it.
					w.Form.Remove("s1");
					selected[0] = w.Form.SelectedStep;
					// Putting s2 back at 0 while s3 is selected must not change the selection.
					w.Form.Insert(0, w[2]);
					selected[1] = w.Form.SelectedStep;
					// The list is now s2, in, s3, so removing the selected s3 leaves in selected.
					w.Form.Remove("s3");
					selected[2] = w.Form.SelectedStep;
				},
				() => w.Click("btnCancel"));

			Assert.True(tops[0] < tops[1] && tops[1] < tops[2]);
			// Both sides are sorted by hash code, so the panel's children are compared as a set,
			// whatever their order in the panel.
			Assert.Equal(new Control[] { w[1], inserted, w[3] }.OrderBy(c => c.GetHashCode()), panelControls.OrderBy(c => c.GetHashCode()));
			Assert.Equal(new IWizardControl[] { w[3], w[3], inserted }, selected);
		}

		[Fact]
		public void FirstActivationSelectsTheFirstStep()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 2);
			w.Form.PageChanging += (sender, args) => w.Log.Add("PageChanging " + (args.Control == w[1]));
			w.Form.PageChanged += (sender, args) => w.Log.Add("PageChanged " + (args.Control == w[1]));
			string banner = null;

			DialogResult result = w.Run(
				() => banner = w.Form.Controls["topPanel"].Controls["BannerName"].Text + "/" + w.Form.Controls["topPanel"].Controls["BannerText"].Text,
				() => w.Click("btnCancel"));

			Assert.Equal(DialogResult.Cancel, result);
			Assert.Equal("Banner 1/Text 1", banner);
			// The first activation runs OnFirstSelect before PageChanging and focuses s1 last. No
			// Deselect calls happen, as no step was selected before.
			Assert.Equal(new[] { "s1.OnFirstSelect", "PageChanging True", "s1.OnSelecting", "s1.OnSelected", "PageChanged True", "s1.SetFocus" }, w.Log);
		}

		[Theory]
		[InlineData(WizardMode.New, true, "btnBack btnCancel btnHelp btnNext")]
		[InlineData(WizardMode.Configure, true, "btnBack btnCancel btnHelp btnNext btnOk")]
		[InlineData(WizardMode.Configure, false, "btnCancel btnHelp btnOk")]
		[InlineData(WizardMode.View, true, "btnBack btnCancel btnNext")]
		public void EachModeLaysOutItsButtons(WizardMode mode, bool allowBackNext, string visible)
		{
			WizardDriver w = new WizardDriver(mode, 2);
			w.Form.AllowBackNext = allowBackNext;
			string shown = null;
			string cancelText = null;

			w.Run(
				() =>
				{
					// Sorting the visible button names ordinally gives a stable string to compare
					// with each case's list.
					shown = string.Join(" ", w.Form.Controls.OfType<Button>().Where(b => b.Visible).Select(b => b.Name).OrderBy(n => n, StringComparer.Ordinal));
					cancelText = w.Button("btnCancel").Text;
				},
				() => w.Click("btnCancel"));

			Assert.Equal(visible, shown);
			// In View mode Cancel is labelled &Ok, where the ampersand marks the access key.
			Assert.Equal(mode == WizardMode.View ? "&Ok" : "Cancel", cancelText);
		}

		[Theory]
		[InlineData(WizardMode.New, "+-", "++")]
		[InlineData(WizardMode.Configure, "---", "+-+")]
		[InlineData(WizardMode.View, "++", "+-")]
		public void ButtonsFollowTheModeAndValidity(WizardMode mode, string onInvalidMiddle, string onLast)
		{
			WizardDriver w = new WizardDriver(mode, 3);
			// Each state string has one mark per button in this order, plus for enabled and minus
			// for disabled; for example "+-+" on the last step in Configure mode means Back and OK
			// are on and Next is off.
			string[] buttons = mode == WizardMode.Configure ? new[] { "btnBack", "btnNext", "btnOk" } : new[] { "btnBack", "btnNext" };
			Func<string> enabled = () => string.Join("", buttons.Select(n => w.Button(n).Enabled ? "+" : "-"));
			string[] states = new string[2];

			w.Run(
				() => w.Click("btnNext"),
				() =>
				{
					w[2].RaiseStateChanged(false);
					states[0] = enabled();
					w[2].RaiseStateChanged(true);
					w.Click("btnNext");
				},
				() => { states[1] = enabled(); w.Click("btnCancel"); });

			// An invalid middle step disables Next in New mode and every button in Configure mode,
			// and changes nothing in View mode.
			Assert.Equal(new[] { onInvalidMiddle, onLast }, states);
		}

		[Fact]
		public void LookFollowsTheWizardAndTheStep()
		{
			// Starting with no steps lets the fonts be set before AddSteps creates the steps and
			// their links.
			WizardDriver w = new WizardDriver(WizardMode.New, 0);
			w.Form.LinkFont = new Font(FontFamily.GenericSansSerif, 11F);
			w.Form.SelectedLinkFont = new Font(FontFamily.GenericSansSerif, 12F);
			w.AddSteps(2);
			Bitmap own = new Bitmap(4, 4);
			w[2].OwnBanner = own;
			w[2].Draw = true;
			w[2].DrawMode = OwnerDrawMode.FullWindow;
			w[2].Banner = false;
			w.Form.Title = "Look";
			w.Form.TopBanner = new Bitmap(2, 2);
			w.Form.Padding = new Padding(10);
			Control panel = w.Form.Controls["userControlPanel"];
			Control line = w.Form.Controls["lblLine2"];
			Control left = w.Form.Controls["leftPanel"];
			Image first = null;
			Rectangle padded = Rectangle.Empty;
			bool lineShown = false;
			float[] fontSizes = null;

			w.Run(
				() =>
				{
					first = ((PictureBox) w.Form.Controls["topPanel"].Controls["pbTopBanner"]).Image;
					padded = panel.Bounds;
					fontSizes = new[] { w.Link(2).Font.Size, w.Control<Panel>(1).Controls[0].Font.Size };
					w.Form.LeftBackground = new Bitmap(3, 3);
					// Setting LeftBackground while shown is expected to read back an image sized
					// to the left panel, not the 3 by 3 bitmap.
					Assert.Equal(left.Size, w.Form.LeftBackground.Size);
					w.Click("btnNext");
				},
				() =>
				{
					// s2 gives its own banner image, draws itself in FullWindow mode and asks for
					// no banner. So the top panel and separator hide, and the step panel runs from
					// the top past the separator, one pixel right of the navigation panel.
					Assert.Same(own, ((PictureBox) w.Form.Controls["topPanel"].Controls["pbTopBanner"]).Image);
					Assert.False(line.Visible);
					Assert.False(w.Form.Controls["topPanel"].Visible);
					Assert.Equal(0, left.Top);
					Assert.Equal(0, panel.Top);
					Assert.True(panel.Bottom > line.Top);
					Assert.Equal(left.Right + 1, panel.Left);
					w.Form.ShowNavigationPanel = false;
					w.Click("btnBack");
				},
				() =>
				{
					Assert.False(left.Visible);
					// With the navigation panel hidden on s1, the separator starts at 1 and the
					// step panel at the 10-pixel padding.
					Assert.Equal(1, line.Left);
					Assert.Equal(10, panel.Left);
					Assert.True(w.Form.Controls["topPanel"].Visible);
					lineShown = line.Visible;
					w.Click("btnCancel");
				});

			Assert.Equal("Look", w.Form.Text);
			Assert.Same(w.Form.TopBanner, first);
			Assert.Equal(new[] { 11F, 12F }, fontSizes);
			// Before any move, the panel sits inside the 10-pixel padding: its left edge is the
			// navigation panel's right edge plus one plus 10, and its bottom is 10 above the
			// separator.
			Assert.Equal(left.Right + 1 + 10, padded.Left);
			Assert.Equal(line.Top - 10, padded.Bottom);
			Assert.True(lineShown);
		}

		[Fact]
		public void ApplicationIconFallsBackToTheEmbeddedIcon()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 1);
			// An owner form is supplied, and setting ApplicationIcon to null must still read back
			// a 16 by 16 icon.
			w.Owner = new Form();
			Icon icon = null;

			w.Run(
				() => { w.Form.ApplicationIcon = null; icon = w.Form.ApplicationIcon; },
				() => w.Click("btnCancel"));

			Assert.NotNull(icon);
			Assert.Equal(new Size(16, 16), icon.Size);
		}

		[Fact]
		public void StepDrivesItsWizard()
		{
			WizardDriver w = new WizardDriver(WizardMode.New, 1);
			bool canceled = false;
			w.Form.Canceled += (sender, args) => canceled = true;

			DialogResult result = w.Run(
				() =>
				{
					// The step changes the form only through its WizardForm, and closing it that
					// way is expected to count as a cancel.
					w[1].WizardForm.Size = new Size(600, 450);
					w[1].WizardForm.ControlBox = false;
				},
				() => w[1].WizardForm.Close());

			Assert.Equal(new Size(600, 450), w.Form.Size);
			Assert.False(w.Form.ControlBox);
			Assert.True(canceled);
			Assert.Equal(DialogResult.Cancel, result);
		}
	}
}
