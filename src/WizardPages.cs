using System;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
	// ============================================================
	/// <summary>
	/// The wizard's page container. At run time the pages fill the whole control and cover the
	/// tab headers, so Next and Back are the only way between pages. In the designer the tabs
	/// stay visible.
	/// </summary>
	public class WizardPages : TabControl
	{
		// ------------------------------------------------------------
		public override Rectangle DisplayRectangle {
			get { return DesignMode ? base.DisplayRectangle : new Rectangle(Point.Empty, Size); }
		}
	}
}
