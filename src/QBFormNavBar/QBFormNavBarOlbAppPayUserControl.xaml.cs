/*
 * Code-behind for the online bill-pay ribbon user control, bound to a QBFormNavBarVMOlbAppPay view
 * model. The constructor sets up the binding, and the Unloaded handler unhooks events, clears the
 * binding and notifies the view model. A print toggle handler asks the view model to show a menu
 * item.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarOlbAppPayUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarOlbAppPayUserControl : UserControl
    {

        public bool ribbonMimimized;

        public QBFormNavBar.ViewModel.QBFormNavBarVMOlbAppPay ViewModel { get; set; }
        public QBFormNavBarOlbAppPayUserControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs first through the chained constructor; the base view model is
        /// narrowed with as, giving null for any other view model type.
        /// </summary>
        public QBFormNavBarOlbAppPayUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewmodel) : this()
        {
            this.ViewModel = viewmodel as QBFormNavBar.ViewModel.QBFormNavBarVMOlbAppPay;
            this.DataContext = this.ViewModel;
        }
        #region QBFormNavBarOlbAppPayUserControl_Unloaded
        private void QBFormNavBarOlbAppPayUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarOlbAppPayUserControl_Loaded;
            this.Unloaded -= QBFormNavBarOlbAppPayUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;
            // Comes after DataContext is cleared and uses the ViewModel property, which still
            // refers to the view model.
            ViewModel.RibbonUserCtrlUnloaded();
        }
        #endregion QBFormNavBarOlbAppPayUserControl_Unloaded
        #region QBFormNavBarOlbAppPayUserControl_Loaded
        private void QBFormNavBarOlbAppPayUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion QBFormNavBarOlbAppPayUserControl_Loaded
        private void PrintToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            // Runs each time the print toggle becomes checked; the view model decides what the
            // menu item shows.
            this.ViewModel.ShowPrintCrMemoMenuItem();
        }
    }
}
