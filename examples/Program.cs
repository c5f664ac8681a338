/*
 * Builds a wizard of three text steps, shows it modally, then writes the dialog result and each
 * step's name and value to the console.
 */
using System;
using System.Windows.Forms;
using Quest.Windows.UI;
using Quest.Windows.UI.Wizard;

namespace Quest.Windows.UI.Example
{
	/// <summary>
	/// Shows a three-step wizard and prints its result and what was typed into each step.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			WizardForm wizard = new WizardForm(WizardMode.New);

			// The steps are kept in an array so their values can still be read after the dialog
			// closes.
			TextStep[] steps = new TextStep[] { new TextStep(), new TextStep(), new TextStep() };

			wizard.Add("name", steps[0], "Name", "Your name", "Type your name.", "name");
			wizard.Add("city", steps[1], "City", "Your city", "Type the city you live in.", "city");
			wizard.Add("job", steps[2], "Job", "Your job", "Type what you do.", "job");

			wizard.Title = "Example wizard";

			// Blocks until the wizard closes; a null owner shows it without a parent window.
			DialogResult result = wizard.ShowDialog(null);

			Console.WriteLine(result);

			foreach(TextStep step in steps)
			{
				Console.WriteLine("{0}: {1}", step.StepName, step.Value);
			}
		}
	}
}
