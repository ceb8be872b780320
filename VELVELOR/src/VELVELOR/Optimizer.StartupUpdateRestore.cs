/*
 * Runs three checks of the system for the Optimizer window: startup entries, Automatic Updates and
 * the daily restore point. Each check reads system state from one source: the machine-wide Run
 * registry key, the Windows Update Agent COM settings or the WMI SystemRestore class. Each may
 * change that state, then reports through shared state: the itemCollection slots (messages at 2, 3
 * and 4, status flags at 13, 14 and 15), the fixedCount and problemCount counters, and a group of
 * status controls. Every change to a control goes through its Dispatcher, so the checks can run on
 * a background thread. The progress values 31–40 and 41–50 and the final "SCANNING COMPLETED"
 * label place the update check before the restore-point check, which ends the scan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Net.Mail;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using VTRegScan;
using MessageBox = System.Windows.MessageBox;
using MessageBoxOptions = System.Windows.MessageBoxOptions;
using Timer = System.Windows.Forms.Timer;
using WpfAnimatedGif;
using System.Windows.Interop;
using Action = System.Action;

namespace VELVELOR
{
    /// <summary>
    /// Interaction logic for Optimizer.xaml
    /// </summary>
    public partial class Optimizer : System.Windows.Window
    {
        /// <summary>
        /// Disables the startup entries listed in arr and reports the startup check as done. Each
        /// element of arr must be an IDictionary, and each entry's value (not its key) is passed to
        /// SetStartup with enable false. The result counts dictionaries, not entries: two
        /// dictionaries of three entries each give six deletions and return 2. A null arr deletes
        /// nothing, returns 0 and reports few startup programs. An empty non-null list also returns
        /// 0 but takes the first branch and reports the disabled-files message.
        /// </summary>
        private int ShowCurrentUserPrograms(ArrayList arr)
        {
            var item = new string[3];
            int count = 0;
            if (arr != null)
            {
                foreach (IDictionary dictionary in arr)
                {
                    // Counted before the inner loop, so an empty dictionary still adds one to the
                    // result.
                    count++;
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        // A null key or value throws on ToString, and a key shorter than 9
                        // characters makes Substring throw. Either exception leaves this method
                        // before any status is shown, because nothing here catches it.
                        string subKey = entry.Key.ToString();
                        string value = entry.Value.ToString();
                        subKey = subKey.Substring(9);
                        // There is no try around this call, so a registry failure inside
                        // SetStartup stops the loop part way and reaches the caller, with the
                        // entries before it already deleted.
                        SetStartup(value, false);
                    }
                }
                
                item[0] = "System Startup Status - Some of the files are made in the disabled state to improve the system performance.";
                itemCollection[2] = "System Startup Status - Some of the files are made in the disabled state to improve the system performance.";

                // Both branches run the same steps in this order: grey the button, pause the
                // animation, mark FIXED, swap in the green static image, then name the next check.
                btnSystemStartUp.Dispatcher.Invoke((System.Action)
                (() => btnSystemStartUp.Background = new SolidColorBrush(Colors.LightGray)),
                                                   DispatcherPriority.Normal, null);
                imgSystemStartUp.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgSystemStartUp).Pause()),
                                                   DispatcherPriority.Normal, null);
                lblStatusSystemStartUp.Dispatcher.Invoke((System.Action) (() => lblStatusSystemStartUp.Text = "FIXED"),
                                                         DispatcherPriority.Normal, null);

                // The pack URI loads a PNG compiled into the VELVELOR assembly; setting it as the
                // animated source replaces whatever image was showing.
                imgSystemStartUp.Dispatcher.Invoke(
                    (System.Action)
                    (() =>
                     ImageBehavior.SetAnimatedSource(imgSystemStartUp,
                                                     new BitmapImage(
                                                         new Uri(@"pack://application:,,,/VELVELOR;component/Images/StartupGreen.png")))),
                    DispatcherPriority.Normal, null);
                // Only names the next check on the shared scanning label; that check is not run
                // here.
                lblStatusNowScanning.Dispatcher.Invoke((System.Action) (() => lblStatusNowScanning.Content = "P2P SOFTWARE"),DispatcherPriority.Normal,null);
                // Both branches store NoIssue, so slot 13 does not tell them apart; only the
                // message in slot 2 does.
                itemCollection[13] = "NoIssue";

            }
            else
            {
                // Reached only when arr is null, so no Run entry has been touched.
                item[0] = "System Startup Status - Not much programs are running at the startup.";
                itemCollection[2] = "System Startup Status - Not much programs are running at the startup.";

                btnSystemStartUp.Dispatcher.Invoke((System.Action)
                (() => btnSystemStartUp.Background = new SolidColorBrush(Colors.LightGray)),
                                                   DispatcherPriority.Normal, null);
                imgSystemStartUp.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgSystemStartUp).Pause()),
                                                   DispatcherPriority.Normal, null);
                lblStatusSystemStartUp.Dispatcher.Invoke((System.Action) (() => lblStatusSystemStartUp.Text = "FIXED"),
                                                         DispatcherPriority.Normal, null);

                imgSystemStartUp.Dispatcher.Invoke(
                    (System.Action)
                    (() =>
                     ImageBehavior.SetAnimatedSource(imgSystemStartUp,
                                                     new BitmapImage(
                                                         new Uri(@"pack://application:,,,/VELVELOR;component/Images/StartupGreen.png")))),
                    DispatcherPriority.Normal, null);
                lblStatusNowScanning.Dispatcher.Invoke((System.Action) (() => lblStatusNowScanning.Content = "P2P SOFTWARE"),DispatcherPriority.Normal,null);
                itemCollection[13] = "NoIssue";
            }
            return count;
        }

        /// <summary>
        /// Adds or removes a value named AppName under the machine-wide Run key, using a separate
        /// handle for the check and for the write. Enabling writes this process's own executable
        /// path under AppName, whatever program that name refers to. Disabling deletes the value of
        /// that name.
        /// </summary>
        public void SetStartup(string AppName, bool enable)
        {
            string runKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // OpenSubKey returns null when the key does not exist, so this method requires the Run
            // key to be present. This first handle is read-only and serves only the existence
            // check.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(runKey);
            if (enable)
            {
                // Only an absent name is written, so enabling twice keeps the value written the
                // first time.
                if (rk.GetValue(AppName) == null)
                {
                    rk.Close();
                    // The read-only handle is closed and a writable one opened just for the write;
                    // without write access to HKLM this call throws.
                    rk = Registry.LocalMachine.OpenSubKey(runKey, true);
                    rk.SetValue(AppName, System.Windows.Forms.Application.ExecutablePath);
                    rk.Close();
                }
                else
                    rk.Close();
            }
            else
            {
                rk.Close();
                rk = Registry.LocalMachine.OpenSubKey(runKey, true);
                // Passing false makes DeleteValue skip a name that is not there, so disabling an
                // entry that is already gone does nothing.
                rk.DeleteValue(AppName, false);
                rk.Close();
            }
        }

        //Windows Update here
        private void WindowsUpdateStatus()
        {
            // Reads the Automatic Updates notification level through WUApiLib COM interop and
            // reports it in slot 3, with slot 14 set to ON. Only the disabled level is changed.
            // Any exception in this try, including one from creating the COM objects or saving the
            // settings, goes to the catch, which still marks the check FIXED.
            try
            {
                lblStatusWindowsUpdate.Dispatcher.Invoke((System.Action) (() => lblStatusWindowsUpdate.Text = "PROCESSING"),
                                                         DispatcherPriority.Normal, null);
                lblStatusNowScanning.Dispatcher.Invoke((System.Action) (() => lblStatusNowScanning.Content = "WINDOWS UPDATE"),DispatcherPriority.Normal,null);
                imgWindowsUpdate.Dispatcher.Invoke(
                    (System.Action)
                    (() =>
                     ImageBehavior.SetAnimatedSource(imgWindowsUpdate,
                                                     new BitmapImage(
                                                         new Uri(
                                                             @"pack://application:,,,/VELVELOR;component/Images/Loading.gif")))),
                    DispatcherPriority.Normal, null);
                // Walks the percentage label from 31 to 40 with no delay between steps, and sets
                // the bar to the same width on every pass. Dispatcher.Invoke waits for each
                // delegate to finish, so the lambda reads i at its current value before the loop
                // moves on.
                for (double i = 31; i <= 40; i++)
                {
                    rectProgressBar.Dispatcher.Invoke((System.Action) (() => rectProgressBar.Width = 121.6),
                                                 DispatcherPriority.Normal, null);
                    // The label shows i after passing it through Clamp with bounds 0 and 100.
                    lblPercentageProgress.Dispatcher.Invoke((System.Action) (() => { lblPercentageProgress.Content = Clamp(i, 0, 100); }),
                                                            DispatcherPriority.Normal, null);
                }
                // Starts the loading GIF set above; it plays while the COM settings are read
                // below.
                imgWindowsUpdate.Dispatcher.Invoke(
                    (System.Action) (() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Play()),
                    DispatcherPriority.Normal, null);
                AllowUIToUpdate();
                lblStatusNowScanning.Dispatcher.Invoke((System.Action) (() => lblStatusNowScanning.Content = "WINDOWS UPDATE"),DispatcherPriority.Normal,null);
                var item = new string[3];
                // Two AutomaticUpdates instances are created: currentUpdates is only read, and
                // changedUpdates is only written and saved.
                var changedUpdates = new WUApiLib.AutomaticUpdates();
                var currentUpdates = new WUApiLib.AutomaticUpdates();
                // Each comparison reads NotificationLevel again from currentUpdates. For example,
                // a level of notify-before-download fails the first two tests and matches the
                // third.
                if (currentUpdates.Settings.NotificationLevel == WUApiLib.AutomaticUpdatesNotificationLevel.aunlNotConfigured)
                {
                   item[0] = "Windows Update Status - Automatic Updates is not configured by the user.";
                    itemCollection[3] = "Windows Update Status - Automatic Updates is not configured by the user.";
                    imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);
                    imgWindowsUpdate.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,new BitmapImage(new Uri(@"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                        DispatcherPriority.Normal, null);
                    itemCollection[14] = "ON";
                }
                else if (currentUpdates.Settings.NotificationLevel == WUApiLib.AutomaticUpdatesNotificationLevel.aunlDisabled)
                {
                    // Only this branch changes the system: it replaces the disabled level with
                    // scheduled installation and saves it. If Save throws, for example without
                    // administrator rights, the counters below are skipped and the catch reports
                    // its own message.
                    changedUpdates.Settings.NotificationLevel = WUApiLib.AutomaticUpdatesNotificationLevel.aunlScheduledInstallation;
                    changedUpdates.Settings.Save();
                    // One problem found and one fixed; RestorePointStatus adds to the same two
                    // counters.
                    fixedCount++;
                    problemCount++;
                    item[0] = "Windows Update Status - Automatic Updates was in the disabled state. It is now turned ON";
                    itemCollection[3] = "Windows Update Status - Automatic Updates was in the disabled state. It is now turned ON";
                    imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);
                    imgWindowsUpdate.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,new BitmapImage(new Uri(@"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                        DispatcherPriority.Normal, null);
                    itemCollection[14] = "ON";
                }
                else if (currentUpdates.Settings.NotificationLevel == WUApiLib.AutomaticUpdatesNotificationLevel.aunlNotifyBeforeDownload)
                {
                    item[0] = "Windows Update Status - Notify before download.";
                    itemCollection[3] = "Windows Update Status - Notify before download.Notify the user before downloading and installing the updates in the system.";
                    imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);
                    imgWindowsUpdate.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,new BitmapImage(new Uri(@"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                        DispatcherPriority.Normal, null);
                    itemCollection[14] = "ON";
                }
                else if (currentUpdates.Settings.NotificationLevel ==
                         WUApiLib.AutomaticUpdatesNotificationLevel.aunlNotifyBeforeInstallation)
                {
                    item[0] = "Windows Update Status - Notify before installation.";
                    itemCollection[3] = "Windows Update Status - Notify before installation.Notify the user before installing any updates in the system.";
                    imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);
                    imgWindowsUpdate.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,
                                                        new BitmapImage(
                                                            new Uri(
                                                                @"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                        DispatcherPriority.Normal, null);
                    itemCollection[14] = "ON";
                }
                else if (currentUpdates.Settings.NotificationLevel ==
                         WUApiLib.AutomaticUpdatesNotificationLevel.aunlScheduledInstallation)
                {
                    item[0] = "Windows Update Status - Scheduled Installation.";
                    itemCollection[3] = "Windows Update Status - Scheduled Installation .Updates are automatically schedulled to be installed in the system.";
                    imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);
                    imgWindowsUpdate.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,
                                                        new BitmapImage(
                                                            new Uri(
                                                                @"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                        DispatcherPriority.Normal, null);
                    itemCollection[14] = "ON";
                }
                else
                {
                    // Any level not matched above lands here and is reported as turned on.
                    item[0] = "Windows Update Status - Automatic Updates are Turned ON";
                    itemCollection[3] = "Windows Update Status - Automatic Updates are Turned ON";
                    imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);

                    imgWindowsUpdate.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,
                                                        new BitmapImage(
                                                            new Uri(
                                                                @"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                        DispatcherPriority.Normal, null);
                    itemCollection[14] = "ON";
                }
                // Runs after whichever branch matched, so every level ends with a grey button and
                // a FIXED label.
                btnWindowsUpdate.Dispatcher.Invoke(
                    (System.Action) (() => btnWindowsUpdate.Background = new SolidColorBrush(Colors.LightGray)),
                    DispatcherPriority.Normal, null);
                lblStatusWindowsUpdate.Dispatcher.Invoke((System.Action) (() => lblStatusWindowsUpdate.Text = "FIXED"),DispatcherPriority.Normal,null);
                AllowUIToUpdate();
            }
            catch (Exception)
            {
                // The failure path writes lstItem[0] and slot 3, and sets slot 14 to ON just as
                // the normal path does, so slot 14 reads ON whether or not the settings could be
                // read.
                lstItem[0] = "The DLL required to collect the windows update requirement is now out of dated. Please update your windows immediately";
                itemCollection[3] = "Windows Update Status - The DLL required to collect the windows update requirement is now out of dated. Please update your windows immediately";
                itemCollection[14] = "ON";
                btnWindowsUpdate.Dispatcher.Invoke(
                    (System.Action) (() => btnWindowsUpdate.Background = new SolidColorBrush(Colors.LightGray)),
                    DispatcherPriority.Normal, null);
                lblStatusWindowsUpdate.Dispatcher.Invoke((System.Action) (() => lblStatusWindowsUpdate.Text = "FIXED"),DispatcherPriority.Normal,null);
                // Pauses the loading GIF and then swaps in the green image, the same as the normal
                // path. The scanning label is left at WINDOWS UPDATE.
                imgWindowsUpdate.Dispatcher.Invoke((System.Action)(() => ImageBehavior.GetAnimationController(imgWindowsUpdate).Pause()),
                                                   DispatcherPriority.Normal, null);
                imgWindowsUpdate.Dispatcher.Invoke(
                    (System.Action)
                    (() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate,
                                                    new BitmapImage(
                                                        new Uri(
                                                            @"pack://application:,,,/VELVELOR;component/Images/WindowsUpdateGreen.png")))),
                    DispatcherPriority.Normal, null);
            }
        }

        //Restore Point for windows
        private void RestorePointStatus()
        {
            // Checks through WMI whether a system restore point was created today, and creates one
            // described as CheckPoint if not. Slot 4 receives the message and slot 15 receives
            // NoIssues or Issues. Creating a point also adds one to both fixedCount and
            // problemCount.
            lblStatusSystemRestore.Dispatcher.Invoke((System.Action) (() => lblStatusSystemRestore.Text = "PROCESSING"),
                                                     DispatcherPriority.Normal, null);
            lblStatusNowScanning.Dispatcher.Invoke((System.Action) (() => lblStatusNowScanning.Content = "SYSTEM RESTORE"),DispatcherPriority.Normal,null);
            imgSystemRestore.Dispatcher.Invoke(
                (System.Action)
                (() => ImageBehavior.SetAnimatedSource(imgSystemRestore,
                                                new BitmapImage(
                                                    new Uri(@"pack://application:,,,/VELVELOR;component/Images/Loading.gif"))
                    )), DispatcherPriority.Normal, null);
            // Ten steps of 125 ms each take the label from 41 to 50 in about 1.25 seconds.
            // Thread.Sleep blocks the calling thread, so running this on the window's own thread
            // would freeze the window for that time.
            for (double i = 41; i <= 50; i++)
            {
                Thread.Sleep(TimeSpan.FromMilliseconds(125));
                rectProgressBar.Dispatcher.Invoke((System.Action) (() => rectProgressBar.Width = 152),
                                             DispatcherPriority.Normal, null);
                lblPercentageProgress.Dispatcher.Invoke((System.Action) (() => { lblPercentageProgress.Content = Clamp(i, 0, 100); }),
                                                        DispatcherPriority.Normal, null);
            }
            imgSystemRestore.Dispatcher.Invoke(
                (System.Action) (() => ImageBehavior.GetAnimationController(imgSystemRestore).Play()),
                DispatcherPriority.Normal, null);
            AllowUIToUpdate();
            lblStatusNowScanning.Dispatcher.Invoke((System.Action) (() => lblStatusNowScanning.Content = "SYSTEM RESTORE"),DispatcherPriority.Normal,null);
            var item = new string[3];
            // Binds to the SystemRestore class in the root\default WMI namespace, where each
            // instance is one restore point. These two statements sit outside the try, so errors
            // raised by them reach the caller, not the catch below.
            var pc = new ManagementClass(@"\\.\root\default", "systemrestore", new ObjectGetOptions());
            var moc = pc.GetInstances();
            try
            {
                // TryParseExact overwrites this on every pass, so it only ever holds the date of
                // the point being examined.
                DateTime creationTime = new DateTime();
                // Becomes 1 at the first point dated today. The remaining points are still
                // enumerated and parsed, but no longer compared.
                int flag = 0;
                foreach (ManagementObject mo in moc)
                {
                    // CreationTime is a WMI datetime string of 25 characters, in the form
                    // yyyymmddHHMMSS.mmmmmm followed by a sign and three offset digits. Length-21
                    // keeps the first 4 characters (the year). Substring(4, 2) gives the month and
                    // Substring(6, 2) gives the day. Together they build "MM-dd-yyyy"; for
                    // example, "yyyy" "mm" "dd" becomes "mm-dd-yyyy". Any other length shifts
                    // these cuts.
                    var creationTimeText = mo["CreationTime"].ToString();
                    var year = creationTimeText.Substring(0, creationTimeText.Length - 21);
                    var month = creationTimeText.Substring(4, creationTimeText.Length - 23);
                    var day = creationTimeText.Substring(6, creationTimeText.Length - 23);
                    var creationDateText = month + "-" + day + "-" + year;
                    // The text is parsed in that fixed order, whatever the current culture. If the
                    // parse fails, creationTime becomes DateTime.MinValue, so that point never
                    // matches today.
                    DateTime.TryParseExact(creationDateText, "MM-dd-yyyy", System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out creationTime);
                    // Both dates are formatted with the same pattern under the current culture, so
                    // the separator matches on both sides. Only day, month and year are compared;
                    // time of day is dropped.
                    DateTime dCurrentDate = DateTime.Now;
                    string CurrentDate = dCurrentDate.ToString("MM/dd/yyyy");
                    string InputDate = creationTime.ToString("MM/dd/yyyy");
                    if (flag == 0)
                    {
                        if (InputDate == CurrentDate)
                        {
                            flag += 1;
                            item[0] = "Restore Point Daily Status - Restore point was created today.";
                            itemCollection[4] = "Restore Point Daily Status - Restore point was created today.";
                            itemCollection[15] = "NoIssues";
                            btnSystemRestore.Dispatcher.Invoke(
                                (System.Action)
                                (() => btnSystemRestore.Background = new SolidColorBrush(Colors.LightGray)),
                                DispatcherPriority.Normal, null);
                            lblStatusSystemRestore.Dispatcher.Invoke(
                                (System.Action) (() => lblStatusSystemRestore.Text = "FIXED"), DispatcherPriority.Normal,null);
                            imgSystemRestore.Dispatcher.Invoke(
                                (System.Action)
                                (() => ImageBehavior.SetAnimatedSource(imgSystemRestore,
                                                                new BitmapImage(
                                                                    new Uri(
                                                                        @"pack://application:,,,/VELVELOR;component/Images/SystemRestoreGreen.png"))
                                    )), DispatcherPriority.Normal, null);
                        }
                    }
                }

                // A flag still at 0 means no point matched today. That includes a machine with no
                // restore points at all, since an empty collection never enters the loop.
                if (flag == 0)
                {
                    // The messages below are set only after CreateRestorePoint returns. If it
                    // throws, the catch runs instead and the counters are not incremented.
                    CreateRestorePoint("CheckPoint");
                    item[0] = "Restore Point Daily Status - Restore point was not created today.Restore Point was successfully created.";
                    itemCollection[4] = "Restore Point Daily Status - Restore point was not created today.Restore Point was successfully created.";
                    itemCollection[15] = "Issues";

                    btnSystemRestore.Dispatcher.Invoke(
                        (System.Action)
                        (() => btnSystemRestore.Background = new SolidColorBrush(Colors.LightGray)),
                        DispatcherPriority.Normal, null);
                    lblStatusSystemRestore.Dispatcher.Invoke(
                        (System.Action) (() => lblStatusSystemRestore.Text = "FIXED"), DispatcherPriority.Normal,null);
                    imgSystemRestore.Dispatcher.Invoke(
                        (System.Action)
                        (() => ImageBehavior.SetAnimatedSource(imgSystemRestore,
                                                        new BitmapImage(
                                                            new Uri(
                                                                @"pack://application:,,,/VELVELOR;component/Images/SystemRestoreGreen.png")))),
                        DispatcherPriority.Normal, null);
                    fixedCount++;
                    problemCount++;
                }
                // Marks the end of the whole scan; no later check label is set in this file.
                lblStatusNowScanning.Dispatcher.Invoke(
                    (System.Action) (() => lblStatusNowScanning.Content = "SCANNING COMPLETED"),DispatcherPriority.Normal,null);
                AllowUIToUpdate();
            }
            catch (Exception ex)
            {
                // BeginInvoke queues the message box without waiting, so this thread goes on
                // updating the controls while the box is open.
                this.Dispatcher.BeginInvoke((System.Action) (() => System.Windows.MessageBox.Show(ex.ToString())));
                btnSystemRestore.Dispatcher.Invoke(
                    (System.Action) (() => btnSystemRestore.Background = new SolidColorBrush(Colors.LightGray)),
                    DispatcherPriority.Normal, null);
                lblStatusSystemRestore.Dispatcher.Invoke((System.Action) (() => lblStatusSystemRestore.Text = "FIXED"),DispatcherPriority.Normal,null);
                item[0] = "Restore Point Status - Scanner is not able to track the status of System Restore.";
                itemCollection[4] = "Restore Point Status - Scanner is not able to track the status of System Restore.";
                // A failure is recorded as Issues in slot 15 but leaves fixedCount and
                // problemCount unchanged.
                itemCollection[15] = "Issues";
                imgSystemRestore.Dispatcher.Invoke(
                    (System.Action)
                    (() => ImageBehavior.SetAnimatedSource(imgSystemRestore,
                                                    new BitmapImage(
                                                        new Uri(
                                                            @"pack://application:,,,/VELVELOR;component/Images/SystemRestoreGreen.png")))),
                    DispatcherPriority.Normal, null);
                lblStatusNowScanning.Dispatcher.Invoke(
                    (System.Action) (() => lblStatusNowScanning.Content = "SCANNING COMPLETED"),DispatcherPriority.Normal,null);
            }
        }

    }
}
