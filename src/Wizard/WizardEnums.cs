using System;

namespace Quest.Windows.UI.Wizard
{
	/// <summary>
	/// New shows Back, Next/Finish, Cancel and Help; Configure adds OK; View only browses.
	/// </summary>
	public enum WizardMode
	{
		New,
		Configure,
		View
	}

	public enum WizardButtonType
	{
		OK,
		Back,
		Next,
		Finish,
		Cancel,
		Help
	}

	/// <summary>
	/// Tells IWizardControl.IsValid why the step is asked.
	/// </summary>
	public enum ValidationMode
	{
		NotDefined,
		Deselect,
		Finish
	}

	public enum WizardDirection
	{
		NotDefined,
		Forward,
		Backward,
		Finish,
		Finishing,
		Cancel
	}

	/// <summary>
	/// How an owner-draw step is laid out.
	/// </summary>
	public enum OwnerDrawMode
	{
		/// <summary>
		/// The step stays inside the step panel, above the bottom separator.
		/// </summary>
		UserControlPanel,
		/// <summary>
		/// The step also takes the space below the separator, which is hidden.
		/// </summary>
		FullWindow
	}
}
