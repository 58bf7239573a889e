/*
 * Code-behind for a WPF ribbon user control bound to a QBFormNavBarVMCreditCard view model, which
 * is passed in as the base type. The constructor narrows and binds that model. On unload the
 * control detaches its Loaded and Unloaded handlers, clears its data context and reports the
 * unload to the view model.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using QBFormNavBar.Properties;


namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarCreditCardControl.xaml
    /// </summary>
    public partial class QBFormNavBarCreditCardControl : UserControl
    {
        #region Public Members

        public bool ribbonMimimized = false;

        #endregion

        #region Constructors

        public QBFormNavBarCreditCardControl()
        {
            InitializeComponent();
        }
        public QBFormNavBarCreditCardControl(QBFormNavBarVMBase viewmodel)
            : this()
        {

            this.ViewModel = viewmodel as QBFormNavBarVMCreditCard;

            //databinding to the ViewModel
            this.DataContext = this.ViewModel;
        }
        #endregion 

         #region Event Handlers
        /// <summary>
        /// The view model is notified after DataContext is cleared; the call goes through the
        /// ViewModel property, which unloading leaves set.
        /// </summary>
        private void QBFormNavBarCreditCardControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(QBFormNavBarCreditCardControl_Loaded);
            this.Unloaded -= new RoutedEventHandler(QBFormNavBarCreditCardControl_Unloaded);

            //delete the databinds
            this.DataContext = null;

            //catch the unloaded event in the view model
            this.ViewModel.RibbonUserCtrlUnloaded();
        }

        private void QBFormNavBarCreditCardControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Do nothing for the time being

        }
        #endregion

        public QBFormNavBarVMCreditCard ViewModel { get; set; }
    }
}
