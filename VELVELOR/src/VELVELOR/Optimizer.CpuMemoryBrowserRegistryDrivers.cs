/*
 * Runs the later steps of a system scan in a WPF window and records what each step finds.
 * CPUUsage, MemoryCheck, BrowserCheck, RegistryOptimizer and DriversUpdateList each follow one
 * pattern: mark their row as processing, move the shared progress bar and percentage label, run a
 * worker method, then pause the row's animation and show a green static image. Their label ranges
 * fit together as 51–60, 61–70, 71–80, 81–90 and 91–100, and the bar widths are those shares of
 * 304. The worker methods write into shared lists, shared counters and the itemCollection array.
 * The three Bind methods then copy indexes 0 to 28 of an array into a new result or settings
 * object.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Threading;
using VELVELOR;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;
using System.Windows.Media.Imaging;
using WpfAnimatedGif;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Xml.Serialization;
using WUApiLib;
  
namespace VELVELOR
{
    /// <summary> 
    /// Interaction logic for Optimizer.xaml
    /// </summary> 
    public partial class Optimizer : Window
    {                  
        /// <summary>
        /// CREATE NEW SYSTEM RESTORE POINT
        /// </summary>
        /// <param name="description"></param>
        private void CreateRestorePoint(string description)
        {
            // Asks WMI to create a restore point with the given description; any failure, such as
            // System Restore being off or too few rights, is caught and ignored, so the caller
            // gets no sign of whether a point was made.
            try
            {
               // The SystemRestore WMI class lives in the root\default namespace, not in
               // root\cimv2, so the scope has to name that namespace.
               ManagementScope ms = new ManagementScope("\\\\localhost\\root\\default");
               ManagementPath mp = new ManagementPath("SystemRestore");
               ObjectGetOptions opt = new ObjectGetOptions();
               // CreateRestorePoint is a static WMI method, so it is called on the class object
               // rather than on an instance.
               ManagementClass mc = new ManagementClass(ms, mp, opt);
               
               //Obtain in-parameters for the method
               ManagementBaseObject inParams = mc.GetMethodParameters("CreateRestorePoint");
               
               //Add the input parameters.
               inParams["Description"] = description;
               inParams["RestorePointType"] = 12; // APPLICATION_INSTALL
               inParams["EventType"] = 100; // BEGIN_SYSTEM_CHANGE
               
               //Execute the method.
               mc.InvokeMethod("CreateRestorePoint", inParams, null);   
            }
            catch(Exception) 
            { 
            }
        }
 
        /// <summary>
        /// Each UI change goes through the control's Dispatcher.Invoke, which waits for the change
        /// to finish, so this step can run off the UI thread while it blocks on sampling. The
        /// process list is loaded before the CPU sample is taken.
        /// </summary>
        private void CPUUsage()
        {
              // The status text goes to PROCESSING first and becomes FIXED only after both worker
              // calls return.
              lblStatusCPUUsage.Dispatcher.Invoke(new Action(() => lblStatusCPUUsage.Text = "PROCESSING"), DispatcherPriority.Normal);
              
              /*Sets the Style for the current step Processing*/
              lblStatusNowScanning.Dispatcher.Invoke(new Action(() => lblStatusNowScanning.Content = "CPU USAGE"), DispatcherPriority.Normal);
              // The loading GIF is set before the progress loop and started afterwards, so it
              // shows its first frame while the bar moves.
              imgCpuUsage.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgCpuUsage, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif")))), DispatcherPriority.Normal);

              
            /*Initailize the Rectangle Control and Percentage label*/
            // Because Invoke is synchronous, each lambda reads the loop variable i before the next
            // iteration changes it. A switch to BeginInvoke would show later values.
            for (double i = 51; i <= 60; i++)
            {
                // 182.4 is 304 × 0.6, the bar width for the 60% that ends this step; the loop sets
                // the same width on each pass while only the label changes.
                rectProgressBar.Dispatcher.Invoke(new Action(() => rectProgressBar.Width = 182.4), System.Windows.Threading.DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(new Action(() => lblPercentageProgress.Content = i + "%"),
                    System.Windows.Threading.DispatcherPriority.Normal);
            }

            // GetAnimationController returns the controller for the source set above, so Play must
            // come after SetAnimatedSource.
            imgCpuUsage.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgCpuUsage).Play()), DispatcherPriority.Normal);

            /*Load all Running Process before monitoring CPU Usage*/
            LoadAllProcessesOnStartup();          

            /*Check For the CPU Percentage*/
            CPUUsagePercentage();

            // Called between the worker calls and the final styling, so the finishing UI changes
            // come after the sampling.
            AllowUIToUpdate();

            /*Setting The GUI background for Complete*/
            btnCpuUsage.Dispatcher.Invoke(new Action(() => btnCpuUsage.Background = new SolidColorBrush(Colors.LightGray)), DispatcherPriority.Normal); 
            // The animation is paused before its source is swapped for the green PNG that marks
            // the step as done.
            imgCpuUsage.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgCpuUsage).Pause()), DispatcherPriority.Normal);
            lblStatusCPUUsage.Dispatcher.Invoke(new Action(() => lblStatusCPUUsage.Text = "FIXED"), DispatcherPriority.Normal);
            imgCpuUsage.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgCpuUsage, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/CPUUsageGreen.png")))), DispatcherPriority.Normal);
            // Slots 23 and 24 hold this step's title and key; slot 27, the measured percentage, is
            // filled by CPUUsagePercentage. All three are copied out later by the Bind methods.
            itemCollection[23] = "CPU Usage Status "; 
            itemCollection[24] = "RemovedCPUProcess"; 
            AllowUIToUpdate();
        }

        /// <summary>
        /// CPU USAGE
        /// </summary>
        private void CPUUsagePercentage()
        {
            // Takes two samples of the total processor time counter. A rate counter gives 0 on its
            // first NextValue, so only the second reading, taken after a pause, is kept.
            try
            {
                // The _Total instance sums all logical processors, so the value is the
                // machine-wide share of CPU time.
                PerformanceCounter _counter = new PerformanceCounter();
                _counter.CategoryName = "Processor";
                _counter.CounterName = "% Processor Time";
                _counter.InstanceName = "_Total";

                PerformanceCounter ramCounter = new PerformanceCounter("Memory", "Available MBytes");

                // This first call only sets the baseline that the next reading is measured
                // against.
                float usage = _counter.NextValue();       

                // The 500 ms wait is the interval the second sample averages over; a much shorter
                // gap gives an unsteady value.
                Thread.Sleep(TimeSpan.FromMilliseconds(500));
                // The counters go up after the wait but before the second read, so they stay
                // unchanged only if building the counter or taking the first sample throws.
                fixedCount++;
                problemCount++;
                double _checkCPUUsage = Convert.ToDouble(_counter.NextValue());
                // For example, a reading of 37.4567 becomes 37.46 here, and slot 27 becomes
                // "37.46%".
                _checkCPUUsage = Math.Round(_checkCPUUsage, 2);
                itemCollection[27] = (_checkCPUUsage + "%");
                // The counters are disposed only on the success path; if an earlier line throws,
                // the catch does not reach these calls.
                _counter.Dispose();
                ramCounter.Dispose();
            }
            catch (Exception)
            {
                // The catch only queues an empty action on the dispatcher, so on failure slot 27
                // keeps whatever it held before.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                }), new object[] {});
            }
        }

        /// <summary>
        /// Same pattern as the CPU step, for the 61–70% range. GetProcess fills runningProcess with
        /// the larger processes, and then the counters and slots 25 and 26 are set.
        /// </summary>
        private void MemoryCheck()
        {
            /*Sets the Style for the current step Processing*/
            lblStatusMemoryCheck.Dispatcher.Invoke(new Action(() => lblStatusMemoryCheck.Text = "PROCESSING"), DispatcherPriority.Normal);

            /*Sets The Current Process Information*/
            lblStatusNowScanning.Dispatcher.Invoke(new Action(() => lblStatusNowScanning.Content = "MEMORY CHECK"), DispatcherPriority.Normal);
            imgMemoryCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgMemoryCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif")))), DispatcherPriority.Normal);

            /*Update the Rectangle Control */
            // Each step advances the label by ten points, here 61 to 70, and the bar to its share
            // of 304: 304 × 0.7 = 212.8.
            for (double i = 61; i <= 70; i++)
            {
                // Ten passes of 125 ms hold this step on screen for about 1.25 s.
                Thread.Sleep(TimeSpan.FromMilliseconds(125));
                rectProgressBar.Dispatcher.Invoke(new Action(() => rectProgressBar.Width = 212.8), System.Windows.Threading.DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(new Action(() => lblPercentageProgress.Content = i + "%"),
                    System.Windows.Threading.DispatcherPriority.Normal);
            }
            // The animation starts only after the loop, so it runs while GetProcess walks every
            // process.
            imgMemoryCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgMemoryCheck).Play()), DispatcherPriority.Normal); 
             
            /** Check For High Memory Usage and Show the Processes whcih are using Higher Memory ---- >  50 MB */
            GetProcess();
            // Runs after GetProcess and before the styling, as in the CPU step.
            AllowUIToUpdate();
            btnMemoryCheck.Dispatcher.Invoke(new Action(() => btnMemoryCheck.Background = new SolidColorBrush(Colors.LightGray)), DispatcherPriority.Normal);
            imgMemoryCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgMemoryCheck).Pause()), DispatcherPriority.Normal);
            lblStatusMemoryCheck.Dispatcher.Invoke(new Action(() => lblStatusMemoryCheck.Text = "FIXED"), DispatcherPriority.Normal);
            imgMemoryCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgMemoryCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/SystemMemoryCheckGreen.png")))), DispatcherPriority.Normal);
            // Unlike the CPU step, the counters here go up after the work, so they rise even if
            // every process was skipped.
            fixedCount++;
            problemCount++;

            // Slot 25 holds the title and slot 26 the key for this step in the result arrays.
            itemCollection[25] = "Memory Check Status" ;
            itemCollection[26] = "MemoryCheckStatus";
            
            AllowUIToUpdate();
        }
        /// <summary>
        /// Sets Process
        /// </summary>
        private void GetProcess()
        {
            //Get all the Process Running on System
            Process[] AllProcess = Process.GetProcesses();
             
            // One array is reused for every process. ListViewItem takes its Text from the first
            // element at the moment it is built, so a later overwrite does not change the text
            // already added.
            string[] row = { "", "" ,""};
            for (int i = 0; i < AllProcess.Length; i++)
            {
                try
                {
                    // WorkingSet64 is in bytes, so this gives kilobytes; for example, 104,857,600
                    // bytes gives 102,400 KB.
                    long physicalMemoryUsage = AllProcess[i].WorkingSet64 / 1024;

                    // 50,000 KB is about 49 MB. A process at 102,400 KB passes, and one at exactly
                    // 50,000 KB does not, since the test is strict.
                    if (physicalMemoryUsage > 50000)//50 MB
                    {
                        // The number added is the paged system memory size in bytes, not the
                        // working set used in the test above.
                        row[0] = AllProcess[i].ProcessName + " -  " + AllProcess[i].PagedSystemMemorySize64.ToString(); 
                        row[1] = AllProcess[i].PagedSystemMemorySize64.ToString();
                        ListViewItem listItem = new ListViewItem(row);
                        // Only the row[0] text reaches runningProcess. A process that exits or
                        // denies access throws inside the try and is skipped, so the list can be
                        // shorter than the process count.
                        runningProcess.Add(listItem.Text);
                    }
                    else
                    {

                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Adds to cpuRunningProcess the name of each process with more than two whole minutes of
        /// CPU time, except two names that are excluded.
        /// </summary>
        public void LoadAllProcessesOnStartup()
        {
            Process[] AllProcess = Process.GetProcesses();
            for (int i = 0; i < AllProcess.Length; i++)
            {
                try
                {
                    string[] row = { "", "", "" };
                    string[] row1 = { "", "", "", "", "" };
                    // StartTime and TotalProcessorTime throw for processes the caller cannot open;
                    // the throw skips the whole iteration, so such a process is never tested.
                    row1[0] = AllProcess[i].ProcessName + " - " + AllProcess[i].StartTime.ToString() + " - " + AllProcess[i].TotalProcessorTime.Duration().Minutes + " Min " + AllProcess[i].TotalProcessorTime.Duration().Seconds + " Sec ";
                    row[0] = AllProcess[i].ProcessName;
                    row[1] = AllProcess[i].Id.ToString();
                    // The min variable holds the whole minutes of CPU time used as the test value
                    // below.
                    int min = 0;

                    // TotalMinutes counts the whole CPU time, so 1 h 1 min gives 61.
                    min = (int)AllProcess[i].TotalProcessorTime.Duration().TotalMinutes;

                    string processName = AllProcess[i].ProcessName; 

                    // The item's Text is row[0], the bare process name, without the id in row[1].
                    ListViewItem _checkProcess = new ListViewItem(row);

                        // The cast cuts off the fraction: 2 min 59 s gives 2.98, then 2, and is
                        // left out, while 3 min 0 s gives 3 and is added.
                        if (min > 2)
                        {
                            // The name test is exact and case-sensitive, so only these two
                            // spellings are kept out of the list.
                            if (processName != "VELVELOR" && processName != "PCO")
                            {
                                // Nothing clears the list here, so calling the method again adds
                                // the same names a second time.
                                cpuRunningProcess.Add(_checkProcess.Text);
                            }
                        } 
                }
                catch (Exception)
                { }
            } 
        }

        /// <summary>
        /// BROWSER CHECK
        /// </summary>
        private void BrowserCheck()
        {
            // The try covers the UI steps as well as BrowserSecuritySettings, so an exception from
            // any of them lands in the catch.
            try
            {
                lblStatusBrowserCheck.Dispatcher.Invoke(new Action(() => lblStatusBrowserCheck.Text = "PROCESSING"), DispatcherPriority.Normal);

                /*Sets The Current Process Information*/
                lblStatusNowScanning.Dispatcher.Invoke(new Action(() => lblStatusNowScanning.Content = "BROWSER CHECK"), DispatcherPriority.Normal);
                imgBrowserCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgBrowserCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif")))), DispatcherPriority.Normal);
                 
                // 243.2 is 304 × 0.8, the width for the 80% that ends this step; ten passes of 125
                // ms take about 1.25 s.
                for (double i = 71; i <= 80; i++)
                {
                    Thread.Sleep(TimeSpan.FromMilliseconds(125));
                    rectProgressBar.Dispatcher.Invoke(new Action(() => rectProgressBar.Width = 243.2), System.Windows.Threading.DispatcherPriority.Normal);
                    lblPercentageProgress.Dispatcher.Invoke(new Action(() => lblPercentageProgress.Content = i + "%"),
                        System.Windows.Threading.DispatcherPriority.Normal);
                }
                imgBrowserCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgBrowserCheck).Play()), DispatcherPriority.Normal);

                // This call does the browser work, and its results go to browserSecuritySettings,
                // the list the catch also writes to.
                this.BrowserSecuritySettings();
                AllowUIToUpdate();
                btnBrowserCheck.Dispatcher.Invoke(new Action(() => btnBrowserCheck.Background = new SolidColorBrush(Colors.LightGray)), DispatcherPriority.Normal);
                imgBrowserCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgBrowserCheck).Pause()), DispatcherPriority.Normal);
                lblStatusBrowserCheck.Dispatcher.Invoke(new Action(() => lblStatusBrowserCheck.Text = "FIXED"), DispatcherPriority.Normal);
                imgBrowserCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgBrowserCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/BrowserCheckGreen.png")))), DispatcherPriority.Normal);
                AllowUIToUpdate();
            }
            catch (Exception) 
            {
                // On any exception a fixed message is added, and the row is still set to FIXED
                // with the green image. The catch leaves out the final AllowUIToUpdate that the
                // success path calls.
                browserSecuritySettings.Add("The DLL required to collect the browser update is out of dated. Please update your windows immediately");

                btnBrowserCheck.Dispatcher.Invoke(new Action(() => btnBrowserCheck.Background = new SolidColorBrush(Colors.LightGray)), DispatcherPriority.Normal);  
                imgBrowserCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgBrowserCheck).Pause()), DispatcherPriority.Normal);
                lblStatusBrowserCheck.Dispatcher.Invoke(new Action(() => lblStatusBrowserCheck.Text = "FIXED"), DispatcherPriority.Normal);
                imgBrowserCheck.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgBrowserCheck, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/BrowserCheckGreen.png")))), DispatcherPriority.Normal);
    
            }
        }

        /// <summary>
        /// REGISTRY OPTIMIZER
        /// </summary>
        private void RegistryOptimizer()
        {
            /*Sets the Style for the current step Processing*/
            lblStatusRegistryOptimizer.Dispatcher.Invoke(new Action(() => lblStatusRegistryOptimizer.Text = "PROCESSING"), DispatcherPriority.Normal);
             
            /*Sets The Current Process Information*/
            lblStatusNowScanning.Dispatcher.Invoke(new Action(() => lblStatusNowScanning.Content = "REGISTRY OPTIMIZER"), DispatcherPriority.Normal);
            // Same pattern for the 81–90% range, with no sleep in the loop. The work is done by
            // StartRegistryScan, and nothing here catches its exceptions.
            imgRegistryOptimizer.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgRegistryOptimizer, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif")))), DispatcherPriority.Normal);
             
            /*Dummy Display - Until Option Step is Loaded */
            // The registry step covers 81–90%, and the bar is set to 304 × 0.9 = 273.6.
            for (double i = 81; i <= 90; i++)
            {
                rectProgressBar.Dispatcher.Invoke(new Action(() => rectProgressBar.Width = 273.6), System.Windows.Threading.DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(new Action(() => lblPercentageProgress.Content = i + "%"),
                    System.Windows.Threading.DispatcherPriority.Normal);
            } 
            imgRegistryOptimizer.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgRegistryOptimizer).Play()), DispatcherPriority.Normal);
             
            // The counters go up before the scan starts, so they count this step even if
            // StartRegistryScan throws.
            fixedCount++;
            problemCount++;
            AllowUIToUpdate();
 
            // The green image and FIXED status are set only after this call returns.
            this.StartRegistryScan();
             
            /*Changes the Images*/
            btnRegistryOptimizer.Dispatcher.Invoke(new Action(() =>btnRegistryOptimizer.Background = new SolidColorBrush(Colors.LightGray)), DispatcherPriority.Normal);
            imgRegistryOptimizer.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgRegistryOptimizer).Pause()), DispatcherPriority.Normal);
            lblStatusRegistryOptimizer.Dispatcher.Invoke(new Action(() => lblStatusRegistryOptimizer.Text = "FIXED"), DispatcherPriority.Normal);
            imgRegistryOptimizer.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgRegistryOptimizer, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/P2PSoftwareGreen.png")))), DispatcherPriority.Normal);
            AllowUIToUpdate();
        } 
 
        /// <summary>
        /// DRIVER UPDATE LIST -  CANT MANIPULATE WINDOWS UPDATES
        /// </summary>
        private void DriversUpdateList()
        {
            /*Sets the Style for the current step Processing*/
            lblStatusDriversUpdateList.Dispatcher.Invoke(new Action(() => lblStatusDriversUpdateList.Text = "PROCESSING"), DispatcherPriority.Normal);

            /*Sets The Current Process Information*/
            lblStatusNowScanning.Dispatcher.Invoke(new Action(() => lblStatusNowScanning.Content = "VULNERABLITY FIX"), DispatcherPriority.Normal);
            // The label reads VULNERABLITY FIX while the row being updated belongs to the driver
            // and update list step.
            imgDriverUpdateList.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgDriverUpdateList, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/Loading.gif")))), DispatcherPriority.Normal);

            /*Initial Display - Until Option Step is Loaded */
            // This first loop stops at 95%, and the bar is set to 304 × 0.95 = 288.8, before the
            // update query runs.
            for (double i = 91; i <= 95; i++)
            {
                rectProgressBar.Dispatcher.Invoke(new Action(() => rectProgressBar.Width = 288.8), System.Windows.Threading.DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(new Action(() => lblPercentageProgress.Content = i + "%"),
                    System.Windows.Threading.DispatcherPriority.Normal);
 
            }
            // The counters go up before the update query, which catches its own errors, so this
            // step is always counted once the loop ends.
            fixedCount++;
            problemCount++;
            imgDriverUpdateList.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgDriverUpdateList).Play()), DispatcherPriority.Normal);
            AllowUIToUpdate();
             
             // The update query can take a while, and the bar stays at 95% until it returns.
             WindowsUpdatedVersion();   

            /*After Finish all operation..... */
            // The loop goes on from 96 to 100% at the full width of 304.
            for (double i = 96; i <= 100; i++)
            {
                // Five passes of 125 ms take about 0.6 s, and the label ends at 100%.
                Thread.Sleep(TimeSpan.FromMilliseconds(125));
                rectProgressBar.Dispatcher.Invoke(new Action(() => rectProgressBar.Width = 304), System.Windows.Threading.DispatcherPriority.Normal);
                lblPercentageProgress.Dispatcher.Invoke(new Action(() => lblPercentageProgress.Content = i + "%"),
                    System.Windows.Threading.DispatcherPriority.Normal);
            }
            btnDriverUpdateList.Dispatcher.Invoke(new Action(() => btnDriverUpdateList.Background = new SolidColorBrush(Colors.LightGray)), DispatcherPriority.Normal);
            imgDriverUpdateList.Dispatcher.Invoke(new Action(() => ImageBehavior.GetAnimationController(imgDriverUpdateList).Pause()), DispatcherPriority.Normal);
            lblStatusDriversUpdateList.Dispatcher.Invoke(new Action(() => lblStatusDriversUpdateList.Text = "FIXED"), DispatcherPriority.Normal);
            imgDriverUpdateList.Dispatcher.Invoke(new Action(() => ImageBehavior.SetAnimatedSource(imgDriverUpdateList, new BitmapImage(new Uri("pack://application:,,,/VELVELOR;component/Images/DriverUpdateList_green.png")))), DispatcherPriority.Normal); 

            // The shared status label is set to Scanning Completed here, after the driver row is
            // styled.
            lblStatusNowScanning.Dispatcher.Invoke(new Action(() => lblStatusNowScanning.Content = "Scanning Completed"), DispatcherPriority.Normal);
            AllowUIToUpdate();
        }

        /// <summary>
        /// COLLECTS THE INSTALLED WINDOWS UPDATES
        /// </summary>
        public void WindowsUpdatedVersion()
        {
            // Lists the titles of installed updates through the Windows Update Agent COM API and
            // appends them to windowsUpdateList.
            try
            {
                UpdateSession uSession = new UpdateSession();
                IUpdateSearcher uSearcher = uSession.CreateUpdateSearcher();
                // With Online set to false, the search uses the update data already on the machine
                // and does not contact the update service.
                uSearcher.Online = false;
                // The criteria keep updates that are installed and not hidden; this is the Windows
                // Update Agent query syntax.
                ISearchResult uResult = uSearcher.Search("IsInstalled=1 And IsHidden=0");        
                foreach (IUpdate update in uResult.Updates)
                { 
                    // Each title carries its own line break, so joining the list gives one title
                    // per line.
                    windowsUpdateList.Add(update.Title + Environment.NewLine);
                }
            }
            catch (Exception) {

                // On failure, one fallback line is added after any titles that were already added,
                // so the list can hold both.
                windowsUpdateList.Add("Check for Latest windows update");
            }
        }

        /// <summary>
        /// GET ALL ARRAY VALUES INTO PULISHABLE RESULTS
        /// </summary>
        /// <returns></returns>
        private OptimizerResult BindItemCollection()
        {
            // Copies indexes 0 to 28 one by one, so both itemCollection and arrayValues must hold
            // at least 29 entries, or an IndexOutOfRangeException is thrown.
            OptimizerResult itemResult = new OptimizerResult();

            itemResult.arrayValues[0] = itemCollection[0];
            itemResult.arrayValues[1] = itemCollection[1];
            itemResult.arrayValues[2] = itemCollection[2];
            itemResult.arrayValues[3] = itemCollection[3];
            itemResult.arrayValues[4] = itemCollection[4];
            itemResult.arrayValues[5] = itemCollection[5];
            itemResult.arrayValues[6] = itemCollection[6];
            itemResult.arrayValues[7] = itemCollection[7];
            itemResult.arrayValues[8] = itemCollection[8];
            itemResult.arrayValues[9] = itemCollection[9]; 
            itemResult.arrayValues[10] = itemCollection[10];
            itemResult.arrayValues[11] = itemCollection[11];
            itemResult.arrayValues[12] = itemCollection[12];
            itemResult.arrayValues[13] = itemCollection[13];
            itemResult.arrayValues[14] = itemCollection[14];
            itemResult.arrayValues[15] = itemCollection[15]; 
            //// Added in version 1.0.0.8
            itemResult.arrayValues[16] = itemCollection[16];
            itemResult.arrayValues[17] = itemCollection[17];
            itemResult.arrayValues[18] = itemCollection[18];
            itemResult.arrayValues[19] = itemCollection[19];
            itemResult.arrayValues[20] = itemCollection[20];
            itemResult.arrayValues[21] = itemCollection[21];
            itemResult.arrayValues[22] = itemCollection[22];
            itemResult.arrayValues[23] = itemCollection[23];
            itemResult.arrayValues[24] = itemCollection[24];
            //// Added in version 1.0.0.12
            itemResult.arrayValues[25] = itemCollection[25];
            itemResult.arrayValues[26] = itemCollection[26];
            itemResult.arrayValues[27] = itemCollection[27];
            itemResult.arrayValues[28] = itemCollection[28];

            // The result holds the same references as itemCollection at the moment of the call;
            // later writes to itemCollection do not reach it.
            return itemResult;
        }

        /// <summary>
        /// USED TO BIND DATA VALUES (USED FOR RESULT PANE )
        /// </summary>
        /// <returns></returns>
        private OptimizerResult BindDataValues()
        {
            // Same 29-entry copy as BindItemCollection, but it reads from bindingDataValues, so
            // both arrays need at least 29 slots.
            OptimizerResult dataResult = new OptimizerResult();

            dataResult.arrayValues[0] = bindingDataValues[0];
            dataResult.arrayValues[1] = bindingDataValues[1];
            dataResult.arrayValues[2] = bindingDataValues[2];
            dataResult.arrayValues[3] = bindingDataValues[3];
            dataResult.arrayValues[4] = bindingDataValues[4];
            dataResult.arrayValues[5] = bindingDataValues[5];
            dataResult.arrayValues[6] = bindingDataValues[6];
            dataResult.arrayValues[7] = bindingDataValues[7];
            dataResult.arrayValues[8] = bindingDataValues[8];
            dataResult.arrayValues[9] = bindingDataValues[9]; 
            dataResult.arrayValues[10] = bindingDataValues[10];
            dataResult.arrayValues[11] =  bindingDataValues[11];
            dataResult.arrayValues[12] =  bindingDataValues[12];
            dataResult.arrayValues[13] =  bindingDataValues[13];
            dataResult.arrayValues[14] =  bindingDataValues[14];
            dataResult.arrayValues[15] =  bindingDataValues[15]; 
            //// Added in version 1.0.0.8
            dataResult.arrayValues[16] =  bindingDataValues[16];
            dataResult.arrayValues[17] =  bindingDataValues[17];
            dataResult.arrayValues[18] =  bindingDataValues[18];
            dataResult.arrayValues[19] =  bindingDataValues[19];
            dataResult.arrayValues[20] =  bindingDataValues[20];
            dataResult.arrayValues[21] =  bindingDataValues[21];
            dataResult.arrayValues[22] =  bindingDataValues[22];
            dataResult.arrayValues[23] =  bindingDataValues[23];
            dataResult.arrayValues[24] =  bindingDataValues[24];
            //// Added in version 1.0.0.12
            dataResult.arrayValues[25] =  bindingDataValues[25];
            dataResult.arrayValues[26] = bindingDataValues[26];
            dataResult.arrayValues[27] = bindingDataValues[27];
            dataResult.arrayValues[28] = bindingDataValues[28];

            return dataResult;
        }

        /// <summary>
        /// USED ON STARTUP SCREE TO BIND CURRENT SYSTEM SETTINGS VALUES
        /// </summary>
        /// <returns></returns>
        private OptimizerSettings BindSettingsItemCollection()
        {
            // Reads the same itemCollection as BindItemCollection, so both objects hold the same
            // values when built at the same time; only the target type differs.
            OptimizerSettings settings = new OptimizerSettings();
            settings.arrayValues[0] = itemCollection[0];
            settings.arrayValues[1] = itemCollection[1];
            settings.arrayValues[2] = itemCollection[2];
            settings.arrayValues[3] = itemCollection[3];
            settings.arrayValues[4] = itemCollection[4];
            settings.arrayValues[5] = itemCollection[5];
            settings.arrayValues[6] = itemCollection[6];
            settings.arrayValues[7] = itemCollection[7];
            settings.arrayValues[8] = itemCollection[8];
            settings.arrayValues[9] = itemCollection[9]; 
            settings.arrayValues[10] = itemCollection[10];
            settings.arrayValues[11] = itemCollection[11];
            settings.arrayValues[12] = itemCollection[12];
            settings.arrayValues[13] = itemCollection[13];
            settings.arrayValues[14] = itemCollection[14];
            settings.arrayValues[15] = itemCollection[15]; 
            //// Added in version 1.0.0.8
            settings.arrayValues[16] = itemCollection[16];
            settings.arrayValues[17] = itemCollection[17];
            settings.arrayValues[18] = itemCollection[18];
            settings.arrayValues[19] = itemCollection[19];
            settings.arrayValues[20] = itemCollection[20];
            settings.arrayValues[21] = itemCollection[21];
            settings.arrayValues[22] = itemCollection[22];
            settings.arrayValues[23] = itemCollection[23];
            settings.arrayValues[24] = itemCollection[24];
            //// Added in version 1.0.0.12
            settings.arrayValues[25] = itemCollection[25];
            settings.arrayValues[26] = itemCollection[26];
            settings.arrayValues[27] = itemCollection[27];
            settings.arrayValues[28] = itemCollection[28];       

            return settings;
        }
    }
}
