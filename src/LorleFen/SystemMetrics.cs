using System;
using System.Windows.Forms;

namespace LorleFen.Windows.UI
{
	/// <summary>
	/// The system's sizes of a window with a fixed dialog frame, in pixels.
	/// </summary>
	public class SystemMetrics
	{
		public static int FrameThickness
		{
			get
			{
				return SystemInformation.FixedFrameBorderSize.Width;
			}
		}

		public static int CaptionHeight
		{
			get
			{
				return SystemInformation.CaptionHeight;
			}
		}
	}
}
