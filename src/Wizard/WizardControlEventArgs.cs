/*
 * Event data that handlers can change. The constructor sets only the control. The previous and
 * next controls start null, the validation mode and direction start NotDefined, and the cancel
 * flag starts false, until the code raising the event fills them in. A handler vetoes through
 * Cancel on this same object, which the raiser reads back.
 */
using System;

namespace Quest.Windows.UI.Wizard
{
	/// <summary>
	/// Arguments of the wizard's and the steps' events. Setting Cancel stops what the event
	/// announces.
	/// </summary>
	public class WizardControlEventArgs : EventArgs
	{
		#region Private
		IWizardControl  m_control         = null;
		IWizardControl  m_previousControl = null;
		IWizardControl  m_nextControl     = null;
		ValidationMode  m_validationMode  = ValidationMode.NotDefined;
		WizardDirection m_direction       = WizardDirection.NotDefined;
		/// <summary>
		/// Starts false, so the announced action goes ahead unless some handler sets it.
		/// </summary>
		bool            m_cancel          = false;
		#endregion

		#region Construction
		public WizardControlEventArgs(IWizardControl control)
		{
			m_control = control;
		}
		#endregion

		#region Properties
		public IWizardControl Control
		{
			get
			{
				return m_control;
			}
			set
			{
				m_control = value;
			}
		}

		public IWizardControl PreviousControl
		{
			get
			{
				return m_previousControl;
			}
			set
			{
				m_previousControl = value;
			}
		}

		public IWizardControl NextControl
		{
			get
			{
				return m_nextControl;
			}
			set
			{
				m_nextControl = value;
			}
		}

		public ValidationMode ValidationMode
		{
			get
			{
				return m_validationMode;
			}
			set
			{
				m_validationMode = value;
			}
		}

		public WizardDirection Direction
		{
			get
			{
				return m_direction;
			}
			set
			{
				m_direction = value;
			}
		}

		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			set
			{
				m_cancel = value;
			}
		}
		#endregion
	}
}
