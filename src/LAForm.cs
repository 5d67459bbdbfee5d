/*
 * Builds a fixed-size dialog that shows a licence text in a read-only multiline box that scrolls
 * vertically, using the given author name in both the title and the text's heading. Its one Close
 * button returns DialogResult.OK and is both accept and cancel button, so Enter, Esc and a click
 * all close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
	// ============================================================
	/// <summary>
	/// Shows the pack's licence agreement, read-only, with a button that closes it.
	/// </summary>
	public class LAForm : Form
	{
		// ------------------------------------------------------------
		public LAForm(string AuthorName) {
			Text = AuthorName + " Plugin Pack License Agreement";
			// The layout fits this size: the text box spans x 12 to 468, leaving 12-pixel margins
			// in the width of 480, and the 75x23 button placed at 393,327 ends at 468,350, so its
			// right edge lines up with the box.
			ClientSize = new Size(480, 360);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			TextBox Agreement = new TextBox();
			Agreement.Multiline = true;
			Agreement.ReadOnly = true;
			Agreement.ScrollBars = ScrollBars.Vertical;
			Agreement.Location = new Point(12, 12);
			Agreement.Size = new Size(456, 306);
			Agreement.Text = AuthorName + " Plugin Pack License Agreement\r\n" +
				"Copyright © 2020 Alex Morgan. All rights reserved.\r\n\r\n" +
				"1. You may install and use these plugins with paint.net, for personal and commercial work, free of charge.\r\n\r\n" +
				"2. Images you make with these plugins are yours.\r\n\r\n" +
				"3. You may not sell, rent or redistribute the plugins, alone or in another pack, without the author's written permission.\r\n\r\n" +
				"4. You may not modify, decompile or reverse engineer the plugins.\r\n\r\n" +
				"5. The plugins are provided \"as is\", without warranty of any kind. The author is not liable for any damage or loss of data that comes from their use.\r\n\r\n" +
				"By installing the plugins you agree to these terms.";

			Button CloseButton = new Button();
			CloseButton.Text = "Close";
			// With DialogResult set, a click closes a window shown by ShowDialog without any Click
			// handler.
			CloseButton.DialogResult = DialogResult.OK;
			CloseButton.Location = new Point(393, 327);
			CloseButton.Size = new Size(75, 23);

			// The button comes first in the tab order, so the dialog opens with it focused.
			Controls.Add(CloseButton);
			Controls.Add(Agreement);
			AcceptButton = CloseButton;
			CancelButton = CloseButton;
		}
	}
}
