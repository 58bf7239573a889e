/*
 * Code-behind for the estimate ribbon user control. A constructor binds the control to an estimate
 * view model taken from a base view model. The Unloaded handler undoes that binding and notifies
 * the view model. Toggle and keyboard-focus handlers pass user actions on to the view model, and
 * focus changes on the search box go out as command strings through the view model's proxy.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarEstimateUserControl.xaml
    /// </summary>
    ///
    public partial class QBFormNavBarEstimateUserControl : UserControl
    {
        public bool ribbonMimimized;
        public QBFormNavBar.ViewModel.QBFormNavBarVMEst ViewModel { get; set; }

        public QBFormNavBarEstimateUserControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the XAML is loaded before the DataContext is
        /// set; the as cast leaves ViewModel, and so DataContext, null when the given view model is
        /// not a QBFormNavBarVMEst.
        /// </summary>
        public QBFormNavBarEstimateUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewmodel):this()
        {
            this.ViewModel = viewmodel as QBFormNavBar.ViewModel.QBFormNavBarVMEst;
            this.DataContext = this.ViewModel;
        }
        private void QBFormNavBarEstimateUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarEstimateUserControl_Loaded;
            this.Unloaded -= QBFormNavBarEstimateUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;
            // Runs after DataContext is cleared; the ViewModel property still holds its reference,
            // so the view model is reached here.
            ViewModel.RibbonUserCtrlUnloaded();
        }

        private void QBFormNavBarEstimateUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void EmailToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ShowAttachFilesMenuItem();
        }

        #region  OnGotKeyboardFocusHandler()
        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Ribbon.RibbonTextBox textBox = sender as System.Windows.Controls.Ribbon.RibbonTextBox;
            // Only a box whose Name is exactly SearchTextBox sends a command, for example
            // qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&GotFocus=1.
            if (textBox.Name == "SearchTextBox")
            {
                string addCommand = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + textBox.Name;
                string parameter = "&GotFocus=1";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(addCommand + parameter);

            }
        }
        #endregion OnGotKeyboardFocusHandler()

        #region OnLostKeyboardFocusHandler()
        private void OnLostKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Ribbon.RibbonTextBox textBox = sender as System.Windows.Controls.Ribbon.RibbonTextBox;
            // Builds the same command as the got-focus handler but ends it with GotFocus=0 to mark
            // the loss of focus.
            if (textBox.Name == "SearchTextBox")
            {
                string addCommand = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + textBox.Name;
                string parameter = "&GotFocus=0";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(addCommand + parameter);

            }
        }
        #endregion OnLostKeyboardFocusHandler()
    }
}
