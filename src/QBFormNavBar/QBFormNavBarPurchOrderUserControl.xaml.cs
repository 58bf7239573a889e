/*
 * Code-behind for the purchase order ribbon user control. A constructor binds it to a
 * QBFormNavBarVMPO view model narrowed from a base view model. The Unloaded handler unhooks its
 * events, clears the binding and notifies the view model. An email toggle handler and two
 * keyboard-focus handlers pass user actions to the view model, and focus changes on the search box
 * go out as command strings through the view model's proxy.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarPurchOrderUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarPurchOrderUserControl : UserControl
    {
        public bool ribbonMimimized;

        public QBFormNavBar.ViewModel.QBFormNavBarVMPO ViewModel { get; set; }
        public QBFormNavBarPurchOrderUserControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the XAML loads before DataContext is set; the
        /// as cast yields null for any view model other than a QBFormNavBarVMPO.
        /// </summary>
        public QBFormNavBarPurchOrderUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewModel) : this()
        {
            this.ViewModel = viewModel as QBFormNavBar.ViewModel.QBFormNavBarVMPO;
            this.DataContext = this.ViewModel;
        }
        #region QBFormNavBarPurchOrderUserControl_Unloaded
        private void QBFormNavBarPurchOrderUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarPurchOrderUserControl_Loaded;
            this.Unloaded -= QBFormNavBarPurchOrderUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;
            // Called after DataContext is cleared; the ViewModel property still refers to the view
            // model.
            ViewModel.RibbonUserCtrlUnloaded();
        }
        #endregion QBFormNavBarPurchOrderUserControl_Unloaded
        #region QBFormNavBarPurchOrderUserControl_Loaded
        private void QBFormNavBarPurchOrderUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion QBFormNavBarPurchOrderUserControl_Loaded
        private void EmailToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            // Runs each time the email toggle becomes checked; the view model handles the menu
            // item.
            this.ViewModel.ShowAttachFilesMenuItem();
        }

        #region  OnGotKeyboardFocusHandler()
        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Ribbon.RibbonTextBox textBox = sender as System.Windows.Controls.Ribbon.RibbonTextBox;
            // The comparison is exact and case-sensitive, so only SearchTextBox sends
            // qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&GotFocus=1, and other text
            // boxes send nothing.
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
            // Sends the same command as the got-focus handler, ending in GotFocus=0 so that losing
            // focus is told apart from gaining it.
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
