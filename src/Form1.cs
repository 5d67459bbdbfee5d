using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Drawing;
using System.Security.Principal;
using System.Reflection;
using Microsoft.Win32;

namespace Install
{
	// ============================================================
	public partial class Form1 : Form
	{
		private int startPage;

		string DonateURL = "";
		string AuthorName = "";
		Version MinimumVersion = new Version("1.0");
		string ThisPackVersion = "1.0";
		string WebUpdateFile = "";
		string ThisApplication = "1";
		string UpdateURL = "";
		string UpdateVER = "";
		string PdnDir = "";



		List<string[]> DependentFiles = new List<string[]>(); // {filename, parent filename} pairs



		// ------------------------------------------------------------
		public Form1() : this(0, false, null) { }
		/// <summary>
		/// Parameters come from an elevated relaunch: startPage is the wizard page to open,
		/// installForAllUsers preselects the all-users mode, and selection holds the file names
		/// that were checked before the relaunch. The parameterless overload gives a fresh start on
		/// page 0.
		/// </summary>
		public Form1(int startPage, bool installForAllUsers, ICollection<string> selection)
		{
			InitializeComponent();

			// Addendum code follows
			// --  Setting up the listview columns and headers
			ColumnHeader PluginListViewColumn1 = new ColumnHeader();
			PluginListViewColumn1.Text = "Filename";
			PluginListViewColumn1.Width = -1;	// -1 should auto-size to fit largest entry in column
			ColumnHeader PluginListViewColumn2 = new ColumnHeader();
			PluginListViewColumn2.Text = "Description";
			PluginListViewColumn2.Width = -1;
			PluginListView.Columns.AddRange(new ColumnHeader[] { PluginListViewColumn1, PluginListViewColumn2 });

			// Group headers double as category keys. Group.ToString() returns the header, and that
			// text is matched against "Effects", "File Types", "Palettes" and "Shapes" in the
			// select links, in this constructor and in BuildFileList, so renaming a header here
			// breaks all of them.
			ListViewGroup PluginListViewGroup1 = new ListViewGroup("Effects");
			ListViewGroup PluginListViewGroup2 = new ListViewGroup("File Types");
			ListViewGroup PluginListViewGroup3 = new ListViewGroup("Palettes");
			ListViewGroup PluginListViewGroup4 = new ListViewGroup("Shapes");
			PluginListView.Groups.Add(PluginListViewGroup1);
			PluginListView.Groups.Add(PluginListViewGroup2);
			PluginListView.Groups.Add(PluginListViewGroup3);
			PluginListView.Groups.Add(PluginListViewGroup4);

			// Setting up pack's version, URL, etc
			AuthorName = "jalbevio";  // The author of the pack.
			ThisPackVersion = "2020-11-21";  // Whatever version you want/the pack is set to.
			WebUpdateFile = "";  // This is a url to a readable .txt file that lists applications,
								 // their versions and URLS for checking for updates.
			ThisApplication = "";  // This shows which ID in the .txt file match.  If ID doesn't
								   // match, the update is ignored.
			DonateURL = BuildPayPalAddress("alex.morgan@mail.example", AuthorName + " paint.net Plugin Pack v" + ThisPackVersion, "USD", "5.50");  // donation of $5.50 USD
			MsgLabel.Text = AuthorName + " Plugin Pack\n" + "version " + ThisPackVersion + "\n\n" + "Copyright © 2020\nAlex Morgan\nAll rights reserved";
			MinimumVersion = new Version("4.2");

			PluginListView.Items.Add(new ListViewItem(new string[] { "Borders N' Shapes.dll", "Draw rectangles, ellipses, arcs, and pies, all with configurable styles like solid, dashed and dotted. " }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Color Match.dll", "Improve your photography with classical art. Or make it worse. Makes your photo follow another's color scheme." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Curves+.dll", "Like Paint.NET's own Curves adjustment, but better. " }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Film.dll", "Make your photo look more like film, with adjustable settings like grain and Hollywood-style zoom factor." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Gradient Bars.dll", "Bars. Bars of gradients. Gradient bars." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Gradient Blocks.dll", "Blurs an image into 4-point gradients." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Gradient Grid.dll", "Renders a bunch of gradients in a grid pattern." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Gradient Mapping.dll", "Make multicolored gradients, or recolor an image." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Grid Warp.dll", "Interactive distortion tool, like Photoshop's Mesh Warp." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Jitter.dll", "Shake up your image." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Liquify.dll", "Interactive distortion tool, like Photoshop's Liquify or GIMP's IWarp." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Outline Object.dll", "Outline text, add a glow to a lightsaber, or put a border around a picture or drawing." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Pixelate+.dll", "Like Paint.NET's Pixelate effect, but with better results and adjustable width and height. Also known as Mosaic." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Random Effect.dll", "Lacking inspiration? Use this to fire up a random effect with random settings." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Random Shape Fill.dll", "Draws tons of shapes - from circles to hearts to stars - with various color settings, transparency, etc." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "ScriptLab.dll", "Automate repetitive tasks in Paint.NET." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Smudge.dll", "Does this need any more explanation than the name? SMUDGE!" }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Splatter.dll", "Make Jackson Pollock style splatter-paintings." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Stitch.dll", "Makes your photo look stitched." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Trail.dll", "Gives an object a trail, like the cursor trails on old laptops." }, PluginListViewGroup1));
			PluginListView.Items.Add(new ListViewItem(new string[] { "Twist.dll", "Twisting tool." }, PluginListViewGroup1));
			// Mono sizes a -1 column when the column is added, before these items: size them again.
			PluginListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

			// Bitmap(Type, string) and Icon(Type, string) prefix the type's namespace, so these
			// load "Install.Customize.Author.png" and "Install.Customize.Install.ico".
			AuthorPicture.Image = new Bitmap(typeof(Form1), "Customize.Author.png");
			Icon = new Icon(typeof(Form1), "Customize.Install.ico");

			// select all, but only select categories that exist
			// here we also check whether there are at least 2 categories, and if not, disable the quick select links
			bool has_effects = false;
			bool has_file_types = false;
			bool has_palettes = false;
			bool has_shapes = false;
			// Every item starts checked. A relaunch overrides this further down, so that override
			// has to stay after this loop.
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				PluginListView.Items[i].Checked = true;
				switch (PluginListView.Items[i].Group.ToString()) {
				case "Effects":
					has_effects = true;
					break;
				case "File Types":
					has_file_types = true;
					break;
				case "Palettes":
					has_palettes = true;
					break;
				case "Shapes":
					has_shapes = true;
					break;
				}
			}

			int group_count = 0;
			if (has_effects) {
				++group_count;
			}
			if (has_file_types) {
				++group_count;
			}
			if (has_palettes) {
				++group_count;
			}
			if (has_shapes) {
				++group_count;
			}

			// disable quick select for what is not here
			if (!has_palettes || group_count < 2) {
				// compact layout on the right (adjust each link's position
				// to the right by the width of the other one, then hide)
				SelectShapesLink.Location = new Point(SelectShapesLink.Location.X + SelectPalettesLink.Width, SelectShapesLink.Location.Y);
				SelectFileTypesLink.Location = new Point(SelectFileTypesLink.Location.X + SelectPalettesLink.Width, SelectFileTypesLink.Location.Y);
				SelectEffectsLink.Location = new Point(SelectEffectsLink.Location.X + SelectPalettesLink.Width, SelectEffectsLink.Location.Y);
				SelectNoneLink.Location = new Point(SelectNoneLink.Location.X + SelectPalettesLink.Width, SelectNoneLink.Location.Y);
				SelectAllLink.Location = new Point(SelectAllLink.Location.X + SelectPalettesLink.Width, SelectAllLink.Location.Y);
				QuickLabel.Location = new Point(QuickLabel.Location.X + SelectPalettesLink.Width, QuickLabel.Location.Y);
				SelectPalettesLink.Visible = false;
			}
			if (!has_shapes || group_count < 2) {
				SelectFileTypesLink.Location = new Point(SelectFileTypesLink.Location.X + SelectShapesLink.Width, SelectFileTypesLink.Location.Y);
				SelectEffectsLink.Location = new Point(SelectEffectsLink.Location.X + SelectShapesLink.Width, SelectEffectsLink.Location.Y);
				SelectNoneLink.Location = new Point(SelectNoneLink.Location.X + SelectShapesLink.Width, SelectNoneLink.Location.Y);
				SelectAllLink.Location = new Point(SelectAllLink.Location.X + SelectShapesLink.Width, SelectAllLink.Location.Y);
				QuickLabel.Location = new Point(QuickLabel.Location.X + SelectShapesLink.Width, QuickLabel.Location.Y);
				SelectShapesLink.Visible = false;
			}
			if (!has_file_types || group_count < 2) {
				SelectEffectsLink.Location = new Point(SelectEffectsLink.Location.X + SelectFileTypesLink.Width, SelectEffectsLink.Location.Y);
				SelectNoneLink.Location = new Point(SelectNoneLink.Location.X + SelectFileTypesLink.Width, SelectNoneLink.Location.Y);
				SelectAllLink.Location = new Point(SelectAllLink.Location.X + SelectFileTypesLink.Width, SelectAllLink.Location.Y);
				QuickLabel.Location = new Point(QuickLabel.Location.X + SelectFileTypesLink.Width, QuickLabel.Location.Y);
				SelectFileTypesLink.Visible = false;
			}
			if (!has_effects || group_count < 2) {
				SelectNoneLink.Location = new Point(SelectNoneLink.Location.X + SelectEffectsLink.Width, SelectNoneLink.Location.Y);
				SelectAllLink.Location = new Point(SelectAllLink.Location.X + SelectEffectsLink.Width, SelectAllLink.Location.Y);
				QuickLabel.Location = new Point(QuickLabel.Location.X + SelectEffectsLink.Width, QuickLabel.Location.Y);
				SelectEffectsLink.Visible = false;
			}

			if (DonateURL == "") {
				DonateButton.Visible = false;  // Hide donate button if not used.
				DonateLabel.Visible = false;
			}
			// If the user accepts the update prompt, this also starts the download page.
			GoCheckForUpdates();  // Also gets update URL, if there is one.
			DisplayUpdates();  // Use update URL (if any) to show update prompt.
			// Throws if a listed file has no embedded resource, so the form is never created with
			// a broken list.
			CheckResources();  // Throws exceptions if any file is not marked in the resources
			// Must run before CheckVersions, which reads PdnDir to find the classic executable.
			PdnDir = PdnDirectory();  // Gets paint.net installation install path from registry.
			CheckVersions();  // Determines whether paint.net is installed as a store/UWP package, and if its version meets the minimum

			// Default to use All Users if we were relaunched with elevated permissions.
			if (installForAllUsers && allUsers.Enabled) {
				// allUsers is enabled only when CheckVersions found a classic install at or above
				// MinimumVersion, so this must follow CheckVersions.
				allUsers.Checked = true;
			}

			// Recheck previously-checked plugins if we were relaunched with elevated permissions.
			if (selection != null && selection.Count > 0) {
				foreach (ListViewItem item in PluginListView.Items) {
					// item.Text is the first column, the file name, which is what RestartElevated
					// passed on. Items not in the selection are unchecked.
					item.Checked = selection.Contains(item.Text);
				}
			}

			// Start on a different page if we were relaunched with elevated permissions.
			this.startPage = startPage;
		}

		// ------------------------------------------------------------
		public void CheckResources() {
			// Resource names are "Install.Attachments." plus the list text, so each file must be
			// added as an embedded resource under that folder with exactly that name. InstallFile
			// relies on the same prefix.
			HashSet<string> resourceNames = new HashSet<string>(Assembly.GetExecutingAssembly().GetManifestResourceNames());
			string prefix = "Install.Attachments."; // save a bit of space on the many string concatenations in this function

			// Check that all items are included in the resources, fail otherwise
			foreach (ListViewItem item in PluginListView.Items) {
				if (!resourceNames.Contains(prefix + item.Text)) {
					throw new Exception("File {" + item.Text + "} is added to PluginListView but is not an Embedded Resource in the Assembly");
				}
			}

			// Also for DependentFiles
			foreach (string[] item in DependentFiles) {
				if (!resourceNames.Contains(prefix + item[0])) {
					throw new Exception("File {" + item[0] + "} is added to DependentFiles but is not an Embedded Resource in the Assembly");
				}
			}
		}

		// ------------------------------------------------------------
		// Determine paint.net versions and if store is present
		private void CheckVersions() {
			// Classic and store installs are detected independently; either one is enough to
			// continue.
			bool pdnStoreVersion = (PdnStoreVersion() != null);
			Version pdnVersion = PdnVersion(PdnDir);
			bool pdnClassicVersion = (pdnVersion != null);

			if (!pdnClassicVersion && !pdnStoreVersion) {
				MessageBox.Show("Sorry, I can't find paint.net.  Install paint.net before trying to install plugins for it.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The constructor is still running and the form is not shown yet, so the close is
				// hooked to Shown instead of called here.
				this.Shown += new EventHandler(this.Form_CloseOnStart);  // close after loading form
			}

			if (pdnClassicVersion) {
				// Version compares component by component, so 4.18 counts as newer than 4.2 here,
				// which a string comparison would not give.
				if (pdnVersion >= MinimumVersion) {
					allUsers.Enabled = true;
					allUsers.Checked = true;
					PaletteLabel.Visible = true;
					pictureBox1.Image = UacButton.GetShieldIcon(16, 16);

					// Allow per-user installation on v4.18 or greater (but not for palettes)
					//   Also allow store-based per-user installation.
					if (pdnVersion >= new Version("4.18") || pdnStoreVersion) {
						currentUser.Enabled = true;
						// The radio buttons share a container, so checking currentUser unchecks
						// allUsers. Per-user therefore becomes the default whenever it is allowed.
						currentUser.Checked = true;
					} else {
						currentUser.Text += " (Requires paint.net 4.18 or later)";
					}
				} else if (pdnStoreVersion) {
					// Don't close if paint.net store version is available, classic too old.
					// You don't need to restart since classic can't be running at the same time as the store version.
					allUsers.Text += " (Requires paint.net Classic " + MinimumVersion.ToString() + " or later)";
				} else {
					MessageBox.Show("This plugin pack requires paint.net version " + MinimumVersion.ToString() + " or greater.\n\n" +
						"Your paint.net version is " + PdnVersion(PdnDir).ToString() + ".\n\nPlease upgrade paint.net and try again.",
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

					this.Shown += new EventHandler(this.Form_CloseOnStart);  // close after loading form
				}
			}

			// Show per-user installation option if version supports it
			//   and per-user installation is an option for store-based installs.
			//   Version check to be used if store/UWP version may be different.
			if (pdnStoreVersion) {
				currentUser.Enabled = true;
				// Runs after the classic branch, so a store install always makes per-user
				// available and selected, even when classic is too old.
				currentUser.Checked = true;
			}
		}

		// ------------------------------------------------------------
		private void Form_CloseOnStart(object sender, EventArgs e) {
			Close();
		}

		// ------------------------------------------------------------
		private void LicenseLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			LAForm lafrm = new LAForm(AuthorName);
			lafrm.ShowDialog();
		}

		// ------------------------------------------------------------
		private void LicenseAgreed_CheckedChanged(object sender, EventArgs e) {
			// Update next button for changes, such as I Agree
			wizard_SelectedIndexChanged(sender, e);
		}

		// ------------------------------------------------------------
		private void DonateButton_Click(object sender, EventArgs e) {
			Process.Start(DonateURL);
		}

		// ------------------
		private string BuildPayPalAddress(string YourEmailAddress, string YourPackDesc, string CurrencyCode3Letters, string Amount) {
			string PayPalAddress = "";
			// With no address the result is empty, and the constructor then hides the donate
			// button and label.
			if (YourEmailAddress != "") {
				PayPalAddress = "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick" +
					"&business=" + Uri.EscapeUriString(YourEmailAddress) +
					"&item_name=" + Uri.EscapeUriString(YourPackDesc) +
					"&amount=" + Uri.EscapeUriString(Amount) +
					"&currency_code=" + CurrencyCode3Letters +
					"&button_subtype=services&bn=PP%2dBuyNowBF%3aBuyNowButton%2epng%3aNonHosted";
			}
			return PayPalAddress;
		}

		// ------------------
		private void GoCheckForUpdates() {
			string ParseURL = "";
			UpdateVER = "";
			UpdateURL = "";
			// With no update file configured the check is skipped and both update fields stay
			// empty, so DisplayUpdates shows nothing.
			if (WebUpdateFile == "") {
				return;
			}
			try {
				WebClient client = new WebClient();
				using (StreamReader sr = new StreamReader(client.OpenRead(WebUpdateFile))) {
					ParseURL = sr.ReadToEnd();
				}
				foreach (string line in ParseURL.Split('\n')) {
					// Each line reads "id;version;download address". Trim also strips the trailing
					// '\r' left by splitting "\r\n" text on '\n'.
					string[] App = line.Split(';');  // updates.txt is column delimited
					if (App.Length >= 2) {
						// The first line whose id matches wins. A matching version equal to
						// ThisPackVersion, or a line without the address, leaves UpdateURL empty,
						// so no prompt appears.
						if (App[0].Trim() == ThisApplication.Trim()) {
							UpdateVER = App[1].Trim();
							if (App[1].Trim() != ThisPackVersion.Trim() && App.Length >= 3) {
								UpdateURL = App[2].Trim();
							}
							return;
						}
					}
				}
			} catch { // if there is any error while trying to check for updates, just ignore updates.
				UpdateVER = "";
				UpdateURL = "";
			}
		}

		// ------------------
		private void DisplayUpdates() {
			if (UpdateURL != "") {
				if (MessageBox.Show("An update to plugin pack " + ThisPackVersion + " is available." + "\n\n" + "Would you like to download v" + UpdateVER + "?", "Warning",
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
					Process.Start(UpdateURL);
					// The form is not shown yet, so the close waits for Shown, as in CheckVersions.
					this.Shown += new EventHandler(this.Form_CloseOnStart);
				}
			}
		}

		// ------------------------------------------------------------
		// Determine paint.net version
		private Version PdnVersion(string PdnPath) {
			// PdnDir is null when the registry key is missing, and empty when the value is
			// missing. Both mean no classic install.
			if (!string.IsNullOrEmpty(PdnPath)) {
				PdnPath = Path.Combine(PdnPath, "PaintDotNet.exe");
				if (File.Exists(PdnPath)) {
					FileVersionInfo FileVer = FileVersionInfo.GetVersionInfo(PdnPath);
					return new Version(FileVer.FileVersion);
				}
			}
			return null;
		}

		// ------------------------------------------------------------
		// Determine if paint.net store version is installed
		private Version PdnStoreVersion() {
			// Only relevant for Windows 10 and up
			if (System.Environment.OSVersion.Version.Major >= 10) {
				// The Windows Runtime types sit only in PdnStoreVersionImpl. Its body is compiled
				// only when called, so earlier Windows versions never touch them.
				return PdnStoreVersionImpl();  // separate method to simplify loaders
			} else {
				return null;
			}
		}

		// Separate method to simplify loaders in PdnStoreVersion
		private Version PdnStoreVersionImpl() {
			// There should only be exactly 1 package
			foreach (Windows.ApplicationModel.Package package in (new Windows.Management.Deployment.PackageManager()).FindPackagesForUser("", "dotPDNLLC.paint.net_h55e3w7q8jbva")) {
				// Only the first package found is used; any further ones are ignored.
				Windows.ApplicationModel.PackageVersion v = package.Id.Version;
				return new Version(v.Major, v.Minor, v.Build, v.Revision);
			}
			return null;
		}

		// ------------------------------------------------------------
		private string PdnDirectory() {
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Paint.NET", false)) {
				// key is null when the key is missing, which makes the result null. A missing
				// TARGETDIR value yields "".
				return (string)key?.GetValue("TARGETDIR", "");
			}
		}

		// ------------------------------------------------------------
		private string AppFilesDirectory() {
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "paint.net App Files");
		}

		// ------------------------------------------------------------
		private string PaletteDirectory() {
			string errorMsg = "Sorry, I can't find your personal folder.  Run paint.net before trying to install palette files for it.";
			String PersonalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// Shows the error and returns "" on failure. The caller keeps "" so the message
			// appears at most once per install.
			if (PersonalFolder == "") {
				MessageBox.Show(errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}

			errorMsg = "Sorry, I can't find your palette folder.";
			RegistryKey PaintDotNetKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Paint.NET", false);
			if (PaintDotNetKey == null) {
				MessageBox.Show(errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}
			// Language codes are compared ignoring case. Any code not listed below falls back to
			// the English folder names.
			String UILanguage = (string)PaintDotNetKey.GetValue("UI/Language", "en-us");
			PaintDotNetKey.Close();

			// Default palette directory is for English
			String UserFiles = "\\paint.net User Files\\Palettes\\";

			// Netherlands (Nederlands)
			if (UILanguage.Equals("nl", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net gebruikersbestanden\\Paletten\\";
			}

			// Germany (Deutschland)
			if (UILanguage.Equals("de", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net Benutzerdateien\\Paletten\\";
			}

			// Italy (Italiano)
			if (UILanguage.Equals("it", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\File utente paint.net\\Tavolozze\\";
			}

			// France (Français)
			if (UILanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Mes fichiers paint.net\\Palettes\\";
			}

			// Spain (Español)
			if (UILanguage.Equals("es", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Archivos de usuario de paint.net\\Paletas\\";
			}

			// Portugal (Português)
			if (UILanguage.Equals("pt-pt", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Ficheiros Paint.NET do utilizador\\Paletas\\";
			}

			// Brazil (Português)
			if (UILanguage.Equals("pt-br", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Arquivos Paint.Net do usuário\\Paletas\\";
			}

			// Sweden (Svenska)
			if (UILanguage.Equals("sv", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net användarfiler\\Paletter\\";
			}

			// Poland (Polski)
			if (UILanguage.Equals("pl", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Moje pliki paint.net\\Palety\\";
			}

			// Russia (Русский)
			if (UILanguage.Equals("ru", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net User Files\\Palettes\\";
			}

			// Lithuania (Lietuvių)
			if (UILanguage.Equals("lt", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\„Paint.NET“ failai\\Paletės\\";
			}

			// Czech (Čeština)
			if (UILanguage.Equals("cs", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Uživatelské soubory aplikace paint.net\\Palety\\";
			}

			// Finland (Suomalainen)
			if (UILanguage.Equals("fi", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net Tiedostot\\Paletit\\";
			}

			// Denmark (Dansk)
			if (UILanguage.Equals("da", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net Brugerfiler\\Paletter\\";
			}

			// Hungary (Magyar)
			if (UILanguage.Equals("hu", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Paint.NET fájlok\\Paletták\\";
			}

			// Korea (한국어)
			if (UILanguage.Equals("ko", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\Paint.NET 사용자 파일\\팔레트\\";
			}

			// China (简体中文)
			if (UILanguage.Equals("zh-cn", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net 用户文件\\调色板\\";
			}

			// Taiwan (繁體中文)
			if (UILanguage.Equals("zh-tw", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net 使用者檔案\\調色盤\\";
			}

			// Japan (日本語)
			if (UILanguage.Equals("ja", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net ユーザー ファイル\\パレット\\";
			}

			// Iran (فارسی)
			if (UILanguage.Equals("fa", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\فایلهای کاربری نرم افزار\\جدول رنگ\\";
			}

			// India (हिन्दी)
			if (UILanguage.Equals("hi", StringComparison.OrdinalIgnoreCase)) {
				UserFiles = "\\paint.net उपयोगकर्ता फ़ाइल\\वर्णपट\\";
			}

			// Plain concatenation, ending with a backslash. For example "D:\Docs" with "de" gives
			// "D:\Docs\paint.net Benutzerdateien\Paletten\".
			return PersonalFolder + UserFiles;
		}

		// ------------------------------------------------------------
		/// <summary>
		/// Copies the contents of input to output. Doesn't close either stream.
		/// </summary>
		public static void CopyStream(Stream input, Stream output) {
			// Copies in 8192-byte chunks until Read returns 0. A 20000-byte file goes as 8192,
			// 8192 and then 3616 bytes, each written with its actual length.
			byte[] buffer = new byte[8192];
			int len;
			while ((len = input.Read(buffer, 0, buffer.Length)) > 0) {
				output.Write(buffer, 0, len);
			}
		}

		// ------------------------------------------------------------
		private static bool PdnIsRunning() {
			Process[] instances = Process.GetProcesses();
			for (int i = 0; i < instances.Length; i++) {
				// ProcessName has no ".exe" and the match is exact and case-sensitive.
				if (instances[i].ProcessName.Equals("PaintDotNet")) {
					return true;
				}
			}
			return false;
		}

		// ------------------------------------------------------------
		private static bool InstallFile(string ResourceName, string DestPath) {
			// Checks for files already present happen before this method
			//  because there is an interactive menu that asks about
			//  this for each file.

			string DestFile = Path.Combine(DestPath, ResourceName);
			Assembly myAssembly = Assembly.GetExecutingAssembly();

			if (File.Exists(DestFile)) {
				File.Delete(DestFile);
			}

			// Same "Install.Attachments." prefix that CheckResources verifies.
			using (Stream resourceStream = myAssembly.GetManifestResourceStream("Install.Attachments." + ResourceName)) {
				using (Stream OutStream = File.Create(DestFile)) {
					CopyStream(resourceStream, OutStream);
				}
			}

			return true;
		}

		// ------------------------------------------------------------
		private void AddDependentFiles(List<string> list, string ResourceName, string DestPath) {
			// DependentFiles entries are {file, parent}. Every file whose parent matches
			// ResourceName, ignoring case, follows it into the same folder as another name/path
			// pair.
			foreach (String[] m in DependentFiles) {
				if (m[1].Equals(ResourceName, StringComparison.OrdinalIgnoreCase)) {
					list.Add(m[0]);
					list.Add(DestPath);
				}
			}
		}

		// ------------------------------------------------------------
		private bool IsElevated() {
			// Under UAC only an elevated token is in the Administrator role, so an administrator
			// running unelevated still goes through RestartElevated.
			WindowsPrincipal p = new WindowsPrincipal(WindowsIdentity.GetCurrent());
			return p.IsInRole(WindowsBuiltInRole.Administrator);
		}

		// ------------------------------------------------------------
		private void allUsers_CheckedChanged(object sender, EventArgs e) {
			// Update next button for changes, such as show shield icon
			wizard_SelectedIndexChanged(sender, e);
		}

		// ------------------------------------------------------------
		private void NextButton_Click(object sender, EventArgs e) {
			// On the last page the button means Finish or Quit, so it optionally starts paint.net
			// and exits.
			if (wizard.SelectedIndex < (wizard.TabCount - 1)) {
				++wizard.SelectedIndex;
			} else {
				// Final page
				if (StartPdn.Checked) {
					// If installing for all users, launch paint.net classic regardless of if store version is also installed.
					// Otherwise, launch the store version instead.
					if (allUsers.Checked || PdnStoreVersion() == null) {
						// Launch paint.net classic, not as a child process because this installer needs to exit anyway, and this way the child doesn't exit when the parent exits.
						// https://docs.microsoft.com/en-us/windows/desktop/api/Shlobj_core/nf-shlobj_core-shgetfolderpathw & https://msdn.microsoft.com/en-us/library/1f4de292.aspx
						// [windows]\explorer.exe "[installfolder]\PaintDotNet.exe"
						Process.Start(new ProcessStartInfo(Path.Combine(
							Environment.GetFolderPath(Environment.SpecialFolder.Windows),
							"explorer.exe"
						), "\"" + Path.Combine(PdnDir, "PaintDotNet.exe") + "\""));
					} else {
						// Launch the store version, assumes its Application Identifier is still the app package family name + "!dotPDNLLC.paint.net"
						Process.Start(@"shell:appsFolder\dotPDNLLC.paint.net_h55e3w7q8jbva!dotPDNLLC.paint.net");
					}
				}
				Application.Exit();
			}
		}

		// ------------------------------------------------------------
		private void BackButton_Click(object sender, EventArgs e) {
			if (wizard.SelectedIndex > 0) {
				--wizard.SelectedIndex;
			}
		}

		// ------------------------------------------------------------
		private void wizard_SelectedIndexChanged(object sender, EventArgs e) {
			// Besides refreshing the buttons, reaching page 2 performs the install. Page numbers
			// follow the order the tabs were added in the designer. The licence and all-users
			// handlers call this to refresh the buttons on page 1.
			switch (wizard.SelectedIndex) {
			case 0: // Introduction / customization
				BackButton.Visible = false;
				NextButton.Text = "Next";
				NextButton.Enabled = true;
				NextButton.ShowShield = false;
				break;
			case 1: // Mode and License
				BackButton.Visible = true;
				NextButton.Text = "Install";
				// Install stays disabled until the licence box is ticked.
				NextButton.Enabled = LicenseAgreed.Checked;
				// The shield warns that choosing all users relaunches the wizard elevated.
				NextButton.ShowShield = allUsers.Checked;
				break;
			case 2: // Install
				BackButton.Visible = false;
				NextButton.Text = "Install";
				NextButton.Enabled = false;
				progressLabel.Text = "Installing...";
				// Flat array of pairs: even index is the file name, odd index is its destination
				// folder.
				string[] filesList = BuildFileList();
				// Per-user installs and an already elevated copy install here. Otherwise the
				// elevated relaunch re-enters this page through startPage 2.
				if (IsElevated() || !allUsers.Checked) {
					// Either we don't care about elevation, or we've been restarted with
					// elevation.
					if (Install(filesList)) { // install using File.Copy
						progressLabel.Text += " Done!";
						// Starting paint.net is offered only after a successful install.
						StartPdn.Checked = true;
						StartPdn.Visible = true;
						NextButton.Text = "Finish";
					} else {
						progressLabel.Text += " Failed.";
						NextButton.Text = "Quit";
					}
					NextButton.Enabled = true;
				} else {
					// restart elevated to install to All Users
					RestartElevated();
				}
				break;
			default: // only three pages
				break;
			}
		}

		// ------------------------------------------------------------
		private string[] BuildFileList() {
			List<string> FileList = new List<string>();
			// All users installs into the paint.net program folder; per user installs into
			// "paint.net App Files" under Documents.
			string mainFolder = allUsers.Checked ? PdnDir : AppFilesDirectory();

			// The main flow of the install form, main for loop over selected items here
			String DestPath = null;
			String PdnUserFiles = null;
			foreach (ListViewItem entry in PluginListView.CheckedItems) {
				switch (entry.Group.ToString()) {
				case "Effects":
					DestPath = Path.Combine(mainFolder, "Effects");
					break;
				case "File Types":
					DestPath = Path.Combine(mainFolder, "FileTypes");
					break;
				case "Palettes":
					// If palettes are ever supported
					if (PdnUserFiles == null) {
						// Looked up once and kept, even when it comes back "", so a failure
						// reports only once.
						PdnUserFiles = PaletteDirectory();
					}

					DestPath = PdnUserFiles;
					break;
				// Only space, '/', ':', '*', '?', '\' and '|' are removed, so "My Pack: v2"
				// becomes "MyPackv2".
				case "Shapes":
					// The author shapes folder uses a "stripped" version of AuthorName that can
					//   contain neither special characters or spaces.
					//   Cf. https://stackoverflow.com/questions/6275027/remove-all-special-characters-from-a-string
					DestPath = Path.Combine(mainFolder, "Shapes",
						AuthorName.Replace(" ", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\\", "").Replace("|", "")
					);
					break;
				}

				if (DestPath != null) {
					FileList.Add(entry.Text);
					FileList.Add(DestPath);
					// Dependent files are listed right after their parent so they go to the same
					// folder.
					AddDependentFiles(FileList, entry.Text, DestPath);
				}
			}

			return FileList.ToArray();
		}

		// ------------------------------------------------------------
		private void RestartElevated() {
			// Save checked plugins
			List<string> checkedPlugins = new List<string>();
			foreach (ListViewItem item in PluginListView.CheckedItems) {
				checkedPlugins.Add(item.Text);
			}

			// [0] = execute as self
			// [0][1] = show installer
			// [0][1][2] = restart to install for all users
			// [0][1][2][3] = list of selected plugins
			// [0][1][2][3][4] = absolute position of window on screen, to try to be consistent
			ProcessStartInfo info = new ProcessStartInfo();
			// The "runas" verb takes effect only through the shell, so UseShellExecute must be
			// true.
			info.UseShellExecute = true;
			info.WorkingDirectory = Environment.CurrentDirectory;
			info.FileName = Application.ExecutablePath;
			info.Verb = "runas";  // This is what actually runs the command as administrator
			// Each name is quoted so names with spaces stay single arguments. "A.dll" and "B.dll"
			// at (100,200) give: /install /allusers "A.dll" "B.dll" /location 100,200
			info.Arguments = string.Format(@"/install /allusers ""{0}"" /location {1},{2}", string.Join(@""" """, checkedPlugins), Location.X, Location.Y);

			try {
				Process.Start(info);
			} catch (System.ComponentModel.Win32Exception e) {
				MessageBox.Show("Installing for all users requires elevated privileges.\n\n" + e.ToString(), "Error: Could not elevate process", MessageBoxButtons.OK);
			}
			// This copy exits whether or not the elevated copy started; the elevated copy does the
			// install.
			Application.Exit();
		}

		// ------------------------------------------------------------
		public bool Install(string[] files) {
			bool applyToAll = false;
			bool overwriteAllOrNothing = false;

			DialogResult result = DialogResult.Retry;

			// ------------------------
			while (result == DialogResult.Retry) {
				// Repeats until paint.net is no longer running or the user picks Cancel, which
				// ends the install without copying anything.
				if (!PdnIsRunning()) {
					result = DialogResult.OK;
				} else {
					result = MessageBox.Show("Paint.net is currently running." + "\n\n" + "Please close paint.net, then retry the install.", "Warning",
						MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
					if (result == DialogResult.Cancel) {
						applyToAll = true;
						Application.Exit();
						return false;
					}
				}
			}

			// Example: 3 files give 6 entries and so 3 pairs. Maximum becomes 4, and the bar sits
			// at 2 of 4 until the final step fills it.
			int ArrayItems = files.Length / 2;
			if (ArrayItems <= 0) {
				return true;
			} else {
				//-------------
				progress.Minimum = 0;
				progress.Value = 0;
				progress.Maximum = (ArrayItems + 1); // simulates Extra Step for Finish/Done.
													 //-------------

				for (int i = 0; i < ArrayItems; ++i) {
					//--------------
					progress.Value = (i);
					Application.DoEvents(); // Forces form to update/show new value
											//--------------

					string ResourceName = files[(i * 2) + 0];
					string DestPath = files[(i * 2) + 1];

					// Create the directory in case it doesn't exist
					if (!Directory.Exists(DestPath)) {
						// CreateDirectory also creates missing parents, such as Shapes and its
						// author subfolder.
						Directory.CreateDirectory(DestPath);
					}

					string DestFile = Path.Combine(DestPath, ResourceName);

					try {
						// ----- This code block determines if file is present....
						if (File.Exists(DestFile)) {
							if (!applyToAll) {
								Warning qmsg = new Warning(ResourceName, Location);
								qmsg.ShowDialog(this);  // Owned by this window.
								// Once "apply to all" is chosen, later existing files reuse this
								// answer without asking. A "No" with apply-all skips every
								// remaining existing file.
								applyToAll = qmsg.ApplyAll;
								overwriteAllOrNothing = (qmsg.Result == DialogResult.Yes);
							}
							if (overwriteAllOrNothing) {
								InstallFile(ResourceName, DestPath);
							}
						} else {
							InstallFile(ResourceName, DestPath);
						}
					} catch (Exception ex) {
						MessageBox.Show("Failed: " + ResourceName + "\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// don't leave an empty file around on failure
						if (File.Exists(DestFile) && (new FileInfo(DestFile)).Length == 0) {
							File.Delete(DestFile);
						}

						// The first failure stops the loop. Files already copied stay in place.
						return false;
					}
				}

				//--------------
				progress.Value = progress.Maximum; // (i+1)
				Application.DoEvents(); // Forces form to update/show new value
										//--------------
				return true;
			}
		}

		// ------------------------------------------------------------
		private void Form1_Shown(Object sender, EventArgs e) {
			// Setting the page raises SelectedIndexChanged after the form is visible. In a
			// relaunched copy with startPage 2, this is what starts the install.
			wizard.SelectedIndex = startPage;
		}

		// ------------------------------------------------------------
		private void SelectAllLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				PluginListView.Items[i].Checked = true;
			}
		}

		// ------------------------------------------------------------
		private void SelectNoneLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				PluginListView.Items[i].Checked = false;
			}
		}

		// ------------------------------------------------------------
		private void SelectEffectsLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				if (PluginListView.Items[i].Group.ToString() == "Effects") {
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		// ------------------------------------------------------------
		private void SelectFileTypesLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				if (PluginListView.Items[i].Group.ToString() == "File Types") {
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		// ------------------------------------------------------------
		private void SelectShapesLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				if (PluginListView.Items[i].Group.ToString() == "Shapes") {
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		// ------------------------------------------------------------
		private void SelectPalettesLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			for (int i = 0; i < PluginListView.Items.Count; ++i) {
				if (PluginListView.Items[i].Group.ToString() == "Palettes") {
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		// ------------------------------------------------------------
		private void PluginListView_ItemChecked(Object sender, ItemCheckedEventArgs e) {
			// Enable next button only if something is checked
			NextButton.Enabled = (PluginListView.CheckedItems.Count > 0);
		}
	}
}
