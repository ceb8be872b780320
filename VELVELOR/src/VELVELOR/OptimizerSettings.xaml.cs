namespace VELVELOR
{
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// The system settings values that the scan recorded (the state slots). The Optimizer sets
    /// the public fields after the window is built and before Show.
    /// </summary>
    public partial class OptimizerSettings : Window
    {
        public string[] arrayValues = new string[29];
        public string elapsedTime;
        public List<string> listItems;
        public List<string> windowslistItems;
        public List<string> browserSettings;
        public List<string> memmoryRunningProcess;
        public List<string> cpuRunningProcess;
        public List<string> junkFiles;

        public OptimizerSettings()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lblTimeElapsed.Content = elapsedTime;
            lstSettings.ItemsSource = new[]
            {
                "Firewall: " + arrayValues[11],
                "Junk files: " + arrayValues[12],
                "System startup: " + arrayValues[13],
                "Windows Update: " + arrayValues[14],
                "System restore: " + arrayValues[15],
                "CPU usage: " + arrayValues[24],
                "Memory check: " + arrayValues[26]
            };
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            Optimizer.ShowHandedBack(arrayValues, elapsedTime, listItems, windowslistItems, browserSettings, memmoryRunningProcess, cpuRunningProcess, junkFiles);
            Close();
        }
    }
}
