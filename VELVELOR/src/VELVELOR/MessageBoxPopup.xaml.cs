/*
 * A WPF popup window whose close button either closes just this window or shuts down the whole
 * application, depending on the public isClose flag, which callers set before showing it. An
 * activate button opens a fixed web address, and a left-button press anywhere on the window drags
 * it.
 */
#pragma warning disable 1591

namespace VELVELOR {
    
    
    /// <summary>
    /// MessageBoxPopup
    /// </summary>
    public partial class MessageBoxPopup : System.Windows.Window {

        /// <summary>
        /// Defaults to true, so the close button closes only this popup; set it to false to make
        /// the same button end the application.
        /// </summary>
        public bool isClose = true;

        public MessageBoxPopup() {
            InitializeComponent();        
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }

        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isClose)
            {
                Close();
            }
            else 
            {
                // Shutdown ends the whole application, not just this window, even if other windows
                // are still open.
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void btnActivate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string activationLink = "http://www.optimizer.example/";
            if (activationLink != string.Empty)
            {
                // The web address goes in as the file name, so the system's handler for that
                // address opens it.
                var startInfo = new System.Diagnostics.ProcessStartInfo
                (
                    activationLink
                );

                System.Diagnostics.Process.Start(startInfo);
            }
        }

        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is pressed, so this check keeps other buttons
            // from starting a drag.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                this.DragMove();
        }
    }
}

#pragma warning restore 1591
