/*
 * Stands in for a wizard step. Each of its On callbacks, SetFocus and IsValid(mode) append the
 * step name and call to a log list handed in by the caller. Public fields that a test sets choose
 * the answers it gives back. RaiseStateChanged lets a test report a change of validity whenever it
 * likes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Windows.UI;
using Quest.Windows.UI.Wizard;

namespace Quest.Windows.UI.Tests
{
	/// <summary>
	/// The tests' own step, as a calling program would hand it in. It writes what the wizard
	/// calls on it to a shared log.
	/// </summary>
	public class TestStep : UserControl, IWizardControl
	{
		public event WizardControlEventHandler StateChanged;
		public event WizardControlEventHandler StateChangedInternal;

		/// <summary>
		/// Only the reference is kept, so every step built with the same list writes to one log in
		/// call order.
		/// </summary>
		public readonly List<string> Log;
		/// <summary>
		/// Read by the parameterless IsValid and overwritten by each RaiseStateChanged call.
		/// </summary>
		public bool Valid = true;
		public bool DeselectValid = true;
		public bool FinishValid = true;
		public bool VetoDeselecting;
		public bool CancelSelecting;
		public bool IsChanged;
		/// <summary>
		/// Decides which of the two events RaiseStateChanged fires.
		/// </summary>
		public bool Inserted;
		public bool Banner = true;
		public bool Draw;
		public OwnerDrawMode DrawMode;
		public Image OwnBanner;

		public TestStep(List<string> log)
		{
			Log = log;
		}

		public string StepName { get; set; }
		public string Caption { get; set; }
		public string BannerCaption { get; set; }
		public string BannerText { get; set; }
		public string HelpPageName { get; set; }
		/// <summary>
		/// These getters read the public fields, so a test can change an answer between wizard
		/// calls.
		/// </summary>
		public bool Changed { get { return IsChanged; } }
		public bool HasBanner { get { return Banner; } }
		public bool OwnerDraw { get { return Draw; } }
		public OwnerDrawMode OwnerDrawMode { get { return DrawMode; } }
		public Image TopBanner { get { return OwnBanner; } }
		public IWizardForm WizardForm { get; set; }

		/// <summary>
		/// Raises StateChangedInternal, or StateChanged for a step added with Insert.
		/// </summary>
		public void RaiseStateChanged(bool valid)
		{
			Valid = valid;
			WizardControlEventHandler handler = Inserted ? StateChanged : StateChangedInternal;
			// With no subscriber the event is null and nothing is raised, though Valid is still
			// updated.
			if(handler != null)
			{
				handler(this, new WizardControlEventArgs(this));
			}
		}

		public bool IsValid()
		{
			return Valid;
		}

		public bool IsValid(ValidationMode mode)
		{
			Log.Add(StepName + ".IsValid(" + mode + ")");
			// Any mode other than Finish, such as a deselect check, is answered with
			// DeselectValid.
			return mode == ValidationMode.Finish ? FinishValid : DeselectValid;
		}

		public void OnFirstSelect()
		{
			Log.Add(StepName + ".OnFirstSelect");
		}

		public void OnSelecting(WizardControlEventArgs args)
		{
			Log.Add(StepName + ".OnSelecting");
			// Cancel is written on every call, so a false value also clears a cancel set earlier.
			args.Cancel = CancelSelecting;
		}

		public void OnSelected(WizardControlEventArgs args)
		{
			Log.Add(StepName + ".OnSelected");
		}

		public void OnDeselecting(WizardControlEventArgs args)
		{
			Log.Add(StepName + ".OnDeselecting");
			args.Cancel = VetoDeselecting;
		}

		public void OnDeselected(WizardControlEventArgs args)
		{
			Log.Add(StepName + ".OnDeselected");
		}

		public void SetFocus()
		{
			Log.Add(StepName + ".SetFocus");
		}
	}
}
