/*
 * Code-behind for the receive-items ribbon panel: it binds to its view model and tells the host,
 * through the view model's proxy, when the search box gains or loses keyboard focus. The
 * constructor taking the view model must be used, because every handler goes through ViewModel. On
 * unload it detaches its own handlers, clears the binding source and notifies the view model.
 */
using ManagedCommon.Utils.Tracing;
using System.Windows.Controls.Ribbon;
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QBFormNavBar
{
    public partial class QBFormNavBarRecvItemsUserControl : System.Windows.Controls.UserControl
    {
        public bool ribbonMimimized = false;

        public QBFormNavBarRecvItemsUserControl()
        {
            InitializeComponent();

        }
        public QBFormNavBarVMRecvItems ViewModel
        {
            get;
            set;
        }
        public QBFormNavBarRecvItemsUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            // The cast gives null when the argument is not a QBFormNavBarVMRecvItems, and the
            // DataContext set below is then null too.
            this.ViewModel = viewmodel as QBFormNavBarVMRecvItems;

            this.DataContext = this.ViewModel;
        }

        private void QBFormNavBarRecvItemsUserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void QBFormNavBarRecvItemsUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarRecvItemsUserControl_Loaded;
            this.Unloaded -= QBFormNavBarRecvItemsUserControl_Unloaded;


            this.DataContext = null;
            this.ViewModel.RibbonUserCtrlUnloaded();
        }
        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox textBox = sender as RibbonTextBox;
            // Only the box named SearchTextBox is reported, and it sends
            // qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&GotFocus=1. The lost-focus
            // handler sends the same command ending in GotFocus=0.
            if (textBox.Name == "SearchTextBox")
            {
                string args = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + textBox.Name;
                string tail = "&GotFocus=1";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(args + tail); ;
            }
        }
        private void OnLostKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox textBox = sender as RibbonTextBox;
            if (textBox.Name == "SearchTextBox")
            {
                string args = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + textBox.Name;
                string tail = "&GotFocus=0";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(args + tail); ;
            }

        }


    }
}
