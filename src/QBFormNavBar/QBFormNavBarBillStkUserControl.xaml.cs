/*
 * Code-behind for a WPF ribbon user control bound to a QBFormNavBarVMBillStk view model, which
 * arrives as the shared QBFormNavBarVMBase type. The constructor narrows and binds that model. On
 * unload the control detaches its Loaded and Unloaded handlers, drops the binding and tells the
 * view model it was unloaded. Keyboard focus changes on the ribbon text box named SearchTextBox
 * are passed to the form as command strings through the view model's proxy.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using QBFormNavBar.Properties;
using System.Windows.Controls.Ribbon;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarBillStkUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarBillStkUserControl : UserControl
    {
        #region Public Members

        public bool ribbonMimimized = false;

        #endregion
        #region Public Properties

        public QBFormNavBarVMBillStk ViewModel { get; set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Contructor
        /// </summary>
        public QBFormNavBarBillStkUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The as cast leaves ViewModel and DataContext null when the passed model is a different
        /// QBFormNavBarVMBase subtype.
        /// </summary>
        public QBFormNavBarBillStkUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            this.ViewModel = viewmodel as QBFormNavBarVMBillStk;

            //databinding to the ViewModel
            this.DataContext = this.ViewModel;
        }

        #endregion
        #region Event Handlers
        private void QBFormNavBarBillStkUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ViewModel keeps its reference after DataContext is cleared, so the unload call below
        /// still reaches the view model.
        /// </summary>
        private void QBFormNavBarBillStkUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(QBFormNavBarBillStkUserControl_Loaded);
            this.Unloaded -= new RoutedEventHandler(QBFormNavBarBillStkUserControl_Unloaded);

            //delete the databinds
            this.DataContext = null;

            //catch the unloaded event in the view model
            this.ViewModel.RibbonUserCtrlUnloaded();
        }
        /// <summary>
        /// Only the box named SearchTextBox is reported; for it this sends
        /// qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&amp;GotFocus=1.
        /// </summary>
        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox ribTextBox = sender as RibbonTextBox;
            if (ribTextBox.Name == "SearchTextBox")
            {
                string invocationString = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + ribTextBox.Name;
                string hasFocus = "&GotFocus=1";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(invocationString + hasFocus);
            }
        }

        /// <summary>
        /// Mirrors the focus handler but sends GotFocus=0, so the form learns that the box lost
        /// focus.
        /// </summary>
        private void OnLostKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox ribTextBox = sender as RibbonTextBox;
            if (ribTextBox.Name == "SearchTextBox")
            {
                string invocationString = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + ribTextBox.Name;
                string hasFocus = "&GotFocus=0";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(invocationString + hasFocus);
            }
        }
        #endregion
    }
}
