using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.Windows.UI;
using Quest.Windows.UI.Wizard;
using Xunit;

namespace Quest.Windows.UI.Tests
{
	/// <summary>
	/// Builds a wizard of test steps, shows it and drives it from a timer on its UI thread.
	/// </summary>
	public class WizardDriver
	{
		public readonly List<string> Log = new List<string>();
		public readonly WizardForm Form;
		public readonly List<TestStep> Steps = new List<TestStep>();
		public IWin32Window Owner;
		Exception m_failure;

		public WizardDriver(WizardMode mode, int steps)
		{
			Form = new WizardForm(mode);
			AddSteps(steps);
		}

		public void AddSteps(int count)
		{
			for(int i = Steps.Count + 1; count-- > 0; i++)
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
		/// Calls a protected member, such as OnClick, as the window system would.
		/// </summary>
		public static object Raise(object target, Type type, string method, object args)
		{
			return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { args });
		}

		public void Key(Keys key)
		{
			Raise(Form, typeof(Control), "OnKeyDown", new KeyEventArgs(key));
		}

		public void Escape()
		{
			Raise(Form, typeof(Form), "ProcessDialogKey", Keys.Escape);
		}

		/// <summary>
		/// The message boxes open over the wizard.
		/// </summary>
		IEnumerable<Form> Boxes
		{
			get
			{
				return Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList();
			}
		}

		/// <summary>
		/// Clicks a button of the open message box, or fails when none is open.
		/// </summary>
		public void Answer(string button)
		{
			Form box = Boxes.Single();
			box.Controls.Cast<Control>().OfType<Button>().Single(b => b.Text == button).PerformClick();
		}

		/// <summary>
		/// Shows the wizard and runs each action on a tick of its own once the first step is
		/// selected. A wizard still open well after the last action is closed and fails the test.
		/// </summary>
		public DialogResult Run(params Action[] actions)
		{
			int next = 0;
			Timer timer = new Timer();
			timer.Interval = 30;
			// Each action is posted, so one that opens a message box leaves the timer free to
			// run the next.
			timer.Tick += delegate
			{
				int index = next++;
				// After the last action the wizard has a hundred ticks to close.
				if(index >= actions.Length && index < actions.Length + 100)
				{
					return;
				}
				Action action = index < actions.Length ? actions[index] : () => { throw new Exception("the wizard is still open"); };
				Form.BeginInvoke(new MethodInvoker(delegate
				{
					if(!Form.Visible)
					{
						return;
					}
					try
					{
						action();
					}
					catch(Exception e)
					{
						timer.Stop();
						m_failure = m_failure ?? e;
						foreach(Form box in Boxes)
						{
							box.Close();
						}
						Form.ExitMessage = null;
						Form.Mode = WizardMode.View;
						Form.Close();
					}
				}));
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
