/*
 * Code-behind for the general journal ribbon user control. The constructor binds the control to a
 * general journal view model cast from a base view model. The Unloaded handler unhooks the
 * control's Loaded and Unloaded handlers, clears its binding and tells the view model the control
 * was unloaded.
 */
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarGeneralJournalUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarGeneralJournalUserControl : UserControl
    {

        public bool ribbonMimimized;

        public QBFormNavBar.ViewModel.QBFormNavBarVMGENJRNL ViewModel { get; set; }

        public QBFormNavBarGeneralJournalUserControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent runs first; a view model
        /// that is not a QBFormNavBarVMGENJRNL leaves ViewModel and DataContext null after the as
        /// cast.
        /// </summary>
        public QBFormNavBarGeneralJournalUserControl(QBFormNavBar.ViewModel.QBFormNavBarVMBase viewModel) : this()
        {
            this.ViewModel = viewModel as QBFormNavBar.ViewModel.QBFormNavBarVMGENJRNL;
            this.DataContext = this.ViewModel;

           
        }
        #region QBFormNavBarGeneralJournalUserControl_Unloaded
        private void QBFormNavBarGeneralJournalUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarGeneralJournalUserControl_Loaded;
            this.Unloaded -= QBFormNavBarGeneralJournalUserControl_Unloaded;
            // We need to explicitly set QBFormNavBar DataContext to null through which it clears
            // RibbonExCol items and also explicitly detach Loaded and Unloaded event handlers.
            this.DataContext = null;

            // Reached through the ViewModel property, which keeps its reference after DataContext
            // is set to null.
            ViewModel.RibbonUserCtrlUnloaded();
        }
        #endregion QBFormNavBarGeneralJournalUserControl_Unloaded
        #region QBFormNavBarGeneralJournalUserControl_Loaded
        private void QBFormNavBarGeneralJournalUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion QBFormNavBarGeneralJournalUserControl_Loaded
    }
}
