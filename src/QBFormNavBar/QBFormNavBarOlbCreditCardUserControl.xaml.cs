/*
 * Code-behind for the credit card ribbon user control. The constructor binds it to a
 * QBFormNavBarVMOlbCreditCard view model cast from a base view model. The Unloaded handler removes
 * the control's Loaded and Unloaded handlers, clears its DataContext and then calls the view
 * model's unload method.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarOlbCreditCardUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarOlbCreditCardUserControl : UserControl
    {
        public bool ribbonMimimized;

        public QBFormNavBar.ViewModel.QBFormNavBarVMOlbCreditCard ViewModel { get; set; }

        public QBFormNavBarOlbCreditCardUserControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Calls the parameterless constructor first so bindings in the XAML exist before
        /// DataContext is set; an as cast to another type yields null.
        /// </summary>
        public QBFormNavBarOlbCreditCardUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewModel) : this()
        {
            this.ViewModel = viewModel as QBFormNavBar.ViewModel.QBFormNavBarVMOlbCreditCard;
            this.DataContext = this.ViewModel;


        }
        #region QBFormNavBarOlbCreditCardUserControl_Loaded
        private void QBFormNavBarOlbCreditCardUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion QBFormNavBarOlbCreditCardUserControl_Loaded
        #region QBFormNavBarOlbCreditCardUserControl_Unloaded
        private void QBFormNavBarOlbCreditCardUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarOlbCreditCardUserControl_Loaded;
            this.Unloaded -= QBFormNavBarOlbCreditCardUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;
            // Follows the DataContext reset, relying on the ViewModel property that still holds
            // the reference.
            ViewModel.RibbonUserCtrlUnloaded();
        }
        #endregion QBFormNavBarOlbCreditCardUserControl_Unloaded
    }
}
