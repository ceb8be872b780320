namespace VELVELOR
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Threading;

    using Business;

    using Microsoft.Win32;

    using NetInventory;

    using VTRegScan;

    #endregion

    /// <summary>
    ///     This class is used to Scan and Optimize My PC
    /// </summary>
    public partial class Optimizer : Window
    {
        #region Public Events

        /// <summary>
        ///     Complete Process event
        /// </summary>
        public event ProcessCompletedEventHandler ProcessCompleted;

        #endregion

        #region Private Fields

        /// <summary>
        ///     Used to check if timer is on
        /// </summary>
        private bool IsTimerOn {get; set;}

        /// <summary>
        ///     Used to add control panel key
        /// </summary>
        private bool ControlScan {get; set;}

        /// <summary>
        ///     Used to add user interface key
        /// </summary>
        private bool UserScan {get; set;}

        /// <summary>
        ///     Used to add software key
        /// </summary>
        private bool SoftwareScan {get; set;}

        /// <summary>
        ///     Used to add font key
        /// </summary>
        private bool FontScan {get; set;}

        /// <summary>
        ///     Used to add help key
        /// </summary>
        private bool HelpScan {get; set;}

        /// <summary>
        ///     Used to add library key
        /// </summary>
        private bool LibraryScan {get; set;}

        /// <summary>
        ///     Used to add startup key
        /// </summary>
        private bool StartupScan {get; set;}

        /// <summary>
        ///     Used to add uninstall key
        /// </summary>
        private bool UninstallScan {get; set;}

        /// <summary>
        ///     Used to add virtual device key
        /// </summary>
        private bool VdmScan {get; set;}

        /// <summary>
        ///     Used to add history key
        /// </summary>
        private bool HistoryScan {get; set;}

        /// <summary>
        ///     Used to add deepscan key
        /// </summary>
        private bool DeepScan {get; set;}

        /// <summary>
        ///     Used to add MRU key
        /// </summary>
        private bool MRUScan {get; set;}

        /// <summary>
        ///     Used to check if Scan is loaded
        /// </summary>
        private bool IsScanLoaded {get; set;}

        /// <summary>
        ///     Used to check if Reset is pending
        /// </summary>
        private bool IsResetPending {get; set;}

        public List<ScanData> myList {get; set;}

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Runs every check in a fixed order and then saves the counts. It is started on its own
        /// thread by StartOptimizerProcess, so every control change goes through the window's
        /// dispatcher rather than touching the control directly.
        /// </summary>
        public void StartScan()
        {
            // BlockButtons queues its work with BeginInvoke and returns at once, so the controls
            // may still be enabled for a moment after the first check has begun.
            this.BlockButtons();
            // The scan button stays hidden until the end of this method shows it again, so a
            // second scan cannot be started on top of this one from that button.
            this.btnScan.Dispatcher.Invoke(() => this.btnScan.Visibility = Visibility.Hidden);
            var sec = string.Empty;
            var min = string.Empty;
            var hr = string.Empty;
            var sw = new Stopwatch();
            sw.Start();
            // The label is built from the Hours, Minutes and Seconds parts of Elapsed, not the
            // totals. For example, 75 seconds gives "0 hr 1 min 15 sec". Any part of a day is
            // dropped, because Hours only runs from 0 to 23.
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.FirewallStatus(); /* firewall status check*/
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            // Each label update shows the time taken up to the end of the previous check. The time
            // spent in the check that follows appears only at the next update.
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.TempFileCleanUp(); /* file cleanup*/
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.SystemStartUp(); /* system startup status*/
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.WindowsUpdateStatus(); /* windows update status*/
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.RestorePointStatus(); /* restorepoint status */
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.CPUUsage(); /* cpu usage */
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.MemoryCheck(); /*memory check*/
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.BrowserCheck(); /* browser check */
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            this.RegistryOptimizer(); /* registry optimizer*/
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            // The checks run one after another on this thread, and each must return before the
            // next starts. A check that blocks holds up every check after it and the final save.
            this.DriversUpdateList();
            sec = sw.Elapsed.Seconds.ToString();
            min = sw.Elapsed.Minutes.ToString();
            hr = sw.Elapsed.Hours.ToString();
            // This is the last reading of the stopwatch. The steps below are not counted in the
            // elapsed time shown or in the stored Time.
            this.lblTimeElapsed.Dispatcher.Invoke(() => this.lblTimeElapsed.Content = hr + " hr " + min + " min " + sec + " sec "); /*label*/
            // This must stay after every check, because it saves fixedCount and problemCount as
            // they stand once all the checks have added to them.
            this.WriteRegistryValue();
            this.DefaultBrowserOptionInWin7();
            this.DefaultBrowserOptionInXP();
            // EnableButtons is queued with BeginInvoke, while the visibility changes below use
            // Invoke and wait for the UI thread.
            this.EnableButtons();
            this.CheckActivation();
            this.btnAbort.Dispatcher.Invoke(() => this.btnAbort.Visibility = Visibility.Hidden);
            this.btnScan.Dispatcher.Invoke(() => this.btnScan.Visibility = Visibility.Visible);
            this.lblNowScanning.Dispatcher.Invoke(() => this.lblNowScanning.Visibility = Visibility.Hidden);
            this.lblStatusNowScanning.Dispatcher.Invoke(() => this.lblStatusNowScanning.Visibility = Visibility.Hidden);
            // Time reuses the parts read before WriteRegistryValue. It therefore matches the last
            // label text, not the full running time of this method.
            Time = hr + " hr " + min + " min " + sec + " sec ";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes a fixed set of browser security zone values and adds a readable line to
        /// browserSecuritySettings for most of them. Both keys are opened with writable set to
        /// true, which SetValue needs.
        /// </summary>
        private void BrowserSecuritySettings()
        {
            // The "3" passed below is text, but because the kind is DWord, SetValue converts it to
            // a 32-bit number before it is stored.
            var key =
                Registry.CurrentUser.OpenSubKey(
                    @"Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\3", true);
            var key1 =
                Registry.CurrentUser.OpenSubKey(
                    @"Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Lockdown_Zones\\1", true);
            key.SetValue(
                "2402", "3", RegistryValueKind.DWord); //Optimized Loose XAML option under .NET Framework to Disable
            this.browserSecuritySettings.Add("Optimized Loose XAML option under .NET Framework");
            key.SetValue("2400", "3", RegistryValueKind.DWord); //Optimized XAML browser applications to Disable
            this.browserSecuritySettings.Add(
                "Optimized XAML browser applications option under .NET Framework"); //Optimized XAML 
            key.SetValue("2401", "3", RegistryValueKind.DWord); //Optimized XPS Document option under .NET Framework
            this.browserSecuritySettings.Add("Optimized XPS Document option under .NET Framework");
            key.SetValue(
                "2007", "3", RegistryValueKind.DWord); // Optimized the option permissions for component with manifests
            this.browserSecuritySettings.Add(
                "Optimized the option permissions for component with manifests");
            key.SetValue(
                "2004", "3", RegistryValueKind.DWord); //Optimized the option Run components not signed with Authenticode
            this.browserSecuritySettings.Add(
                "Optimized the option Run components not signed with Authenticode");
            key.SetValue(
                "2001", "3", RegistryValueKind.DWord); //Optimized the option Run components signed with Authenticode
            this.browserSecuritySettings.Add(
                "Optimized the option Run components signed with Authenticode");
            key.SetValue(
                "1208", "3",
                RegistryValueKind.DWord); //Optimized the option Allow previously unused ActiveX controls to run without prompt to disable
            this.browserSecuritySettings.Add(
                "Optimized the option Allow previously unused ActiveX controls to run without prompt");
            key.SetValue("1209", "3", RegistryValueKind.DWord);
                //Optimized the option Allow scriptlets to Disable scriptlets
            this.browserSecuritySettings.Add(
                "Optimized the option Allow scriptlets");
            key.SetValue(
                "2201", "3",
                RegistryValueKind.DWord); //Optimized the option Automatic prompting for ActiveX controls - Disabled
            this.browserSecuritySettings.Add(
                "Optimized the option Automatic prompting for ActiveX controls");
            key.SetValue(
                "2000", "3", RegistryValueKind.DWord); //Optimized the option Binary and script behaviors to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Binary and script behaviors");
            key.SetValue(
                "120A", "3",
                RegistryValueKind.DWord); //Optimized the option Display video and animation on a web page that does not use external media player to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Display video and animation on a web page that does not use external media player");
            key.SetValue("1001", "3", RegistryValueKind.DWord);
                //Optimized the option Download signed ActiveX controls to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Download signed ActiveX controls");
            key.SetValue(
                "1004", "3",
                RegistryValueKind.DWord); //Optimized the option Download unsigned ActiveX controls to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Download unsigned ActiveX controls");
            key.SetValue("1201", "3", RegistryValueKind.DWord);
                //Optimized the option Initialize and script ActiveX controls not marked as safe for scripting to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Initialize and script ActiveX controls not marked as safe for scripting");
            key.SetValue(
                "1200", "3", RegistryValueKind.DWord); //Optimized the option Run ActiveX controls and plug-ins to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Run ActiveX controls and plug-ins");
            key.SetValue(
                "1405", "3",
                RegistryValueKind.DWord); //Optimized the option Script ActiveX controls marked for safe scripting to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Script ActiveX controls marked for safe scripting");
            key.SetValue("1803", "3", RegistryValueKind.DWord); //Optimized the option File download to Disable
            this.browserSecuritySettings.Add("Optimized the option File download");
            key.SetValue("1604", "3", RegistryValueKind.DWord); //Optimized the option Font download to Disable
            this.browserSecuritySettings.Add("Optimized the option Font download");
            key.SetValue(
                "2600", "3",
                RegistryValueKind.DWord); //Optimized the option Enable .NET Framework setup to Disable
            this.browserSecuritySettings.Add("Optimized the option Enable .NET Framework setup");
            key.SetValue("1406", "3",
                RegistryValueKind.DWord); //Optimized the option access data sources across domains to Disable
            this.browserSecuritySettings.Add("Optimized the option access data sources across domains");
            key.SetValue("1608", "3", RegistryValueKind.DWord); //Optimized the option Allow META refresh to Disable
            this.browserSecuritySettings.Add("Optimized the option Allow META refresh");
            key.SetValue("1206", "3",
                RegistryValueKind.DWord); //Optimized the option Allow scripting of Microsoft web browser control to Disable
            this.browserSecuritySettings.Add("Optimized the option Allow scripting of Microsoft web browser control");
            key.SetValue(
                "2102", "3",
                RegistryValueKind.DWord); //Optimized the option Allow script-initiated windows without size or position constraints to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Allow script-initiated windows without size or position constraints");
            key.SetValue("2300", "3",
                RegistryValueKind.DWord); //Optimized the option Allow webpages to use restricted protocols to Disable
            this.browserSecuritySettings.Add("Optimized the option Allow webpages to use restricted protocols for active content");
            key.SetValue(
                "2104", "3",
                RegistryValueKind.DWord); //Optimized the option Allow websited to open windows without address or status bars to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Allow websited to open windows without address or status bars");
            // This value and a few others below, such as 1802, 160A, 2101, 1606, 2105 and the
            // Lockdown_Zones entry, are written without a matching line in
            // browserSecuritySettings. That list therefore shows fewer entries than the number of
            // values written.
            key.SetValue(
                "1609", "1",
                RegistryValueKind.DWord); // Optimized the option display mixed contents to Always warn if Enable
            key.SetValue("1A04", "3", RegistryValueKind.DWord); //Optimized the option Do not prompt for Client certificate selection when no certificates or only one certificate exists to Disable
            this.browserSecuritySettings.Add(
                "Optimized the option Don’t prompt for client certificate selection when no certificates");
            key.SetValue(
                "1802", "1", RegistryValueKind.DWord); //Optimized the option Drag and Drop or Copy and Paste
            key.SetValue("160A", "3", RegistryValueKind.DWord);
                //Optimized the option Enable MIME Sniffing to Disable
            key.SetValue(
                "1806", "3", RegistryValueKind.DWord); //Optimized the option Launching applications and unsafe files to Disable
            this.browserSecuritySettings.Add("Optimized the option Launching applications and unsafe files");
            key.SetValue(
                "1804", "3", RegistryValueKind.DWord); //Optimized the option Launching programs and files in an IFRAME to Disable
            this.browserSecuritySettings.Add("Optimized the option Launching programs and files in an IFRAME");
            key.SetValue(
                "1607", "3", RegistryValueKind.DWord); //Optimized the option Navigate windows and frames across different domains to Disable
            this.browserSecuritySettings.Add("Optimized the option Navigate windows and frames across different domains");
            key.SetValue(
                "2101", "3",
                RegistryValueKind.DWord); //Optimized the option Navigating to URLs containing userinfo is to Disable
            key.SetValue(
                "1606", "3", RegistryValueKind.DWord); //Optimized the option Userdata persistence to Disable
            key.SetValue("1809", "0", RegistryValueKind.DWord); // Enabled the option  Use Pop-up Blocker to Enable
            this.browserSecuritySettings.Add("Enabled the option Use Pop-up Blocker");
            key.SetValue("1400", "3", RegistryValueKind.DWord); //Optimized the option Active scripting to Disable
            this.browserSecuritySettings.Add("Optimized the option Active scripting");
            key.SetValue(
                "1407", "3",
                RegistryValueKind.DWord); //Optimized the option  Allow programmatic clipboard access to Disable
            this.browserSecuritySettings.Add("Optimized the option Allow programmatic clipboard access");
            key.SetValue(
                "2103", "3",
                RegistryValueKind.DWord); //Optimized the option Allow Status bar updates via script to Disable
            this.browserSecuritySettings.Add("Optimized the option Allow Status bar updates via script");
            key.SetValue(
                "2105", "3",
                RegistryValueKind.DWord); //Optimized the option Allow websites to prompt for information using scripted windows to Disable
            key.SetValue("1402", "3", RegistryValueKind.DWord); //Optimized the option Scripting of Java applets to Disable
            this.browserSecuritySettings.Add("Optimized the option Scripting of Java applets");
            // This write goes to the second key, opened under Lockdown_Zones. Every other write in
            // this method goes to the first key.
            key1.SetValue("1A00", "1", RegistryValueKind.DWord);
                //Optimized the option User Authentication Login
            key.Close();
            key1.Close();
        }

        /// <summary>
        ///     Write values to registry
        ///     This function will store the values for registry
        /// </summary>
        public void WriteRegistryValue()
        {
            // DateTime.ToString() with no format uses the current culture. The stored scan date
            // therefore follows the user's regional settings, and anything that reads it back has
            // to parse it with the same culture.
            var dateTimeScanned = DateTime.Now;
            var registryManager = new Util.RegistryManager();
            // Both counts are stored as decimal text, not as numbers.
            registryManager.Write(FIX_COUNT_KEY, this.fixedCount.ToString());
            registryManager.Write(PROBLEM_COUNT_KEY, this.problemCount.ToString());
            registryManager.Write(LAST_SCANDATE_KEY, dateTimeScanned.ToString());
        }

        /// <summary>
        ///     On Windows 7 (version 6.1), turns off Internet Explorer's default browser check
        /// </summary>
        public void DefaultBrowserOptionInWin7()
        {
            var version = Environment.OSVersion.Version;
            if (version.Major == 6 && version.Minor == 1)
            {
                this.TurnOffDefaultBrowserCheck();
            }
        }

        /// <summary>
        ///     On Windows XP (version 5.1, or 5.2 for the x64 edition), turns off Internet
        ///     Explorer's default browser check
        /// </summary>
        public void DefaultBrowserOptionInXP()
        {
            var version = Environment.OSVersion.Version;
            if (version.Major == 5 && (version.Minor == 1 || version.Minor == 2))
            {
                this.TurnOffDefaultBrowserCheck();
            }
        }

        /// <summary>
        ///     Stops Internet Explorer asking the current user to make it the default browser
        /// </summary>
        private void TurnOffDefaultBrowserCheck()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main"))
            {
                key.SetValue("Check_Associations", "no");
            }
            this.browserSecuritySettings.Add("Turned off the Internet Explorer default browser check");
        }

        /// <summary>
        ///     The licence check. It reads the stored registration status, which nothing in the
        ///     program writes; a missing or unreadable value counts as Not_Registered. Unless the
        ///     copy is Registered, the activation popup shows the status and this scan's counts;
        ///     for Expired or Invalid_Registration its Close button ends the program.
        /// </summary>
        private void CheckActivation()
        {
            int stored;
            var status = int.TryParse(new Util.RegistryManager().Read(REGISTRATION_STATUS_KEY), out stored)
                         && Enum.IsDefined(typeof(Util.RegistrationStatus), stored)
                             ? (Util.RegistrationStatus)stored
                             : Util.RegistrationStatus.Not_Registered;
            if (status != Util.RegistrationStatus.Registered)
            {
                this.Dispatcher.BeginInvoke(
                    new Action(
                        () =>
                            {
                                var popup = new MessageBoxPopup();
                                popup.isClose = status == Util.RegistrationStatus.Not_Registered;
                                popup.lblIssuesMessage.Content = status.ToString();
                                popup.lblIssues.Text = this.problemCount + " problems found, " + this.fixedCount + " fixed.";
                                popup.Owner = this;
                                popup.ShowDialog();
                            }));
            }
        }

        /// <summary>
        ///     Reset data
        /// </summary>
        private void ResetData()
        {
            // _Results is first filled from a new scanner. It is replaced by the live scanner's
            // data only when that data holds at least one item.
            var regscan = new cRegScan();
            this._Results = new ObservableCollection<ScanData>(regscan.Data);

            if (this._RegScan.Data.Count > 0)
            {
                this._Results = new ObservableCollection<ScanData>(this._RegScan.Data);
                foreach (var val in this._Results)
                {
                }
            }
        }

        /// <summary>
        ///     Initial fields
        /// </summary>
        private void InitFields()
        {
            // Each call makes a new scanner. The handlers below are attached to that new object
            // only, so a scanner made by an earlier call keeps any handlers it already had.
            this._RegScan = new cRegScan();
            // These handlers only copy values into fields and bump counters. They do not touch any
            // control.
            this._RegScan.CurrentPath += this.RegScan_CurrentPath;

            this._RegScan.KeyCount += this.RegScan_KeyCount;

            this._RegScan.LabelChange += this.RegScan_LabelChange;

            this._RegScan.MatchItem += this.RegScan_MatchItem;

            this._RegScan.ProcessChange += this.RegScan_ProcessChange;

            this._RegScan.ProcessCompleted += this.RegScan_ProcessCompleted;

            this._RegScan.ScanComplete += this.RegScan_ScanComplete;

            this._RegScan.ScanCount += this.RegScan_ScanCount;

            this._RegScan.StatusChange += this.RegScan_StatusChange;

            this._aUpdateTimer = new DispatcherTimer();
            // The TimeSpan(long) constructor takes ticks of 100 nanoseconds. This interval is
            // therefore 1000 × 100 ns, which is 0.1 milliseconds.
            this._aUpdateTimer.Interval = new TimeSpan(1000);
            // The timer is created stopped and does not tick until something enables it.
            this._aUpdateTimer.IsEnabled = false;
        }

        /// <summary>
        ///     Current path
        /// </summary>
        /// <param name="hive">
        ///     The root key
        /// </param>
        /// <param name="path">
        ///     The path value
        /// </param>
        private void RegScan_CurrentPath(string hive, string path)
        {
            // Only the most recent hive and path are kept; each call overwrites the previous pair.
            _sHive = hive;
            _sPath = path;
        }

        /// <summary>
        ///     Key count function
        /// </summary>
        private void RegScan_KeyCount()
        {
            // This counts one step for each key the scanner reports. It is never reset in this
            // method.
            _iKeyCounter++;
        }

        /// <summary>
        ///     Label change
        /// </summary>
        /// <param name="phase">
        ///     The phase value
        /// </param>
        /// <param name="label">
        ///     The label value
        /// </param>
        private void RegScan_LabelChange(string phase, string label)
        {
            _sPhase = phase;
            _sLabel = label;
        }

        /// <summary>
        ///     Match item function
        /// </summary>
        /// <param name="root">
        ///     The root key
        /// </param>
        /// <param name="key">
        ///     The key value
        /// </param>
        /// <param name="value">
        ///     The item value
        /// </param>
        /// <param name="data">
        ///     The registry data
        /// </param>
        /// <param name="id">
        ///     The result Type
        /// </param>
        private void RegScan_MatchItem(
            cLightning.ROOT_KEY root, string key, string value, string data, RESULT_TYPE id)
        {
            // _sMatch keeps only the data of the latest match, while _iResultsCounter counts every
            // match so far.
            _sMatch = data;
            _iResultsCounter++;
            // Each entry is the root key name, the key and the value name joined by single spaces.
            // The matched data and the result type are not part of the entry.
            this.list.Add(root + " " + key + " " + value);
        }

        /// <summary>
        ///     Process change
        /// </summary>
        private void RegScan_ProcessChange()
        {
            _iSegmentCounter++;
        }

        /// <summary>
        ///     Process completed
        /// </summary>
        /// <param name="sender">
        ///     The sender
        /// </param>
        /// <param name="e">
        ///     The e
        /// </param>
        private void RegScan_ProcessCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Both completion handlers set the same text. Whichever of them runs last leaves "Scan
            // Complete!" as the segment label.
            _sSegment = "Scan Complete!";
        }

        /// <summary>
        ///     Scan complete
        /// </summary>
        private void RegScan_ScanComplete()
        {
            _sSegment = "Scan Complete!";
            // This is the only place shown here that clears IsTimerOn.
            this.IsTimerOn = false;
        }

        /// <summary>
        ///     Scan count
        /// </summary>
        /// <param name="count">
        ///     The count number
        /// </param>
        private void RegScan_ScanCount(int count)
        {
            // The latest count reported by the scanner becomes the upper bound for progress. Each
            // later report replaces it.
            _iProgressMax = count;
        }

        /// <summary>
        ///     Status change
        /// </summary>
        /// <param name="label">
        ///     The label value
        /// </param>
        private void RegScan_StatusChange(string label)
        {
            _sSegment = label;
        }

        /// <summary>
        ///     Start Registry Scan
        /// </summary>
        private void StartRegistryScan()
        {
            // AsyncScan is started without waiting. Its results arrive through the handlers
            // attached in InitFields, so InitFields must run first or _RegScan is still unset.
            this._RegScan.AsyncScan();
        }

        /// <summary>
        ///     Start optimizer Process
        /// </summary>
        private void StartOptimizerProcess()
        {
            // A new thread is made on every call, and the field keeps only the newest one.
            // btnAbort_Click can therefore abort only the latest scan.
            this.optimizerThread = new Thread(this.StartScan);
            // A new Thread is a foreground thread by default. The process stays alive until
            // StartScan returns, even after the window closes.
            this.optimizerThread.Start();
        }

        /// <summary>
        /// To disable buttons
        /// </summary>
        private void BlockButtons()
        {
            // This covers the same controls as EnableButtons. A control added to one list has to
            // be added to the other, or it stays disabled or enabled after a scan.
            this.Dispatcher.BeginInvoke(
                new Action(
                    () =>
                        {
                            this.btnFirewallStatus.IsEnabled = false;
                            this.btnJunkFileCleanUp.IsEnabled = false;
                            this.btnSystemStartUp.IsEnabled = false;
                            this.btnWindowsUpdate.IsEnabled = false;
                            this.btnSystemRestore.IsEnabled = false;
                            this.btnCpuUsage.IsEnabled = false;
                            this.btnMemoryCheck.IsEnabled = false;
                            this.btnBrowserCheck.IsEnabled = false;
                            this.btnRegistryOptimizer.IsEnabled = false;
                            this.btnDriverUpdateList.IsEnabled = false;
                            // The settings and buy buttons are hidden rather than disabled, so
                            // they cannot be clicked while the checks run.
                            this.btnLabelSettings.Visibility = Visibility.Hidden;
                            this.btnSettings.Visibility = Visibility.Hidden;
                            this.btnBuyNow.Visibility = Visibility.Hidden;
                            this.lblFirewall.IsEnabled = false;
                            this.imgFirewallStatus.IsEnabled = false;
                            this.lblStatusFirewall.IsEnabled = false;
                            this.imgFirewallStatusImage.IsEnabled = false;
                            this.lblStatusFirewallLabel.IsEnabled = false;
                            this.lblJunkFileCleanUp.IsEnabled = false;
                            this.imgJunkFileCleanUp.IsEnabled = false;
                            this.lblStatusJunkFileCleanUp.IsEnabled = false;
                            this.imgJunkFileCleanUpStatusImage.IsEnabled = false;
                            this.lblStatusJunkFileCleanupLabel.IsEnabled = false;
                            this.lblSystemStartup.IsEnabled = false;
                            this.imgSystemStartUp.IsEnabled = false;
                            this.lblStatusSystemStartUp.IsEnabled = false;
                            this.imgSystemStartupStatus.IsEnabled = false;
                            this.lblStatusSystemStartupLabel.IsEnabled = false;
                            this.lblWindowsUpdate.IsEnabled = false;
                            this.imgWindowsUpdate.IsEnabled = false;
                            this.lblStatusWindowsUpdate.IsEnabled = false;
                            this.imgWindowsUpdateStatusImage.IsEnabled = false;
                            this.lblStatusWindowsUpdateLabel.IsEnabled = false;
                            this.lblSystemRestore.IsEnabled = false;
                            this.imgSystemRestore.IsEnabled = false;
                            this.lblStatusSystemRestore.IsEnabled = false;
                            this.imgSystemRestoreStatusImage.IsEnabled = false;
                            this.lblStatusSystemRestoreLabel.IsEnabled = false;
                            this.lblCpuUsage.IsEnabled = false;
                            this.imgCpuUsage.IsEnabled = false;
                            this.lblStatusCPUUsageLabel.IsEnabled = false;
                            this.lblStatusCPUUsage.IsEnabled = false;
                            this.imgCPUUsageStatusImage.IsEnabled = false;
                            this.lblMemoryCheck.IsEnabled = false;
                            this.imgMemoryCheck.IsEnabled = false;
                            this.lblStatusMemoryCheck.IsEnabled = false;
                            this.imgMemoryCheckStatusImage.IsEnabled = false;
                            this.lblStatusMemoryCheckLabel.IsEnabled = false;
                            this.lblBrowserCheck.IsEnabled = false;
                            this.imgBrowserCheck.IsEnabled = false;
                            this.lblStatusBrowserCheck.IsEnabled = false;
                            this.imgBrowserCheckStatusImage.IsEnabled = false;
                            this.lblStatusBrowserCheckLabel.IsEnabled = false;
                            this.lblRegistryOptimizer.IsEnabled = false;
                            this.imgRegistryOptimizer.IsEnabled = false;
                            this.lblStatusRegistryOptimizer.IsEnabled = false;
                            this.imgRegistryOptimizerStatus.IsEnabled = false;
                            this.lblStatusRegistryOptimizerLabel.IsEnabled = false;
                            this.imgDriverUpdateList.IsEnabled = false;
                            this.lblStatusDriversUpdateListLabel.IsEnabled = false;
                            this.lblStatusDriversUpdateList.IsEnabled = false;
                            this.imgDriverUpdateListStatusImage.IsEnabled = false;
                            this.lblDriversupdateList.IsEnabled = false;
                        }));
        }

        /// <summary>
        /// To enable buttons
        /// </summary>
        private void EnableButtons()
        {
            // This runs through BeginInvoke, so it is safe to call from the scan thread. The
            // controls change only when the UI thread gets to the queued action.
            this.Dispatcher.BeginInvoke(
                new Action(
                    () =>
                        {
                            this.btnFirewallStatus.IsEnabled = true;
                            this.btnJunkFileCleanUp.IsEnabled = true;
                            this.btnSystemStartUp.IsEnabled = true;
                            this.btnWindowsUpdate.IsEnabled = true;
                            this.btnSystemRestore.IsEnabled = true;
                            this.btnCpuUsage.IsEnabled = true;
                            this.btnMemoryCheck.IsEnabled = true;
                            this.btnBrowserCheck.IsEnabled = true;
                            this.btnRegistryOptimizer.IsEnabled = true;
                            this.btnDriverUpdateList.IsEnabled = true;
                            this.btnLabelSettings.Visibility = Visibility.Visible;
                            this.btnSettings.Visibility = Visibility.Visible;
                            this.btnBuyNow.Visibility = Visibility.Visible;
                            this.lblFirewall.IsEnabled = true;
                            this.imgFirewallStatus.IsEnabled = true;
                            this.lblStatusFirewall.IsEnabled = true;
                            this.imgFirewallStatusImage.IsEnabled = true;
                            this.lblStatusFirewallLabel.IsEnabled = true;
                            this.lblJunkFileCleanUp.IsEnabled = true;
                            this.imgJunkFileCleanUp.IsEnabled = true;
                            this.lblStatusJunkFileCleanUp.IsEnabled = true;
                            this.imgJunkFileCleanUpStatusImage.IsEnabled = true;
                            this.lblStatusJunkFileCleanupLabel.IsEnabled = true;
                            this.lblSystemStartup.IsEnabled = true;
                            this.imgSystemStartUp.IsEnabled = true;
                            this.lblStatusSystemStartUp.IsEnabled = true;
                            this.imgSystemStartupStatus.IsEnabled = true;
                            this.lblStatusSystemStartupLabel.IsEnabled = true;
                            this.lblWindowsUpdate.IsEnabled = true;
                            this.imgWindowsUpdate.IsEnabled = true;
                            this.lblStatusWindowsUpdate.IsEnabled = true;
                            this.imgWindowsUpdateStatusImage.IsEnabled = true;
                            this.lblStatusWindowsUpdateLabel.IsEnabled = true;
                            this.lblSystemRestore.IsEnabled = true;
                            this.imgSystemRestore.IsEnabled = true;
                            this.lblStatusSystemRestore.IsEnabled = true;
                            this.imgSystemRestoreStatusImage.IsEnabled = true;
                            this.lblStatusSystemRestoreLabel.IsEnabled = true;
                            this.lblCpuUsage.IsEnabled = true;
                            this.imgCpuUsage.IsEnabled = true;
                            this.lblStatusCPUUsageLabel.IsEnabled = true;
                            this.lblStatusCPUUsage.IsEnabled = true;
                            this.imgCPUUsageStatusImage.IsEnabled = true;
                            this.lblMemoryCheck.IsEnabled = true;
                            this.imgMemoryCheck.IsEnabled = true;
                            this.lblStatusMemoryCheck.IsEnabled = true;
                            this.imgMemoryCheckStatusImage.IsEnabled = true;
                            this.lblStatusMemoryCheckLabel.IsEnabled = true;
                            this.lblBrowserCheck.IsEnabled = true;
                            this.imgBrowserCheck.IsEnabled = true;
                            this.lblStatusBrowserCheck.IsEnabled = true;
                            this.imgBrowserCheckStatusImage.IsEnabled = true;
                            this.lblStatusBrowserCheckLabel.IsEnabled = true;
                            this.lblRegistryOptimizer.IsEnabled = true;
                            this.imgRegistryOptimizer.IsEnabled = true;
                            this.lblStatusRegistryOptimizer.IsEnabled = true;
                            this.imgRegistryOptimizerStatus.IsEnabled = true;
                            this.lblStatusRegistryOptimizerLabel.IsEnabled = true;
                            this.imgDriverUpdateList.IsEnabled = true;
                            this.lblStatusDriversUpdateListLabel.IsEnabled = true;
                            this.lblStatusDriversUpdateList.IsEnabled = true;
                            this.imgDriverUpdateListStatusImage.IsEnabled = true;
                            this.lblDriversupdateList.IsEnabled = true;
                        }));
        }

        /// <summary>
        /// To abort the optimizer
        /// </summary>
        private void btnAbort_Click(object sender, RoutedEventArgs e)
        {
            // There is no thread to abort until a scan has been started through
            // StartOptimizerProcess.
            if (this.optimizerThread != null)
            {
                // Abort raises ThreadAbortException in the scan thread wherever it happens to be.
                // None of the later steps in StartScan run, including WriteRegistryValue,
                // EnableButtons and the reset of the scan and abort buttons.
                this.optimizerThread.Abort();
                // The controls are blocked again here because the aborted scan never reaches
                // EnableButtons, and the abort handlers below take over the screen from this
                // point.
                this.BlockButtons();
                this.BlockActionsDuringAbort();
                this.ActionDuringAbort();
                // The message box is queued with BeginInvoke, so this handler returns before the
                // box appears.
                this.Dispatcher.BeginInvoke(
                    new Action(() => { AlertBox.ShowBoxOKOnly("Scanning process aborted!", "Optimizer"); }));
            }
        }
        #endregion
    }
}
