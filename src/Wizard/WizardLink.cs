using System;
using System.Windows.Forms;

namespace Quest.Windows.UI.Wizard
{
	/// <summary>
	/// One step of a wizard: its control, its link and the panel shown while it is selected.
	/// </summary>
	public class WizardLink
	{
		#region Private
		IWizardControl m_control      = null;
		Control        m_link         = null;
		Control        m_selectedLink = null;
		bool           m_linkCreated  = false;
		bool           m_initialized  = false;
		/// <summary>
		/// False while the step is hidden.
		/// </summary>
		bool           m_enabled      = true;
		#endregion

		#region Construction
		public WizardLink(IWizardControl control)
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
		}

		public Control Link
		{
			get
			{
				return m_link;
			}
			set
			{
				m_link = value;
			}
		}

		public Control SelectedLink
		{
			get
			{
				return m_selectedLink;
			}
			set
			{
				m_selectedLink = value;
			}
		}

		public bool LinkCreated
		{
			get
			{
				return m_linkCreated;
			}
			set
			{
				m_linkCreated = value;
			}
		}

		/// <summary>
		/// Set once the step got OnFirstSelect.
		/// </summary>
		public bool Initialized
		{
			get
			{
				return m_initialized;
			}
			set
			{
				m_initialized = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return m_enabled;
			}
			set
			{
				m_enabled = value;
			}
		}
		#endregion
	}
}
