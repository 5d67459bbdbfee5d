namespace Install {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BackButton;
        private UacButton NextButton;
        private System.Windows.Forms.Label MsgLabel;
        private System.Windows.Forms.CheckBox LicenseAgreed;
        private System.Windows.Forms.LinkLabel LicenseLink;
        private System.Windows.Forms.Button DonateButton;
        private System.Windows.Forms.PictureBox AuthorPicture;
        private System.Windows.Forms.Label QuickLabel;
        private System.Windows.Forms.ListView PluginListView;
        private System.Windows.Forms.LinkLabel SelectAllLink;
        private System.Windows.Forms.LinkLabel SelectNoneLink;
        private System.Windows.Forms.LinkLabel SelectEffectsLink;
        private System.Windows.Forms.LinkLabel SelectFileTypesLink;
        private System.Windows.Forms.LinkLabel SelectShapesLink;
        private System.Windows.Forms.LinkLabel SelectPalettesLink;
        private Install.WizardPages wizard;
        private System.Windows.Forms.TabPage customizationPage;
        private System.Windows.Forms.TabPage ModeAndLicensePage;
        private System.Windows.Forms.RadioButton currentUser;
        private System.Windows.Forms.RadioButton allUsers;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label PaletteLabel;
        private System.Windows.Forms.TabPage installPage;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.Label DonateLabel;
        private System.Windows.Forms.CheckBox StartPdn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BackButton = new System.Windows.Forms.Button();
            this.MsgLabel = new System.Windows.Forms.Label();
            this.DonateButton = new System.Windows.Forms.Button();
            this.AuthorPicture = new System.Windows.Forms.PictureBox();
            this.DonateLabel = new System.Windows.Forms.Label();
            this.NextButton = new Install.UacButton();
            this.wizard = new Install.WizardPages();
            this.customizationPage = new System.Windows.Forms.TabPage();
            this.PluginListView = new System.Windows.Forms.ListView();
            this.SelectPalettesLink = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.SelectShapesLink = new System.Windows.Forms.LinkLabel();
            this.QuickLabel = new System.Windows.Forms.Label();
            this.SelectFileTypesLink = new System.Windows.Forms.LinkLabel();
            this.SelectAllLink = new System.Windows.Forms.LinkLabel();
            this.SelectEffectsLink = new System.Windows.Forms.LinkLabel();
            this.SelectNoneLink = new System.Windows.Forms.LinkLabel();
            this.ModeAndLicensePage = new System.Windows.Forms.TabPage();
            this.LicenseLink = new System.Windows.Forms.LinkLabel();
            this.PaletteLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.currentUser = new System.Windows.Forms.RadioButton();
            this.allUsers = new System.Windows.Forms.RadioButton();
            this.LicenseAgreed = new System.Windows.Forms.CheckBox();
            this.installPage = new System.Windows.Forms.TabPage();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.progressLabel = new System.Windows.Forms.Label();
            this.StartPdn = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.AuthorPicture)).BeginInit();
            this.wizard.SuspendLayout();
            this.customizationPage.SuspendLayout();
            this.ModeAndLicensePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.installPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackButton
            // 
            this.BackButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BackButton.Location = new System.Drawing.Point(458, 406);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(75, 23);
            this.BackButton.TabIndex = 4;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Visible = false;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // MsgLabel
            // 
            this.MsgLabel.Location = new System.Drawing.Point(12, 172);
            this.MsgLabel.Name = "MsgLabel";
            this.MsgLabel.Size = new System.Drawing.Size(119, 117);
            this.MsgLabel.TabIndex = 12;
            this.MsgLabel.Text = "Plugin Pack\r\nversion 1.0\r\n\r\nCopyright © 2016\r\nall rights reserved.";
            // 
            // DonateButton
            // 
            this.DonateButton.Location = new System.Drawing.Point(24, 406);
            this.DonateButton.Name = "DonateButton";
            this.DonateButton.Size = new System.Drawing.Size(75, 23);
            this.DonateButton.TabIndex = 5;
            this.DonateButton.Text = "Donate";
            this.DonateButton.UseVisualStyleBackColor = true;
            this.DonateButton.Click += new System.EventHandler(this.DonateButton_Click);
            // 
            // AuthorPicture
            // 
            this.AuthorPicture.Location = new System.Drawing.Point(15, 13);
            this.AuthorPicture.Name = "AuthorPicture";
            this.AuthorPicture.Size = new System.Drawing.Size(112, 148);
            this.AuthorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AuthorPicture.TabIndex = 9;
            this.AuthorPicture.TabStop = false;
            // 
            // DonateLabel
            // 
            this.DonateLabel.Location = new System.Drawing.Point(12, 339);
            this.DonateLabel.Name = "DonateLabel";
            this.DonateLabel.Size = new System.Drawing.Size(100, 64);
            this.DonateLabel.TabIndex = 18;
            this.DonateLabel.Text = "If you value these plugins, please consider donating. Thanks!";
            // 
            // NextButton
            // 
            this.NextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NextButton.Location = new System.Drawing.Point(539, 406);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 3;
            this.NextButton.Text = "Next";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.customizationPage);
            this.wizard.Controls.Add(this.ModeAndLicensePage);
            this.wizard.Controls.Add(this.installPage);
            this.wizard.Location = new System.Drawing.Point(133, 12);
            this.wizard.Name = "wizard";
            this.wizard.SelectedIndex = 0;
            this.wizard.Size = new System.Drawing.Size(481, 388);
            this.wizard.TabIndex = 17;
            this.wizard.TabStop = false;
            this.wizard.SelectedIndexChanged += new System.EventHandler(this.wizard_SelectedIndexChanged);
            // 
            // customizationPage
            // 
            this.customizationPage.Controls.Add(this.PluginListView);
            this.customizationPage.Controls.Add(this.SelectPalettesLink);
            this.customizationPage.Controls.Add(this.label1);
            this.customizationPage.Controls.Add(this.SelectShapesLink);
            this.customizationPage.Controls.Add(this.QuickLabel);
            this.customizationPage.Controls.Add(this.SelectFileTypesLink);
            this.customizationPage.Controls.Add(this.SelectAllLink);
            this.customizationPage.Controls.Add(this.SelectEffectsLink);
            this.customizationPage.Controls.Add(this.SelectNoneLink);
            this.customizationPage.Location = new System.Drawing.Point(4, 22);
            this.customizationPage.Name = "customizationPage";
            this.customizationPage.Padding = new System.Windows.Forms.Padding(3);
            this.customizationPage.Size = new System.Drawing.Size(473, 362);
            this.customizationPage.TabIndex = 0;
            this.customizationPage.Text = "customization";
            this.customizationPage.UseVisualStyleBackColor = true;
            // 
            // PluginListView
            // 
            this.PluginListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.PluginListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PluginListView.CheckBoxes = true;
            this.PluginListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.PluginListView.Location = new System.Drawing.Point(0, 24);
            this.PluginListView.Name = "PluginListView";
            this.PluginListView.Size = new System.Drawing.Size(468, 358);
            this.PluginListView.TabIndex = 0;
            this.PluginListView.UseCompatibleStateImageBehavior = false;
            this.PluginListView.View = System.Windows.Forms.View.Details;
            this.PluginListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.PluginListView_ItemChecked);
            // 
            // SelectPalettesLink
            // 
            this.SelectPalettesLink.AutoSize = true;
            this.SelectPalettesLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectPalettesLink.Location = new System.Drawing.Point(428, 6);
            this.SelectPalettesLink.Name = "SelectPalettesLink";
            this.SelectPalettesLink.Size = new System.Drawing.Size(45, 13);
            this.SelectPalettesLink.TabIndex = 11;
            this.SelectPalettesLink.TabStop = true;
            this.SelectPalettesLink.Text = "Palettes";
            this.SelectPalettesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectPalettesLink_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Select items to install:";
            // 
            // SelectShapesLink
            // 
            this.SelectShapesLink.AutoSize = true;
            this.SelectShapesLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectShapesLink.Location = new System.Drawing.Point(385, 6);
            this.SelectShapesLink.Name = "SelectShapesLink";
            this.SelectShapesLink.Size = new System.Drawing.Size(43, 13);
            this.SelectShapesLink.TabIndex = 10;
            this.SelectShapesLink.TabStop = true;
            this.SelectShapesLink.Text = "Shapes";
            this.SelectShapesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectShapesLink_LinkClicked);
            // 
            // QuickLabel
            // 
            this.QuickLabel.AutoSize = true;
            this.QuickLabel.Location = new System.Drawing.Point(176, 6);
            this.QuickLabel.Name = "QuickLabel";
            this.QuickLabel.Size = new System.Drawing.Size(71, 13);
            this.QuickLabel.TabIndex = 15;
            this.QuickLabel.Text = "Quick Select:";
            // 
            // SelectFileTypesLink
            // 
            this.SelectFileTypesLink.AutoSize = true;
            this.SelectFileTypesLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectFileTypesLink.Location = new System.Drawing.Point(337, 6);
            this.SelectFileTypesLink.Name = "SelectFileTypesLink";
            this.SelectFileTypesLink.Size = new System.Drawing.Size(48, 13);
            this.SelectFileTypesLink.TabIndex = 9;
            this.SelectFileTypesLink.TabStop = true;
            this.SelectFileTypesLink.Text = "Filetypes";
            this.SelectFileTypesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectFileTypesLink_LinkClicked);
            // 
            // SelectAllLink
            // 
            this.SelectAllLink.AutoSize = true;
            this.SelectAllLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectAllLink.Location = new System.Drawing.Point(246, 6);
            this.SelectAllLink.Name = "SelectAllLink";
            this.SelectAllLink.Size = new System.Drawing.Size(18, 13);
            this.SelectAllLink.TabIndex = 6;
            this.SelectAllLink.TabStop = true;
            this.SelectAllLink.Text = "All";
            this.SelectAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectAllLink_LinkClicked);
            // 
            // SelectEffectsLink
            // 
            this.SelectEffectsLink.AutoSize = true;
            this.SelectEffectsLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectEffectsLink.Location = new System.Drawing.Point(297, 6);
            this.SelectEffectsLink.Name = "SelectEffectsLink";
            this.SelectEffectsLink.Size = new System.Drawing.Size(40, 13);
            this.SelectEffectsLink.TabIndex = 8;
            this.SelectEffectsLink.TabStop = true;
            this.SelectEffectsLink.Text = "Effects";
            this.SelectEffectsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectEffectsLink_LinkClicked);
            // 
            // SelectNoneLink
            // 
            this.SelectNoneLink.AutoSize = true;
            this.SelectNoneLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectNoneLink.Location = new System.Drawing.Point(264, 6);
            this.SelectNoneLink.Name = "SelectNoneLink";
            this.SelectNoneLink.Size = new System.Drawing.Size(33, 13);
            this.SelectNoneLink.TabIndex = 7;
            this.SelectNoneLink.TabStop = true;
            this.SelectNoneLink.Text = "None";
            this.SelectNoneLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectNoneLink_LinkClicked);
            // 
            // ModeAndLicensePage
            // 
            this.ModeAndLicensePage.Controls.Add(this.LicenseLink);
            this.ModeAndLicensePage.Controls.Add(this.PaletteLabel);
            this.ModeAndLicensePage.Controls.Add(this.pictureBox1);
            this.ModeAndLicensePage.Controls.Add(this.currentUser);
            this.ModeAndLicensePage.Controls.Add(this.allUsers);
            this.ModeAndLicensePage.Controls.Add(this.LicenseAgreed);
            this.ModeAndLicensePage.Location = new System.Drawing.Point(4, 22);
            this.ModeAndLicensePage.Name = "ModeAndLicensePage";
            this.ModeAndLicensePage.Padding = new System.Windows.Forms.Padding(3);
            this.ModeAndLicensePage.Size = new System.Drawing.Size(473, 362);
            this.ModeAndLicensePage.TabIndex = 1;
            this.ModeAndLicensePage.Text = "modeAndLicense";
            this.ModeAndLicensePage.UseVisualStyleBackColor = true;
            // 
            // LicenseLink
            // 
            this.LicenseLink.AutoSize = true;
            this.LicenseLink.Location = new System.Drawing.Point(305, 287);
            this.LicenseLink.Name = "LicenseLink";
            this.LicenseLink.Size = new System.Drawing.Size(93, 13);
            this.LicenseLink.TabIndex = 2;
            this.LicenseLink.TabStop = true;
            this.LicenseLink.Text = "license agreement";
            this.LicenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LicenseLink_LinkClicked);
            // 
            // PaletteLabel
            // 
            this.PaletteLabel.AutoSize = true;
            this.PaletteLabel.Location = new System.Drawing.Point(90, 147);
            this.PaletteLabel.Name = "PaletteLabel";
            this.PaletteLabel.Size = new System.Drawing.Size(261, 13);
            this.PaletteLabel.TabIndex = 6;
            this.PaletteLabel.Text = "Note: Palettes will be installed only for the current user";
            this.PaletteLabel.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(74, 127);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // currentUser
            // 
            this.currentUser.AutoSize = true;
            this.currentUser.Enabled = false;
            this.currentUser.Location = new System.Drawing.Point(93, 175);
            this.currentUser.Name = "currentUser";
            this.currentUser.Size = new System.Drawing.Size(198, 17);
            this.currentUser.TabIndex = 4;
            this.currentUser.Text = "Install only for Me (Classic and Store)";
            this.currentUser.UseVisualStyleBackColor = true;
            // 
            // allUsers
            // 
            this.allUsers.AutoSize = true;
            this.allUsers.Enabled = false;
            this.allUsers.Location = new System.Drawing.Point(93, 127);
            this.allUsers.Name = "allUsers";
            this.allUsers.Size = new System.Drawing.Size(175, 17);
            this.allUsers.TabIndex = 3;
            this.allUsers.Text = "Install for All Users (Classic only)";
            this.allUsers.UseVisualStyleBackColor = true;
            this.allUsers.CheckedChanged += new System.EventHandler(this.allUsers_CheckedChanged);
            // 
            // LicenseAgreed
            // 
            this.LicenseAgreed.AutoSize = true;
            this.LicenseAgreed.Location = new System.Drawing.Point(93, 286);
            this.LicenseAgreed.Name = "LicenseAgreed";
            this.LicenseAgreed.Size = new System.Drawing.Size(219, 17);
            this.LicenseAgreed.TabIndex = 1;
            this.LicenseAgreed.Text = "I agree to the terms and conditions of the";
            this.LicenseAgreed.UseVisualStyleBackColor = true;
            this.LicenseAgreed.CheckedChanged += new System.EventHandler(this.LicenseAgreed_CheckedChanged);
            // 
            // installPage
            // 
            this.installPage.Controls.Add(this.StartPdn);
            this.installPage.Controls.Add(this.progress);
            this.installPage.Controls.Add(this.progressLabel);
            this.installPage.Location = new System.Drawing.Point(4, 22);
            this.installPage.Name = "installPage";
            this.installPage.Padding = new System.Windows.Forms.Padding(3);
            this.installPage.Size = new System.Drawing.Size(473, 362);
            this.installPage.TabIndex = 2;
            this.installPage.Text = "install";
            this.installPage.UseVisualStyleBackColor = true;
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(6, 217);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(461, 23);
            this.progress.TabIndex = 1;
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(6, 201);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(57, 13);
            this.progressLabel.TabIndex = 0;
            this.progressLabel.Text = "Installing...";
            // 
            // StartPdn
            // 
            this.StartPdn.AutoSize = true;
            this.StartPdn.Location = new System.Drawing.Point(6, 246);
            this.StartPdn.Name = "StartPdn";
            this.StartPdn.Size = new System.Drawing.Size(92, 17);
            this.StartPdn.TabIndex = 2;
            this.StartPdn.Text = "Start paint.net";
            this.StartPdn.UseVisualStyleBackColor = true;
            this.StartPdn.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.DonateLabel);
            this.Controls.Add(this.AuthorPicture);
            this.Controls.Add(this.DonateButton);
            this.Controls.Add(this.MsgLabel);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "jalbevio paint.net Plugin Installer";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.AuthorPicture)).EndInit();
            this.wizard.ResumeLayout(false);
            this.customizationPage.ResumeLayout(false);
            this.customizationPage.PerformLayout();
            this.ModeAndLicensePage.ResumeLayout(false);
            this.ModeAndLicensePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.installPage.ResumeLayout(false);
            this.installPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
