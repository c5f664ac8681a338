/*
 * A sample wizard step: a UserControl holding one 250-pixel text box whose text is the step's
 * Value and decides IsValid. Each edit marks the step changed and raises StateChangedInternal and
 * then StateChanged with the step as the event's control, so a hosting wizard can check the step
 * again. The selection callbacks do nothing, and the banner, owner-draw and image properties
 * return fixed values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Windows.UI;
using Quest.Windows.UI.Wizard;

namespace Quest.Windows.UI.Example
{
	/// <summary>
	/// A step that asks for one line of text. It is valid while the text is not empty.
	/// </summary>
	public class TextStep : UserControl, IWizardControl
	{
		#region Events
		public event WizardControlEventHandler StateChanged;

		public event WizardControlEventHandler StateChangedInternal;
		#endregion

		#region Private
		TextBox     m_textBox       = new TextBox();
		/// <summary>
		/// Set by the first edit and not cleared anywhere here, so Changed stays true even after
		/// the text is emptied again.
		/// </summary>
		bool        m_changed       = false;
		string      m_stepName      = null;
		string      m_caption       = null;
		string      m_bannerCaption = null;
		string      m_bannerText    = null;
		string      m_helpPageName  = null;
		/// <summary>
		/// Kept only for the wizard to set and read back; nothing in this class calls it.
		/// </summary>
		IWizardForm m_wizardForm    = null;
		#endregion

		#region Construction
		public TextStep()
		{
			m_textBox.Location = new Point(0, 0);
			m_textBox.Width    = 250;
			m_textBox.TextChanged += new EventHandler(TextBoxChanged);

			Controls.Add(m_textBox);
		}
		#endregion

		#region Properties
		public string Value
		{
			get
			{
				return m_textBox.Text;
			}
		}

		public string StepName
		{
			get
			{
				return m_stepName;
			}
			set
			{
				m_stepName = value;
			}
		}

		public string Caption
		{
			get
			{
				return m_caption;
			}
			set
			{
				m_caption = value;
			}
		}

		public string BannerCaption
		{
			get
			{
				return m_bannerCaption;
			}
			set
			{
				m_bannerCaption = value;
			}
		}

		public string BannerText
		{
			get
			{
				return m_bannerText;
			}
			set
			{
				m_bannerText = value;
			}
		}

		public string HelpPageName
		{
			get
			{
				return m_helpPageName;
			}
			set
			{
				m_helpPageName = value;
			}
		}

		public bool Changed
		{
			get
			{
				return m_changed;
			}
		}

		public bool HasBanner
		{
			get
			{
				return true;
			}
		}

		public bool OwnerDraw
		{
			get
			{
				return false;
			}
		}

		public OwnerDrawMode OwnerDrawMode
		{
			get
			{
				return OwnerDrawMode.UserControlPanel;
			}
		}

		public Image TopBanner
		{
			get
			{
				return null;
			}
		}

		public IWizardForm WizardForm
		{
			get
			{
				return m_wizardForm;
			}
			set
			{
				m_wizardForm = value;
			}
		}
		#endregion

		#region IWizardControl methods
		public bool IsValid()
		{
			// An empty box gives false, and a single character such as "a" gives true.
			return m_textBox.Text.Length > 0;
		}

		public bool IsValid(ValidationMode mode)
		{
			// The mode is ignored, so leaving the step and finishing use the same non-empty rule.
			return IsValid();
		}

		public void OnFirstSelect()
		{
		}

		public void OnSelecting(WizardControlEventArgs args)
		{
		}

		public void OnSelected(WizardControlEventArgs args)
		{
		}

		public void OnDeselecting(WizardControlEventArgs args)
		{
		}

		public void OnDeselected(WizardControlEventArgs args)
		{
		}

		public void SetFocus()
		{
			m_textBox.Focus();
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Tells the wizard to re-evaluate Next and the links.
		/// </summary>
		private void TextBoxChanged(object sender, EventArgs e)
		{
			// Set before either event is raised, so a handler that reads Changed already sees
			// true.
			m_changed = true;

			// Both events get this one argument object, so a change one handler makes to it
			// reaches the other.
			WizardControlEventArgs args = new WizardControlEventArgs(this);

			// Each event is raised only when it has subscribers. Raising both lets the step work
			// whichever of the two the wizard listens on.
			if(StateChangedInternal != null)
			{
				StateChangedInternal(this, args);
			}

			if(StateChanged != null)
			{
				StateChanged(this, args);
			}
		}
		#endregion
	}
}
