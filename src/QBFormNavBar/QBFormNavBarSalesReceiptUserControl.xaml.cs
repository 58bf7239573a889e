/*
 * Code-behind for the sales receipt ribbon panel, built like the sales order one. It binds to a
 * QBFormNavBarVMSalesReceipt, reports search-box focus to the host as qbw: commands, has the view
 * model show the attach-files item when the email toggle is checked, and detaches itself and
 * notifies the view model on unload. With the view model's accessibility flag on, it also rewrites
 * the text of the Print Later, Email Later and Process Payment check boxes from string resources.
 * It then sets each box's screen-reader name from that text plus its checked state. The
 * constructor sets names for the first two, and the Process Payment name is set when that box's
 * state-change handler runs.
 */
using ManagedCommon.Utils.Tracing;
using System.Windows.Controls.Ribbon;
using QBFormNavBar.Properties;
using QBFormNavBar.ViewModel;
using System.Windows;
using System.Windows.Automation;


namespace QBFormNavBar
{
    public partial class QBFormNavBarSalesReceiptUserControl : System.Windows.Controls.UserControl
    {
        public bool ribbonMimimized = false;

        public QBFormNavBarSalesReceiptUserControl()
        {
            InitializeComponent();

        }
        public QBFormNavBarVMSalesReceipt ViewModel
        {
            get;
            set;
        }
        public QBFormNavBarSalesReceiptUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            // The cast gives null for any other QBFormNavBarVMBase subtype.
            this.ViewModel = viewmodel as QBFormNavBarVMSalesReceipt;

            this.DataContext = this.ViewModel;
            if (this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforPrintLaterChkBx();
                UpdateAutomationPropforEmailLaterChkBx();
            }

        }

        private void QBFormNavBarSalesReceiptUserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// DataContext is cleared before RibbonUserCtrlUnloaded is called, and both handlers are
        /// removed so they do not run again for this instance.
        /// </summary>
        private void QBFormNavBarSalesReceiptUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= QBFormNavBarSalesReceiptUserControl_Loaded;
            this.Unloaded -= QBFormNavBarSalesReceiptUserControl_Unloaded;


            this.DataContext = null;
            this.ViewModel.RibbonUserCtrlUnloaded();
        }

        private void EmailToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ShowAttachFilesMenuItem();
        }

        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox textBox = sender as RibbonTextBox;
            // For SearchTextBox the string sent is
            // qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&GotFocus=1, and any other
            // RibbonTextBox sends nothing.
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
            // Sends the same command as the got-focus handler, but ending in GotFocus=0.
            if (textBox.Name == "SearchTextBox")
            {
                string args = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + textBox.Name;

                string tail = "&GotFocus=0";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(args + tail); ;
            }

        }

        /// <summary>
        /// Unlike the sales order version, this first replaces the visible Content with the
        /// resource text and builds the name from Content.ToString(), so the announced name matches
        /// what is shown: the content, then ", ", then the checked or not-checked message. A null
        /// IsChecked counts as not checked, and exceptions are logged and not rethrown.
        /// </summary>
        private void UpdateAutomationPropforPrintLaterChkBx()
        {
            try
            {
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {
                    PrintSRLaterCheckBox.Content = StringResources.PrintSalesReceiptLaterMsg;
                    if (PrintSRLaterCheckBox.IsChecked == true)
                    {
                        AutomationProperties.SetName(PrintSRLaterCheckBox, PrintSRLaterCheckBox.Content.ToString()
                                                        + ", " + StringResources.CheckBoxStateCheckedMsg);
                    }
                    else
                    {
                        AutomationProperties.SetName(PrintSRLaterCheckBox, PrintSRLaterCheckBox.Content.ToString()
                                                        + ", " + StringResources.CheckBoxStateNotCheckedMsg);
                    }
                }
            }
            catch
            {
                TraceMessage.Error("Esception:QBFormNavBarUserControl:UpdateAutomationPropforPrintLaterChkBx - while setting up Automation property for Print Later Check box ");
            }
        }

        /// <summary>
        /// If ViewModel is still null when a state event arrives, nothing is updated.
        /// </summary>
        private void PrintLaterChkStateChange(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforPrintLaterChkBx();
            }
        }
        /// <summary>
        /// Follows the same steps as the Print Later method for EmailSRLaterCheckBox, using
        /// EmailSalesReceiptLaterMsg as its text.
        /// </summary>
        private void UpdateAutomationPropforEmailLaterChkBx()
        {
            try
            {
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {
                    EmailSRLaterCheckBox.Content = StringResources.EmailSalesReceiptLaterMsg;
                    if (EmailSRLaterCheckBox.IsChecked == true)
                    {
                        AutomationProperties.SetName(EmailSRLaterCheckBox, EmailSRLaterCheckBox.Content.ToString()
                                                        + ", " + StringResources.CheckBoxStateCheckedMsg);
                    }
                    else
                    {
                        AutomationProperties.SetName(EmailSRLaterCheckBox, EmailSRLaterCheckBox.Content.ToString()
                                                        + ", " + StringResources.CheckBoxStateNotCheckedMsg);
                    }
                }
            }
            catch
            {
                TraceMessage.Error("Exception:QBFormNavBarUserControl:UpdateAutomationPropforEmailLaterChkBx - while setting up Automation property for Print Later Check box ");
            }
        }

        private void EmailLaterChkStateChange(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforEmailLaterChkBx();
            }
        }
        /// <summary>
        /// Follows the same steps for ProcessPaymentCheckBox, using ProcessPaymentMsg. The
        /// constructor does not call this method, so this file changes the box's content and name
        /// only from its state-change handler.
        /// </summary>
        private void UpdateAutomationPropforProcessPaymentChkBx()
        {
            try
            {
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {
                    ProcessPaymentCheckBox.Content = StringResources.ProcessPaymentMsg;
                    if (ProcessPaymentCheckBox.IsChecked == true)
                    {
                        AutomationProperties.SetName(ProcessPaymentCheckBox, ProcessPaymentCheckBox.Content.ToString()
                                                        + ", " + StringResources.CheckBoxStateCheckedMsg);
                    }
                    else
                    {
                        AutomationProperties.SetName(ProcessPaymentCheckBox, ProcessPaymentCheckBox.Content.ToString()
                                                        + ", " + StringResources.CheckBoxStateNotCheckedMsg);
                    }
                }
            }
            catch
            {
                TraceMessage.Error("Exception:QBFormNavBarUserControl:UpdateAutomationPropforEmailLaterChkBx - while setting up Automation property for Process Payment Check box ");
            }
        }

        private void ProcessPaymentCheckBoxStateChange(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforProcessPaymentChkBx();
            }
        }
    }
}
