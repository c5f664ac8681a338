using System;

namespace LorleFen.Windows.UI
{
	/// <summary>
	/// Spacing and sizes shared by the dialogs, in pixels.
	/// </summary>
	public class Defaults
	{
		public const int FormHorizontalPadding  = 7;
		public const int FormVerticalPadding    = 7;
		public const int ButtonHeight           = 23;
		/// <summary>
		/// The gap between Help and Back in the designer layout.
		/// </summary>
		public const int ButtonHorizontalSpace  = 5;
		public const int ControlHorizontalSpace = 5;
	}
}
