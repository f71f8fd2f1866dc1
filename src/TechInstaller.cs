using System;
using System.Windows.Forms;
using QiToolkit.Classes;

namespace QiToolkit
{
    /// <summary>
    /// The main window; each handler hands its job to the class that does it.
    /// </summary>
    public partial class TechInstaller : Form
    {
        public TechInstaller()
        {
            InitializeComponent();
            comboBox365.SelectedIndex = 0;
        }

        private void TechInstaller_Load(object sender, EventArgs e)
        {
            SystemData.GetSystemData();
            SystemData.SetSystemData(SystemInfoDataGridView);
            GlobalFunctions.EnableButtons();
        }

        private void InstallSoftware_Click(object sender, EventArgs e)
        {
            SoftwareInstalls.InstallSoftware();
        }

        private void DotNet35Button_Click(object sender, EventArgs e)
        {
            SoftwareInstalls.DotNet3_5();
        }

        private void Powershell5Button_Click(object sender, EventArgs e)
        {
            SoftwareInstalls.Powershell5();
        }

        private void RestorePointButton_Click(object sender, EventArgs e)
        {
            SystemData.CreateSystemRestore();
        }

        private void Win10UpgradeBtn_Click(object sender, EventArgs e)
        {
            Windows.Upgrade();
        }

        private void DellUpdateButton_Click(object sender, EventArgs e)
        {
            DellCommandUpdate.Execute();
        }

        private void WinBuiltInAppsButton_Click(object sender, EventArgs e)
        {
            BuiltInApps.Open();
        }

        private void Win10BuiltInExecuteButton_Click(object sender, EventArgs e)
        {
            BuiltInApps.Execute();
        }

        private void Win10BuiltInCancel_Click(object sender, EventArgs e)
        {
            BuiltIngroupBox.Visible = false;
            GlobalFunctions.EnableButtons();
        }

        private void NewComputerButton_Click(object sender, EventArgs e)
        {
            NewComputer.Execute();
        }

        private void MyIPButton_Click(object sender, EventArgs e)
        {
            ShodanAPI.GetMyIP();
        }

        private void queryShodanButton_Click(object sender, EventArgs e)
        {
            ShodanAPI.QueryShodan();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalFunctions.AppUpdate();
        }
    }
}
