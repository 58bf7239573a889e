/*
 * Code-behind for the sales receipt ribbon user control. The constructor binds it to a
 * QBFormNavBarVMOlbSalesRcpt view model taken from a base view model. On Unloaded it unhooks its
 * handlers, clears its DataContext and tells the view model the control has gone.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarOlbSalesRcptUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarOlbSalesRcptUserControl : UserControl
    {
        public bool ribbonMimimized;

        public QBFormNavBar.ViewModel.QBFormNavBarVMOlbSalesRcpt ViewModel { get; set; }
        public QBFormNavBarOlbSalesRcptUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The chained constructor runs InitializeComponent before the binding is set; the as cast
        /// gives null unless the argument is a QBFormNavBarVMOlbSalesRcpt.
        /// </summary>
        public QBFormNavBarOlbSalesRcptUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewModel) : this()
        {
            this.ViewModel = viewModel as QBFormNavBar.ViewModel.QBFormNavBarVMOlbSalesRcpt;
            this.DataContext = this.ViewModel;
        }

        #region QBFormNavBarOlbSalesRcptUserControl_Loaded
        private void QBFormNavBarOlbSalesRcptUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion QBFormNavBarOlbSalesRcptUserControl_Loaded
        #region QBFormNavBarOlbSalesRcptUserControl_Unloaded
        private void QBFormNavBarOlbSalesRcptUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarOlbSalesRcptUserControl_Loaded;
            this.Unloaded -= QBFormNavBarOlbSalesRcptUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;
            // Runs once DataContext is null, through the ViewModel property that keeps the
            // reference.
            ViewModel.RibbonUserCtrlUnloaded();
        }
        #endregion QBFormNavBarOlbSalesRcptUserControl_Unloaded
    }
}
