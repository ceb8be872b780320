using System;

namespace VELVELOR
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Media.Animation;
    using System.Net;
    using System.Linq;
    using System.Threading;
    using System.Windows.Threading;
    using System.Windows.Media.Imaging;
    using NUnit.Framework;
    using NetInventory;
    using Microsoft.Win32;
    using WpfAnimatedGif;
    using System.Net.NetworkInformation;
    using System.Management;



    /// <summary>
    /// Interaction logic for Optimizer.xaml
    /// </summary>
    public partial class Optimizer : Window
    {
        #region BlockActionsDuringAbort

        private void BlockActionsDuringAbort()
        {
            imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgFirewallStatus, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Firewall.png"))), DispatcherPriority.Normal);


            imgJunkFileCleanUp.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgJunkFileCleanUp, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/JunkFileCleanUp.png"))), DispatcherPriority.Normal);

            imgSystemStartUp.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgSystemStartUp, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/startup.png"))), DispatcherPriority.Normal);

            imgWindowsUpdate.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgWindowsUpdate, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/WindowsUpdate.png"))), DispatcherPriority.Normal);

            imgSystemRestore.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgSystemRestore, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/SystemRestore.png"))), DispatcherPriority.Normal);

            imgCpuUsage.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgCpuUsage, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/CPUUsage.png"))), DispatcherPriority.Normal);

            imgMemoryCheck.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgMemoryCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/SystemMemoryCheck.png"))), DispatcherPriority.Normal);

            imgBrowserCheck.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgBrowserCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/BrowserCheck.png"))), DispatcherPriority.Normal);

            imgRegistryOptimizer.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgRegistryOptimizer, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/P2PSoftware.png"))), DispatcherPriority.Normal);

            imgDriverUpdateList.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgDriverUpdateList, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/DriverUpdateList.png"))), DispatcherPriority.Normal);

            btnAbort.Dispatcher.Invoke(() => btnAbort.Visibility = Visibility.Hidden, DispatcherPriority.Normal);//abort
            btnScan.Dispatcher.Invoke(() => btnScan.Visibility = Visibility.Visible, DispatcherPriority.Normal);



        }
        #endregion

        #region ActionDuringAbort

        /// <summary>
        /// Called by btnAbort_Click on the UI thread: the progress goes back to zero, the check
        /// statuses are cleared and the "now scanning" labels hidden.
        /// </summary>
        private void ActionDuringAbort()
        {
            rectProgressBar.Width = 0;
            lblPercentageProgress.Content = GetProgressBarValue(0);
            lblStatusFirewall.Text = string.Empty;
            lblStatusJunkFileCleanUp.Text = string.Empty;
            lblStatusSystemStartUp.Text = string.Empty;
            lblStatusWindowsUpdate.Text = string.Empty;
            lblStatusSystemRestore.Text = string.Empty;
            lblStatusCPUUsage.Text = string.Empty;
            lblStatusMemoryCheck.Text = string.Empty;
            lblStatusBrowserCheck.Text = string.Empty;
            lblStatusRegistryOptimizer.Text = string.Empty;
            lblStatusDriversUpdateList.Text = string.Empty;
            lblNowScanning.Visibility = Visibility.Hidden;
            lblStatusNowScanning.Visibility = Visibility.Hidden;
        }
        #endregion

        #region ReturnProgressBar

        private string GetProgressBarValue(double progress)
        {

            double maxValue = 100.0;
            double value = progress / maxValue * 100;
            value = Math.Round(value, 2);
            return value + " %";


        }
        #endregion

        #region Clamp

        /// <summary>
        /// The value limited to the range from min to max.
        /// </summary>
        private static double Clamp(double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
        #endregion

        #region UIUpdate

        public void AllowUIToUpdate()
        {
            DispatcherFrame frame = new DispatcherFrame();
            //Continue
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render, (DispatcherOperationCallback)delegate (object parameter)
            {
                frame.Continue = false;
                return null;
            }, null);
            Dispatcher.PushFrame(frame);
        }
        #endregion

        #region FirewallStatus

        public void FirewallStatus()
        {
            lblStatusFirewall.Dispatcher.Invoke(() => lblStatusFirewall.Text = "PROCESSING", DispatcherPriority.Normal);
            lblStatusNowScanning.Dispatcher.Invoke(() => lblStatusNowScanning.Content = "FIREWALL", DispatcherPriority.Normal);
            imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgFirewallStatus, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif"))), DispatcherPriority.Normal);
            imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.GetAnimationController(imgFirewallStatus).Play(), DispatcherPriority.Normal);

            //Assigning the progressbar value without blocking the thread
            //---Start----

            for (double i = 1; i <= 10; i++)
            {

                System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(125));
                rectProgressBar.Dispatcher.Invoke(() => rectProgressBar.Width = 30.4, DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(() => lblPercentageProgress.Content = GetProgressBarValue(i), DispatcherPriority.Normal);


            }
            //---End----
            //To Ensure the Static Text is Updated alongside the progress	
            AllowUIToUpdate();

            lblStatusNowScanning.Dispatcher.Invoke(() => lblStatusNowScanning.Content = "JUNK FILE CLEAN UP", DispatcherPriority.Normal);

            //Firewall Status
            Type objectType = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            dynamic firewallManager = Activator.CreateInstance(objectType);//C#4 Dynamic Typing enabled

            if ((bool)firewallManager.LocalPolicy.CurrentProfile.FirewallEnabled == true)
            {
                lstItem[0] = "Firewall Status - Firewall is turned ON. Your System is protected from outside threats.";
                itemCollection[0] = "Firewall Status -Firewall is turned ON. Your System is protected from outside threats.";
                imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.GetAnimationController(imgFirewallStatus).Pause(), DispatcherPriority.Normal);
                //---Issue resolved---
                imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgFirewallStatus, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/FirewallGreen.png"))), DispatcherPriority.Normal);

                itemCollection[11] = "FirewallON";

            }
            else
            {
                firewallManager.LocalPolicy.CurrentProfile.FirewallEnabled = true;

                lstItem[0] = "Firewall Status - Firewall was in the OFF state,now it is turned ON.Your System is protected from outside threats.";
                itemCollection[0] = "Firewall Status - Firewall Status - Firwall was in the OFF State.It is turned ON .Your System is protected from outside threats.";
                imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.GetAnimationController(imgFirewallStatus).Pause(), DispatcherPriority.Normal);
                //---Issue resolved---
                imgFirewallStatus.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgFirewallStatus, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/FirewallGreen.png"))), DispatcherPriority.Normal);

                fixedCount++;
                problemCount++;
                itemCollection[11] = "FirewallOFF";
            }

            btnFirewallStatus.Dispatcher.Invoke(() => btnFirewallStatus.Background = new SolidColorBrush(Colors.LightGray), DispatcherPriority.Normal);
            lblStatusFirewall.Dispatcher.Invoke(() => lblStatusFirewall.Text = "FIXED", DispatcherPriority.Normal);
            //To Ensure the Static Text is Updated alongside the progress	
            AllowUIToUpdate();

        }

        #endregion



        #region TempFileCleanUp

        private void TempFileCleanUp()
        {
            lblStatusJunkFileCleanUp.Dispatcher.Invoke(() => lblStatusJunkFileCleanUp.Text = "PROCESSING", DispatcherPriority.Normal);
            lblStatusNowScanning.Dispatcher.Invoke(() => lblStatusNowScanning.Content = "JUNK FILE CLEANUP", DispatcherPriority.Normal);
            imgJunkFileCleanUp.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgJunkFileCleanUp, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif"))), DispatcherPriority.Normal);
            imgJunkFileCleanUp.Dispatcher.Invoke(() => ImageBehavior.GetAnimationController(imgJunkFileCleanUp).Play(), DispatcherPriority.Normal);
            //Assigning the progressbar value without blocking the thread
            //---Start----

            //Junk File CleanUp			
            for (double i = 11; i <= 20; i++)
            {

                System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(125));
                rectProgressBar.Dispatcher.Invoke(() => rectProgressBar.Width = 60.8, DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(() => lblPercentageProgress.Content = GetProgressBarValue(i), DispatcherPriority.Normal);


            }
            //--End---
            //To Ensure the Static Text is Updated alongside the progress	
            AllowUIToUpdate();

            lblStatusNowScanning.Dispatcher.Invoke(() => lblStatusNowScanning.Content = "SYSTEM STARTUP", DispatcherPriority.Normal);

            CleanTemporaryFolders();
            AllowUIToUpdate();

        }
        #endregion

        #region CleanTemporaryFolders

        private void CleanTemporaryFolders()
        {
            lstItem[0] = " System contained lots of junk files which are not used by any of the process is cleared from the system";

            itemCollection[1] = "System contained lots of junk files which are not used by any of the process is cleared from the system";
            itemCollection[12] = "JunkFileCleaned";

            /* Clean up the Temp Folder*/
            TempFiles();


            btnJunkFileCleanUp.Dispatcher.Invoke(() => btnJunkFileCleanUp.Background = new SolidColorBrush(Colors.LightGray), DispatcherPriority.Normal);
            imgJunkFileCleanUp.Dispatcher.Invoke(() => ImageBehavior.GetAnimationController(imgJunkFileCleanUp).Pause(), DispatcherPriority.Normal);
            lblStatusJunkFileCleanUp.Dispatcher.Invoke(() => lblStatusJunkFileCleanUp.Text = "FIXED", DispatcherPriority.Normal);

            imgJunkFileCleanUp.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgJunkFileCleanUp, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/JunkFileCleanUpGreen.png"))), DispatcherPriority.Normal);



        }
        #endregion

        #region Temp File

        private void TempFiles()
        {
            string tempFolder = Environment.ExpandEnvironmentVariables(@"%TEMP%");

            EmptyFolderContents(tempFolder);
        }
        #endregion


        #region EmptyFolderContents

        //In order to clean the temp folder , we need to clean the file contents in the temp folder.
        private void EmptyFolderContents(string folderName)
        {

            int deletecount = 0;
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(folderName);
            System.IO.DirectoryInfo[] directories = directoryInfo.GetDirectories();
            long filesize = 0;
            long filesizecount = 0;
            string filelocation = string.Empty;
            string[] itemArray = new string[4];
            string timeString = string.Empty;

            foreach (System.IO.DirectoryInfo directory in directories)
            {
                try
                {
                    itemArray[0] = directory.Name;
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(itemArray);

                    timeString = directory.CreationTime.ToString();
                    filelocation = directory.Name;
                    if (Directory.Exists(directory.FullName))
                    {
                        deletecount++;
                        Directory.Delete(directory.FullName, true);
                        junkFileCleanup.Add(item.Text);
                    }
                }
                catch (Exception)
                {

                }
            }

            System.IO.FileInfo[] files = directoryInfo.GetFiles();
            foreach (System.IO.FileInfo file in files)
            {
                try
                {
                    itemArray[0] = file.Name;
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(itemArray);
                    filelocation = file.Name;
                    filesize = file.Length;
                    filesizecount = filesizecount + filesize;
                    if (File.Exists(file.FullName))
                    {
                        deletecount++;
                        File.Delete(file.FullName);
                        junkFileCleanup.Add(item.Text);
                    }
                }
                catch (Exception)
                {

                }
            }

            if (deletecount != 0)
            {
                itemCollection[28] = deletecount.ToString();
                fixedCount = fixedCount + deletecount;
                problemCount = problemCount + deletecount;
            }
            else
            {
                fixedCount = fixedCount + deletecount;
                problemCount = problemCount + deletecount;
            }
        }
        #endregion


        #region StartUpTrend

        private void SystemStartUp()
        {
            lblStatusSystemStartUp.Dispatcher.Invoke(() => lblStatusSystemStartUp.Text = "PROCESSING", DispatcherPriority.Normal);
            lblStatusNowScanning.Dispatcher.Invoke(() => lblStatusNowScanning.Content = "SYSTEM STARTUP", DispatcherPriority.Normal);
            imgSystemStartUp.Dispatcher.Invoke(() => ImageBehavior.SetAnimatedSource(imgSystemStartUp, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif"))), DispatcherPriority.Normal);
            imgSystemStartUp.Dispatcher.Invoke(() => ImageBehavior.GetAnimationController(imgSystemStartUp).Play(), DispatcherPriority.Normal);
            //Assigning the progressbar value without blocking the thread
            //---Start----

            for (double i = 21; i <= 30; i++)
            {

                System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(125));
                rectProgressBar.Dispatcher.Invoke(() => rectProgressBar.Width = 91.2, DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(() => lblPercentageProgress.Content = GetProgressBarValue(i), DispatcherPriority.Normal);


            }

            lblStatusNowScanning.Dispatcher.Invoke(() => lblStatusNowScanning.Content = "SYSTEM STARTUP", DispatcherPriority.Normal);
            TestGetRegistryKeyValuesHKCU();
            AllowUIToUpdate();
        }
        #endregion


        #region Get the System Startup Details - HKCU Info for Current User
        [Test]
        public void TestGetRegistryKeyValuesHKCU()
        {
            ArrayList residueListContent = null;
            RegistryReader.GetRegistryKey(Dns.GetHostName(), @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Run", null, 500, out residueListContent);
            ShowCurrentUserPrograms(residueListContent);
        }
        #endregion

    }
}
