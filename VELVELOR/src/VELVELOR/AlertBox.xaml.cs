/*
 * Shows modal message dialogs through static methods. Each method builds a fresh window, fills in
 * the message (and optionally the title), and hides the buttons that variant doesn't use. It then
 * blocks in ShowDialog and returns the id that a click handler stored. The window and the result
 * live in static fields shared by every box, so the handlers close whichever box was created last.
 */
namespace VELVELOR {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    

    /// <summary>
    /// Interaction logic for AlertBox.xaml
    /// </summary>
    public partial class AlertBox : System.Windows.Window {

        /// <summary>
        /// Holds the most recently created box; the click handlers close this instance rather than
        /// the one whose button was pressed.
        /// </summary>
        private static AlertBox newMessageBox;
        /// <summary>
        /// Set by the click handlers, "1" for OK and "2" for Cancel. Each new box clears it, so a
        /// box closed without a click returns null.
        /// </summary>
        private static string Button_id;

        public AlertBox() {
            InitializeComponent();
            Button_id = null;
        }

        public static string ShowBox(string txtMessage) {
            newMessageBox = new AlertBox();
            newMessageBox.lblMessage.Text = txtMessage;
            // ShowDialog blocks until the window closes, so Button_id is read only after a handler
            // has run or the box was closed otherwise.
            newMessageBox.ShowDialog();
            return Button_id;
        }

        public static string ShowBox(string txtMessage, string txtTitle) {
            newMessageBox = new AlertBox();
            newMessageBox.lblMessage.Text = txtMessage;
            newMessageBox.lblTitle.Content = txtTitle;
            // With a title, only the OK and Cancel pair stays visible.
            newMessageBox.btnOKOnly.Visibility = System.Windows.Visibility.Hidden;
            newMessageBox.ShowDialog();
            return Button_id;
        }

        public static string ShowBoxOKOnly(string txtMessage) {
            newMessageBox = new AlertBox();
            newMessageBox.lblMessage.Text = txtMessage;
            // Hiding the pair leaves btnOKOnly, whose handler returns "1".
            newMessageBox.btnOk.Visibility = System.Windows.Visibility.Hidden;
            newMessageBox.btnCancel.Visibility = System.Windows.Visibility.Hidden;
            newMessageBox.ShowDialog();
            return Button_id;
        }

        public static string ShowBoxOKOnly(string txtMessage, string txtTitle) {
            newMessageBox = new AlertBox();
            newMessageBox.lblMessage.Text = txtMessage;
            newMessageBox.lblTitle.Content = txtTitle;
            newMessageBox.btnOk.Visibility = System.Windows.Visibility.Hidden;
            newMessageBox.btnCancel.Visibility = System.Windows.Visibility.Hidden;
            newMessageBox.ShowDialog();
            return Button_id;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            Button_id = "2";
            newMessageBox.Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e) {
            Button_id = "1";
            newMessageBox.Close();
        }

        private void btnOKOnly_Click(object sender, RoutedEventArgs e) {
            Button_id = "1";
            newMessageBox.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e) {
            // DragMove needs the left button held, so other buttons are ignored.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        
    }
}
