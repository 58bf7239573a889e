/*
 * Code-behind for the check-stock ribbon user control. The constructor binds it to a
 * QBFormNavBarVMOlbChkStk view model narrowed from a base view model. On Unloaded the control
 * unhooks its own handlers, drops its DataContext and notifies the view model.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarOlbChkStkUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarOlbChkStkUserControl : UserControl
    {
        public bool ribbonMimimized;

        public QBFormNavBar.ViewModel.QBFormNavBarVMOlbChkStk ViewModel { get; set; }

        public QBFormNavBarOlbChkStkUserControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Chaining to the parameterless constructor loads the XAML before the DataContext is
        /// assigned; the as cast gives null for a view model of any other type.
        /// </summary>
        public QBFormNavBarOlbChkStkUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewModel) : this()
        {
            this.ViewModel = viewModel as QBFormNavBar.ViewModel.QBFormNavBarVMOlbChkStk;
            this.DataContext = this.ViewModel;


        }
        #region QBFormNavBarOlbChkStkUserControl_Loaded
        private void QBFormNavBarOlbChkStkUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion QBFormNavBarOlbChkStkUserControl_Loaded
        #region QBFormNavBarOlbChkStkUserControl_Unloaded
        private void QBFormNavBarOlbChkStkUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarOlbChkStkUserControl_Loaded;
            this.Unloaded -= QBFormNavBarOlbChkStkUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;
            // The view model is still reached through the ViewModel property after DataContext is
            // set to null.
            ViewModel.RibbonUserCtrlUnloaded();
        }
        #endregion QBFormNavBarOlbChkStkUserControl_Unloaded
    }
}
