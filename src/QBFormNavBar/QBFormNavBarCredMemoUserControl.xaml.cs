using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using QBFormNavBar.Properties;



namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarCredMemoUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarCredMemoUserControl : UserControl
    {
        #region Public Members

        public bool ribbonMimimized = false;

        #endregion

        #region Public Properties

        public QBFormNavBarVMCredMemo ViewModel { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Contructor
        /// </summary>
        public QBFormNavBarCredMemoUserControl()
        {
            InitializeComponent();
        }

        public QBFormNavBarCredMemoUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            // The cast gives null when the passed view model is not a QBFormNavBarVMCredMemo, and
            // the control is then left with no DataContext.
            this.ViewModel = viewmodel as QBFormNavBarVMCredMemo;

            //databinding to the ViewModel
            this.DataContext = this.ViewModel;
        }

        #endregion

        #region Event Handlers

        private void QBFormNavBarCredMemoUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        private void QBFormNavBarCredMemoUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Both handlers are detached so this cleanup and the view model notification run once,
            // even if the control is loaded again.
            this.Loaded -= new RoutedEventHandler(QBFormNavBarCredMemoUserControl_Loaded);
            this.Unloaded -= new RoutedEventHandler(QBFormNavBarCredMemoUserControl_Unloaded);

            //delete the databinds
            this.DataContext = null;

            //catch the unloaded event in the view model
            this.ViewModel.RibbonUserCtrlUnloaded();
        }



        /// <summary>
        /// this function is called when the Email appearswhen clicked ,this was done to open the Attach file option which was otherwise not opening.
        /// </summary>
        private void EmailToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ShowAttachFilesMenuItem();

        }
        #endregion

    }
}
