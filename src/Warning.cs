using System;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
	// ============================================================
	/// <summary>
	/// Asks whether to replace a file that already exists. Result is Yes or No (Cancel when the
	/// window is closed), and ApplyAll says whether the answer holds for the remaining files.
	/// </summary>
	public class Warning : Form
	{
		private CheckBox ApplyAllBox = new CheckBox();

		// ------------------------------------------------------------
		public Warning(string ResourceName, Point OwnerLocation) {
			Text = "File already exists";
			ClientSize = new Size(360, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			// Over the middle of the installer window, whose top left corner is OwnerLocation.
			StartPosition = FormStartPosition.Manual;
			Location = new Point(OwnerLocation.X + 132, OwnerLocation.Y + 150);

			Label Question = new Label();
			Question.Text = "The file \"" + ResourceName + "\" already exists.\n\nDo you want to replace it?";
			Question.Location = new Point(12, 12);
			Question.Size = new Size(336, 56);

			ApplyAllBox.Text = "Apply to all remaining files";
			ApplyAllBox.Location = new Point(12, 88);
			ApplyAllBox.Size = new Size(180, 20);

			Button YesButton = new Button();
			YesButton.Text = "Yes";
			YesButton.DialogResult = DialogResult.Yes;
			YesButton.Location = new Point(192, 86);
			YesButton.Size = new Size(75, 23);

			Button NoButton = new Button();
			NoButton.Text = "No";
			NoButton.DialogResult = DialogResult.No;
			NoButton.Location = new Point(273, 86);
			NoButton.Size = new Size(75, 23);

			Controls.Add(Question);
			Controls.Add(ApplyAllBox);
			Controls.Add(YesButton);
			Controls.Add(NoButton);
			AcceptButton = YesButton;
			CancelButton = NoButton;
		}

		// ------------------------------------------------------------
		public bool ApplyAll {
			get { return ApplyAllBox.Checked; }
		}

		// ------------------------------------------------------------
		public DialogResult Result {
			get { return DialogResult; }
		}
	}
}
