/*
 * Sends presses on the optimizer screen's firewall, Windows Update, system restore, browser check,
 * registry and driver controls to an OptimizerResult window opened on the matching tab. Every
 * handler first gets that window, from BindItemCollection when _IsActive is false and from
 * BindDataValues otherwise. It then selects one tab and passes Time and six other values held by
 * this window into the result window's fields. Finally it shows the result window and closes this
 * one. The handlers keep no state of their own and read only Optimizer fields. Each must get the
 * window before setting anything on it, and must close this window last.
 */
using VELVELOR;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VELVELOR
{
    public partial class Optimizer : Window
    {
        #region firewall
        /// <summary>
        /// This is the only handler in the firewall region. A mouse press here opens the result
        /// window with tabFirewall selected, using the same two-branch sequence that every handler
        /// below repeats with a different tab.
        /// </summary>
        private void imgFirewallStatusImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // _IsActive picks where the result window comes from and nothing else. Both branches
            // finish with the same seven assignments, Show and Close. They differ only in the call
            // that builds the window and in whether the tab or elapsedTime is set first.
            if (this._IsActive == false)
            {
                // The returned window is used at once on the next line. BindItemCollection
                // therefore has to return a non-null OptimizerResult whose tab items already
                // exist, or the tab assignment throws a NullReferenceException.
                OptimizerResult optimze_win = BindItemCollection();
                // Setting IsSelected on a TabItem makes it the selected item of its TabControl, so
                // the window opens on the firewall tab instead of whichever tab would otherwise be
                // current.
                optimze_win.tabFirewall.IsSelected = true;
                // Time reaches the result window under the name elapsedTime. It is one of seven
                // values handed over in every branch of every handler.
                optimze_win.elapsedTime = Time;
                // Field names differ between the two windows, so match each target by the
                // right-hand side rather than by name. Here list is stored in listItems.
                optimze_win.listItems = list;
                // windowsUpdateList goes into windowslistItems, a separate field from listItems,
                // so the result window receives the two values through different members.
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                // runningProcess lands in memmoryRunningProcess, while cpuRunningProcess keeps its
                // own name on the line below. The result window therefore gets both under separate
                // fields.
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                // junkFileCleanup is the last value handed over and is stored in junkFiles, just
                // before the window is shown.
                optimze_win.junkFiles = junkFileCleanup;
                // Show opens the result window without blocking. Control returns here at once, and
                // the handler goes on to close this window in the same call.
                optimze_win.Show();
                // Closing after Show keeps a window open at every moment. If the application shuts
                // down when its last window closes, swapping these two lines could end it before
                // the result window appears.
                this.Close();
            }
            else
            {
                // With _IsActive true the window comes from BindDataValues. The remaining lines
                // configure it exactly as the branch above does, so both paths hand over the same
                // seven values.
                OptimizerResult optimze_win = BindDataValues();
                // In this branch elapsedTime is set before the tab, the reverse of the false
                // branch. Either way both are in place before Show.
                optimze_win.elapsedTime = Time;
                optimze_win.tabFirewall.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                // Both branches end with the same Show and Close pair, so the window switch
                // happens the same way whichever builder ran.
                optimze_win.Show();
                this.Close();
            }
        }
        #endregion
        #region windows update
        /// <summary>
        /// Click handler for the Windows Update entry. This handler and the five MouseDown handlers
        /// that follow all select tabWindowsUpdate, so any of these six entry points leads to the
        /// same result tab.
        /// </summary>
        private void btnWindowsUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Each handler repeats the whole sequence instead of calling shared code. A change to
            // what the result window receives therefore means editing both branches of every
            // handler here.
            if (_IsActive == false)
            {
                // Example: with _IsActive false, a click here calls BindItemCollection and selects
                // tabWindowsUpdate. It then sets elapsedTime, assigns the six remaining fields in
                // order, shows the window and closes this one.
                OptimizerResult optimze_win = BindItemCollection();
                // tabWindowsUpdate is the only line that sets this handler apart from the firewall
                // one. The tab is fixed per region, not taken from the sender.
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                // This window is closed, not hidden. Close raises its Closing and Closed events,
                // so any handlers attached to them run as part of this click.
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // Example for the other case: with _IsActive true, the same click calls
                // BindDataValues and sets elapsedTime. It then selects tabWindowsUpdate before
                // assigning the six remaining fields.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                // A WPF window cannot be shown again once it has been closed. Returning to this
                // screen later therefore needs a new Optimizer instance, not a call to Show on
                // this one.
                this.Close();
            }
        }

        /// <summary>
        /// MouseDown is raised for any mouse button, so a right or middle press on this element
        /// opens the Windows Update tab just as a left press does.
        /// </summary>
        private void lblWindowsUpdate_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // _IsActive is read when the press happens, so the builder chosen reflects the flag's
            // value at that moment, not its value when this screen was first shown.
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                // The false branch ends as it does in the button handler, so a press here and a
                // click on the button leave the application in the same state.
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Same body as the two handlers above. Nothing from sender or e affects the outcome, so
        /// every press on this element produces the same window and tab.
        /// </summary>
        private void imgWindowsUpdate_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Both branches below leave the result window with the same tab and the same seven
            // values. Only the builder call can make the two cases differ.
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Fourth Windows Update handler. The tab is selected only after the builder returns,
        /// because tabWindowsUpdate belongs to the newly built window, not to this one.
        /// </summary>
        private void lblStatusWindowsUpdate_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // The active branch passes the same seven values. A value added to the result
                // window must be assigned in this branch too, or it keeps whatever BindDataValues
                // left in it.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// This handler behaves exactly like the label handlers above, so these elements are
        /// interchangeable ways to reach the Windows Update tab.
        /// </summary>
        private void imgWindowsUpdateStatusImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // For example, if _IsActive has become true by the time of the press, this handler
            // takes the second branch and the window is built by BindDataValues.
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Last of the six Windows Update handlers. Its branches match the button's: in the false
        /// branch elapsedTime follows the tab assignment, and in the true branch it comes first.
        /// </summary>
        private void lblStatusWindowsUpdateLabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabWindowsUpdate.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        #endregion
        #region SR
        /// <summary>
        /// System restore region: this click handler and the five MouseDown handlers after it all
        /// select tabSystemRestore, matching the Windows Update group one for one.
        /// </summary>
        private void btnSystemRestore_Click(object sender, RoutedEventArgs e)
        {
            // The test is a comparison with false, so any value of _IsActive other than false
            // takes the BindDataValues branch.
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                // The tab is selected before the other fields are assigned, so the tab change
                // happens while those fields still hold whatever BindItemCollection left in them.
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                // Show is called only after every assignment. The result window therefore has its
                // tab and all seven values before it first appears on screen.
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // Example: with _IsActive true, a click here sets elapsedTime to Time and selects
                // tabSystemRestore. It then assigns listItems through junkFiles and shows the
                // window.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                // Even on the system restore path the full set of values is passed, so the result
                // window receives the same data whichever of the 27 handlers opened it.
                this.Close();
            }
        }

        /// <summary>
        /// MouseDown counterpart of the System Restore click handler. A press of any mouse button
        /// here opens the same tab.
        /// </summary>
        private void lblSystemRestore_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Nothing about the element pressed is passed on, so the result window cannot tell which
        /// of the six System Restore entry points opened it.
        /// </summary>
        private void imgSystemRestore_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // BindDataValues is the active-case builder here, as everywhere in this region.
                // Its window receives the same seven values as in the inactive branch.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// This handler reaches the same tab as the click handler. Changing which tab these entry
        /// points open means editing all six handlers in this region.
        /// </summary>
        private void lblStatusSystemRestore_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                // There is no try block around Show. If Show throws, the exception leaves the
                // handler before Close and this window stays open.
                this.Close();
            }
        }

        /// <summary>
        /// Identical in behaviour to the handler just above. Only the element it is attached to
        /// differs.
        /// </summary>
        private void imgSystemRestoreStatusImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Sixth and last System Restore handler, ending the region with the same Show then Close
        /// sequence.
        /// </summary>
        private void lblStatusSystemRestoreLabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabSystemRestore.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        #endregion
        #region Browser Check
        /// <summary>
        /// Browser check region: this click handler and five MouseDown handlers all open the result
        /// window on tabBrowserCheck.
        /// </summary>
        private void btnBrowserCheck_Click(object sender, RoutedEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                // Only the browser check tab is selected, yet all seven values are still passed.
                // The result window therefore gets the same data whichever tab it opens on.
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // Example: with _IsActive true, a click here calls BindDataValues, sets
                // elapsedTime and selects tabBrowserCheck. It then assigns the six fields and
                // swaps windows.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// MouseDown fires when a button goes down, not when it is released, so the window switch
        /// happens as soon as this element is pressed.
        /// </summary>
        private void lblBrowserCheck_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Identical to the handler above apart from the element it is attached to.
        /// </summary>
        private void imgBrowserCheck_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                // If BindItemCollection throws, no field is set and this window stays open,
                // because the exception leaves the handler before Show or Close.
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Same tab and same two branches as the other browser check handlers.
        /// </summary>
        private void lblStatusBrowserCheck_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// This handler also selects tabBrowserCheck and follows the same two-branch sequence.
        /// </summary>
        private void imgBrowserCheckStatusImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Final browser check handler. In every branch the builder call comes first, because all
        /// later lines write into the window it returns.
        /// </summary>
        private void lblStatusBrowserCheckLabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabBrowserCheck.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        #endregion
        #region Registry
        /// <summary>
        /// Registry region: the click handler and the five MouseDown handlers below all open the
        /// result window on tabRegistryOptimizer.
        /// </summary>
        private void btnRegistryOptimizer_Click(object sender, RoutedEventArgs e)
        {
            // Example: with _IsActive false, a click calls BindItemCollection, selects
            // tabRegistryOptimizer, and sets elapsedTime and the six fields. It then shows the
            // window and closes this one.
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // In the active case the window comes from BindDataValues, and elapsedTime is set
                // ahead of the tab, as in every other active branch.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// A press of any mouse button here opens the registry tab, just as the click handler above
        /// does.
        /// </summary>
        private void lblRegistryOptimizer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Same body as the handler above.
        /// </summary>
        private void imgRegistryOptimizer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Across these registry handlers, only the builder call varies with _IsActive. The tab and
        /// the seven assignments stay fixed.
        /// </summary>
        private void lblStatusRegistryOptimizer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// This handler follows the same sequence and selects the same registry tab.
        /// </summary>
        private void imgRegistryOptimizerStatus_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        /// <summary>
        /// Last registry handler, closing the region with the same sequence.
        /// </summary>
        private void lblStatusRegistryOptimizerLabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabRegistryOptimizer.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }
        #endregion
        #region driver
        /// <summary>
        /// Driver region: this click handler and one MouseDown handler, two in all, open the result
        /// window on tabDriverUpdateList.
        /// </summary>
        private void btnDriverUpdateList_Click(object sender, RoutedEventArgs e)
        {
            if (_IsActive == false)
            {
                // Example: with _IsActive false, a click here builds the window with
                // BindItemCollection and selects tabDriverUpdateList. It then sets elapsedTime and
                // the six remaining fields.
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabDriverUpdateList.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;

                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // With _IsActive true, BindDataValues builds the window, and elapsedTime is set
                // before the driver tab is selected.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabDriverUpdateList.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Last handler here, with the same two branches as the driver click handler above.
        /// </summary>
        private void imgDriverUpdateList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_IsActive == false)
            {
                OptimizerResult optimze_win = BindItemCollection();
                optimze_win.tabDriverUpdateList.IsSelected = true;
                optimze_win.elapsedTime = Time;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                this.Close();
            }
            else
            {
                // The active branch again assigns all seven values before Show, so the window
                // opened on the driver tab gets the same data as one opened on any other tab.
                OptimizerResult optimze_win = BindDataValues();
                optimze_win.elapsedTime = Time;
                optimze_win.tabDriverUpdateList.IsSelected = true;
                optimze_win.listItems = list;
                optimze_win.windowslistItems = windowsUpdateList;
                optimze_win.browserSettings = browserSecuritySettings;
                optimze_win.memmoryRunningProcess = runningProcess;
                optimze_win.cpuRunningProcess = cpuRunningProcess;
                optimze_win.junkFiles = junkFileCleanup;
                optimze_win.Show();
                // This window closes only after the result window has been shown, the same final
                // step every handler here ends with.
                this.Close();
            }
        }
        #endregion 
    }
}
