/*
 * Builds the optimizer's main window entirely in code and routes the user from it to the results
 * and settings windows. InitializeComponent stacks horizontal rows into one vertical panel: a
 * header, a progress readout, ten check rows, scan and abort buttons, progress rectangles and a
 * footer. When the content first renders, a fresh window starts a scan, while a window made by
 * ShowHandedBack (_IsActive true) only redisplays data handed back to it. Clicking a driver-row
 * element or either settings button opens an OptimizerResult or OptimizerSettings window and
 * passes it the elapsed time and the six lists. The slot data for that window comes from
 * itemCollection or bindingDataValues, depending on _IsActive. The new window is shown before this
 * one closes, so scan state travels from window to window through these assignments rather than
 * living in one window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Management;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using Business;
using System.Diagnostics;
using VTRegScan;

namespace VELVELOR
{
    public partial class Optimizer : Window
    {
        #region Delegates

        public delegate void ProcessCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);

        #endregion

        #region Enums

        /// <summary>
        /// With no explicit values, RegistryScan is 0, MruScan is 1 and None is 2.
        /// </summary>
        private enum ScanTypeEnum
        {
            RegistryScan,
            MruScan,
            None
        };

        #endregion

        #region Variables

        /// <summary>
        /// Key names for stored scan totals and the last scan date. They are public static and not
        /// readonly, so code that reads and writes those values must go through these same fields
        /// for the names to match.
        /// </summary>
        public static string PROBLEM_COUNT_KEY = "PROBLEM_COUNT";
        public static string FIX_COUNT_KEY = "FIX_COUNT";
        public static string LAST_SCANDATE_KEY = "LAST_SCANDATE";
        /// <summary>
        /// The stored RegistrationStatus, as the enum's number; CheckActivation only reads it.
        /// </summary>
        public static string REGISTRATION_STATUS_KEY = "REGISTRATION_STATUS";
        /// <summary>
        /// These counters and progress texts are static, so every Optimizer window shares one set,
        /// including a window created by ShowHandedBack. Field initializers run only once per type,
        /// not once per window.
        /// </summary>
        private static int _iKeyCounter;
        private static int _iResultsCounter;
        private static int _iSegmentCounter;
        private static int _iProgressMax;
        private static string _sLabel = "";
        private static string _sPhase = "";
        private static string _sMatch = "";
        private static string _sPath = "";
        private static string _sHive = "";
        private static string _sSegment = "";

        /// <summary>
        /// The scan's texts and states by slot, 0 to 28, copied into the results and settings
        /// windows by BindItemCollection and BindSettingsItemCollection.
        /// </summary>
        private string[] itemCollection = new string[29];
        /// <summary>
        /// The slots handed back by a results or settings window's Back, read by BindDataValues
        /// and BindSettingsDataValues while _IsActive is true.
        /// </summary>
        private string[] bindingDataValues = new string[29];
        /// <summary>
        /// False for a window that scans. Only ShowHandedBack sets it true, and btnScan_Click
        /// clears it before a rescan. Every result and settings handler tests it to choose between
        /// itemCollection and bindingDataValues.
        /// </summary>
        private bool _IsActive;
        private string[] lstItem = new string[1];
        /// <summary>
        /// These lists are reference-typed, so assigning them to the next window, and back again
        /// through ShowHandedBack, shares the same List objects instead of copying them.
        /// </summary>
        private List<string> list = new List<string>();
        private List<string> windowsUpdateList = new List<string>();
        private List<string> browserSecuritySettings = new List<string>();
        private List<string> runningProcess = new List<string>();
        private List<string> cpuRunningProcess = new List<string>();
        private List<string> junkFileCleanup = new List<string>();
        /// <summary>
        /// Elapsed-time text. A handed-back window shows it in lblTimeElapsed, and each result or
        /// settings window receives it as elapsedTime.
        /// </summary>
        private string Time;
        private int fixedCount;
        private int problemCount;
        /// <summary>
        /// Stays null until a scan thread is assigned. btnSettings_Click and btnlabelSettings_Click
        /// branch on whether it is null.
        /// </summary>
        private Thread optimizerThread;
        private cRegScan _RegScan;
        private ObservableCollection<ScanData> _Results;
        private DispatcherTimer _aUpdateTimer;

        #endregion

        #region Layout

        /// <summary>
        /// InitializeComponent runs first, so every control exists and every handler is wired
        /// before InitFields is called.
        /// </summary>
        public Optimizer()
        {
            InitializeComponent();
            InitFields();
        }

        /// <summary>
        /// The control fields are assigned only in InitializeComponent and are null before it runs.
        /// </summary>
        internal Image imgOptimizerHeader;
        internal Button btnMinimize;
        internal Button btnClose;
        internal Image imgOptimizerContent;
        internal Label lblNowScanning;
        internal Label lblStatusNowScanning;
        internal Label lblPercentageProgress;
        internal Label lblCompleted;

        internal Button btnJunkFileCleanUp;
        internal Label lblJunkFileCleanUp;
        internal Image imgJunkFileCleanUp;
        internal Image imgJunkFileCleanUpStatusImage;
        internal Label lblStatusJunkFileCleanupLabel;
        internal TextBlock lblStatusJunkFileCleanUp;

        internal Button btnSystemStartUp;
        internal Label lblSystemStartup;
        internal Image imgSystemStartUp;
        internal Image imgSystemStartupStatus;
        internal Label lblStatusSystemStartupLabel;
        internal TextBlock lblStatusSystemStartUp;

        internal Button btnFirewallStatus;
        internal Label lblFirewall;
        internal Image imgFirewallStatus;
        internal Image imgFirewallStatusImage;
        internal Label lblStatusFirewallLabel;
        internal TextBlock lblStatusFirewall;

        internal Button btnWindowsUpdate;
        internal Label lblWindowsUpdate;
        internal Image imgWindowsUpdate;
        internal Image imgWindowsUpdateStatusImage;
        internal Label lblStatusWindowsUpdateLabel;
        internal TextBlock lblStatusWindowsUpdate;

        internal Button btnSystemRestore;
        internal Label lblSystemRestore;
        internal Image imgSystemRestore;
        internal Image imgSystemRestoreStatusImage;
        internal Label lblStatusSystemRestoreLabel;
        internal TextBlock lblStatusSystemRestore;

        internal Button btnAbort;
        internal Button btnScan;

        internal Button btnCpuUsage;
        internal Label lblCpuUsage;
        internal Image imgCpuUsage;
        internal Image imgCPUUsageStatusImage;
        internal Label lblStatusCPUUsageLabel;
        internal TextBlock lblStatusCPUUsage;

        internal Button btnMemoryCheck;
        internal Label lblMemoryCheck;
        internal Image imgMemoryCheck;
        internal Image imgMemoryCheckStatusImage;
        internal Label lblStatusMemoryCheckLabel;
        internal TextBlock lblStatusMemoryCheck;

        internal Button btnBrowserCheck;
        internal Label lblBrowserCheck;
        internal Image imgBrowserCheck;
        internal Image imgBrowserCheckStatusImage;
        internal Label lblStatusBrowserCheckLabel;
        internal TextBlock lblStatusBrowserCheck;

        internal Button btnRegistryOptimizer;
        internal Label lblRegistryOptimizer;
        internal Image imgRegistryOptimizer;
        internal Image imgRegistryOptimizerStatus;
        internal Label lblStatusRegistryOptimizerLabel;
        internal TextBlock lblStatusRegistryOptimizer;

        internal Button btnDriverUpdateList;
        internal Label lblDriversupdateList;
        internal Image imgDriverUpdateList;
        internal Image imgDriverUpdateListStatusImage;
        internal Label lblStatusDriversUpdateListLabel;
        internal TextBlock lblStatusDriversUpdateList;

        internal Rectangle rectangle1;
        internal Rectangle rectProgressBar;
        internal Image imgfooter;
        internal Button btnBuyNow;
        internal Button btnLabelSettings;
        internal Button btnSettings;
        internal Label lblTimeElaspedDisplay;
        internal Label lblTimeElapsed;

        /// <summary>
        /// Each check row has six parts built in the same order: button, label, icon, status icon,
        /// status label, status TextBlock. The order of the Add calls on root is the top-to-bottom
        /// order on screen. Nearly every part gets a Click or MouseDown handler. The status
        /// TextBlocks of the junk-file and startup rows get none, and in the firewall row the
        /// status label and TextBlock share lblStatusFirewall_MouseDown.
        /// </summary>
        public void InitializeComponent()
        {
            ContentRendered += Window_ContentRendered;
            MouseDown += Window_MouseDown;

            StackPanel root = new StackPanel();

            imgOptimizerHeader = new Image();
            btnMinimize = new Button();
            btnMinimize.Click += btnMinimize_Click;
            btnClose = new Button();
            btnClose.Click += btnClose_Click;
            root.Children.Add(CreateRow(imgOptimizerHeader, btnMinimize, btnClose));

            imgOptimizerContent = new Image();
            root.Children.Add(imgOptimizerContent);

            lblNowScanning = new Label();
            lblStatusNowScanning = new Label();
            lblPercentageProgress = new Label();
            lblCompleted = new Label();
            root.Children.Add(CreateRow(lblNowScanning, lblStatusNowScanning, lblPercentageProgress, lblCompleted));

            btnJunkFileCleanUp = new Button();
            btnJunkFileCleanUp.Click += btnJunkFileCleanUp_Click;
            lblJunkFileCleanUp = new Label();
            lblJunkFileCleanUp.MouseDown += lblJunkFileCleanUp_MouseDown;
            imgJunkFileCleanUp = new Image();
            imgJunkFileCleanUp.MouseDown += imgJunkFileCleanUp_MouseDown;
            imgJunkFileCleanUpStatusImage = new Image();
            imgJunkFileCleanUpStatusImage.MouseDown += imgJunkFileCleanUpStatusImage_MouseDown;
            lblStatusJunkFileCleanupLabel = new Label();
            lblStatusJunkFileCleanupLabel.MouseDown += lblStatusJunkFileCleanUp_MouseDown;
            lblStatusJunkFileCleanUp = new TextBlock();
            root.Children.Add(CreateRow(btnJunkFileCleanUp, lblJunkFileCleanUp, imgJunkFileCleanUp, imgJunkFileCleanUpStatusImage, lblStatusJunkFileCleanupLabel, lblStatusJunkFileCleanUp));

            btnSystemStartUp = new Button();
            btnSystemStartUp.Click += btnSystemStartUp_Click;
            lblSystemStartup = new Label();
            lblSystemStartup.MouseDown += lblSystemStartup_MouseDown;
            imgSystemStartUp = new Image();
            imgSystemStartUp.MouseDown += imgSystemStartUp_MouseDown;
            imgSystemStartupStatus = new Image();
            imgSystemStartupStatus.MouseDown += imgSystemStartupStatus_MouseDown;
            lblStatusSystemStartupLabel = new Label();
            lblStatusSystemStartupLabel.MouseDown += lblStatusSystemStartUp_MouseDown;
            lblStatusSystemStartUp = new TextBlock();
            root.Children.Add(CreateRow(btnSystemStartUp, lblSystemStartup, imgSystemStartUp, imgSystemStartupStatus, lblStatusSystemStartupLabel, lblStatusSystemStartUp));

            btnFirewallStatus = new Button();
            btnFirewallStatus.Click += btnFirewallStatus_Click;
            lblFirewall = new Label();
            lblFirewall.MouseDown += lblFirewall_MouseDown;
            imgFirewallStatus = new Image();
            imgFirewallStatus.MouseDown += imgFirewallStatus_MouseDown;
            imgFirewallStatusImage = new Image();
            imgFirewallStatusImage.MouseDown += imgFirewallStatusImage_MouseDown;
            lblStatusFirewallLabel = new Label();
            lblStatusFirewallLabel.MouseDown += lblStatusFirewall_MouseDown;
            lblStatusFirewall = new TextBlock();
            lblStatusFirewall.MouseDown += lblStatusFirewall_MouseDown;
            root.Children.Add(CreateRow(btnFirewallStatus, lblFirewall, imgFirewallStatus, imgFirewallStatusImage, lblStatusFirewallLabel, lblStatusFirewall));

            btnWindowsUpdate = new Button();
            btnWindowsUpdate.Click += btnWindowsUpdate_Click;
            lblWindowsUpdate = new Label();
            lblWindowsUpdate.MouseDown += lblWindowsUpdate_MouseDown;
            imgWindowsUpdate = new Image();
            imgWindowsUpdate.MouseDown += imgWindowsUpdate_MouseDown;
            imgWindowsUpdateStatusImage = new Image();
            imgWindowsUpdateStatusImage.MouseDown += imgWindowsUpdateStatusImage_MouseDown;
            lblStatusWindowsUpdateLabel = new Label();
            lblStatusWindowsUpdateLabel.MouseDown += lblStatusWindowsUpdateLabel_MouseDown;
            lblStatusWindowsUpdate = new TextBlock();
            lblStatusWindowsUpdate.MouseDown += lblStatusWindowsUpdate_MouseDown;
            root.Children.Add(CreateRow(btnWindowsUpdate, lblWindowsUpdate, imgWindowsUpdate, imgWindowsUpdateStatusImage, lblStatusWindowsUpdateLabel, lblStatusWindowsUpdate));

            btnSystemRestore = new Button();
            btnSystemRestore.Click += btnSystemRestore_Click;
            lblSystemRestore = new Label();
            lblSystemRestore.MouseDown += lblSystemRestore_MouseDown;
            imgSystemRestore = new Image();
            imgSystemRestore.MouseDown += imgSystemRestore_MouseDown;
            imgSystemRestoreStatusImage = new Image();
            imgSystemRestoreStatusImage.MouseDown += imgSystemRestoreStatusImage_MouseDown;
            lblStatusSystemRestoreLabel = new Label();
            lblStatusSystemRestoreLabel.MouseDown += lblStatusSystemRestoreLabel_MouseDown;
            lblStatusSystemRestore = new TextBlock();
            lblStatusSystemRestore.MouseDown += lblStatusSystemRestore_MouseDown;
            root.Children.Add(CreateRow(btnSystemRestore, lblSystemRestore, imgSystemRestore, imgSystemRestoreStatusImage, lblStatusSystemRestoreLabel, lblStatusSystemRestore));

            btnAbort = new Button();
            btnAbort.Click += btnAbort_Click;
            btnScan = new Button();
            btnScan.Click += btnScan_Click;
            root.Children.Add(CreateRow(btnAbort, btnScan));

            btnCpuUsage = new Button();
            btnCpuUsage.Click += btnCpuUsage_Click;
            lblCpuUsage = new Label();
            lblCpuUsage.MouseDown += lblCpuUsage_MouseDown;
            imgCpuUsage = new Image();
            imgCpuUsage.MouseDown += imgCpuUsage_MouseDown;
            imgCPUUsageStatusImage = new Image();
            imgCPUUsageStatusImage.MouseDown += imgCPUUsageStatusImage_MouseDown;
            lblStatusCPUUsageLabel = new Label();
            lblStatusCPUUsageLabel.MouseDown += lblStatusCPUUsageLabel_MouseDown;
            lblStatusCPUUsage = new TextBlock();
            lblStatusCPUUsage.MouseDown += lblStatusCPUUsage_MouseDown;
            root.Children.Add(CreateRow(btnCpuUsage, lblCpuUsage, imgCpuUsage, imgCPUUsageStatusImage, lblStatusCPUUsageLabel, lblStatusCPUUsage));

            btnMemoryCheck = new Button();
            btnMemoryCheck.Click += btnMemoryCheck_Click;
            lblMemoryCheck = new Label();
            lblMemoryCheck.MouseDown += lblMemoryCheck_MouseDown;
            imgMemoryCheck = new Image();
            imgMemoryCheck.MouseDown += imgMemoryCheck_MouseDown;
            imgMemoryCheckStatusImage = new Image();
            imgMemoryCheckStatusImage.MouseDown += imgMemoryCheckStatusImage_MouseDown;
            lblStatusMemoryCheckLabel = new Label();
            lblStatusMemoryCheckLabel.MouseDown += lblStatusMemoryCheckLabel_MouseDown;
            lblStatusMemoryCheck = new TextBlock();
            lblStatusMemoryCheck.MouseDown += lblStatusMemoryCheck_MouseDown;
            root.Children.Add(CreateRow(btnMemoryCheck, lblMemoryCheck, imgMemoryCheck, imgMemoryCheckStatusImage, lblStatusMemoryCheckLabel, lblStatusMemoryCheck));

            btnBrowserCheck = new Button();
            btnBrowserCheck.Click += btnBrowserCheck_Click;
            lblBrowserCheck = new Label();
            lblBrowserCheck.MouseDown += lblBrowserCheck_MouseDown;
            imgBrowserCheck = new Image();
            imgBrowserCheck.MouseDown += imgBrowserCheck_MouseDown;
            imgBrowserCheckStatusImage = new Image();
            imgBrowserCheckStatusImage.MouseDown += imgBrowserCheckStatusImage_MouseDown;
            lblStatusBrowserCheckLabel = new Label();
            lblStatusBrowserCheckLabel.MouseDown += lblStatusBrowserCheckLabel_MouseDown;
            lblStatusBrowserCheck = new TextBlock();
            lblStatusBrowserCheck.MouseDown += lblStatusBrowserCheck_MouseDown;
            root.Children.Add(CreateRow(btnBrowserCheck, lblBrowserCheck, imgBrowserCheck, imgBrowserCheckStatusImage, lblStatusBrowserCheckLabel, lblStatusBrowserCheck));

            btnRegistryOptimizer = new Button();
            btnRegistryOptimizer.Click += btnRegistryOptimizer_Click;
            lblRegistryOptimizer = new Label();
            lblRegistryOptimizer.MouseDown += lblRegistryOptimizer_MouseDown;
            imgRegistryOptimizer = new Image();
            imgRegistryOptimizer.MouseDown += imgRegistryOptimizer_MouseDown;
            imgRegistryOptimizerStatus = new Image();
            imgRegistryOptimizerStatus.MouseDown += imgRegistryOptimizerStatus_MouseDown;
            lblStatusRegistryOptimizerLabel = new Label();
            lblStatusRegistryOptimizerLabel.MouseDown += lblStatusRegistryOptimizerLabel_MouseDown;
            lblStatusRegistryOptimizer = new TextBlock();
            lblStatusRegistryOptimizer.MouseDown += lblStatusRegistryOptimizer_MouseDown;
            root.Children.Add(CreateRow(btnRegistryOptimizer, lblRegistryOptimizer, imgRegistryOptimizer, imgRegistryOptimizerStatus, lblStatusRegistryOptimizerLabel, lblStatusRegistryOptimizer));

            btnDriverUpdateList = new Button();
            btnDriverUpdateList.Click += btnDriverUpdateList_Click;
            lblDriversupdateList = new Label();
            lblDriversupdateList.MouseDown += lblDriversupdateList_MouseDown;
            imgDriverUpdateList = new Image();
            imgDriverUpdateList.MouseDown += imgDriverUpdateList_MouseDown;
            imgDriverUpdateListStatusImage = new Image();
            imgDriverUpdateListStatusImage.MouseDown += imgDriverUpdateListStatusImage_MouseDown;
            lblStatusDriversUpdateListLabel = new Label();
            lblStatusDriversUpdateListLabel.MouseDown += lblStatusDriversUpdateListLabel_MouseDown;
            lblStatusDriversUpdateList = new TextBlock();
            lblStatusDriversUpdateList.MouseDown += lblStatusDriversUpdateList_MouseDown;
            root.Children.Add(CreateRow(btnDriverUpdateList, lblDriversupdateList, imgDriverUpdateList, imgDriverUpdateListStatusImage, lblStatusDriversUpdateListLabel, lblStatusDriversUpdateList));

            rectangle1 = new Rectangle();
            rectProgressBar = new Rectangle();
            root.Children.Add(rectangle1);
            root.Children.Add(rectProgressBar);

            imgfooter = new Image();
            btnBuyNow = new Button();
            btnBuyNow.Click += btnBuyNow_Click;
            btnLabelSettings = new Button();
            btnLabelSettings.Click += btnlabelSettings_Click;
            btnSettings = new Button();
            btnSettings.Click += btnSettings_Click;
            lblTimeElaspedDisplay = new Label();
            lblTimeElapsed = new Label();
            root.Children.Add(CreateRow(imgfooter, btnBuyNow, btnLabelSettings, btnSettings, lblTimeElaspedDisplay, lblTimeElapsed));

            Content = root;
        }

        /// <summary>
        /// Adds the elements in argument order, so the first argument is leftmost; with no
        /// arguments the row is empty. A WPF element can have only one logical parent, so each
        /// control may be passed to one row only, or Add throws.
        /// </summary>
        private static StackPanel CreateRow(params UIElement[] items)
        {
            StackPanel row = new StackPanel();
            row.Orientation = Orientation.Horizontal;
            foreach (UIElement item in items)
            {
                row.Children.Add(item);
            }
            return row;
        }

        #endregion

        #region Events

        /// <summary>
        /// A new window starts the scan. One opened by a results or settings window's Back
        /// (_IsActive true) shows the handed-back data without scanning.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // ContentRendered fires after the first render, so a scan starts only once the window
            // is already visible.
            if (!_IsActive)
            {
                StartOptimizerProcess();
            }
            else
            {
                // A handed-back window has no scan running, so the abort button and the
                // now-scanning labels are hidden and the stored Time is shown instead.
                btnAbort.Visibility = Visibility.Hidden;
                lblNowScanning.Visibility = Visibility.Hidden;
                lblStatusNowScanning.Visibility = Visibility.Hidden;
                lblTimeElapsed.Content = Time;
            }
        }

        private void btnScan_Click(object sender, RoutedEventArgs e)
        {
            // Clearing _IsActive makes later result and settings handlers read itemCollection from
            // the new scan rather than the handed-back slots. It also restores the controls that
            // Window_ContentRendered hid.
            _IsActive = false;
            btnAbort.Visibility = Visibility.Visible;
            lblNowScanning.Visibility = Visibility.Visible;
            lblStatusNowScanning.Visibility = Visibility.Visible;
            StartOptimizerProcess();
        }

        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The Back of the results and settings windows: a new Optimizer gets their data, with
        /// _IsActive set so that its result and settings handlers bind bindingDataValues.
        /// </summary>
        internal static void ShowHandedBack(string[] arrayValues, string elapsedTime, List<string> listItems, List<string> windowslistItems,
            List<string> browserSettings, List<string> memmoryRunningProcess, List<string> cpuRunningProcess, List<string> junkFiles)
        {
            // The fields are set after the constructor but before Show, so _IsActive is already
            // true when ContentRendered fires. The arrays and lists are stored as given, so the
            // caller's objects become this window's state.
            var optimizer = new Optimizer();
            optimizer.bindingDataValues = arrayValues;
            optimizer._IsActive = true;
            optimizer.Time = elapsedTime;
            optimizer.list = listItems;
            optimizer.windowsUpdateList = windowslistItems;
            optimizer.browserSecuritySettings = browserSettings;
            optimizer.runningProcess = memmoryRunningProcess;
            optimizer.cpuRunningProcess = cpuRunningProcess;
            optimizer.junkFileCleanup = junkFiles;
            optimizer.Show();
        }

        /// <summary>
        /// Opens the results window on its driver tab. In the scanning case the slots come from
        /// BindItemCollection; in the handed-back case they come from BindDataValues. Either way
        /// the window gets Time and all six lists, then this window closes. Only the slot source
        /// differs between the two branches.
        /// </summary>
        private void lblStatusDriversUpdateListLabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OptimizerResult result;
            


            if (!_IsActive)
            {
                result = BindItemCollection();
                result.tabDriverUpdateList.IsSelected = true;
                result.elapsedTime = Time;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                // Showing the next window before closing this one keeps a window open throughout,
                // which matters under WPF's default OnLastWindowClose shutdown mode.
                this.Close();
            }
            else
            {
                result = BindDataValues();

                result.elapsedTime = Time;
                result.tabDriverUpdateList.IsSelected = true;

                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                // Same ordering as the other branch: the results window must be shown before
                // Close, or the application could shut down with no window left.
                this.Close();
            }
        }

        /// <summary>
        /// Same behaviour as lblStatusDriversUpdateListLabel_MouseDown. Keep the four driver-row
        /// handlers in step when the copied fields change.
        /// </summary>
        private void lblStatusDriversUpdateList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OptimizerResult result;
            if (!_IsActive)
            {
                result = BindItemCollection();
                result.tabDriverUpdateList.IsSelected = true;
                result.elapsedTime = Time;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();
            }
            else
            {
                result = BindDataValues();
                result.elapsedTime = Time;
                result.tabDriverUpdateList.IsSelected = true;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();
            }
        }

        /// <summary>
        /// The status-image click of the driver row, handled exactly like the two status-label
        /// handlers above.
        /// </summary>
        private void imgDriverUpdateListStatusImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OptimizerResult result;
            if (!_IsActive)
            {
                result = BindItemCollection();
                result.tabDriverUpdateList.IsSelected = true;
                result.elapsedTime = Time;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();
            }
            else
            {
                result = BindDataValues();
                result.elapsedTime = Time;
                result.tabDriverUpdateList.IsSelected = true;

                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();
            }
        }

        /// <summary>
        /// The row-label click of the driver row. It is the fourth copy of the same flow, so any
        /// field added to the results hand-off must be added here too.
        /// </summary>
        private void lblDriversupdateList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OptimizerResult result;
            if (!_IsActive)
            {
                result = BindItemCollection();
                result.tabDriverUpdateList.IsSelected = true;
                result.elapsedTime = Time;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();
            }
            else
            {
                result = BindDataValues();
                result.elapsedTime = Time;
                result.tabDriverUpdateList.IsSelected = true;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();

            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is pressed, so
            // other buttons are filtered out before the call.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();  // to drag the window 

        }

        /// <summary>
        /// A non-null optimizerThread means a scan thread was assigned in this window. It is
        /// aborted before the hand-off so that the scan does not keep running after this window
        /// closes. The settings window then receives slots from BindSettingsItemCollection.
        /// </summary>
        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            OptimizerSettings result;
            if (optimizerThread != null)
            {
                optimizerThread.Abort();
                if (!_IsActive)
                {
                    result = BindSettingsItemCollection();

                    result.elapsedTime = Time;
                    result.listItems = list;

                    result.windowslistItems = windowsUpdateList;
                    result.browserSettings = browserSecuritySettings;
                    result.memmoryRunningProcess = runningProcess;
                    result.cpuRunningProcess = cpuRunningProcess;
                    result.junkFiles = junkFileCleanup;
                    result.Show();
                    this.Close();
                }
            }
            else
            {
                // Reached only while no scan thread has been assigned. The settings window is then
                // filled from bindingDataValues through BindSettingsDataValues.
                result = BindSettingsDataValues();
                result.elapsedTime = Time;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();

            }
        }

        /// <summary>
        /// Same flow as btnSettings_Click, for the label-style settings button, so both entry
        /// points lead to the same settings window with the same data.
        /// </summary>
        private void btnlabelSettings_Click(object sender, RoutedEventArgs e)
        {
            OptimizerSettings result;
            if (optimizerThread != null)
            {
                optimizerThread.Abort();
                if (!_IsActive)
                {
                    result = BindSettingsItemCollection();

                    result.elapsedTime = Time;
                    result.listItems = list;

                    result.windowslistItems = windowsUpdateList;
                    result.browserSettings = browserSecuritySettings;
                    result.memmoryRunningProcess = runningProcess;
                    result.cpuRunningProcess = cpuRunningProcess;
                    result.junkFiles = junkFileCleanup;
                    result.Show();
                    this.Close();
                }
            }
            else
            {
                result = BindSettingsDataValues();
                result.elapsedTime = Time;
                result.listItems = list;

                result.windowslistItems = windowsUpdateList;
                result.browserSettings = browserSecuritySettings;
                result.memmoryRunningProcess = runningProcess;
                result.cpuRunningProcess = cpuRunningProcess;
                result.junkFiles = junkFileCleanup;
                result.Show();
                this.Close();
            }
        }

        private void btnBuyNow_Click(object sender, RoutedEventArgs e)
        {
            // The target is a URL, not an executable, so Process.Start hands it to the shell,
            // which opens it in the default handler. The call does not wait for the browser.
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://www.vendor-site.example");
            System.Diagnostics.Process.Start(sInfo);
        }

        #endregion
    }
}
