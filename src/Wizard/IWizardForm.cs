using System;
using System.Drawing;

namespace Quest.Windows.UI.Wizard
{
	/// <summary>
	/// What a step may change on the wizard that hosts it.
	/// </summary>
	public interface IWizardForm
	{
		Size Size
		{
			get;
			set;
		}

		bool ControlBox
		{
			get;
			set;
		}

		void Close();
	}
}
