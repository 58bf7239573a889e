/*
 * Code-behind for the sales order ribbon panel. It binds to a QBFormNavBarVMSO, forwards
 * search-box focus changes to the host as qbw: commands, and asks the view model to show the
 * attach-files item when the email toggle is checked. When the view model's accessibility flag is
 * on, it keeps the screen-reader names of the Print Later and Email Later check boxes in step with
 * their checked state. The names are set once in the constructor and again on each state-change
 * event. On unload the control detaches its handlers, clears its DataContext and notifies the view
 * model.
 */
using ManagedCommon.Utils.Tracing;
using System.Windows.Controls.Ribbon;
using QBFormNavBar.Properties;
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Automation;


namespace QBFormNavBar
{
    public partial class QBFormNavBarSalesOrderUserControl : System.Windows.Controls.UserControl
    {
        public bool ribbonMimimized = false;

        public QBFormNavBarSalesOrderUserControl()
        {
            InitializeComponent();

        }
        public QBFormNavBarVMSO ViewModel
        {
            get;
            set;
        }
        public QBFormNavBarSalesOrderUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            // This runs after InitializeComponent through this(), so the named check boxes already
            // exist when their automation names are set below.
            this.ViewModel = viewmodel as QBFormNavBarVMSO;

            this.DataContext = this.ViewModel;
            if (this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforPrintLaterChkBx();
                UpdateAutomationPropforEmailLaterChkBx();
            }
        }

        /// <summary>
        /// DataContext is cleared before the view model is notified, so bindings lose their source
        /// first. Removing the Loaded and Unloaded handlers means neither runs again for this
        /// instance.
        /// </summary>
        private void QBFormNavBarSalesOrderUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarSalesOrderUserControl_Loaded;
            this.Unloaded -= QBFormNavBarSalesOrderUserControl_Unloaded;


            this.DataContext = null;
            this.ViewModel.RibbonUserCtrlUnloaded();
        }

        private void EmailToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ShowAttachFilesMenuItem();
        }

        private void QBFormNavBarSalesOrderUserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox textBox = sender as RibbonTextBox;
            // Only SearchTextBox is reported. Gaining focus sends
            // qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&GotFocus=1, and losing it
            // sends the same command with GotFocus=0.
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

        /// <summary>
        /// Builds the accessible name from the label resource and a state message joined by ", ",
        /// for example the Print Later label, then ", ", then the checked message. IsChecked is a
        /// nullable bool, so an indeterminate (null) state takes the not-checked branch. Any
        /// exception is logged and not rethrown.
        /// </summary>
        private void UpdateAutomationPropforPrintLaterChkBx()
        {
            try
            {
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {
                    if (PrintLaterCheckBox.IsChecked == true)
                    {
                        AutomationProperties.SetName(PrintLaterCheckBox, StringResources.LabelPrintLaterChkBox
                                                        + ", " + StringResources.CheckBoxStateCheckedMsg);
                    }
                    else
                    {
                        AutomationProperties.SetName(PrintLaterCheckBox, StringResources.LabelPrintLaterChkBox
                                                        + ", " + StringResources.CheckBoxStateNotCheckedMsg);
                    }
                }
            }
            catch
            {
                TraceMessage.Error("Exception:QBFormNavBarSalesOrderUserControl:UpdateAutomationPropforPrintLaterChkBx - while setting up Automation property for Print Later Check box ");
            }
        }

        /// <summary>
        /// If a state event arrives before the constructor has assigned ViewModel, the null test
        /// makes this return without updating the name.
        /// </summary>
        private void PrintLaterChkStateChange(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforPrintLaterChkBx();
            }
        }
        /// <summary>
        /// Follows the same steps as the Print Later method, applied to EmailLaterCheckBox with its
        /// own label resource and the same null-as-unchecked rule.
        /// </summary>
        private void UpdateAutomationPropforEmailLaterChkBx()
        {
            try
            {
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {
                    if (EmailLaterCheckBox.IsChecked == true)
                    {
                        AutomationProperties.SetName(EmailLaterCheckBox, StringResources.LabelEmailLaterChkBox
                                                        + ", " + StringResources.CheckBoxStateCheckedMsg);
                    }
                    else
                    {
                        AutomationProperties.SetName(EmailLaterCheckBox, StringResources.LabelEmailLaterChkBox
                                                        + ", " + StringResources.CheckBoxStateNotCheckedMsg);
                    }
                }
            }
            catch
            {
                TraceMessage.Error("Exception:QBFormNavBarSalesOrderUserControl:UpdateAutomationPropforEmailLaterChkBx - while setting up Automation property for Print Later Check box ");
            }
        }

        private void EmailLaterChkStateChange(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforEmailLaterChkBx();
            }
        }
    }
}
