/*
 * Turns clicks on the optimizer's summary area into navigation. Every handler shown here builds an
 * OptimizerResult window, opens it on one tab (CPU usage, memory check, junk file cleanup, system
 * startup or firewall), hands it the scan data this window holds, shows it and closes this window.
 * The _IsActive flag decides how the result window is built: through BindItemCollection when it is
 * false, and through BindDataValues when it is true. Apart from that call, the two branches of
 * every handler do the same steps. Several controls per section (button, label, image, status
 * label, status image) each have their own handler, and those handlers behave alike.
 * BindSettingsDataValues separately copies 29 entries of bindingDataValues into a new
 * OptimizerSettings, matching them by index.
 */
using System.Windows;
using Business;

namespace VELVELOR
{
    public partial class Optimizer : Window
    {
        //BINDS BUT NOT VALIDATE
        private OptimizerSettings BindSettingsDataValues()
        {
            // Starts from a fresh OptimizerSettings, so the only slots this method fills are
            // indexes 0 to 28. Any slot past 28 keeps whatever the OptimizerSettings constructor
            // put there. bindingDataValues must hold at least 29 entries, and settings.arrayValues
            // at least 29 slots, for the copy to reach index 28.
            var settings = new OptimizerSettings();
            //BIND
            //ELAPSED TIME
            settings.arrayValues[0] = bindingDataValues[0];
            // Index i of the source goes to index i of the settings. For example,
            // bindingDataValues[3] ends in settings.arrayValues[3], the last of the four
            // elapsed-time slots 0 to 3.
            settings.arrayValues[1] = bindingDataValues[1];
            settings.arrayValues[2] = bindingDataValues[2];
            settings.arrayValues[3] = bindingDataValues[3];

            //CPU USAGE
            settings.arrayValues[4] = bindingDataValues[4];
            // The CPU usage group is two slots wide, 4 and 5. The memory check group that follows
            // uses only slot 6.
            settings.arrayValues[5] = bindingDataValues[5];

            //MEMMORY CHECK
            settings.arrayValues[6] = bindingDataValues[6];

            //STARTUP
            settings.arrayValues[7] = bindingDataValues[7];
            // Startup covers slots 7, 8 and 9. The groups sit back to back, so adding a slot to
            // any group means renumbering every later line on both sides of the assignment.
            settings.arrayValues[8] = bindingDataValues[8];
            settings.arrayValues[9] = bindingDataValues[9];

            //JUNK FILES
            settings.arrayValues[10] = bindingDataValues[10];
            // Junk files take the ten slots 10 to 19, the widest group in the copy.
            settings.arrayValues[11] = bindingDataValues[11];
            settings.arrayValues[12] = bindingDataValues[12];
            settings.arrayValues[13] = bindingDataValues[13];
            settings.arrayValues[14] = bindingDataValues[14];
            settings.arrayValues[15] = bindingDataValues[15];
            settings.arrayValues[16] = bindingDataValues[16];
            settings.arrayValues[17] = bindingDataValues[17];
            settings.arrayValues[18] = bindingDataValues[18];
            settings.arrayValues[19] = bindingDataValues[19];

            //VIRUS WATCH
            settings.arrayValues[20] = bindingDataValues[20];
            // Virus watch fills slots 20 to 28, nine values. That gives the 29-entry total: 4 + 2
            // + 1 + 3 + 10 + 9 = 29.
            settings.arrayValues[21] = bindingDataValues[21];
            settings.arrayValues[22] = bindingDataValues[22];
            settings.arrayValues[23] = bindingDataValues[23];
            settings.arrayValues[24] = bindingDataValues[24];
            settings.arrayValues[25] = bindingDataValues[25];
            settings.arrayValues[26] = bindingDataValues[26];
            settings.arrayValues[27] = bindingDataValues[27];
            settings.arrayValues[28] = bindingDataValues[28];

            // Values come back exactly as they sat in bindingDataValues, with no conversion or
            // range check, so any checking of them belongs to the caller.
            return settings;
        }

        //EVENTS
        //CPU USAGE
        private void btnCpuUsage_Click(object sender, RoutedEventArgs e)
        {
            // Handles the CPU usage button by building the result window, selecting its CPU usage
            // tab, passing on the shared scan data, showing it and closing this window. _IsActive
            // only decides which builder runs; the steps after it are identical. A change to the
            // data handed over must therefore be made in both branches and in the five other CPU
            // usage handlers that repeat this body.
            OptimizerResult window;
            // False takes BindItemCollection and true takes BindDataValues. Both return the
            // OptimizerResult that the rest of the branch configures.
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                // Setting IsSelected on the tab makes the window open on the CPU usage page
                // instead of its default tab. This runs before Show, so the page is already chosen
                // when the window appears.
                window.tabCPUUsage.IsSelected = true;

                // These assignments run after the builder returns, so they replace whatever the
                // builder may have put in the same members.
                window.listItems = list;

                window.windowslistItems = windowsUpdateList;
                
                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                // Show comes before Close, so at least one window stays open throughout. Under
                // WPF's default OnLastWindowClose shutdown mode, swapping the two calls could end
                // the application before the result window appears.
                window.Show();
                // Closing this Optimizer window leaves the user on the result window. Nothing here
                // keeps a reference to the new window, which stays alive through WPF's own list of
                // open windows.
                Close();
            }
            else
            {
                // The active path builds the window through BindDataValues rather than
                // BindItemCollection; every step after this line matches the inactive branch.
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            
        }
		
        /// <summary>
        /// Clicking the CPU usage label does exactly what btnCpuUsage_Click does, but on MouseDown
        /// instead of a button click. MouseDown fires for any mouse button, so a right or middle
        /// press also navigates.
        /// </summary>
        private void lblCpuUsage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            // Same flag test as the button handler: the builder varies with _IsActive, while the
            // hand-off of data does not.
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// The CPU usage image has its own copy of the navigation. If the data passed to
        /// OptimizerResult changes, this body needs the same edit as the button, label and status
        /// handlers of this section.
        /// </summary>
        private void imgCpuUsage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status label press for CPU usage, leading to the same CPU usage tab. Whichever builder
        /// _IsActive selects, the handler ends with the result window shown and this window closed.
        /// </summary>
        private void lblStatusCPUUsageLabel_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Another status-area handler for CPU usage. Its body matches
        /// lblStatusCPUUsageLabel_MouseDown, so either control leaves the result window in the same
        /// state.
        /// </summary>
        private void lblStatusCPUUsage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Last of the six CPU usage entry points. Like the others, it selects tabCPUUsage before
        /// Show, so the result window appears already on that page.
        /// </summary>
        private void imgCPUUsageStatusImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabCPUUsage.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        //MEMORY CHECK
        private void btnMemoryCheck_Click(object sender, RoutedEventArgs e)
        {
            // Memory check button, using the same build, hand-off, Show and Close sequence as the
            // CPU usage handlers but selecting tabMemoryCheck. Only the opening tab tells the
            // sections apart: the members passed, including memmoryRunningProcess and
            // cpuRunningProcess, are the same in every section.
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                // Choosing tabMemoryCheck is the one line that separates this handler from the CPU
                // usage ones.
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Label counterpart of btnMemoryCheck_Click, reacting to a press of any mouse button.
        /// </summary>
        private void lblMemoryCheck_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Image counterpart of the memory check button. It hands over the same members in the same
        /// order, so the result window gets identical data whichever memory check control was
        /// pressed.
        /// </summary>
        private void imgMemoryCheck_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status label for memory check. Its body matches the memory check button in both
        /// branches, differing only in which event triggers it.
        /// </summary>
        private void lblStatusMemoryCheck_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status image for memory check. The window it builds is closed over by nothing here once
        /// shown, and this Optimizer window is closed right after Show.
        /// </summary>
        private void imgMemoryCheckStatusImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Second memory check status label handler, identical to lblStatusMemoryCheck_MouseDown.
        /// Either one opens tabMemoryCheck with the data built from the _IsActive choice.
        /// </summary>
        private void lblStatusMemoryCheckLabel_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabMemoryCheck.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        //JUNK FILE CLEANUP
        private void btnJunkFileCleanUp_Click(object sender, RoutedEventArgs e)
        {
            // Junk file cleanup button: same sequence as the other sections, opening the result
            // window on tabJunkFileCleanUp. junkFileCleanup is passed here as in every section, so
            // the tab chosen does not change what data the window receives.
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                // The tab selection is the only line specific to junk file cleanup; the members
                // assigned below are the same across all five sections.
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Label counterpart of the junk file cleanup button, reacting to MouseDown of any mouse
        /// button.
        /// </summary>
        private void lblJunkFileCleanUp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Image counterpart of the junk file cleanup button. Editing the hand-off here without the
        /// other four junk file handlers would make the result window's contents depend on which
        /// control the user pressed.
        /// </summary>
        private void imgJunkFileCleanUp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status label for junk file cleanup. Both branches select tabJunkFileCleanUp and end with
        /// Show followed by Close.
        /// </summary>
        private void lblStatusJunkFileCleanUp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status image for junk file cleanup, the fifth handler for this section, with the same
        /// body as the button.
        /// </summary>
        private void imgJunkFileCleanUpStatusImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabJunkFileCleanUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        //SYSTEM STARTUP
        private void btnSystemStartUp_Click(object sender, RoutedEventArgs e)
        {
            // System startup button: same build, hand-off, Show and Close sequence, opening the
            // result window on tabSystemStartUp.
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                // Selecting tabSystemStartUp before Show decides which page the user sees first.
                // Every later assignment is shared with the other sections.
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;
                
                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Label counterpart of btnSystemStartUp_Click, reacting to a press of any mouse button.
        /// </summary>
        private void lblSystemStartup_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Image counterpart of the system startup button, passing the same members in the same
        /// order.
        /// </summary>
        private void imgSystemStartUp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status label for system startup, behaving like the button in both _IsActive branches.
        /// </summary>
        private void lblStatusSystemStartUp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;

            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status image for system startup. As elsewhere, Close runs only after Show, so the result
        /// window is on screen before this one goes away.
        /// </summary>
        private void imgSystemStartupStatus_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabSystemStartUp.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;
                window.Show();
                Close();
            }
        }

        //FIREWALL
        private void btnFirewallStatus_Click(object sender, RoutedEventArgs e)
        {
            // Firewall status button: opens the result window on tabFirewall with the same data
            // hand-off, Show and Close as the other sections.
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                // In the inactive branch of the firewall handlers, the tab is selected before
                // elapsedTime is set, the reverse of the other sections and of this handler's
                // active branch. The two assignments touch different members.
                window.tabFirewall.IsSelected = true;
                window.elapsedTime = Time;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabFirewall.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Label counterpart of btnFirewallStatus_Click, reacting to MouseDown of any mouse button
        /// and ending on tabFirewall.
        /// </summary>
        private void lblFirewall_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.tabFirewall.IsSelected = true;
                window.elapsedTime = Time;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabFirewall.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Image counterpart of the firewall button, repeating the same two branches line for line.
        /// </summary>
        private void imgFirewallStatus_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.tabFirewall.IsSelected = true;
                window.elapsedTime = Time;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabFirewall.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
        }

        /// <summary>
        /// Status label for the firewall section, the fourth and last firewall handler. Its body
        /// matches the button, so any change to the firewall hand-off belongs in all four.
        /// </summary>
        private void lblStatusFirewall_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OptimizerResult window;
            if (!_IsActive)
            {
                window = BindItemCollection();
                window.tabFirewall.IsSelected = true;
                window.elapsedTime = Time;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
            else
            {
                window = BindDataValues();
                window.elapsedTime = Time;
                window.tabFirewall.IsSelected = true;

                window.listItems = list;

                window.windowslistItems = windowsUpdateList;

                window.browserSettings = browserSecuritySettings;
                window.memmoryRunningProcess = runningProcess;
                window.cpuRunningProcess = cpuRunningProcess;
                window.junkFiles = junkFileCleanup;

                window.Show();
                Close();
            }
        }
    }
}
