using System;
using System.Drawing;

namespace Quest.Windows.UI.Wizard
{
	/// <summary>
	/// A wizard step. The calling program implements it on a Control and hands it to
	/// WizardForm.Add or WizardForm.Insert.
	/// </summary>
	public interface IWizardControl
	{
		#region Events
		/// <summary>
		/// Makes the wizard re-evaluate its buttons and links for a step added with Insert.
		/// </summary>
		event WizardControlEventHandler StateChanged;

		/// <summary>
		/// Makes the wizard re-evaluate its buttons and links for a step added with Add.
		/// </summary>
		event WizardControlEventHandler StateChangedInternal;
		#endregion

		#region Properties
		string StepName
		{
			get;
			set;
		}

		/// <summary>
		/// The text of the step's link in the navigation panel.
		/// </summary>
		string Caption
		{
			get;
			set;
		}

		string BannerCaption
		{
			get;
			set;
		}

		string BannerText
		{
			get;
			set;
		}

		string HelpPageName
		{
			get;
			set;
		}

		/// <summary>
		/// True when the step holds changes, so cancelling asks the exit message.
		/// </summary>
		bool Changed
		{
			get;
		}

		bool Enabled
		{
			get;
			set;
		}

		bool Visible
		{
			get;
			set;
		}

		bool HasBanner
		{
			get;
		}

		bool OwnerDraw
		{
			get;
		}

		OwnerDrawMode OwnerDrawMode
		{
			get;
		}

		/// <summary>
		/// The step's own banner image; null shows the wizard's.
		/// </summary>
		Image TopBanner
		{
			get;
		}

		IWizardForm WizardForm
		{
			get;
			set;
		}
		#endregion

		#region Methods
		bool IsValid();

		bool IsValid(ValidationMode mode);

		void OnFirstSelect();

		void OnSelecting(WizardControlEventArgs args);

		void OnSelected(WizardControlEventArgs args);

		void OnDeselecting(WizardControlEventArgs args);

		void OnDeselected(WizardControlEventArgs args);

		void SetFocus();
		#endregion
	}
}
