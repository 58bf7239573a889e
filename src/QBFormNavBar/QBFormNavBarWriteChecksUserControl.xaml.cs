/*
 * Code-behind for the write-checks ribbon panel. It binds to a QBFormNavBarVMWRCHK and, on load,
 * swaps in the PrintLaterCheckboxTemplate for the ToBePrintName control when the view model
 * reports IsAccntCopy. On unload it detaches its handlers, clears its DataContext and notifies the
 * view model.
 */
using ManagedCommon.Utils.Tracing;
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace QBFormNavBar
{
    public partial class QBFormNavBarWriteChecksUserControl : System.Windows.Controls.UserControl
    {
        public bool ribbonMimimized = false;

        public QBFormNavBarWriteChecksUserControl()
        {
            InitializeComponent();

        }
        public QBFormNavBarVMWRCHK ViewModel
        {
            get;
            set;
        }
        public QBFormNavBarWriteChecksUserControl(QBFormNavBarVMBase viewModel)
            : this()
        {
            this.ViewModel = viewModel as QBFormNavBarVMWRCHK;

            this.DataContext = this.ViewModel;
        }

        private void QBFormNavBarWriteChecksUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarWriteChecksUserControl_Loaded;
            this.Unloaded -= QBFormNavBarWriteChecksUserControl_Unloaded;


            this.DataContext = null;
            this.ViewModel.RibbonUserCtrlUnloaded();
        }

        private void QBFormNavBarWriteChecksUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // FindResource searches this control and its ancestors and throws when the key is
            // absent. The null test covers a resource that exists but is not a ControlTemplate.
            ControlTemplate controlTemplate = this.FindResource("PrintLaterCheckboxTemplate") as ControlTemplate;
            if (this.ViewModel.IsAccntCopy() && controlTemplate != null)
            {
                ToBePrintName.Template = controlTemplate;
            }
        }
    }
}
