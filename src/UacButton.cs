using System;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
	// ============================================================
	/// <summary>
	/// A button that can show the elevation shield before its text. The shield is drawn as the
	/// button's image, so it needs no user32 or shell32 call.
	/// </summary>
	public class UacButton : Button
	{
		private bool showShield;

		// ------------------------------------------------------------
		public UacButton() {
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		// ------------------------------------------------------------
		public bool ShowShield {
			get { return showShield; }
			set {
				showShield = value;
				Image = value ? GetShieldIcon(16, 16) : null;
			}
		}

		// ------------------------------------------------------------
		/// <summary>
		/// The system's shield icon scaled to width x height.
		/// </summary>
		public static Image GetShieldIcon(int width, int height) {
			using (Bitmap shield = SystemIcons.Shield.ToBitmap()) {
				return new Bitmap(shield, width, height);
			}
		}
	}
}
