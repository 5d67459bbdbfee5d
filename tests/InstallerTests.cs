/*
 * Integration tests that build the installer through Program.CreateForm, show it and drive it by
 * clicking controls found by name, while a Windows Forms timer answers each dialog the installer
 * opens. Each test gets its own temporary folder holding a copy of PaintDotNet.exe, registered as
 * TARGETDIR under HKLM in a registry store used only by this run, and Dispose deletes that folder.
 * Tests that pass relaunch arguments then inspect the Effects folder, the progress label and the
 * Next button's text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// One installer window at a time: Windows Forms and the registry store are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Install.Tests
{
	// ============================================================
	/// <summary>
	/// Drives the installer as a person does, from Program.CreateForm, against the paint.net
	/// stand-in registered as TARGETDIR in a registry store of the tests' own. Installing for all
	/// users needs an elevated run, which here means root (as CI runs).
	/// </summary>
	public class InstallerTests : IDisposable
	{
		/// <summary>
		/// Builds of PaintDotNet.exe are looked up here, in the root for the default build or in a
		/// subfolder named after the build.
		/// </summary>
		static readonly string TestDir = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own random folder.
		/// </summary>
		readonly string PdnDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		/// <summary>
		/// Each dialog is recorded once, in the order it was answered, so tests can assert how many
		/// appeared and what their titles were.
		/// </summary>
		readonly List<Form> Dialogs = new List<Form>();
		/// <summary>
		/// A Windows Forms timer ticks through the message loop, so it keeps firing while a modal
		/// dialog of the installer blocks the test thread.
		/// </summary>
		readonly Timer Answerer = new Timer();
		Form1 Wizard;

		// ------------------------------------------------------------
		static InstallerTests() {
			// The variable is set in the static constructor, before any registry access, so Mono
			// keeps Registry.LocalMachine in a throwaway folder under the temp path.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
		}

		// ------------------------------------------------------------
		public InstallerTests() {
			Directory.CreateDirectory(PdnDir);
			// Every test starts with the default build registered; tests that need another version
			// register it again.
			RegisterPaintDotNet("");
		}

		// ------------------------------------------------------------
		public void Dispose() {
			Answerer.Dispose();
			Wizard?.Dispose();
			// The delete is recursive, so installed plugins are removed together with the folder.
			Directory.Delete(PdnDir, true);
		}

		// ------------------------------------------------------------
		// Puts the stand-in built in the given folder ("" for the default version) into PdnDir.
		void RegisterPaintDotNet(string build) {
			// Overwriting lets a test swap builds in the same folder.
			File.Copy(Path.Combine(TestDir, build, "PaintDotNet.exe"), Path.Combine(PdnDir, "PaintDotNet.exe"), true);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Paint.NET")) {
				key.SetValue("TARGETDIR", PdnDir);
			}
		}

		// ------------------------------------------------------------
		// Answers each dialog of type T once, as it opens, while the installer waits for it.
		void Answer<T>(Action<T> answer) where T : Form {
			Answerer.Interval = 50;
			Answerer.Tick += (sender, e) => {
				// With T as Form every open window matches, so the wizard is left out. ToList
				// takes a copy because answering a dialog can close it and change OpenForms.
				foreach (T dialog in Application.OpenForms.OfType<T>().Where(f => !(f is Form1)).ToList()) {
					// Visible waits until the dialog is shown, and the Dialogs check stops a
					// dialog that stays open across several ticks from being answered twice.
					if (dialog.Visible && !Dialogs.Contains(dialog)) {
						Dialogs.Add(dialog);
						answer(dialog);
					}
				}
			};
			Answerer.Start();
		}

		// ------------------------------------------------------------
		// Starts the installer as Main does, with these arguments, and shows it.
		void Start(params string[] args) {
			Wizard = Program.CreateForm(args);
			Wizard.Show();
			// Pending messages from Show, Load among them, are handled before the test looks at
			// the form.
			Application.DoEvents();
		}

		// ------------------------------------------------------------
		T Find<T>(string name) where T : Control {
			// The search includes nested controls such as those on wizard pages, and indexing [0]
			// throws when no control has that name.
			return (T)Wizard.Controls.Find(name, true)[0];
		}

		// ------------------------------------------------------------
		static void Click(Form dialog, string buttonText) {
			dialog.Controls.OfType<Button>().First(b => b.Text == buttonText).PerformClick();
		}

		// ------------------------------------------------------------
		static void ClickLink(LinkLabel link) {
			// LinkLabel has no public way to raise LinkClicked, so the protected OnLinkClicked is
			// called through reflection with the label's first link.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
		}

		// ------------------------------------------------------------
		string Installed(string fileName) {
			return File.ReadAllText(Path.Combine(PdnDir, "Effects", fileName));
		}

		// ------------------------------------------------------------
		static string PackContent(string fileName) {
			// The embedded resource named "Install.Attachments." followed by the file name gives
			// the content that an installed file is expected to have.
			using (StreamReader reader = new StreamReader(typeof(Form1).Assembly.GetManifestResourceStream("Install.Attachments." + fileName))) {
				return reader.ReadToEnd();
			}
		}

		// ------------------------------------------------------------
		[Fact]
		public void FreshStartListsThePackWithOnlyTheAllAndNoneLinks() {
			Start();

			ListView list = Find<ListView>("PluginListView");
			Assert.Equal(21, list.Items.Count);
			Assert.Equal(21, list.CheckedItems.Count);
			Assert.Equal(0, Find<TabControl>("wizard").SelectedIndex);
			string[] links = { "SelectAllLink", "SelectNoneLink", "SelectEffectsLink", "SelectFileTypesLink", "SelectShapesLink", "SelectPalettesLink" };
			// Where keeps the array's order, so only the All and None links may be visible.
			Assert.Equal(new[] { "SelectAllLink", "SelectNoneLink" }, links.Where(name => Find<LinkLabel>(name).Visible));
		}

		// ------------------------------------------------------------
		[Fact]
		public void RelaunchInstallsExactlyTheSelectionForAllUsers() {
			Start("/install", "/allusers", "Jitter.dll", "Twist.dll", "/location", "100,200");

			Assert.Equal(new Point(100, 200), Wizard.Location);
			Assert.Equal("Installing... Done!", Find<Label>("progressLabel").Text);
			Assert.Equal(new[] { "Jitter.dll", "Twist.dll" }, Directory.GetFiles(Path.Combine(PdnDir, "Effects")).Select(Path.GetFileName).OrderBy(name => name));
			Assert.Equal(PackContent("Jitter.dll"), Installed("Jitter.dll"));
			// The folder holds only PaintDotNet.exe and Effects, which shows that the install
			// created nothing else.
			Assert.Equal(2, Directory.GetFileSystemEntries(PdnDir).Length);
			Assert.Equal("Finish", Find<UacButton>("NextButton").Text);
		}

		// ------------------------------------------------------------
		[Fact]
		public void UnwritableDestinationEndsInFailed() {
			// A directory with the plugin's name blocks the copy of that file.
			Directory.CreateDirectory(Path.Combine(PdnDir, "Effects", "Jitter.dll"));
			// Answering every Form means the error box gets OK, whatever type it is.
			Answer<Form>(dialog => Click(dialog, "OK"));

			Start("/install", "/allusers", "Jitter.dll");

			Assert.Equal("Error", Assert.Single(Dialogs).Text);
			Assert.Equal("Installing... Failed.", Find<Label>("progressLabel").Text);
			Assert.Equal("Quit", Find<UacButton>("NextButton").Text);
		}

		// ------------------------------------------------------------
		[Fact]
		public void PagesGoByNextAndBackWithTheLicenceAndShieldRules() {
			Start();
			UacButton next = Find<UacButton>("NextButton");
			TabControl wizard = Find<TabControl>("wizard");

			next.PerformClick();
			Assert.Equal(1, wizard.SelectedIndex);
			// The page covers the whole container, tab headers included.
			Assert.Equal(wizard.ClientRectangle, wizard.SelectedTab.Bounds);
			Assert.Equal("Install", next.Text);
			// Install stays disabled until the licence box is ticked.
			Assert.False(next.Enabled);
			Find<CheckBox>("LicenseAgreed").Checked = true;
			Assert.True(next.Enabled);
			Find<RadioButton>("allUsers").PerformClick();
			Assert.True(next.ShowShield);
			Assert.NotNull(next.Image);
			Find<RadioButton>("currentUser").PerformClick();
			Assert.False(next.ShowShield);
			Assert.Null(next.Image);

			Find<Button>("BackButton").PerformClick();
			Assert.Equal(0, wizard.SelectedIndex);
			ClickLink(Find<LinkLabel>("SelectNoneLink"));
			Assert.False(next.Enabled);
			ClickLink(Find<LinkLabel>("SelectAllLink"));
			Assert.True(next.Enabled);
		}

		// ------------------------------------------------------------
		[Fact]
		public void VersionSetsTheInstallModes() {
			RegisterPaintDotNet("pdn-4.10");
			Start();
			RadioButton allUsers = Find<RadioButton>("allUsers");
			RadioButton currentUser = Find<RadioButton>("currentUser");
			Assert.True(allUsers.Enabled && allUsers.Checked);
			Assert.False(currentUser.Enabled);
			Assert.EndsWith("(Requires paint.net 4.18 or later)", currentUser.Text);
			// Start replaces Wizard, so the first window is disposed here, and Dispose only
			// handles the last one.
			Wizard.Dispose();

			RegisterPaintDotNet("");
			Start();
			currentUser = Find<RadioButton>("currentUser");
			Assert.True(currentUser.Enabled && currentUser.Checked);
			Assert.True(Find<RadioButton>("allUsers").Enabled);
		}

		// ------------------------------------------------------------
		[Theory]
		[InlineData("pdn-4.1")]
		[InlineData(null)]
		public void RefusesToRunWithoutASupportedPaintDotNet(string build) {
			if (build == null) {
				// The registry still points at the folder, but the folder has no executable in it.
				File.Delete(Path.Combine(PdnDir, "PaintDotNet.exe"));
			} else {
				RegisterPaintDotNet(build);
			}
			Answer<Form>(dialog => Click(dialog, "OK"));

			Start();

			Assert.Equal("Error", Assert.Single(Dialogs).Text);
			Assert.True(Wizard.IsDisposed);
		}

		// ------------------------------------------------------------
		[Fact]
		public void LicenceLinkShowsTheAgreementAndCloses() {
			Start();
			Find<UacButton>("NextButton").PerformClick();
			string agreement = null;
			Answer<LAForm>(dialog => {
				agreement = string.Join("\n", dialog.Controls.OfType<TextBox>().Select(box => box.Text));
				// Single also checks that the dialog has exactly one button.
				dialog.Controls.OfType<Button>().Single().PerformClick();
			});

			ClickLink(Find<LinkLabel>("LicenseLink"));

			Assert.Contains("jalbevio Plugin Pack License Agreement", agreement);
			Assert.Contains("Alex Morgan", agreement);
			Assert.False(Dialogs[0].Visible);
			Assert.Equal(1, Find<TabControl>("wizard").SelectedIndex);
			// Opening the licence does not tick the agreement box.
			Assert.False(Find<CheckBox>("LicenseAgreed").Checked);
		}

		// ------------------------------------------------------------
		[Fact]
		public void NoToAllKeepsExistingFilesAndInstallsTheRest() {
			Directory.CreateDirectory(Path.Combine(PdnDir, "Effects"));
			File.WriteAllText(Path.Combine(PdnDir, "Effects", "Jitter.dll"), "mine");
			File.WriteAllText(Path.Combine(PdnDir, "Effects", "Twist.dll"), "mine too");
			Answer<Warning>(dialog => {
				// Ticking Apply to all along with No means one Warning covers both existing files.
				dialog.Controls.OfType<CheckBox>().Single().Checked = true;
				Click(dialog, "No");
			});

			// Film.dll has no existing copy, so it is installed without a question.
			Start("/install", "/allusers", "Film.dll", "Jitter.dll", "Twist.dll");

			Assert.Single(Dialogs);
			Assert.Equal("mine", Installed("Jitter.dll"));
			Assert.Equal("mine too", Installed("Twist.dll"));
			Assert.Equal(PackContent("Film.dll"), Installed("Film.dll"));
			Assert.Equal("Installing... Done!", Find<Label>("progressLabel").Text);
		}

		// ------------------------------------------------------------
		[Fact]
		public void YesReplacesAnExistingFile() {
			Directory.CreateDirectory(Path.Combine(PdnDir, "Effects"));
			File.WriteAllText(Path.Combine(PdnDir, "Effects", "Jitter.dll"), "mine");
			string question = null;
			Answer<Warning>(dialog => {
				question = dialog.Controls.OfType<Label>().Single().Text;
				Click(dialog, "Yes");
			});

			Start("/install", "/allusers", "Jitter.dll");

			Assert.Contains("Jitter.dll", question);
			Assert.Equal(PackContent("Jitter.dll"), Installed("Jitter.dll"));
		}

		// ------------------------------------------------------------
		// Retry after paint.net has closed installs; Cancel ends the install with nothing copied.
		[Theory]
		[InlineData("Retry")]
		[InlineData("Cancel")]
		public void InstallWaitsWhilePaintDotNetRuns(string choice) {
			string sleep = Path.Combine(PdnDir, "PaintDotNet");
			// The copy gives a process named PaintDotNet that runs for up to 60 seconds.
			File.Copy("/bin/sleep", sleep);
			Process running = Process.Start(sleep, "60");
			bool installedWhileRunning = true;
			Answer<Form>(dialog => {
				// This is checked when the warning opens, before anything is answered.
				installedWhileRunning = File.Exists(Path.Combine(PdnDir, "Effects", "Jitter.dll"));
				if (choice == "Retry") {
					// Waiting for exit makes sure the process has ended before Retry is clicked
					// and the check runs again.
					running.Kill();
					running.WaitForExit();
				}
				Click(dialog, choice);
			});

			Start("/install", "/allusers", "Jitter.dll");
			// On the Cancel path the process is still running, so it is stopped here.
			if (!running.HasExited) {
				running.Kill();
			}

			Assert.Equal("Warning", Assert.Single(Dialogs).Text);
			Assert.False(installedWhileRunning);
			if (choice == "Retry") {
				Assert.Equal(PackContent("Jitter.dll"), Installed("Jitter.dll"));
			} else {
				// After Cancel the Effects folder is never created.
				Assert.False(Directory.Exists(Path.Combine(PdnDir, "Effects")));
			}
		}
	}
}
