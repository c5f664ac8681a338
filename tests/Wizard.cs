using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Windows.UI;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	/// <summary>
	/// Builds a wizard of test steps, shows it and drives it from a timer on its UI thread.
	/// </summary>
	public class Wizard
	{
		public readonly List<string> Log = new List<string>();
		public readonly WizardForm Form;
		public readonly List<TestStep> Steps = new List<TestStep>();
		public IWin32Window Owner;
		Exception m_failure;

		public Wizard(WizardMode mode, int steps)
		{
			Form = new WizardForm(mode);
			for(int i = 1; i <= steps; i++)
			{
				TestStep step = new TestStep(Log);
				Steps.Add(step);
				Form.Add("s" + i, step, "Step " + i, "Banner " + i, "Text " + i, "page" + i);
			}
		}

		public TestStep this[int number]
		{
			get
			{
				return Steps[number - 1];
			}
		}

		public Button Button(string name)
		{
			return (Button) Form.Controls[name];
		}

		public void Click(string name)
		{
			Button(name).PerformClick();
		}

		public LinkLabel Link(int number)
		{
			return Control<LinkLabel>(number);
		}

		public T Control<T>(int number) where T : Control
		{
			string caption = "Step " + number;
			foreach(Control control in Form.Controls["leftPanel"].Controls)
			{
				if(control is T && (control.Text == caption || control.Controls.Cast<Control>().Any(c => c.Text == caption)))
				{
					return (T) control;
				}
			}
			return null;
		}

		/// <summary>
		/// Shows the wizard and runs each action on a tick of its own once the first step is
		/// selected. A wizard still open after the last action is closed and fails the test.
		/// </summary>
		public DialogResult Run(params Action[] actions)
		{
			int next = 0;
			Timer timer = new Timer();
			timer.Interval = 30;
			timer.Tick += delegate
			{
				try
				{
					if(next == actions.Length)
					{
						throw new Exception("the wizard is still open");
					}
					actions[next++]();
				}
				catch(Exception e)
				{
					timer.Stop();
					m_failure = m_failure ?? e;
					Form.ExitMessage = null;
					Form.Mode = WizardMode.View;
					Form.Close();
				}
			};
			Form.Activated += delegate { timer.Start(); };
			DialogResult result = Form.ShowDialog(Owner);
			timer.Dispose();
			if(m_failure != null)
			{
				throw new Exception("Failed while shown", m_failure);
			}
			return result;
		}
	}
}
