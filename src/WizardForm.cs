/*
 * Hosts a sequence of IWizardControl steps in one dialog, with a navigation panel of links on the
 * left, a banner on top, and Help, Back, Next or Finish, OK and Cancel buttons below. Steps live
 * in m_links, and m_selectedIndex names the shown one. Every move, whether from a link, a button
 * or SelectStep, goes through SwitchToStep, which asks the current step to let go, raises
 * PageChanging and PageChanged and redraws through ActivateStep. RefreshLayout builds each step's
 * link controls once and places them; RefreshLinks then decides which links can be clicked and
 * RefreshButtons which buttons are enabled, from the shown step's validity, the WizardMode and any
 * state fixed by SetButtonEnabled. Closing goes either through FinishWizard or through the
 * Canceling and Canceled events with an optional exit prompt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;
using Quest.Windows.UI.Wizard;

namespace Quest.Windows.UI
{
	/// <summary>
	/// Signature of every wizard event here; the args carry the step controls, the direction and a
	/// Cancel flag that this form reads back after raising the event.
	/// </summary>
	public delegate void WizardControlEventHandler(object sender, WizardControlEventArgs args);

	/*!
		\brief Implements a wizard form.
     */
    [ComVisible(false)]
    public class WizardForm : System.Windows.Forms.Form, IWizardForm
	{	
		#region Handling CTRL + ALT + F4
		/// <summary>
		/// Static, so the icon loaded from the manifest resource, or set through ApplicationIcon,
		/// is shared by every WizardForm in the process.
		/// </summary>
		private static System.Drawing.Icon m_icon = null;

		/// <summary>
		/// Loads the embedded icon on the first call and caches it in m_icon; while the resource
		/// stream is null, null is returned and the lookup is repeated on the next call.
		/// </summary>
		private System.Drawing.Icon GetAppIcon()
		{
			if (m_icon == null)
			{
				Assembly thisProcAssembly = Assembly.GetExecutingAssembly();

				System.IO.Stream appIconStream = thisProcAssembly.GetManifestResourceStream("Quest.Windows.UI.app_icon.ico");

				if (appIconStream != null)
				{
					m_icon = new Icon(appIconStream);

					return m_icon;
				}
			}

			return m_icon;
		}



		/// <summary>
		/// Window messages, icon sizes, menu flags and the system Close command id passed to the
		/// user32 calls below.
		/// </summary>
		private const int WM_SETICON = 0x0080;
		private const int WM_SETREDRAW = 0x000B;
		private const int ICON_SMALL = 0;
		private const int ICON_BIG = 1;
		private const int MF_BYCOMMAND = 0x00000000;
		private const int MF_GRAYED = 0x00000001;
		private const int SC_CLOSE = 0XF060;
		private const uint WM_DESTROY = 0x0002;
		private const uint WM_CLOSE = 0x0010;

		/// <summary>
		/// Used for WM_SETICON on the owner window and for WM_SETREDRAW on this form.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// A bRevert of 0 asks for the window's current system menu rather than resetting it to the
		/// default.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern int GetSystemMenu(IntPtr hWnd, int bRevert);


		/// <summary>
		/// Grays or restores one menu item; with MF_BYCOMMAND the item is found by its command id,
		/// such as SC_CLOSE.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern int EnableMenuItem(int hMenu, int wIDEnableItem, int wEnable);


		
		/// <summary>
		/// Gives the owner window, not this form, the big application icon through WM_SETICON; does
		/// nothing when there is no owner or no icon could be loaded.
		/// </summary>
		private void SetAppIcon(IWin32Window owner)
		{
			if (owner != null)
			{
				Icon appIcon = GetAppIcon();

				if (appIcon != null)
				{
					int iconHandle = (int) appIcon.Handle;

					SendMessage(owner.Handle, WizardForm.WM_SETICON, WizardForm.ICON_BIG, iconHandle);
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised by SwitchToStep before the move; setting Cancel keeps the current step shown.
		/// </summary>
		public event WizardControlEventHandler PageChanging;

		/// <summary>
		/// Raised after the new step is shown and its OnSelected has run.
		/// </summary>
		public event WizardControlEventHandler PageChanged;

		/// <summary>
		/// Raised from the Closing handler when the wizard is being cancelled; setting Cancel keeps
		/// the form open.
		/// </summary>
		public event WizardControlEventHandler Canceling;

		/// <summary>
		/// Raised once a cancelling close has been accepted, before the help window is closed.
		/// </summary>
		public event WizardControlEventHandler Canceled;

		/// <summary>
		/// Raised after every enabled step passes Finish validation; setting Cancel stops the
		/// finish and leaves the form open.
		/// </summary>
		public event WizardControlEventHandler Finishing;

		/// <summary>
		/// Raised after the shown step agrees to be deselected, just before the form closes with
		/// DialogResult.OK.
		/// </summary>
		public event WizardControlEventHandler Finished;

		/// <summary>
		/// Raised with the first enabled step that fails Finish validation; the sender is that
		/// step's control, not the form.
		/// </summary>
		public event WizardControlEventHandler FinishFailed;

		/// <summary>
		/// Raised before the help file is opened; setting Cancel skips the built-in help lookup.
		/// </summary>
		public event WizardControlEventHandler ShowHelp;
		#endregion

		#region Constants
		/// <summary>
		/// PATH_DELIMITER joins HelpFilePath and HelpFileName; DEFAULT_HELP_PATH is put after
		/// Application.StartupPath when no path is set.
		/// </summary>
		const string PATH_DELIMITER = "\\";
		const string DEFAULT_HELP_PATH = "\\help\\";
		#endregion

		#region Environment
		/// <summary>
		/// Parameterless form opens in WizardMode.New.
		/// </summary>
		public WizardForm() : this(WizardMode.New)
		{
			
		}
		#endregion

		#region Controls
		#region Form controls
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Label lblLine2;
		private System.Windows.Forms.Panel userControlPanel;
		private System.Windows.Forms.PictureBox pbTopBanner;
		private System.Windows.Forms.Label BannerText;
		private System.Windows.Forms.Label BannerName;
		#endregion
		#region Private
		#region Strings
		/// <summary>
		/// Button captions loaded in Init and replaceable by SetButtonText; InitButtons and
		/// RefreshButtons copy them onto the buttons.
		/// </summary>
		string m_btnBackText        = null;
		string m_btnNextText        = null;
		string m_btnOKText          = null;
		string m_btnCancelText      = null;
		string m_btnFinishText      = null;
		string m_btnHelpText        = null;
		#endregion
		#region Booleans
		/// <summary>
		/// Enabled state for each button, recomputed by EnableButtons unless the matching Locked
		/// flag is set.
		/// </summary>
		bool   m_btnBackEnabled     = true;
		bool   m_btnNextEnabled     = true;
		bool   m_btnOKEnabled       = true;
		bool   m_btnCancelEnabled   = true;
		bool   m_btnFinishEnabled   = true;
		bool   m_btnHelpEnabled     = true;

		/// <summary>
		/// Set by SetButtonEnabled so its value survives EnableButtons; SwitchToStep clears all of
		/// them on every call, even one that does not move, so a lock lasts only until the next
		/// step change.
		/// </summary>
		bool   m_btnBackLocked      = false;
		bool   m_btnNextLocked      = false;
		bool   m_btnOKLocked        = false;
		bool   m_btnCancelLocked    = false;
		bool   m_btnFinishLocked    = false;
		bool   m_btnHelpLocked      = false;
		#endregion
		#endregion
		#endregion
		#region Wizard
		#region Private
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
			
		/// <summary>
		/// Index into m_links of the shown step, -1 for none. SwitchToStep treats a target equal to
		/// this index as no move, so code that must reshow a step first sets it to -1.
		/// </summary>
		int            m_selectedIndex           = -1;
		bool           m_alwaysAskExitMessage    = false;
		bool           m_showNavigationPanel     = true;
		/// <summary>
		/// Makes RefreshLayout reposition lblLine2 even when leftPanel's visibility already
		/// matches; it starts true so the first layout does this.
		/// </summary>
		bool           m_showNavigationPanelChanged = true;
		WizardMode     m_wizardMode              = WizardMode.New;
		WizardLinkCollection m_links             = null;
		string         m_exitMessage             = String.Empty;
		/// <summary>
		/// Set by LockSelectedControl and UnlockSelectedControl; while true, Back, Next, Finish and
		/// OK are disabled and every link but the shown step's is disabled.
		/// </summary>
		bool           m_wizardLocked            = false;
		/// <summary>
		/// Becomes true only in FinishWizard, right before Close; the Closing handler uses it to
		/// tell a finish from a cancel. ShowDialog resets it.
		/// </summary>
		bool           m_wizardFinished          = false;
		/// <summary>
		/// In Configure and View modes, false makes InitButtons hide Back and Next.
		/// </summary>
		bool           m_allowBackNext           = true;
		string         m_helpFileName            = String.Empty;
		string         m_helpFilePath            = null;
		/// <summary>
		/// Owner passed to ShowDialog; the ApplicationIcon setter sends the icon to this window.
		/// </summary>
		IWin32Window   m_owner                   = null;
		Image          m_topBanner               = null;
		/// <summary>
		/// Holds the AcceptButton that DisableAcceptButton took away, until EnableAcceptButton
		/// restores it; non-null means Enter is currently disabled.
		/// </summary>
		IButtonControl m_acceptButton            = null;
		/// <summary>
		/// Space kept around the step control inside the form unless the step is OwnerDraw; Init
		/// fills it from the Defaults paddings.
		/// </summary>
		Padding        m_padding                 = new Padding();
		#endregion
		#region Protected
		#region Font
		/// <summary>
		/// Fonts for the link labels and the selected-step labels; RefreshLayout reads them only
		/// when a step's links are first created.
		/// </summary>
		Font m_linkFont                          = new Font("Microsoft Sans Serif", 8F);
		Font m_selectedLinkFont                  = new Font("Arial", 8F, FontStyle.Bold);
		#endregion
		#endregion
		#endregion
		#region Help
		/// <summary>
		/// Window found by WindowEnum whose parent is m_HiddenForm; CloseHelp sends it WM_CLOSE.
		/// </summary>
		IntPtr hWndHelp;
		/// <summary>
		/// Invisible form created on the first help request to own the help window, so CloseHelp
		/// can find that window by its parent; Dispose disposes it.
		/// </summary>
		Form   m_HiddenForm                      = null;
		#endregion

		#region Construction
		/// <summary>
		/// Designer controls are created first; then the mode is stored and Init builds the empty
		/// step list, the button captions, the padding and the Activated handler.
		/// </summary>
		public WizardForm(WizardMode mode)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_wizardMode = mode;
			
			Init();
		}
		#endregion

		#region Properties
		public string Title
		{
			get 
			{
				return Text;
			}
			set 
			{
                Text = value;
			}
		}

		public WizardMode Mode
		{
			get 
			{
				return m_wizardMode;
			}
			set 
			{
				m_wizardMode = value;
			}
		}

		public Image LeftBackground
		{
			get 
			{				
				return leftPanel.BackgroundImage;	
			}
			// The image is copied into a bitmap sized to the panel at the screen DPI, and the
			// original is not kept; the bitmap it replaces is disposed. At 120 DPI a 180 x 294
			// panel gives 225.1 and 367.6, so the bitmap is 225 x 368.
			set 
			{
				Graphics g = leftPanel.CreateGraphics();

				float dpiX = g.DpiX / 96;
				float dpiY = g.DpiY / 96;

				int width = (int) Math.Round(leftPanel.Width * dpiX + 0.1);
				int height = (int) Math.Round(leftPanel.Height * dpiY + 0.1);

				Bitmap bitmap = new Bitmap(value, new System.Drawing.Size(width,height));

				g.Dispose();

				Image previous = leftPanel.BackgroundImage;

				leftPanel.BackgroundImage = bitmap;

				if(previous != null)
				{
					previous.Dispose();
				}
			}
		}


		/// <summary>
		/// Default banner image, used by ActivateStep for steps without a TopBanner of their own;
		/// the setter only toggles pbTopBanner's visibility, and the image itself is applied at the
		/// next step change.
		/// </summary>
		public Image TopBanner
		{
			get 
			{
				return m_topBanner;
			}
			set 
			{
				m_topBanner = value;

				pbTopBanner.Visible = m_topBanner != null;
			}
		}

		public System.Drawing.Icon WizardIcon
		{
			get 
			{
				return Icon;
			}
			set 
			{
				Icon = value;
			}
		}

		/// <summary>
		/// Reads and writes the static m_icon, so setting it changes the icon for every instance;
		/// the setter pushes it to m_owner at once, and that owner is only known after ShowDialog.
		/// </summary>
		public System.Drawing.Icon ApplicationIcon
		{
			get
			{
				return m_icon;
			}
			set
			{
				m_icon = value;

				SetAppIcon(m_owner);
			}
		}

		/// <summary>
		/// Text of the Yes/No prompt shown when a close would cancel the wizard; null or empty
		/// means no prompt.
		/// </summary>
		public string ExitMessage
		{
			get 
			{
				return m_exitMessage;
			}
			set 
			{
				m_exitMessage = value;
			}
		}

		/// <summary>
		/// Control of the shown step, or null when the lookup for m_selectedIndex yields no link.
		/// </summary>
		public IWizardControl SelectedStep
		{
			get 
			{
				WizardLink lnk = m_links[m_selectedIndex];
				
				return lnk == null ? null : lnk.Control;
			}
		}

		/// <summary>
		/// True when any step, shown or hidden, reports Changed; TryToCancelWizardForm uses it to
		/// decide whether the exit prompt appears.
		/// </summary>
		public Boolean Changed
		{
			get
			{
                foreach (WizardLink lnk in m_links)
                {
					if(lnk.Control.Changed)
					{
						return true;
					}
				}

				return false;
			}
		}

		public System.Drawing.Font LinkFont
		{
			get 
			{
				return m_linkFont;
			}
			set 
			{
				m_linkFont = value;
			}
		}

		public System.Drawing.Font SelectedLinkFont 
		{
			get 
			{
				return m_selectedLinkFont;
			}
			set 
			{
				m_selectedLinkFont = value;
			}
		}

		/// <summary>
		/// Read only by InitButtons, so a change takes effect at the next ShowDialog.
		/// </summary>
		public Boolean AllowBackNext
		{
			get 
			{
				return m_allowBackNext;
			}
			set 
			{
				m_allowBackNext = value;
			}
		}

		/// <summary>
		/// Empty means Help and F1 open nothing, though the ShowHelp event is still raised.
		/// </summary>
		public string HelpFileName
		{
			get 
			{
				return m_helpFileName;
			}
			set
			{
				m_helpFileName = value ;
			}
		}

		/// <summary>
		/// Folder of the help file, with or without a trailing backslash; null or empty falls back
		/// to the help folder under the startup path.
		/// </summary>
		public String HelpFilePath
		{
			get 
			{
				return m_helpFilePath;
			}
			set 
			{
				m_helpFilePath = value;
			}

		}

		/// <summary>
		/// When true, the exit prompt is shown even if no step reports Changed.
		/// </summary>
		public Boolean AlwaysAskExitMessage
		{
			get
			{
				return m_alwaysAskExitMessage;
			}
			set
			{
				m_alwaysAskExitMessage = value;
			}
		}

		/// <summary>
		/// The setter marks the change so that RefreshLayout moves the bottom separator even if the
		/// panel's visibility already matches.
		/// </summary>
		public Boolean ShowNavigationPanel 
		{
			get 
			{
				return m_showNavigationPanel;
			}
			set 
			{
				m_showNavigationPanel    = value;
				m_showNavigationPanelChanged = true;
				RefreshLayout();
			}
		}

		/// <summary>
		/// Changing the width relays the links, which take the panel width minus their 20-pixel
		/// indent.
		/// </summary>
		public int NavigationPanelWidth
		{
			get 
			{
				return leftPanel.Width;
			}
			set
			{
				leftPanel.Width = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// Setting it relays the shown step through RefreshLayout, which ends in
		/// FitUserControlPanel.
		/// </summary>
		public Padding Padding
		{
			get 
			{
				return m_padding;
			}
			set 
			{
				m_padding = value;
				RefreshLayout();
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Appends a step. The first step added makes index 0 current, but nothing is shown until
		/// SwitchToStep runs. The step is wired to WizardStepChanged so its state changes refresh
		/// buttons and links, it gets a back reference to this form, and RefreshLayout creates its
		/// link controls.
		/// </summary>
		public int Add(IWizardControl control)
		{            
			if(m_links.Count == 0)
			{
				m_selectedIndex = 0;
			}
			
			int position = m_links.Add(control);

			control.StateChangedInternal += new WizardControlEventHandler(WizardStepChanged);   
			
			((Control)control).CreateControl();
			
			control.WizardForm = this;

			RefreshLayout();
			return position;
		}

		/// <summary>
		/// Fills the step's texts before handing it to Add, so the captions already exist when
		/// RefreshLayout builds its link labels.
		/// </summary>
		public int Add(string name, IWizardControl control, 
			string caption, string bannerCaption, string bannerText,
			string helpPage)
		{
			control.StepName        = name;
			control.Caption         = caption;
			control.BannerCaption   = bannerCaption;
			control.BannerText      = bannerText;			
			control.HelpPageName    = helpPage;

			((Control)control).CreateControl();
			return Add(control);
		}

		/// <summary>
		/// Position of the step in m_links, found by its control or, in the overload below, by step
		/// name.
		/// </summary>
		public int IndexOf(IWizardControl control)
		{            
			return m_links.IndexOf(control);
		}

		public int IndexOf(string name)
		{            
			return m_links.IndexOf(name);
		}

		/// <summary>
		/// Inserts a step at position, subscribes WizardStepChanged to its StateChanged event and
		/// relays the layout.
		/// </summary>
		public void Insert(int position, IWizardControl control)
		{            
            m_links.Insert(position, control);

			// A step inserted at or before the selected one moves it up by one.
			if(position <= m_selectedIndex)
			{
				m_selectedIndex++;
			}

			control.StateChanged += new WizardControlEventHandler(WizardStepChanged);   
			RefreshLayout();			
		}

		/// <summary>
		/// Drops a step by name and takes its link, selected-link panel and control out of their
		/// parents; an unknown name does nothing.
		/// </summary>
		public void Remove(string name) 
		{
			WizardLink lnk = m_links[name];
			
			if(lnk != null) 
			{
				int index = m_links.IndexOf(lnk);

				leftPanel.Controls.Remove(lnk.Link);
				leftPanel.Controls.Remove(lnk.SelectedLink);
				userControlPanel.Controls.Remove((Control)lnk.Control);
			
				m_links.Remove(name);

				// A step removed before the selected one moves it down by one. When the shown step
				// itself goes, the nearest enabled step before it is shown, or else the first step.
				if(index < m_selectedIndex)
				{
					m_selectedIndex--;
				}
				else if(index == m_selectedIndex && Visible)
				{
					// Example: steps 0 to 4, step 3 shown and removed while visible, step 2
					// hidden: previous goes from 2 to 1, which is enabled, so step 1 is shown. The
					// loop stops at 0 without checking step 0.
					int previous = index - 1;

					while(previous > 0 && !m_links[previous].Enabled)
					{
						previous--;
					}

					// Reset so that SwitchToStep does not see the target as already current; with
					// -1 no step is asked to deselect.
					m_selectedIndex = -1;
					SwitchToStep(m_links[Math.Max(previous, 0)]);
				}

				RefreshLayout();
			}
		}

		/// <summary>
		/// Sets Enabled on the step's own control, which is separate from the link's Enabled flag
		/// used by Show and Hide; in the navigation panel it only changes the link's cursor at the
		/// next RefreshLayout.
		/// </summary>
		public void SetEnabled(string name, Boolean enabled)
		{
			WizardLink lnk = m_links[name];

			if(lnk != null && lnk.Control != null) 
			{
				lnk.Control.Enabled = enabled;
			}
		}

		/// <summary>
		/// Only stores the caption; it reaches the button at the next InitButtons or
		/// RefreshButtons.
		/// </summary>
		public void SetButtonText(WizardButtonType buttonType, string text)
		{
			switch(buttonType)
			{
				case WizardButtonType.OK:
					m_btnOKText = text;
					break;
				case WizardButtonType.Back:
					m_btnBackText = text;
					break;
				case WizardButtonType.Next:
					m_btnNextText = text;
					break;
				case WizardButtonType.Finish:
					m_btnFinishText = text;
					break;
				case WizardButtonType.Cancel:
					m_btnCancelText = text;
					break;
				case WizardButtonType.Help:
					m_btnHelpText = text;
					break;
			}
		}

		/// <summary>
		/// Fixes a button's enabled state and locks it against EnableButtons until the next step
		/// change. For Cancel it also grays or restores the title-bar close command.
		/// </summary>
		public void SetButtonEnabled(WizardButtonType buttonType, bool enabled)
		{
			switch(buttonType)
			{
				case WizardButtonType.OK:
					m_btnOKEnabled   = enabled;
					m_btnOKLocked    = true;
					break;
				case WizardButtonType.Back:
					m_btnBackEnabled = enabled;
					m_btnBackLocked  = true;
					break;
				case WizardButtonType.Next:
					m_btnNextEnabled = enabled;
					m_btnNextLocked  = true;
					break;
				case WizardButtonType.Finish:
					m_btnFinishEnabled = enabled;
					m_btnFinishLocked  = true;
					break;
				case WizardButtonType.Cancel:
					m_btnCancelEnabled = enabled;
					m_btnCancelLocked  = true;
                    SetCloseButtonState(enabled);
					break;
				case WizardButtonType.Help:
					m_btnHelpEnabled = enabled;
					m_btnHelpLocked  = true;
					break;
			}
			
			RefreshButtons();
		}
			
		/// <summary>
		/// Moves to the named step through the usual SwitchToStep checks, so the move can still be
		/// refused.
		/// </summary>
		public void SelectStep(string name)
		{
			WizardLink lnk = m_links[name];

			if(lnk != null && lnk.Control != null) 
			{
				SwitchToStep(lnk);
			}
		}

		/// <summary>
		/// Puts a hidden step back into the navigation order. Hide takes it out, and
		/// SelectNextStep, SelectPreviousStep, IsLastStep and FinishWizard all skip steps whose
		/// link is not Enabled.
		/// </summary>
		public void Show(string name) 
		{
			WizardLink lnk = m_links[name];

			if(lnk == null || lnk.Control == null) 
			{
				return;
			}

			lnk.Enabled = true;

			RefreshLayout();
		}

		public void Hide(string name) 
		{
			WizardLink lnk = m_links[name];

			if(lnk == null || lnk.Control == null) 
			{
				return;
			}

			lnk.Enabled = false;

			RefreshLayout();
		}

		/// <summary>
		/// Freezes navigation on the shown step until UnlockSelectedControl is called.
		/// </summary>
		public void LockSelectedControl() 
		{
			SetLockSelectedControl(true);
		}

		public void UnlockSelectedControl()
		{
			SetLockSelectedControl(false);
		}			

		/// <summary>
		/// Removes Enter as a shortcut and keeps the old AcceptButton; a second call keeps the
		/// button saved by the first.
		/// </summary>
		public void DisableAcceptButton()
		{
			if(m_acceptButton == null)
			{
				m_acceptButton = AcceptButton;
				AcceptButton   = null;
			}
		}

		public void EnableAcceptButton()
		{
			if(m_acceptButton != null)
			{
				AcceptButton   = m_acceptButton;
				m_acceptButton = null;
			}
		}

		/// <summary>
		/// Removes Esc as a shortcut for Cancel; the Cancel button itself stays clickable.
		/// </summary>
		public void DisableCancelButton()
		{
			CancelButton   = null;
		}

		public void EnableCancelButton()
		{
			CancelButton = btnCancel;
		}

		/// <summary>
		/// Counts Activated events per ShowDialog so that only the first one selects the first
		/// step.
		/// </summary>
		int m_ActivationCount;
		/// <summary>
		/// The new modifier hides Form.ShowDialog(owner), so a call through a Form reference skips
		/// the button layout and the reset of the finished flag.
		/// </summary>
		public new System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner)
		{
			m_ActivationCount = 0;

			m_owner      = owner;
			InitButtons();
			m_wizardFinished = false;
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Runs on every activation, but only the first after ShowDialog selects step 0. Setting -1
		/// first makes SwitchToStep treat step 0 as a move, even though Add has already set
		/// m_selectedIndex to 0.
		/// </summary>
		private void WizardForm_Activated(object sender, System.EventArgs e)
		{
			if(++m_ActivationCount == 1)
			{
				if(m_links.Count > 0)
				{
					m_selectedIndex = -1;

					SwitchToStep(m_links[0]);
				}
			}
		}
	#endregion

		#region Private methods

		/// <summary>
		/// KeyPreview lets WizardForm_KeyDown see F1 before the focused control does. Captions come
		/// from the Quest.Windows.UI.Wizard resource set, and a missing key leaves that field null,
		/// so the designer text stays.
		/// </summary>
		private void Init()
		{
			KeyPreview = true;

			m_links = new WizardLinkCollection();

			ResourceManager manager = new ResourceManager("Quest.Windows.UI.Wizard", Assembly.GetExecutingAssembly());

			m_btnBackText   = manager.GetString("ButtonBack");
			m_btnCancelText = manager.GetString("ButtonCancel");
			m_btnFinishText = manager.GetString("ButtonFinish");
			m_btnHelpText   = manager.GetString("ButtonHelp");
			m_btnNextText   = manager.GetString("ButtonNext");
			m_btnOKText     = manager.GetString("ButtonOK");

			m_padding.Left   = LorleFen.Windows.UI.Defaults.FormHorizontalPadding;
			m_padding.Right  = LorleFen.Windows.UI.Defaults.FormHorizontalPadding;
			m_padding.Top    = LorleFen.Windows.UI.Defaults.FormVerticalPadding;
			m_padding.Bottom = LorleFen.Windows.UI.Defaults.FormVerticalPadding;

			Activated += new EventHandler(WizardForm_Activated);
		}

		/// <summary>
		/// Builds and positions the navigation links, then refreshes link and button states. Each
		/// step's LinkLabel and its selected-state Panel are created once, flagged by LinkCreated,
		/// and the step's control is added to userControlPanel at the same time. Enabled steps are
		/// stacked from y=15, each taking its link height plus 7; hidden steps keep their old
		/// position and are hidden by RefreshLinks.
		/// </summary>
		private void RefreshLayout()
		{
			if(m_showNavigationPanel)
			{
				if(!leftPanel.Visible || m_showNavigationPanelChanged)
				{
					leftPanel.Visible = true;

					// The bottom separator starts just right of the navigation panel, or at x=1
					// when the panel is off, and ends 5 pixels short of the form width.
					lblLine2.Left = leftPanel.Width + 1;
					lblLine2.Width = Width - lblLine2.Left - 5;

					m_showNavigationPanelChanged = false;
				}

				// Example: with links 16 pixels high, the first link sits at (20,15), its selected
				// panel at (10,11), and the next link at y=38.
				int totalheight = 15;
				int totalwidth  = 20;

				foreach(WizardLink lnk in m_links)
				{
					LinkLabel link;
					Panel selectedPanel;
					Label selectedLabel;

					if(!lnk.LinkCreated)
					{
						link = new LinkLabel();
						link.Text = lnk.Control.Caption;
						link.Click += new EventHandler(LinkClicked);
						link.TextAlign = ContentAlignment.MiddleLeft;
						link.BackColor = Color.Transparent;
						link.Font = m_linkFont;
						link.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyPressed);

						selectedLabel = new Label();
						selectedLabel.Text = lnk.Control.Caption;
						selectedLabel.TextAlign = ContentAlignment.MiddleLeft;
						selectedLabel.Font = m_selectedLinkFont;
						selectedLabel.Location = new Point(10, 2);

						selectedPanel = new Panel();
						selectedPanel.BackColor = SystemColors.Control;
						selectedPanel.BorderStyle = BorderStyle.FixedSingle;
						// The selected panel is 8 pixels taller than the link, so placing it 4
						// pixels higher centres it on the link's row.
						selectedPanel.Height = link.Height + 8;

						selectedPanel.Controls.Add(selectedLabel);
						
						selectedLabel.Width = selectedPanel.Width;
						selectedLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;


						lnk.Link = link;
						lnk.SelectedLink = selectedPanel;
						lnk.LinkCreated = true;

						// Both start hidden; RefreshLinks decides which one of the pair shows.
						link.Visible = false;
						selectedPanel.Visible = false;

						link.CreateControl();
						selectedPanel.CreateControl();
						selectedLabel.CreateControl();

						leftPanel.Controls.Add(link);
						leftPanel.Controls.Add(selectedPanel);
						
						// Keeps the selected panel above the link it overlaps.
						selectedPanel.BringToFront();

						userControlPanel.Controls.Add((Control)lnk.Control);
					}
					else
					{
						link = (LinkLabel) lnk.Link;
						selectedPanel = (Panel) lnk.SelectedLink;
					}

					int linkwidth = leftPanel.Width - totalwidth; 
					int selectedPanelWidth = leftPanel.Width;
					
					
					// A hand cursor only when the step's control is enabled.
					link.Cursor = lnk.Control.Enabled ? Cursors.Hand : Cursors.Default;

					if(lnk.Enabled)
					{
						// Positions and widths are written only when they differ, so that
						// unchanged links are not moved or resized.
						if(link.Location != new Point(totalwidth,totalheight))
						{
							link.Location = new Point(totalwidth,totalheight);
						}

						if(selectedPanel.Location != new Point(totalwidth-10, totalheight-4))
						{
							selectedPanel.Location = new Point(totalwidth-10, totalheight-4);
						}						

						if(link.Width != linkwidth)
						{
							link.Width = linkwidth;
						}

						if(selectedPanel.Width != selectedPanelWidth)
						{
							selectedPanel.Width = selectedPanelWidth;
						}						

						totalheight += link.Height + 7;
					}
				}
			}
			else
			{
				if(leftPanel.Visible || m_showNavigationPanelChanged)
				{
					leftPanel.Visible = false;

					lblLine2.Left = 1;
					lblLine2.Width = Width - lblLine2.Left - 5;

					m_showNavigationPanelChanged = false;
				}

				// Without the panel only the step controls are added, and LinkCreated then marks
				// that the control has been added.
				foreach(WizardLink lnk in m_links)
				{
					if(!lnk.LinkCreated)
					{
						userControlPanel.Controls.Add((Control)lnk.Control);
			
						lnk.LinkCreated = true;						
					}
				}
			}

			RefreshLinks();
			RefreshButtons();			
		}

		// validates last step for movement to the next ones
		private void RefreshLinks()
		{
			// With the panel, the shown step gets its selected panel and its control. Every other
			// enabled step shows its link, whose Enabled depends on the lock and the mode.
			if(m_showNavigationPanel)
			{
				Boolean valid = true;
				Boolean prevLinkIsInvalid = false;

				// set proper link background image
				WizardLink selectedLink = m_links[m_selectedIndex];

				// The shown step's validity gates the links after it; with no shown step it counts
				// as valid.
				if(selectedLink != null)
				{
					valid = selectedLink.Control.IsValid();
				}
				
				WizardLink prevLink = null;

				foreach(WizardLink lnk in m_links)
				{
					if(!lnk.Enabled)
					{
						lnk.Link.Visible          = false;
						lnk.SelectedLink.Visible  = false;
						lnk.Control.Visible       = false;
					}
					else 
					{
						int index = m_links.IndexOf(lnk);
					
						if(index == m_selectedIndex)
						{
							lnk.Link.Visible = false;
							lnk.SelectedLink.Visible = true;
							lnk.Control.Visible = true;
                            
							lnk.SelectedLink.Refresh();

							FitUserControlPanel(lnk.Control);
						
						}
						else
						{
							lnk.Link.Visible  = true;
							lnk.SelectedLink.Visible = false;
							lnk.Control.Visible = false;

							// checks visited links
							
							if(m_wizardLocked)
							{
								lnk.Link.Enabled = false;							
							}
							else
							{
								// New mode: earlier steps are always reachable, and the next one
								// only when the shown step is valid. A later one needs the shown
								// step and every enabled step from the next one up to it to be
								// valid. Configure mode enables every link exactly when the shown
								// step is valid, and View mode leaves each link's Enabled as it
								// was.
								switch(m_wizardMode)
								{
									case WizardMode.New:
										if(index == m_selectedIndex+1)
										{
											lnk.Link.Enabled = valid;
										}
										else if(index < m_selectedIndex+1)
										{
											lnk.Link.Enabled = true;    
										}
										else 
										{
											// Example: step 1 shown and valid, step 2 valid, step
											// 3 invalid: the link to 3 is enabled because 1 and 2
											// are valid; the link to 4 fails on step 3, and from
											// then on prevLinkIsInvalid keeps every later link
											// disabled.
											Boolean previousValid = false;

											if(!prevLinkIsInvalid)
											{
												previousValid = valid;

												if(prevLink != null)
												{
													previousValid = previousValid && prevLink.Control.IsValid();
												}

												prevLinkIsInvalid = !previousValid;
											}

											lnk.Link.Enabled = previousValid;								
										}								

										break;
		
									case WizardMode.Configure:
										lnk.Link.Enabled = valid;
										break;
								}
							}
						}

						// prevLink tracks the last enabled step, so hidden steps are skipped in
						// the chain.
						prevLink = lnk;
					}
				}	
			}
			else
			{
				// Without the panel, only the shown step's control is made visible and sized.
				foreach(WizardLink lnk in m_links)
				{
					if(lnk.Enabled)
					{
						int index = m_links.IndexOf(lnk);
					
						if(index == m_selectedIndex)
						{
							lnk.Control.Visible = true;
							FitUserControlPanel(lnk.Control);
						}
						else 
						{
							lnk.Control.Visible = false;
						}
					}
					else 
					{
						lnk.Control.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Sizes userControlPanel and the step control to the space left by the banner, the
		/// navigation panel and the bottom separator, and shows or hides the banner to match the
		/// step's HasBanner. When the banner comes or goes, the navigation panel is moved to start
		/// under the top separator or at the top of the form.
		/// </summary>
		private void FitUserControlPanel(IWizardControl ctl)
		{
			int userPanelVert    = 0;
			int userPanelHorz    = 0;
			bool topPanelVisible = topPanel.Visible;

			if(ctl.HasBanner)
			{
				if(!topPanel.Visible)
				{
					topPanelVisible = true;

					if(m_showNavigationPanel)
					{
						leftPanel.Top = lblLine1.Top + lblLine1.Height;
						leftPanel.Height = Height - leftPanel.Top;
					}
				}

				if(m_showNavigationPanel)
				{
					userPanelHorz = leftPanel.Right + 1;
				}
				
				userPanelVert = lblLine1.Top + lblLine1.Height;
			}
			else
			{
				if(topPanel.Visible)
				{
					topPanelVisible = false;

					if(m_showNavigationPanel)
					{
						leftPanel.Top = 0;
						leftPanel.Height = Height;
					}
				}

				if(m_showNavigationPanel)
				{
					userPanelHorz = leftPanel.Right + 1;
				}
			}

			// OwnerDraw steps get the whole area, without the padding.
			if(!ctl.OwnerDraw)
			{
				userPanelVert = userPanelVert + m_padding.Top;
				userPanelHorz = userPanelHorz + m_padding.Left;
			}

			int userPanelHeight = lblLine2.Top - userPanelVert;
			bool visible = true;

			// FullWindow steps also take the button strip, and the separator above the buttons is
			// hidden. Example: Height 390, lblLine2 at 310, top at 61, frame 3, caption 19: 249 +
			// 80 - 6 - 19 = 304.
			if(ctl.OwnerDraw && ctl.OwnerDrawMode == OwnerDrawMode.FullWindow)
			{
				userPanelHeight = userPanelHeight + (Height - lblLine2.Top) - LorleFen.Windows.UI.SystemMetrics.FrameThickness*2 - LorleFen.Windows.UI.SystemMetrics.CaptionHeight;
				visible = false;
			}

			if(lblLine2.Visible != visible)
			{
				lblLine2.Visible = visible;
			}

			// Width runs from the left edge to the form's outer width less both frame borders.
			int userPanelWidth = Width - userPanelHorz - LorleFen.Windows.UI.SystemMetrics.FrameThickness*2;

			if(!ctl.OwnerDraw)
			{
				userPanelHeight = userPanelHeight - m_padding.Bottom;
				userPanelWidth = userPanelWidth - m_padding.Right;
			}

			if(userControlPanel.Top != userPanelVert || userControlPanel.Left != userPanelHorz
				|| userControlPanel.Height != userPanelHeight || userControlPanel.Width != userPanelWidth)
			{
				// With the banner showing after this call, the panel is resized before it is
				// moved; without it, it is moved first. The banner's own visibility changes only
				// at the end.
				if(topPanelVisible)
				{
					userControlPanel.Size = new Size(userPanelWidth, userPanelHeight);
				}

				userControlPanel.Top = userPanelVert;
				userControlPanel.Left = userPanelHorz;

				if(!topPanelVisible)
				{
					userControlPanel.Size = new Size(userPanelWidth, userPanelHeight);
				}
			}

			// The step control takes the panel's size whenever its own size differs from the
			// computed one.
			if(((Control)ctl).Height != userPanelHeight || ((Control)ctl).Width != userPanelWidth)
			{
				((Control)ctl).Size = userControlPanel.Size;
			}

			if(topPanel.Visible != topPanelVisible)
			{
				topPanel.Visible = topPanelVisible;
				lblLine1.Visible = topPanelVisible;
			}
		}

		/// <summary>
		/// Places the buttons along one row at the form bottom, leftwards from Cancel, applies the
		/// captions, and picks the AcceptButton for the mode: Next in New, OK in Configure, Cancel
		/// in View. ShowDialog calls it on every showing.
		/// </summary>
		private void InitButtons()
		{
			int captionHeight = LorleFen.Windows.UI.SystemMetrics.CaptionHeight;
			int frameThickness = LorleFen.Windows.UI.SystemMetrics.FrameThickness;

			int buttonHeight  = LorleFen.Windows.UI.Defaults.ButtonHeight;
			
			// Measured from the outer Height, so the caption and both frame borders are removed.
			// Example: Height 390, vertical padding 10, buttons 23, caption 19, frame 3: 390 - 10
			// - 23 - 19 - 6 = 332.
			int buttonsTop    = Height - LorleFen.Windows.UI.Defaults.FormVerticalPadding - buttonHeight - captionHeight - frameThickness*2;			
			int buttonSpace   = LorleFen.Windows.UI.Defaults.ButtonHorizontalSpace;
					
			btnHelp.Height = buttonHeight;
			btnBack.Height = buttonHeight;
			btnNext.Height = buttonHeight;
			btnOk.Height = buttonHeight;
			btnCancel.Height = buttonHeight;	            
            
			btnCancel.Top    = buttonsTop;
			btnCancel.Left   = Width - LorleFen.Windows.UI.Defaults.FormHorizontalPadding - btnCancel.Width - frameThickness*2;

			// The bottom separator sits one vertical padding above the button row.
			lblLine2.Top  = buttonsTop - LorleFen.Windows.UI.Defaults.FormVerticalPadding - lblLine2.Height;
            
			if(m_btnHelpText != null)    btnHelp.Text   = m_btnHelpText;
			if(m_btnBackText != null)    btnBack.Text   = m_btnBackText;
			if(m_btnCancelText != null)  btnCancel.Text = m_btnCancelText;

			switch(m_wizardMode)
			{
				case WizardMode.New:
					btnOk.Visible = false;
										
					// Next starts with the Finish caption when the current index is the last one;
					// RefreshButtons keeps the caption up to date later.
					if(m_selectedIndex == m_links.Count-1)
					{
						if(m_btnFinishText != null) btnNext.Text = m_btnFinishText;
					}
					else 
					{
						if(m_btnNextText != null) btnNext.Text = m_btnNextText;
					}

					btnNext.Location    = new Point(btnCancel.Location.X - btnNext.Width - buttonSpace, buttonsTop);
					// Back sits flush against Next with no gap, and Help sits one gap to the left
					// of Back.
					btnBack.Location    = new Point(btnNext.Location.X-btnBack.Width, buttonsTop);
					btnHelp.Location    = new Point(btnBack.Location.X - btnHelp.Width - buttonSpace, buttonsTop);

					AcceptButton = btnNext;
					
					break;
				case WizardMode.Configure:
					btnOk.Visible = true; 

					btnNext.Text = m_btnNextText;			
							
					if(m_btnOKText != null) 	   btnOk.Text = m_btnOKText;

					btnOk.Location = new Point(btnCancel.Location.X-btnOk.Width - buttonSpace,buttonsTop);                    

					if(m_allowBackNext)
					{
						btnNext.Visible = true;
						btnBack.Visible = true;

						btnNext.Location = new Point(btnOk.Location.X-btnNext.Width - buttonSpace,buttonsTop);
						btnBack.Location = new Point(btnNext.Location.X-btnBack.Width,buttonsTop);
						btnHelp.Location = new Point(btnBack.Location.X-btnHelp.Width - buttonSpace,buttonsTop);
					}
					else
					{
						btnNext.Visible = false;
						btnBack.Visible = false;

						btnHelp.Location = new Point(btnOk.Location.X-btnHelp.Width - buttonSpace,buttonsTop);
					}

					AcceptButton = btnOk;

					break;
				case WizardMode.View:
					btnOk.Visible = false;
					btnHelp.Visible = false;

					btnNext.Text = m_btnNextText;			
							
					// View mode puts the OK caption on Cancel, which closes with
					// DialogResult.Cancel and, in View mode, without events or a prompt.
					if(m_btnOKText != null) 	   btnCancel.Text = m_btnOKText;

					if(m_allowBackNext)
					{
						btnNext.Visible = true;
						btnBack.Visible = true;

						btnNext.Location = new Point(btnCancel.Location.X-btnNext.Width - buttonSpace,buttonsTop);
						btnBack.Location = new Point(btnNext.Location.X-btnBack.Width,buttonsTop);
					}
					else
					{
						btnNext.Visible = false;
						btnBack.Visible = false;
					}				

					AcceptButton = btnCancel;

					break;
			}
		}

		/// <summary>
		/// Recomputes the enabled flags through EnableButtons, then copies them to the buttons.
		/// </summary>
		private void RefreshButtons()
		{	
			EnableButtons();
        
			// other buttons
			btnHelp.Enabled   = m_btnHelpEnabled;
			btnBack.Enabled   = m_btnBackEnabled;
			
			btnCancel.Enabled = m_btnCancelEnabled;			

			switch(m_wizardMode)
			{
				case WizardMode.New:
					// Next finishes on the last enabled step, so it reads Finish there.
					if(IsLastStep())
					{
						btnNext.Enabled = m_btnFinishEnabled;

						if(m_btnFinishText != null) 
						{
							btnNext.Text = m_btnFinishText;
							// DialogResult.OK makes the click end the dialog; WizardForm_Closing
							// refuses that close unless FinishWizard has set m_wizardFinished.
							btnNext.DialogResult = DialogResult.OK;
						}
					}
					else 
					{
						btnNext.Enabled = m_btnNextEnabled;

						if(m_btnNextText != null) 
						{
							btnNext.Text = m_btnNextText;
							btnNext.DialogResult = DialogResult.None;
						}
					}

					break;
				case WizardMode.Configure:
					btnNext.Enabled = m_btnNextEnabled;
					btnOk.Enabled   = m_btnOKEnabled;

					break;
				case WizardMode.View:
					btnNext.Enabled = m_btnNextEnabled;
					btnOk.Enabled   = m_btnOKEnabled;

					break;
			}			
		}

		private void LinkClicked(object sender, EventArgs args) 
		{
			LinkClickHandler(sender);
		}

		/// <summary>
		/// Lets Space activate the focused navigation link the same way as a click.
		/// </summary>
		private void KeyPressed(object sender, KeyEventArgs args) 
		{
			//if it is the space key
			if (args.KeyCode == Keys.Space) 
			{
				LinkClickHandler(sender);
			}
		}

		/// <summary>
		/// Finds the step whose LinkLabel is the sender, by reference, and switches to it; a sender
		/// of another type is ignored.
		/// </summary>
		private void LinkClickHandler(object sender)
		{
			LinkLabel lbl = sender as LinkLabel;

			if(lbl != null)
			{
				foreach(WizardLink lnk in m_links)
				{
					if(lnk.Link == lbl)
					{
						SwitchToStep(lnk);
						break;
					}
				}
			}
		}


		/// <summary>
		/// Args for the shown step with Direction Cancel, used by Canceling, Canceled and ShowHelp;
		/// null when no step is shown.
		/// </summary>
		private WizardControlEventArgs GetWizardControlArguments()
		{
			WizardControlEventArgs args = null;

			if(m_selectedIndex >= 0 && m_selectedIndex < m_links.Count)
			{
				WizardLink lnk = m_links[m_selectedIndex];

				args = new WizardControlEventArgs(lnk.Control);
				
				args.Control        = lnk.Control;
				args.ValidationMode = ValidationMode.NotDefined;
				args.Direction      = WizardDirection.Cancel;
			}

			return args;
		}

		/// <summary>
		/// Buttons are refreshed before links, and both read m_wizardLocked.
		/// </summary>
		private void SetLockSelectedControl(Boolean isLocked)
		{
			m_wizardLocked = isLocked;

			RefreshButtons();
			RefreshLinks();		
		}

		/// <summary>
		/// Updates the form for a newly selected step with drawing suspended. It sets the banner
		/// texts, uses the step's own banner image or else the form's TopBanner, and narrows the
		/// banner labels to stop short of the image when one shows.
		/// </summary>
		private void ActivateStep(WizardLink nextLnk)
		{
			SuspendRefreshing();
			
			BannerName.Text = nextLnk.Control.BannerCaption;
			BannerText.Text = nextLnk.Control.BannerText;

			Image stepBanner;

			if(nextLnk.Control.TopBanner != null)
			{
				stepBanner = nextLnk.Control.TopBanner;
			}
			else 
			{
				stepBanner = TopBanner;
			}

			if(stepBanner != null)
			{
				pbTopBanner.Image = stepBanner;

				// Show/hide top banner image.
				pbTopBanner.Visible = true;

				BannerName.Width = pbTopBanner.Left - BannerName.Left - LorleFen.Windows.UI.Defaults.ControlHorizontalSpace;
				BannerText.Width = pbTopBanner.Left - BannerText.Left - LorleFen.Windows.UI.Defaults.ControlHorizontalSpace;
			}
			else 
			{
				// Show/hide top banner image.
				pbTopBanner.Visible = false;

				// Without an image the labels keep equal margins on both sides: for example 497 -
				// 2*20 = 457 for BannerName.
				BannerName.Width = topPanel.Width - BannerName.Left*2;
				BannerText.Width = topPanel.Width - BannerText.Left*2;
			}

			RefreshLinks();
			RefreshButtons();

			ResumeRefreshing();
		}

		/// <summary>
		/// WM_SETREDRAW with 0 stops the window from painting until ResumeRefreshing sends 1.
		/// </summary>
		private void SuspendRefreshing()
		{
			SendMessage(Handle, WizardForm.WM_SETREDRAW, 0, 0);
		}

		/// <summary>
		/// Redraw is switched back on, and Invalidate(true) then repaints the form and every child
		/// changed while drawing was off.
		/// </summary>
		private void ResumeRefreshing()
		{
			Refresh();

			SendMessage(Handle, WizardForm.WM_SETREDRAW, 1, 0);

			Invalidate(true);
		}

		#endregion
		#region Help
		/// <summary>
		/// Closes the help window that ShowHelpPage opened under the hidden form, if one is open.
		/// </summary>
		public void CloseHelp()
		{
			if(m_HiddenForm != null)
			{
				// Cleared so that a handle found by an earlier search is not reused.
				hWndHelp = IntPtr.Zero;

				// EnumWindows walks all top-level windows and calls WindowEnum for each one.
				UnManagedMethods.EnumWindows(new EnumWindowsProc(WindowEnum), 0);

				if(hWndHelp != IntPtr.Zero)
				{
					UnManagedMethods.SendMessage(hWndHelp, WizardForm.WM_CLOSE, 0, 0);
				}
			}
		}

		/// <summary>
		/// Enables/disables the [x] system menu button.
		/// </summary>
		/// <param name="enabled">Determines whether the [x] button is enabled.</param>
		void SetCloseButtonState(Boolean enabled)
		{
			IntPtr hWnd = this.Handle;
			//Get the system menu 
			int hMenu = GetSystemMenu(hWnd, 0);
			//Create gray menu
			int gray;
			if(enabled == false)
				gray = WizardForm.MF_GRAYED;
			else
				gray = 0;
			// A flag of 0 means by command id and enabled; MF_GRAYED grays the item, which also
			// disables the title-bar close button.
			EnableMenuItem(hMenu, WizardForm.SC_CLOSE, gray);       
		}



		// Declaring delegate type 
		private delegate int EnumWindowsProc(IntPtr hwnd, int lParam); 
		/// <summary>
		/// Win32 entry points used by the help-window search; this SendMessage takes uint so that
		/// WM_CLOSE can be passed.
		/// </summary>
		private class UnManagedMethods 
		{ 
			[DllImport("user32")] 
			public static extern int EnumWindows(EnumWindowsProc lpEnumFunc, int lParam); 
			[DllImport("user32")] 
			public static extern int EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, int lParam); 
			[DllImport("user32")] 
			public static extern int GetWindow(IntPtr hWnd, int uCmd); 
			[DllImport("user32")] 
			public static extern IntPtr GetParent(IntPtr hWnd); 
			[DllImport("User32", CharSet=CharSet.Auto)]
			public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);
			[DllImport("Kernel32")] 
			public static extern ulong GetLastError(); 
		} 



		/// <summary>
		/// EnumWindows callback; returning 1 continues the enumeration, so every window is checked
		/// and the last match is kept.
		/// </summary>
		int WindowEnum(IntPtr hWnd, int lParam)
		{
			if (m_HiddenForm != null)
			if (m_HiddenForm.Handle.ToInt32() == UnManagedMethods.GetParent(hWnd).ToInt32())
			{
				hWndHelp = hWnd;
			}
			return 1;
		} 
		#endregion
		#region Event handlers
		/// <summary>
		/// Central step change. It clears the button locks, ignores unknown or current targets, and
		/// sets the direction (Backward or Forward in New mode, NotDefined otherwise). The current
		/// step may refuse through DeselectStep. Then OnFirstSelect runs once per step,
		/// PageChanging is raised, OnSelecting runs on the new step and OnDeselected on the old.
		/// Only after that are m_selectedIndex and the page updated, followed by OnSelected,
		/// PageChanged and focus. A Cancel from PageChanging or OnSelecting leaves the old step
		/// shown after OnFirstSelect has run.
		/// </summary>
		private void SwitchToStep(WizardLink nextLnk)
		{
			m_btnBackLocked   = false;
			m_btnNextLocked   = false;
			m_btnOKLocked     = false;
			m_btnCancelLocked = false;
			m_btnFinishLocked = false;
			m_btnHelpLocked   = false;
			
			WizardLink prevLnk = null;
			int index          = m_links.IndexOf(nextLnk);

			if(index < 0 || index == m_selectedIndex) 
			{
				return;
			}
			
			WizardDirection direction = WizardDirection.NotDefined;

			if(m_wizardMode == WizardMode.New)
			{
				if(index < m_selectedIndex)
				{
					direction = WizardDirection.Backward;
				}
				else 
				{
					direction = WizardDirection.Forward;
				}
			}

			prevLnk = m_links[m_selectedIndex];

			if(!DeselectStep(nextLnk, direction))
			{
				return;
			}

			if(!nextLnk.Initialized)
			{
				nextLnk.Control.OnFirstSelect();
				nextLnk.Initialized = true;
			}

			WizardControlEventArgs args = new WizardControlEventArgs(nextLnk.Control);

			args.Control             = nextLnk.Control;
			args.PreviousControl     = prevLnk == null ? null : prevLnk.Control;
			args.Direction           = direction;

			if(PageChanging != null)
			{
				PageChanging(this, args);

				if(args.Cancel)
				{
					return;
				}
			}
            
			nextLnk.Control.OnSelecting(args);

			if(args.Cancel)
			{
				return;
			}

			if(prevLnk != null)
			{
				prevLnk.Control.OnDeselected(args);
			}
                        
			m_selectedIndex = index;
		
			ActivateStep(nextLnk);

			args.ValidationMode = ValidationMode.NotDefined;

			nextLnk.Control.OnSelected(args);						

			if(PageChanged != null)
			{
				PageChanged(this, args);

				// A Cancel here only skips setting focus; the step has already changed.
				if(args.Cancel)
				{
					return;
				}
			}

			nextLnk.Control.SetFocus();
		}

		/// <summary>
		/// Asks the shown step to let go: OnDeselecting may cancel, and unless the mode is View or
		/// the direction is Backward or Finish, the step must also pass IsValid(Deselect). Returns
		/// true when no step is shown; FinishWizard passes no next step.
		/// </summary>
		private Boolean DeselectStep(WizardLink nextLnk, WizardDirection dir)
		{
			if(m_selectedIndex >= 0 && m_selectedIndex < m_links.Count)
			{
				WizardLink lnk = m_links[m_selectedIndex];

				WizardControlEventArgs args = new WizardControlEventArgs(lnk.Control);
				
				args.Control     = lnk.Control;
				if(nextLnk != null)
				{
					args.NextControl = nextLnk.Control;
				}

				args.Direction = dir;

				//check deselecting event
				lnk.Control.OnDeselecting(args);

				if(args.Cancel)
				{
					return false;
				}

				//check validation
				if(m_wizardMode != WizardMode.View 
					&& dir != WizardDirection.Backward 
					&& dir != WizardDirection.Finish
					&& !lnk.Control.IsValid(ValidationMode.Deselect))
				{					
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Handler for step state changes, subscribed in Add and Insert; recomputes buttons, then
		/// links.
		/// </summary>
		private void WizardStepChanged(object sender, WizardControlEventArgs args)
		{
			RefreshButtons();
			RefreshLinks();
		}

		/// <summary>
		/// In Configure mode OK finishes at once, still validating every step.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(m_wizardMode == WizardMode.View)
			{
				Close();
			}

			if(m_wizardMode == WizardMode.New)
			{
				if(m_selectedIndex == m_links.Count-1)
				{
					FinishWizard();
				}
				else 
				{
					SelectNextStep();
				}
			}

			if(m_wizardMode == WizardMode.Configure)
			{
				FinishWizard();
			}
		}

		/// <summary>
		/// In New mode Next finishes on the last enabled step; in the other modes it only moves
		/// forward.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(m_wizardMode == WizardMode.New)
			{
				if(IsLastStep())
				{
					FinishWizard();
				}
				else 
				{
					SelectNextStep(); 
				}
			}
			else 
			{
				SelectNextStep();
			}
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			SelectPreviousStep();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelpPage();			
		}

		/// <summary>
		/// Close runs WizardForm_Closing, which may raise Canceling and prompt before the form
		/// goes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{	
			Close();
		}

		private void WizardForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The Finish and OK buttons carry DialogResult.OK, which asks to close the dialog
			// before or after their Click handler runs. Only FinishWizard closes it on a finish,
			// so a failed or cancelled finish keeps it open.
			if(!m_wizardFinished && DialogResult == DialogResult.OK)
			{
				e.Cancel = true;
				return;
			}

			// Any other close before a finish is a cancel, except in View mode, which closes
			// without events or prompt. Once the cancel is accepted, Canceled is raised and the
			// help window is closed.
			if(!m_wizardFinished && m_wizardMode != WizardMode.View)
			{
				TryToCancelWizardForm(e);

				if(!e.Cancel)
				{
					OnCancelWizardForm();			

					CloseHelp();
				}
			}
			else 
			{
				CloseHelp();
			}
		}

		/// <summary>
		/// Canceling can veto first. Then, if an exit message is set and AlwaysAskExitMessage is
		/// true or a step reports Changed, a Yes/No box defaulting to No is shown, and No keeps the
		/// form open. Reaching the end clears e.Cancel.
		/// </summary>
		private void TryToCancelWizardForm(CancelEventArgs e)
		{
			if(Canceling != null)
			{
				WizardControlEventArgs args = GetWizardControlArguments();

				Canceling(this, args);
									
				// if args.Cancel == true -> cancels the WizardForm closing
				if(args.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}

			if(m_exitMessage != null && m_exitMessage.Length > 0)
			{
				if(m_alwaysAskExitMessage || this.Changed)
				{
					DialogResult res = System.Windows.Forms.MessageBox.Show(this, m_exitMessage, Text,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

					if(res == DialogResult.No)
					{
						if(e != null)
						{
							e.Cancel = true;
						}
						return;
					}
				}
			}

			if(e != null)
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Reached only after TryToCancelWizardForm has let the close proceed.
		/// </summary>
		private void OnCancelWizardForm()
		{
			if(Canceled != null)
			{
				Canceled(this, GetWizardControlArguments());
			}
		}

		// validates last step
		// triggers Finishing event
		// if arguments.Cancel == false triggers Finished event, closes the WizardForm
		private void FinishWizard()
		{
			// Every enabled step must pass IsValid(Finish), and hidden steps are skipped; the
			// first failure raises FinishFailed and stops the finish with the form still open.
			foreach(WizardLink lnk in m_links)
			{
				if(lnk.Enabled && !lnk.Control.IsValid(ValidationMode.Finish))
				{
					if(FinishFailed != null)
					{	
						WizardControlEventArgs args = new WizardControlEventArgs(lnk.Control);
						args.Direction = WizardDirection.Finish;
						FinishFailed(lnk.Control, args);
					}

					return;
				}
			}

			if(Finishing != null)
			{
				WizardControlEventArgs args = new WizardControlEventArgs(null);
				args.Direction = WizardDirection.Finishing;

				Finishing(this, args);
				
				if(args.Cancel)
				{
					return;
				}
			}

			// The shown step's OnDeselecting can still stop the finish here; the Deselect
			// validation is skipped for the Finish direction.
			if(DeselectStep(null, WizardDirection.Finish))
			{
				if(Finished != null)
				{
					WizardControlEventArgs args = new WizardControlEventArgs(null);
					args.Direction = WizardDirection.Finish;

					Finished(this, args);
				}

        
				// Must be set before Close so WizardForm_Closing skips the exit prompt and does
				// not raise Canceled. The result is set again, as a close refused by
				// WizardForm_Closing clears it.
				m_wizardFinished = true;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// True when no enabled step follows the shown one. Example: five steps, step 2 shown,
		/// steps 3 and 4 hidden: the loop finds no enabled step, returns true, and Next acts as
		/// Finish.
		/// </summary>
		private Boolean IsLastStep()
		{
			if(m_selectedIndex == m_links.Count-1)
			{
				return true;
			}

			for(int i = m_selectedIndex + 1; i < m_links.Count; i++) 
			{
				if(m_links[i].Enabled)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Targets the first enabled step after the shown one; when there is none, it targets the
		/// shown step itself, which SwitchToStep ignores after clearing the button locks.
		/// </summary>
		private void SelectNextStep()
		{
			int selectedIndex = m_selectedIndex;

			for(int i = m_selectedIndex + 1; i < m_links.Count; i++) 
			{
				if(m_links[i].Enabled)
				{
					selectedIndex = i;
					break;
				}
			}

			WizardLink nextLnk = m_links[selectedIndex];

			if(nextLnk != null)
			{
				SwitchToStep(nextLnk);
			}
		}		

		/// <summary>
		/// Targets the nearest enabled step before the shown one; when there is none, the shown
		/// step is kept.
		/// </summary>
		private void SelectPreviousStep()
		{
			int selectedIndex = m_selectedIndex;
			
			for(int i = m_selectedIndex - 1; i >= 0; i--) 
			{
				if(m_links[i].Enabled)
				{
					selectedIndex = i;
					break;
				}
			}

			if(selectedIndex >= 0)
			{
				WizardLink nextLnk = m_links[selectedIndex];

				if(nextLnk != null)
				{
					SwitchToStep(nextLnk);
				}
			}
		}

		/// <summary>
		/// Derives each button's flag from the shown step's IsValid and its position, unless
		/// SetButtonEnabled locked it. New: Back from step 1 on, Next and Finish only when valid.
		/// View: Back after the first step and Next before the last, whatever the validity.
		/// Configure: both also need a valid step, and OK follows validity. The wizard lock
		/// overrides all of these but leaves Cancel and Help alone.
		/// </summary>
		private void EnableButtons()
		{
			if(m_wizardLocked)
			{
				m_btnBackEnabled   = false;
				m_btnNextEnabled   = false;
				m_btnFinishEnabled = false;
				m_btnOKEnabled     = false;

				return;
			}

			WizardLink lnk = m_links[m_selectedIndex];

			Boolean isValid = true;

			if(lnk != null)
			{
				isValid = lnk.Control.IsValid();
			}

			switch(m_wizardMode)
			{
				case WizardMode.New:
					m_btnBackEnabled   = m_btnBackLocked ? m_btnBackEnabled : m_selectedIndex > 0;
					m_btnNextEnabled   = m_btnNextLocked ? m_btnNextEnabled : isValid;
					m_btnFinishEnabled = m_btnFinishLocked ? m_btnFinishEnabled : isValid;

					break;
				case WizardMode.View:
					m_btnBackEnabled   = m_btnBackLocked ? m_btnBackEnabled : m_selectedIndex > 0;
					m_btnNextEnabled   = m_btnNextLocked ? m_btnNextEnabled : m_selectedIndex < m_links.Count-1;

					break;
				case WizardMode.Configure:
				default:
					m_btnBackEnabled   = m_btnBackLocked ? m_btnBackEnabled : isValid && m_selectedIndex > 0;
					m_btnNextEnabled   = m_btnNextLocked ? m_btnNextEnabled : isValid && m_selectedIndex < m_links.Count-1;
					m_btnOKEnabled     = m_btnOKLocked ? m_btnOKEnabled : isValid;

					break;
			}
		}

		/// <summary>
		/// Raises ShowHelp, then, unless it was cancelled, opens the shown step's HelpPageName as a
		/// topic of the help file. A HelpFilePath ending in a backslash is joined to the file name
		/// directly; otherwise one is inserted between them. The hidden form owns the help window
		/// so CloseHelp can find it, and any exception thrown by Help.ShowHelp is caught and
		/// dropped.
		/// </summary>
		private void ShowHelpPage()
		{			
			WizardControlEventArgs args = null;

			if(ShowHelp != null)
			{
				args = GetWizardControlArguments();

				args.Direction = WizardDirection.NotDefined;

				ShowHelp(this, args);
			}
			
			if(args == null || (args != null && !args.Cancel))
			{
				if(m_helpFileName != null && m_helpFileName.Length > 0)
				{
					WizardLink lnk = m_links[m_selectedIndex];

					if(lnk != null)
					{
						string HelpKey = lnk.Control.HelpPageName;

						string fullPathToHelpFile = String.Empty;

						if(m_helpFilePath != null && m_helpFilePath.Length > 0)
						{
							if (m_helpFilePath.EndsWith(PATH_DELIMITER))
							{
								fullPathToHelpFile = String.Format("{0}{1}", m_helpFilePath, m_helpFileName);
							}
							else
							{
								fullPathToHelpFile = String.Format("{0}{1}{2}", m_helpFilePath, PATH_DELIMITER, m_helpFileName);
							}
						}
						else 
						{
							fullPathToHelpFile = String.Format("{0}{1}{2}", Application.StartupPath, DEFAULT_HELP_PATH, m_helpFileName);
						}
		
						try
						{
                            if (m_HiddenForm == null)
							{
								m_HiddenForm = new Form();
								m_HiddenForm.Visible = false;
							}			
    
							Help.ShowHelp(m_HiddenForm, fullPathToHelpFile, HelpNavigator.Topic, HelpKey);
						}
						catch
						{
						}
					}
				}
			}
		}  

		/// <summary>
		/// F1 opens help in every mode but View; KeyPreview lets this run whichever control has
		/// focus.
		/// </summary>
		private void WizardForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				if(m_wizardMode != WizardMode.View)
				{
					ShowHelpPage();

					e.Handled = true;
				}
			}
		}
		#endregion

		#region IWizardForm Members
		/// <summary>
		/// These explicit IWizardForm members pass straight through to the base Form.
		/// </summary>
		System.Drawing.Size IWizardForm.Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		/// <summary>
		/// Enables/Disables the control button.
		/// </summary>
		bool IWizardForm.ControlBox
		{
			get
			{
				return base.ControlBox;
			}
			set
			{
				base.ControlBox = value;
			}
		}

		void IWizardForm.Close()
		{
			base.Close();
		}
		#endregion


		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Besides the designer components, this also disposes the hidden form that owns the
			// help window.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if(m_HiddenForm != null)
				{
					m_HiddenForm.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(WizardForm));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.topPanel = new System.Windows.Forms.Panel();
			this.BannerText = new System.Windows.Forms.Label();
			this.BannerName = new System.Windows.Forms.Label();
			this.pbTopBanner = new System.Windows.Forms.PictureBox();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.lblLine2 = new System.Windows.Forms.Label();
			this.userControlPanel = new System.Windows.Forms.Panel();
			this.btnNext = new System.Windows.Forms.Button();
			this.topPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(346, 324);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "&Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(115, 324);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(195, 324);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 24);
			this.btnBack.TabIndex = 3;
			this.btnBack.Text = "< &Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(422, 324);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// leftPanel
			// 
			this.leftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.leftPanel.BackColor = System.Drawing.SystemColors.Control;
			this.leftPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("leftPanel.BackgroundImage")));
			this.leftPanel.Location = new System.Drawing.Point(0, 61);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(180, 294);
			this.leftPanel.TabIndex = 0;
			// 
			// topPanel
			// 
			this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.topPanel.BackColor = System.Drawing.Color.White;
			this.topPanel.Controls.Add(this.BannerText);
			this.topPanel.Controls.Add(this.BannerName);
			this.topPanel.Controls.Add(this.pbTopBanner);
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(497, 59);
			this.topPanel.TabIndex = 19;
			// 
			// BannerText
			// 
			this.BannerText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.BannerText.BackColor = System.Drawing.Color.White;
			this.BannerText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.BannerText.Location = new System.Drawing.Point(43, 26);
			this.BannerText.Name = "BannerText";
			this.BannerText.Size = new System.Drawing.Size(373, 26);
			this.BannerText.TabIndex = 4;
			this.BannerText.Text = "BannerText";
			// 
			// BannerName
			// 
			this.BannerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.BannerName.BackColor = System.Drawing.Color.White;
			this.BannerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.BannerName.Location = new System.Drawing.Point(20, 11);
			this.BannerName.Name = "BannerName";
			this.BannerName.Size = new System.Drawing.Size(389, 16);
			this.BannerName.TabIndex = 3;
			this.BannerName.Text = "BannerName";
			// 
			// pbTopBanner
			// 
			this.pbTopBanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pbTopBanner.BackColor = System.Drawing.Color.Transparent;
			this.pbTopBanner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTopBanner.BackgroundImage")));
			this.pbTopBanner.Location = new System.Drawing.Point(443, 5);
			this.pbTopBanner.Name = "pbTopBanner";
			this.pbTopBanner.Size = new System.Drawing.Size(49, 49);
			this.pbTopBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTopBanner.TabIndex = 2;
			this.pbTopBanner.TabStop = false;
			this.pbTopBanner.Visible = false;
			// 
			// lblLine1
			// 
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(0, 59);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(636, 2);
			this.lblLine1.TabIndex = 20;
			// 
			// lblLine2
			// 
			this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine2.Location = new System.Drawing.Point(181, 310);
			this.lblLine2.Name = "lblLine2";
			this.lblLine2.Size = new System.Drawing.Size(318, 2);
			this.lblLine2.TabIndex = 21;
			// 
			// userControlPanel
			// 
			this.userControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlPanel.Location = new System.Drawing.Point(190, 69);
			this.userControlPanel.Name = "userControlPanel";
			this.userControlPanel.Size = new System.Drawing.Size(301, 231);
			this.userControlPanel.TabIndex = 1;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Location = new System.Drawing.Point(266, 324);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(72, 24);
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "&Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// WizardForm
			// 
			this.AcceptButton = this.btnNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(497, 355);
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.lblLine2);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.userControlPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.ShowInTaskbar = false;
			this.Text = "Wizard";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WizardForm_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WizardForm_Closing);
			this.topPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
