namespace QiToolkit
{
    partial class TechInstaller
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SoftwareGroupBox = new System.Windows.Forms.GroupBox();
            this.SoftwareListBox = new System.Windows.Forms.CheckedListBox();
            this.Office365Checkbox = new System.Windows.Forms.CheckBox();
            this.comboBox365 = new System.Windows.Forms.ComboBox();
            this.InstallSoftware = new System.Windows.Forms.Button();
            this.DotNet35Button = new System.Windows.Forms.Button();
            this.Powershell5Button = new System.Windows.Forms.Button();
            this.WindowsGroupBox = new System.Windows.Forms.GroupBox();
            this.RestorePointButton = new System.Windows.Forms.Button();
            this.Win10UpgradeBtn = new System.Windows.Forms.Button();
            this.DellUpdateButton = new System.Windows.Forms.Button();
            this.WinBuiltInAppsButton = new System.Windows.Forms.Button();
            this.NewComputerButton = new System.Windows.Forms.Button();
            this.RenameButton = new System.Windows.Forms.Button();
            this.AutomateGroupBox = new System.Windows.Forms.GroupBox();
            this.InstallAutomate = new System.Windows.Forms.Button();
            this.ReInstallAutomate = new System.Windows.Forms.Button();
            this.UnInstallAutomate = new System.Windows.Forms.Button();
            this.ShodanGroupBox = new System.Windows.Forms.GroupBox();
            this.shodanIPTextBox = new System.Windows.Forms.TextBox();
            this.MyIPButton = new System.Windows.Forms.Button();
            this.queryShodanButton = new System.Windows.Forms.Button();
            this.USMTGroupBox = new System.Windows.Forms.GroupBox();
            this.SelectDefaultsCheckedBox = new System.Windows.Forms.CheckedListBox();
            this.SelectUsersButton = new System.Windows.Forms.Button();
            this.BrowseAdditionaLocationsButton = new System.Windows.Forms.Button();
            this.USMTSaveLocation = new System.Windows.Forms.Button();
            this.additionalDestinationDatagridView = new System.Windows.Forms.DataGridView();
            this.USMTBackupButton = new System.Windows.Forms.Button();
            this.browseRestoreFileButton = new System.Windows.Forms.Button();
            this.USMTRestoreButton = new System.Windows.Forms.Button();
            this.BuiltIngroupBox = new System.Windows.Forms.GroupBox();
            this.threeDBuildercheckbox = new System.Windows.Forms.CheckBox();
            this.threeDViewerCheckbox = new System.Windows.Forms.CheckBox();
            this.CalendarMailcheckBox = new System.Windows.Forms.CheckBox();
            this.feedBackHubCheckbox = new System.Windows.Forms.CheckBox();
            this.getHelpCheckBox = new System.Windows.Forms.CheckBox();
            this.GetOfficecheckBox = new System.Windows.Forms.CheckBox();
            this.GetSkypecheckBox = new System.Windows.Forms.CheckBox();
            this.GetStartedcheckBox = new System.Windows.Forms.CheckBox();
            this.GrooveMusiccheckBox = new System.Windows.Forms.CheckBox();
            this.SolitairecheckBox = new System.Windows.Forms.CheckBox();
            this.MoviesTVcheckBox = new System.Windows.Forms.CheckBox();
            this.oneConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.OneNotecheckBox = new System.Windows.Forms.CheckBox();
            this.PeoplecheckBox = new System.Windows.Forms.CheckBox();
            this.MessagingCheckbox = new System.Windows.Forms.CheckBox();
            this.WeathercheckBox = new System.Windows.Forms.CheckBox();
            this.XboxcheckBox = new System.Windows.Forms.CheckBox();
            this.PleaseWaitLabel = new System.Windows.Forms.Label();
            this.PopulatingListLabel = new System.Windows.Forms.Label();
            this.Win10BuiltInExecuteButton = new System.Windows.Forms.Button();
            this.Win10BuiltInCancel = new System.Windows.Forms.Button();
            this.SystemInfoDataGridView = new System.Windows.Forms.DataGridView();
            this.LogBox = new System.Windows.Forms.RichTextBox();
            this.lblDownloadProgress = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.TotalProgress = new System.Windows.Forms.ProgressBar();
            this.PropertyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.SoftwareGroupBox.SuspendLayout();
            this.WindowsGroupBox.SuspendLayout();
            this.AutomateGroupBox.SuspendLayout();
            this.ShodanGroupBox.SuspendLayout();
            this.USMTGroupBox.SuspendLayout();
            this.BuiltIngroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalDestinationDatagridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfoDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(115, 20);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // SoftwareGroupBox
            // 
            this.SoftwareGroupBox.Controls.Add(this.SoftwareListBox);
            this.SoftwareGroupBox.Controls.Add(this.Office365Checkbox);
            this.SoftwareGroupBox.Controls.Add(this.comboBox365);
            this.SoftwareGroupBox.Controls.Add(this.InstallSoftware);
            this.SoftwareGroupBox.Controls.Add(this.DotNet35Button);
            this.SoftwareGroupBox.Controls.Add(this.Powershell5Button);
            this.SoftwareGroupBox.Location = new System.Drawing.Point(12, 31);
            this.SoftwareGroupBox.Name = "SoftwareGroupBox";
            this.SoftwareGroupBox.Size = new System.Drawing.Size(360, 300);
            this.SoftwareGroupBox.TabIndex = 1;
            this.SoftwareGroupBox.Text = "Software";
            // 
            // SoftwareListBox
            // 
            this.SoftwareListBox.Items.AddRange(new object[] {
            "googlechrome",
            "firefox",
            "adobereader",
            "7zip",
            "vlc",
            "notepadplusplus",
            "javaruntime",
            "zoom",
            "teamviewer"});
            this.SoftwareListBox.Location = new System.Drawing.Point(10, 22);
            this.SoftwareListBox.Name = "SoftwareListBox";
            this.SoftwareListBox.Size = new System.Drawing.Size(200, 260);
            this.SoftwareListBox.TabIndex = 1;
            this.SoftwareListBox.CheckOnClick = true;
            this.SoftwareListBox.FormattingEnabled = true;
            // 
            // Office365Checkbox
            // 
            this.Office365Checkbox.Location = new System.Drawing.Point(220, 22);
            this.Office365Checkbox.Name = "Office365Checkbox";
            this.Office365Checkbox.Size = new System.Drawing.Size(130, 24);
            this.Office365Checkbox.TabIndex = 2;
            this.Office365Checkbox.Text = "Office";
            this.Office365Checkbox.UseVisualStyleBackColor = true;
            // 
            // comboBox365
            // 
            this.comboBox365.Items.AddRange(new object[] {
            "--Select--",
            "Office 365 Business",
            "Office 365 ProPlus",
            "Office 2019 Standard"});
            this.comboBox365.Location = new System.Drawing.Point(220, 50);
            this.comboBox365.Name = "comboBox365";
            this.comboBox365.Size = new System.Drawing.Size(130, 24);
            this.comboBox365.TabIndex = 3;
            this.comboBox365.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox365.FormattingEnabled = true;
            // 
            // InstallSoftware
            // 
            this.InstallSoftware.Location = new System.Drawing.Point(220, 90);
            this.InstallSoftware.Name = "InstallSoftware";
            this.InstallSoftware.Size = new System.Drawing.Size(130, 30);
            this.InstallSoftware.TabIndex = 4;
            this.InstallSoftware.Text = "Install Selected";
            this.InstallSoftware.Click += new System.EventHandler(this.InstallSoftware_Click);
            // 
            // DotNet35Button
            // 
            this.DotNet35Button.Location = new System.Drawing.Point(220, 126);
            this.DotNet35Button.Name = "DotNet35Button";
            this.DotNet35Button.Size = new System.Drawing.Size(130, 30);
            this.DotNet35Button.TabIndex = 5;
            this.DotNet35Button.Text = ".NET 3.5";
            this.DotNet35Button.Click += new System.EventHandler(this.DotNet35Button_Click);
            // 
            // Powershell5Button
            // 
            this.Powershell5Button.Location = new System.Drawing.Point(220, 162);
            this.Powershell5Button.Name = "Powershell5Button";
            this.Powershell5Button.Size = new System.Drawing.Size(130, 30);
            this.Powershell5Button.TabIndex = 6;
            this.Powershell5Button.Text = "PowerShell 5.1";
            this.Powershell5Button.Click += new System.EventHandler(this.Powershell5Button_Click);
            // 
            // WindowsGroupBox
            // 
            this.WindowsGroupBox.Controls.Add(this.RestorePointButton);
            this.WindowsGroupBox.Controls.Add(this.Win10UpgradeBtn);
            this.WindowsGroupBox.Controls.Add(this.DellUpdateButton);
            this.WindowsGroupBox.Controls.Add(this.WinBuiltInAppsButton);
            this.WindowsGroupBox.Controls.Add(this.NewComputerButton);
            this.WindowsGroupBox.Controls.Add(this.RenameButton);
            this.WindowsGroupBox.Location = new System.Drawing.Point(12, 337);
            this.WindowsGroupBox.Name = "WindowsGroupBox";
            this.WindowsGroupBox.Size = new System.Drawing.Size(360, 130);
            this.WindowsGroupBox.TabIndex = 2;
            this.WindowsGroupBox.Text = "Windows";
            // 
            // RestorePointButton
            // 
            this.RestorePointButton.Location = new System.Drawing.Point(10, 22);
            this.RestorePointButton.Name = "RestorePointButton";
            this.RestorePointButton.Size = new System.Drawing.Size(165, 30);
            this.RestorePointButton.TabIndex = 1;
            this.RestorePointButton.Text = "Create Restore Point";
            this.RestorePointButton.Click += new System.EventHandler(this.RestorePointButton_Click);
            // 
            // Win10UpgradeBtn
            // 
            this.Win10UpgradeBtn.Location = new System.Drawing.Point(185, 22);
            this.Win10UpgradeBtn.Name = "Win10UpgradeBtn";
            this.Win10UpgradeBtn.Size = new System.Drawing.Size(165, 30);
            this.Win10UpgradeBtn.TabIndex = 2;
            this.Win10UpgradeBtn.Text = "Windows 10 Upgrade";
            this.Win10UpgradeBtn.Click += new System.EventHandler(this.Win10UpgradeBtn_Click);
            // 
            // DellUpdateButton
            // 
            this.DellUpdateButton.Location = new System.Drawing.Point(10, 58);
            this.DellUpdateButton.Name = "DellUpdateButton";
            this.DellUpdateButton.Size = new System.Drawing.Size(165, 30);
            this.DellUpdateButton.TabIndex = 3;
            this.DellUpdateButton.Text = "Dell Command Update";
            this.DellUpdateButton.Click += new System.EventHandler(this.DellUpdateButton_Click);
            // 
            // WinBuiltInAppsButton
            // 
            this.WinBuiltInAppsButton.Location = new System.Drawing.Point(185, 58);
            this.WinBuiltInAppsButton.Name = "WinBuiltInAppsButton";
            this.WinBuiltInAppsButton.Size = new System.Drawing.Size(165, 30);
            this.WinBuiltInAppsButton.TabIndex = 4;
            this.WinBuiltInAppsButton.Text = "Win10 Built-in Apps";
            this.WinBuiltInAppsButton.Click += new System.EventHandler(this.WinBuiltInAppsButton_Click);
            // 
            // NewComputerButton
            // 
            this.NewComputerButton.Location = new System.Drawing.Point(10, 94);
            this.NewComputerButton.Name = "NewComputerButton";
            this.NewComputerButton.Size = new System.Drawing.Size(165, 30);
            this.NewComputerButton.TabIndex = 5;
            this.NewComputerButton.Text = "New Computer";
            this.NewComputerButton.Click += new System.EventHandler(this.NewComputerButton_Click);
            // 
            // RenameButton
            // 
            this.RenameButton.Location = new System.Drawing.Point(185, 94);
            this.RenameButton.Name = "RenameButton";
            this.RenameButton.Size = new System.Drawing.Size(165, 30);
            this.RenameButton.TabIndex = 6;
            this.RenameButton.Text = "Rename Computer";
            // 
            // AutomateGroupBox
            // 
            this.AutomateGroupBox.Controls.Add(this.InstallAutomate);
            this.AutomateGroupBox.Controls.Add(this.ReInstallAutomate);
            this.AutomateGroupBox.Controls.Add(this.UnInstallAutomate);
            this.AutomateGroupBox.Location = new System.Drawing.Point(12, 473);
            this.AutomateGroupBox.Name = "AutomateGroupBox";
            this.AutomateGroupBox.Size = new System.Drawing.Size(360, 62);
            this.AutomateGroupBox.TabIndex = 3;
            this.AutomateGroupBox.Text = "Automate";
            // 
            // InstallAutomate
            // 
            this.InstallAutomate.Location = new System.Drawing.Point(10, 22);
            this.InstallAutomate.Name = "InstallAutomate";
            this.InstallAutomate.Size = new System.Drawing.Size(110, 30);
            this.InstallAutomate.TabIndex = 1;
            this.InstallAutomate.Text = "Install";
            // 
            // ReInstallAutomate
            // 
            this.ReInstallAutomate.Location = new System.Drawing.Point(125, 22);
            this.ReInstallAutomate.Name = "ReInstallAutomate";
            this.ReInstallAutomate.Size = new System.Drawing.Size(110, 30);
            this.ReInstallAutomate.TabIndex = 2;
            this.ReInstallAutomate.Text = "Reinstall";
            // 
            // UnInstallAutomate
            // 
            this.UnInstallAutomate.Location = new System.Drawing.Point(240, 22);
            this.UnInstallAutomate.Name = "UnInstallAutomate";
            this.UnInstallAutomate.Size = new System.Drawing.Size(110, 30);
            this.UnInstallAutomate.TabIndex = 3;
            this.UnInstallAutomate.Text = "Uninstall";
            // 
            // ShodanGroupBox
            // 
            this.ShodanGroupBox.Controls.Add(this.shodanIPTextBox);
            this.ShodanGroupBox.Controls.Add(this.MyIPButton);
            this.ShodanGroupBox.Controls.Add(this.queryShodanButton);
            this.ShodanGroupBox.Location = new System.Drawing.Point(12, 541);
            this.ShodanGroupBox.Name = "ShodanGroupBox";
            this.ShodanGroupBox.Size = new System.Drawing.Size(360, 95);
            this.ShodanGroupBox.TabIndex = 4;
            this.ShodanGroupBox.Text = "Shodan";
            // 
            // shodanIPTextBox
            // 
            this.shodanIPTextBox.Location = new System.Drawing.Point(10, 24);
            this.shodanIPTextBox.Name = "shodanIPTextBox";
            this.shodanIPTextBox.Size = new System.Drawing.Size(340, 23);
            this.shodanIPTextBox.TabIndex = 1;
            // 
            // MyIPButton
            // 
            this.MyIPButton.Location = new System.Drawing.Point(10, 55);
            this.MyIPButton.Name = "MyIPButton";
            this.MyIPButton.Size = new System.Drawing.Size(165, 30);
            this.MyIPButton.TabIndex = 2;
            this.MyIPButton.Text = "My IP";
            this.MyIPButton.Click += new System.EventHandler(this.MyIPButton_Click);
            // 
            // queryShodanButton
            // 
            this.queryShodanButton.Location = new System.Drawing.Point(185, 55);
            this.queryShodanButton.Name = "queryShodanButton";
            this.queryShodanButton.Size = new System.Drawing.Size(165, 30);
            this.queryShodanButton.TabIndex = 3;
            this.queryShodanButton.Text = "Query";
            this.queryShodanButton.Click += new System.EventHandler(this.queryShodanButton_Click);
            // 
            // USMTGroupBox
            // 
            this.USMTGroupBox.Controls.Add(this.SelectDefaultsCheckedBox);
            this.USMTGroupBox.Controls.Add(this.SelectUsersButton);
            this.USMTGroupBox.Controls.Add(this.BrowseAdditionaLocationsButton);
            this.USMTGroupBox.Controls.Add(this.USMTSaveLocation);
            this.USMTGroupBox.Controls.Add(this.additionalDestinationDatagridView);
            this.USMTGroupBox.Controls.Add(this.USMTBackupButton);
            this.USMTGroupBox.Controls.Add(this.browseRestoreFileButton);
            this.USMTGroupBox.Controls.Add(this.USMTRestoreButton);
            this.USMTGroupBox.Location = new System.Drawing.Point(380, 31);
            this.USMTGroupBox.Name = "USMTGroupBox";
            this.USMTGroupBox.Size = new System.Drawing.Size(380, 300);
            this.USMTGroupBox.TabIndex = 5;
            this.USMTGroupBox.Text = "User State Migration";
            // 
            // SelectDefaultsCheckedBox
            // 
            this.SelectDefaultsCheckedBox.Location = new System.Drawing.Point(10, 22);
            this.SelectDefaultsCheckedBox.Name = "SelectDefaultsCheckedBox";
            this.SelectDefaultsCheckedBox.Size = new System.Drawing.Size(170, 130);
            this.SelectDefaultsCheckedBox.TabIndex = 1;
            this.SelectDefaultsCheckedBox.FormattingEnabled = true;
            // 
            // SelectUsersButton
            // 
            this.SelectUsersButton.Location = new System.Drawing.Point(190, 22);
            this.SelectUsersButton.Name = "SelectUsersButton";
            this.SelectUsersButton.Size = new System.Drawing.Size(180, 30);
            this.SelectUsersButton.TabIndex = 2;
            this.SelectUsersButton.Text = "Select Users";
            // 
            // BrowseAdditionaLocationsButton
            // 
            this.BrowseAdditionaLocationsButton.Location = new System.Drawing.Point(190, 58);
            this.BrowseAdditionaLocationsButton.Name = "BrowseAdditionaLocationsButton";
            this.BrowseAdditionaLocationsButton.Size = new System.Drawing.Size(180, 30);
            this.BrowseAdditionaLocationsButton.TabIndex = 3;
            this.BrowseAdditionaLocationsButton.Text = "Additional Locations";
            // 
            // USMTSaveLocation
            // 
            this.USMTSaveLocation.Location = new System.Drawing.Point(190, 94);
            this.USMTSaveLocation.Name = "USMTSaveLocation";
            this.USMTSaveLocation.Size = new System.Drawing.Size(180, 30);
            this.USMTSaveLocation.TabIndex = 4;
            this.USMTSaveLocation.Text = "Save Location";
            // 
            // additionalDestinationDatagridView
            // 
            this.additionalDestinationDatagridView.Location = new System.Drawing.Point(10, 158);
            this.additionalDestinationDatagridView.Name = "additionalDestinationDatagridView";
            this.additionalDestinationDatagridView.Size = new System.Drawing.Size(360, 94);
            this.additionalDestinationDatagridView.TabIndex = 5;
            this.additionalDestinationDatagridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // USMTBackupButton
            // 
            this.USMTBackupButton.Location = new System.Drawing.Point(10, 260);
            this.USMTBackupButton.Name = "USMTBackupButton";
            this.USMTBackupButton.Size = new System.Drawing.Size(115, 30);
            this.USMTBackupButton.TabIndex = 6;
            this.USMTBackupButton.Text = "Backup";
            // 
            // browseRestoreFileButton
            // 
            this.browseRestoreFileButton.Location = new System.Drawing.Point(132, 260);
            this.browseRestoreFileButton.Name = "browseRestoreFileButton";
            this.browseRestoreFileButton.Size = new System.Drawing.Size(115, 30);
            this.browseRestoreFileButton.TabIndex = 7;
            this.browseRestoreFileButton.Text = "Restore File";
            // 
            // USMTRestoreButton
            // 
            this.USMTRestoreButton.Location = new System.Drawing.Point(255, 260);
            this.USMTRestoreButton.Name = "USMTRestoreButton";
            this.USMTRestoreButton.Size = new System.Drawing.Size(115, 30);
            this.USMTRestoreButton.TabIndex = 8;
            this.USMTRestoreButton.Text = "Restore";
            // 
            // BuiltIngroupBox
            // 
            this.BuiltIngroupBox.Controls.Add(this.threeDBuildercheckbox);
            this.BuiltIngroupBox.Controls.Add(this.threeDViewerCheckbox);
            this.BuiltIngroupBox.Controls.Add(this.CalendarMailcheckBox);
            this.BuiltIngroupBox.Controls.Add(this.feedBackHubCheckbox);
            this.BuiltIngroupBox.Controls.Add(this.getHelpCheckBox);
            this.BuiltIngroupBox.Controls.Add(this.GetOfficecheckBox);
            this.BuiltIngroupBox.Controls.Add(this.GetSkypecheckBox);
            this.BuiltIngroupBox.Controls.Add(this.GetStartedcheckBox);
            this.BuiltIngroupBox.Controls.Add(this.GrooveMusiccheckBox);
            this.BuiltIngroupBox.Controls.Add(this.SolitairecheckBox);
            this.BuiltIngroupBox.Controls.Add(this.MoviesTVcheckBox);
            this.BuiltIngroupBox.Controls.Add(this.oneConnectCheckBox);
            this.BuiltIngroupBox.Controls.Add(this.OneNotecheckBox);
            this.BuiltIngroupBox.Controls.Add(this.PeoplecheckBox);
            this.BuiltIngroupBox.Controls.Add(this.MessagingCheckbox);
            this.BuiltIngroupBox.Controls.Add(this.WeathercheckBox);
            this.BuiltIngroupBox.Controls.Add(this.XboxcheckBox);
            this.BuiltIngroupBox.Controls.Add(this.PleaseWaitLabel);
            this.BuiltIngroupBox.Controls.Add(this.PopulatingListLabel);
            this.BuiltIngroupBox.Controls.Add(this.Win10BuiltInExecuteButton);
            this.BuiltIngroupBox.Controls.Add(this.Win10BuiltInCancel);
            this.BuiltIngroupBox.Location = new System.Drawing.Point(380, 337);
            this.BuiltIngroupBox.Name = "BuiltIngroupBox";
            this.BuiltIngroupBox.Size = new System.Drawing.Size(380, 299);
            this.BuiltIngroupBox.TabIndex = 6;
            this.BuiltIngroupBox.Text = "Windows 10 Built-in Apps";
            this.BuiltIngroupBox.Visible = false;
            // 
            // threeDBuildercheckbox
            // 
            this.threeDBuildercheckbox.Location = new System.Drawing.Point(10, 22);
            this.threeDBuildercheckbox.Name = "threeDBuildercheckbox";
            this.threeDBuildercheckbox.Size = new System.Drawing.Size(170, 22);
            this.threeDBuildercheckbox.TabIndex = 1;
            this.threeDBuildercheckbox.Text = "3D Builder";
            this.threeDBuildercheckbox.Enabled = false;
            this.threeDBuildercheckbox.UseVisualStyleBackColor = true;
            // 
            // threeDViewerCheckbox
            // 
            this.threeDViewerCheckbox.Location = new System.Drawing.Point(190, 22);
            this.threeDViewerCheckbox.Name = "threeDViewerCheckbox";
            this.threeDViewerCheckbox.Size = new System.Drawing.Size(170, 22);
            this.threeDViewerCheckbox.TabIndex = 2;
            this.threeDViewerCheckbox.Text = "3D Viewer";
            this.threeDViewerCheckbox.Enabled = false;
            this.threeDViewerCheckbox.UseVisualStyleBackColor = true;
            // 
            // CalendarMailcheckBox
            // 
            this.CalendarMailcheckBox.Location = new System.Drawing.Point(10, 46);
            this.CalendarMailcheckBox.Name = "CalendarMailcheckBox";
            this.CalendarMailcheckBox.Size = new System.Drawing.Size(170, 22);
            this.CalendarMailcheckBox.TabIndex = 3;
            this.CalendarMailcheckBox.Text = "Calendar && Mail";
            this.CalendarMailcheckBox.Enabled = false;
            this.CalendarMailcheckBox.UseVisualStyleBackColor = true;
            // 
            // feedBackHubCheckbox
            // 
            this.feedBackHubCheckbox.Location = new System.Drawing.Point(190, 46);
            this.feedBackHubCheckbox.Name = "feedBackHubCheckbox";
            this.feedBackHubCheckbox.Size = new System.Drawing.Size(170, 22);
            this.feedBackHubCheckbox.TabIndex = 4;
            this.feedBackHubCheckbox.Text = "Feedback Hub";
            this.feedBackHubCheckbox.Enabled = false;
            this.feedBackHubCheckbox.UseVisualStyleBackColor = true;
            // 
            // getHelpCheckBox
            // 
            this.getHelpCheckBox.Location = new System.Drawing.Point(10, 70);
            this.getHelpCheckBox.Name = "getHelpCheckBox";
            this.getHelpCheckBox.Size = new System.Drawing.Size(170, 22);
            this.getHelpCheckBox.TabIndex = 5;
            this.getHelpCheckBox.Text = "Get Help";
            this.getHelpCheckBox.Enabled = false;
            this.getHelpCheckBox.UseVisualStyleBackColor = true;
            // 
            // GetOfficecheckBox
            // 
            this.GetOfficecheckBox.Location = new System.Drawing.Point(190, 70);
            this.GetOfficecheckBox.Name = "GetOfficecheckBox";
            this.GetOfficecheckBox.Size = new System.Drawing.Size(170, 22);
            this.GetOfficecheckBox.TabIndex = 6;
            this.GetOfficecheckBox.Text = "Get Office";
            this.GetOfficecheckBox.Enabled = false;
            this.GetOfficecheckBox.UseVisualStyleBackColor = true;
            // 
            // GetSkypecheckBox
            // 
            this.GetSkypecheckBox.Location = new System.Drawing.Point(10, 94);
            this.GetSkypecheckBox.Name = "GetSkypecheckBox";
            this.GetSkypecheckBox.Size = new System.Drawing.Size(170, 22);
            this.GetSkypecheckBox.TabIndex = 7;
            this.GetSkypecheckBox.Text = "Get Skype";
            this.GetSkypecheckBox.Enabled = false;
            this.GetSkypecheckBox.UseVisualStyleBackColor = true;
            // 
            // GetStartedcheckBox
            // 
            this.GetStartedcheckBox.Location = new System.Drawing.Point(190, 94);
            this.GetStartedcheckBox.Name = "GetStartedcheckBox";
            this.GetStartedcheckBox.Size = new System.Drawing.Size(170, 22);
            this.GetStartedcheckBox.TabIndex = 8;
            this.GetStartedcheckBox.Text = "Get Started";
            this.GetStartedcheckBox.Enabled = false;
            this.GetStartedcheckBox.UseVisualStyleBackColor = true;
            // 
            // GrooveMusiccheckBox
            // 
            this.GrooveMusiccheckBox.Location = new System.Drawing.Point(10, 118);
            this.GrooveMusiccheckBox.Name = "GrooveMusiccheckBox";
            this.GrooveMusiccheckBox.Size = new System.Drawing.Size(170, 22);
            this.GrooveMusiccheckBox.TabIndex = 9;
            this.GrooveMusiccheckBox.Text = "Groove Music";
            this.GrooveMusiccheckBox.Enabled = false;
            this.GrooveMusiccheckBox.UseVisualStyleBackColor = true;
            // 
            // SolitairecheckBox
            // 
            this.SolitairecheckBox.Location = new System.Drawing.Point(190, 118);
            this.SolitairecheckBox.Name = "SolitairecheckBox";
            this.SolitairecheckBox.Size = new System.Drawing.Size(170, 22);
            this.SolitairecheckBox.TabIndex = 10;
            this.SolitairecheckBox.Text = "Solitaire";
            this.SolitairecheckBox.Enabled = false;
            this.SolitairecheckBox.UseVisualStyleBackColor = true;
            // 
            // MoviesTVcheckBox
            // 
            this.MoviesTVcheckBox.Location = new System.Drawing.Point(10, 142);
            this.MoviesTVcheckBox.Name = "MoviesTVcheckBox";
            this.MoviesTVcheckBox.Size = new System.Drawing.Size(170, 22);
            this.MoviesTVcheckBox.TabIndex = 11;
            this.MoviesTVcheckBox.Text = "Movies && TV";
            this.MoviesTVcheckBox.Enabled = false;
            this.MoviesTVcheckBox.UseVisualStyleBackColor = true;
            // 
            // oneConnectCheckBox
            // 
            this.oneConnectCheckBox.Location = new System.Drawing.Point(190, 142);
            this.oneConnectCheckBox.Name = "oneConnectCheckBox";
            this.oneConnectCheckBox.Size = new System.Drawing.Size(170, 22);
            this.oneConnectCheckBox.TabIndex = 12;
            this.oneConnectCheckBox.Text = "Paid Wi-Fi && Cellular";
            this.oneConnectCheckBox.Enabled = false;
            this.oneConnectCheckBox.UseVisualStyleBackColor = true;
            // 
            // OneNotecheckBox
            // 
            this.OneNotecheckBox.Location = new System.Drawing.Point(10, 166);
            this.OneNotecheckBox.Name = "OneNotecheckBox";
            this.OneNotecheckBox.Size = new System.Drawing.Size(170, 22);
            this.OneNotecheckBox.TabIndex = 13;
            this.OneNotecheckBox.Text = "OneNote";
            this.OneNotecheckBox.Enabled = false;
            this.OneNotecheckBox.UseVisualStyleBackColor = true;
            // 
            // PeoplecheckBox
            // 
            this.PeoplecheckBox.Location = new System.Drawing.Point(190, 166);
            this.PeoplecheckBox.Name = "PeoplecheckBox";
            this.PeoplecheckBox.Size = new System.Drawing.Size(170, 22);
            this.PeoplecheckBox.TabIndex = 14;
            this.PeoplecheckBox.Text = "People";
            this.PeoplecheckBox.Enabled = false;
            this.PeoplecheckBox.UseVisualStyleBackColor = true;
            // 
            // MessagingCheckbox
            // 
            this.MessagingCheckbox.Location = new System.Drawing.Point(10, 190);
            this.MessagingCheckbox.Name = "MessagingCheckbox";
            this.MessagingCheckbox.Size = new System.Drawing.Size(170, 22);
            this.MessagingCheckbox.TabIndex = 15;
            this.MessagingCheckbox.Text = "Messaging";
            this.MessagingCheckbox.Enabled = false;
            this.MessagingCheckbox.UseVisualStyleBackColor = true;
            // 
            // WeathercheckBox
            // 
            this.WeathercheckBox.Location = new System.Drawing.Point(190, 190);
            this.WeathercheckBox.Name = "WeathercheckBox";
            this.WeathercheckBox.Size = new System.Drawing.Size(170, 22);
            this.WeathercheckBox.TabIndex = 16;
            this.WeathercheckBox.Text = "Weather";
            this.WeathercheckBox.Enabled = false;
            this.WeathercheckBox.UseVisualStyleBackColor = true;
            // 
            // XboxcheckBox
            // 
            this.XboxcheckBox.Location = new System.Drawing.Point(10, 214);
            this.XboxcheckBox.Name = "XboxcheckBox";
            this.XboxcheckBox.Size = new System.Drawing.Size(170, 22);
            this.XboxcheckBox.TabIndex = 17;
            this.XboxcheckBox.Text = "Xbox";
            this.XboxcheckBox.Enabled = false;
            this.XboxcheckBox.UseVisualStyleBackColor = true;
            // 
            // PleaseWaitLabel
            // 
            this.PleaseWaitLabel.Location = new System.Drawing.Point(10, 240);
            this.PleaseWaitLabel.Name = "PleaseWaitLabel";
            this.PleaseWaitLabel.Size = new System.Drawing.Size(100, 20);
            this.PleaseWaitLabel.TabIndex = 18;
            this.PleaseWaitLabel.Text = "Please wait...";
            this.PleaseWaitLabel.Visible = false;
            // 
            // PopulatingListLabel
            // 
            this.PopulatingListLabel.Location = new System.Drawing.Point(110, 240);
            this.PopulatingListLabel.Name = "PopulatingListLabel";
            this.PopulatingListLabel.Size = new System.Drawing.Size(260, 20);
            this.PopulatingListLabel.TabIndex = 19;
            this.PopulatingListLabel.Text = "Populating the list of installed apps";
            this.PopulatingListLabel.Visible = false;
            // 
            // Win10BuiltInExecuteButton
            // 
            this.Win10BuiltInExecuteButton.Location = new System.Drawing.Point(10, 262);
            this.Win10BuiltInExecuteButton.Name = "Win10BuiltInExecuteButton";
            this.Win10BuiltInExecuteButton.Size = new System.Drawing.Size(175, 30);
            this.Win10BuiltInExecuteButton.TabIndex = 20;
            this.Win10BuiltInExecuteButton.Text = "Remove Checked";
            this.Win10BuiltInExecuteButton.Click += new System.EventHandler(this.Win10BuiltInExecuteButton_Click);
            // 
            // Win10BuiltInCancel
            // 
            this.Win10BuiltInCancel.Location = new System.Drawing.Point(195, 262);
            this.Win10BuiltInCancel.Name = "Win10BuiltInCancel";
            this.Win10BuiltInCancel.Size = new System.Drawing.Size(175, 30);
            this.Win10BuiltInCancel.TabIndex = 21;
            this.Win10BuiltInCancel.Text = "Cancel";
            this.Win10BuiltInCancel.Click += new System.EventHandler(this.Win10BuiltInCancel_Click);
            // 
            // SystemInfoDataGridView
            // 
            this.SystemInfoDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PropertyColumn,
            this.ValueColumn});
            this.SystemInfoDataGridView.Location = new System.Drawing.Point(770, 31);
            this.SystemInfoDataGridView.Name = "SystemInfoDataGridView";
            this.SystemInfoDataGridView.Size = new System.Drawing.Size(400, 350);
            this.SystemInfoDataGridView.TabIndex = 7;
            this.SystemInfoDataGridView.AllowUserToAddRows = false;
            this.SystemInfoDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SystemInfoDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SystemInfoDataGridView.ReadOnly = true;
            this.SystemInfoDataGridView.RowHeadersVisible = false;
            // 
            // LogBox
            // 
            this.LogBox.Location = new System.Drawing.Point(770, 387);
            this.LogBox.Name = "LogBox";
            this.LogBox.Size = new System.Drawing.Size(400, 249);
            this.LogBox.TabIndex = 8;
            this.LogBox.ReadOnly = true;
            // 
            // lblDownloadProgress
            // 
            this.lblDownloadProgress.Location = new System.Drawing.Point(12, 642);
            this.lblDownloadProgress.Name = "lblDownloadProgress";
            this.lblDownloadProgress.Size = new System.Drawing.Size(748, 20);
            this.lblDownloadProgress.TabIndex = 9;
            // 
            // progressBarFile
            // 
            this.progressBarFile.Location = new System.Drawing.Point(12, 665);
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Size = new System.Drawing.Size(748, 18);
            this.progressBarFile.TabIndex = 10;
            this.progressBarFile.Visible = false;
            // 
            // TotalProgress
            // 
            this.TotalProgress.Location = new System.Drawing.Point(770, 665);
            this.TotalProgress.Name = "TotalProgress";
            this.TotalProgress.Size = new System.Drawing.Size(400, 18);
            this.TotalProgress.TabIndex = 11;
            this.TotalProgress.Visible = false;
            // 
            // PropertyColumn
            // 
            this.PropertyColumn.HeaderText = "Property";
            this.PropertyColumn.Name = "PropertyColumn";
            this.PropertyColumn.ReadOnly = true;
            // 
            // ValueColumn
            // 
            this.ValueColumn.HeaderText = "Value";
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.ReadOnly = true;
            // 
            // TechInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 695);
            this.Controls.Add(this.SoftwareGroupBox);
            this.Controls.Add(this.WindowsGroupBox);
            this.Controls.Add(this.AutomateGroupBox);
            this.Controls.Add(this.ShodanGroupBox);
            this.Controls.Add(this.USMTGroupBox);
            this.Controls.Add(this.BuiltIngroupBox);
            this.Controls.Add(this.SystemInfoDataGridView);
            this.Controls.Add(this.LogBox);
            this.Controls.Add(this.lblDownloadProgress);
            this.Controls.Add(this.progressBarFile);
            this.Controls.Add(this.TotalProgress);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "TechInstaller";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Qi Toolkit";
            this.Load += new System.EventHandler(this.TechInstaller_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.SoftwareGroupBox.ResumeLayout(false);
            this.SoftwareGroupBox.PerformLayout();
            this.WindowsGroupBox.ResumeLayout(false);
            this.WindowsGroupBox.PerformLayout();
            this.AutomateGroupBox.ResumeLayout(false);
            this.AutomateGroupBox.PerformLayout();
            this.ShodanGroupBox.ResumeLayout(false);
            this.ShodanGroupBox.PerformLayout();
            this.USMTGroupBox.ResumeLayout(false);
            this.USMTGroupBox.PerformLayout();
            this.BuiltIngroupBox.ResumeLayout(false);
            this.BuiltIngroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalDestinationDatagridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfoDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.GroupBox SoftwareGroupBox;
        private System.Windows.Forms.CheckedListBox SoftwareListBox;
        private System.Windows.Forms.CheckBox Office365Checkbox;
        private System.Windows.Forms.ComboBox comboBox365;
        private System.Windows.Forms.Button InstallSoftware;
        private System.Windows.Forms.Button DotNet35Button;
        private System.Windows.Forms.Button Powershell5Button;
        private System.Windows.Forms.GroupBox WindowsGroupBox;
        private System.Windows.Forms.Button RestorePointButton;
        private System.Windows.Forms.Button Win10UpgradeBtn;
        private System.Windows.Forms.Button DellUpdateButton;
        private System.Windows.Forms.Button WinBuiltInAppsButton;
        private System.Windows.Forms.Button NewComputerButton;
        private System.Windows.Forms.Button RenameButton;
        private System.Windows.Forms.GroupBox AutomateGroupBox;
        private System.Windows.Forms.Button InstallAutomate;
        private System.Windows.Forms.Button ReInstallAutomate;
        private System.Windows.Forms.Button UnInstallAutomate;
        private System.Windows.Forms.GroupBox ShodanGroupBox;
        private System.Windows.Forms.TextBox shodanIPTextBox;
        private System.Windows.Forms.Button MyIPButton;
        private System.Windows.Forms.Button queryShodanButton;
        private System.Windows.Forms.GroupBox USMTGroupBox;
        private System.Windows.Forms.CheckedListBox SelectDefaultsCheckedBox;
        private System.Windows.Forms.Button SelectUsersButton;
        private System.Windows.Forms.Button BrowseAdditionaLocationsButton;
        private System.Windows.Forms.Button USMTSaveLocation;
        private System.Windows.Forms.DataGridView additionalDestinationDatagridView;
        private System.Windows.Forms.Button USMTBackupButton;
        private System.Windows.Forms.Button browseRestoreFileButton;
        private System.Windows.Forms.Button USMTRestoreButton;
        private System.Windows.Forms.GroupBox BuiltIngroupBox;
        private System.Windows.Forms.CheckBox threeDBuildercheckbox;
        private System.Windows.Forms.CheckBox threeDViewerCheckbox;
        private System.Windows.Forms.CheckBox CalendarMailcheckBox;
        private System.Windows.Forms.CheckBox feedBackHubCheckbox;
        private System.Windows.Forms.CheckBox getHelpCheckBox;
        private System.Windows.Forms.CheckBox GetOfficecheckBox;
        private System.Windows.Forms.CheckBox GetSkypecheckBox;
        private System.Windows.Forms.CheckBox GetStartedcheckBox;
        private System.Windows.Forms.CheckBox GrooveMusiccheckBox;
        private System.Windows.Forms.CheckBox SolitairecheckBox;
        private System.Windows.Forms.CheckBox MoviesTVcheckBox;
        private System.Windows.Forms.CheckBox oneConnectCheckBox;
        private System.Windows.Forms.CheckBox OneNotecheckBox;
        private System.Windows.Forms.CheckBox PeoplecheckBox;
        private System.Windows.Forms.CheckBox MessagingCheckbox;
        private System.Windows.Forms.CheckBox WeathercheckBox;
        private System.Windows.Forms.CheckBox XboxcheckBox;
        private System.Windows.Forms.Label PleaseWaitLabel;
        private System.Windows.Forms.Label PopulatingListLabel;
        private System.Windows.Forms.Button Win10BuiltInExecuteButton;
        private System.Windows.Forms.Button Win10BuiltInCancel;
        private System.Windows.Forms.DataGridView SystemInfoDataGridView;
        private System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.Label lblDownloadProgress;
        private System.Windows.Forms.ProgressBar progressBarFile;
        private System.Windows.Forms.ProgressBar TotalProgress;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn;
    }
}
