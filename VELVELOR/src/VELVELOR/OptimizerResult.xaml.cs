namespace VELVELOR
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The scan's results, one tab per check. The Optimizer sets the public fields after the
    /// window is built and before Show, so the tabs are filled when it loads.
    /// </summary>
    public partial class OptimizerResult : Window
    {
        public string[] arrayValues = new string[29];
        public string elapsedTime;
        public List<string> listItems;
        public List<string> windowslistItems;
        public List<string> browserSettings;
        public List<string> memmoryRunningProcess;
        public List<string> cpuRunningProcess;
        public List<string> junkFiles;

        public OptimizerResult()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lblTimeElapsed.Content = elapsedTime;
            Fill(tabFirewall, arrayValues[0], null);
            Fill(tabJunkFileCleanUp, arrayValues[1] + Environment.NewLine + "Items deleted: " + (arrayValues[28] ?? "0"), junkFiles);
            Fill(tabSystemStartUp, arrayValues[2], null);
            Fill(tabWindowsUpdate, arrayValues[3], null);
            Fill(tabSystemRestore, arrayValues[4], null);
            Fill(tabCPUUsage, arrayValues[23] + arrayValues[27], cpuRunningProcess);
            Fill(tabMemoryCheck, arrayValues[25], memmoryRunningProcess);
            Fill(tabBrowserCheck, null, browserSettings);
            Fill(tabRegistryOptimizer, null, listItems);
            Fill(tabDriverUpdateList, null, windowslistItems);
        }

        /// <summary>
        /// Puts the check's text above the list of its items.
        /// </summary>
        private static void Fill(TabItem tab, string text, List<string> items)
        {
            var header = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(5) };
            DockPanel.SetDock(header, Dock.Top);
            var panel = new DockPanel();
            panel.Children.Add(header);
            panel.Children.Add(new ListBox { ItemsSource = items });
            tab.Content = panel;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            Optimizer.ShowHandedBack(arrayValues, elapsedTime, listItems, windowslistItems, browserSettings, memmoryRunningProcess, cpuRunningProcess, junkFiles);
            Close();
        }
    }
}
