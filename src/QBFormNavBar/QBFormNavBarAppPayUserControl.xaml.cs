using QBFormNavBar.ViewModel;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using QBFormNavBar.Properties;
using ManagedCommon.Utils.Tracing;


namespace QBFormNavBar
{
    /// <summary>
    /// Interaction logic for QBFormNavBarAppPayUserControl.xaml
    /// </summary>
    public partial class QBFormNavBarAppPayUserControl : UserControl
    {
        #region Public Members

        public bool ribbonMimimized = false;

        #endregion

        #region Public Properties

        public QBFormNavBarVMAppPay ViewModel { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Contructor
        /// </summary>
        public QBFormNavBarAppPayUserControl()
        {
            InitializeComponent();
        }

        public QBFormNavBarAppPayUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            // The cast gives null when the passed view model is not a QBFormNavBarVMAppPay, and
            // the control is then left with no DataContext.
            this.ViewModel = viewmodel as QBFormNavBarVMAppPay;

            //databinding to the ViewModel
            this.DataContext = this.ViewModel;
        }

        #endregion

        #region Event Handlers


        private void QBFormNavBarAppPayUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Both handlers are detached so this cleanup runs once. If the control is loaded
            // again, neither handler fires.
            this.Loaded -= new RoutedEventHandler(QBFormNavBarAppPayUserControl_Loaded);
            this.Unloaded -= new RoutedEventHandler(QBFormNavBarAppPayUserControl_Unloaded);

            //delete the databinds
            this.DataContext = null;

            //catch the unloaded event in the view model
            this.ViewModel.RibbonUserCtrlUnloaded();
        }

        void QBFormNavBarAppPayUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void PrintToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ShowPrintCrMemoMenuItem();
        }


        #endregion

        /// <summary>
        /// Function to set the automation name of the ProcessPayment Check Box from
        /// its content and its check state
        /// </summary>

        private void UpdateAutomationPropforProcessPaymentChkBx()
        {
            // Any failure while setting the name is traced and swallowed, and the check box keeps
            // whatever automation name it had before.
            try
            {
                /*Handle the event if accessibility flag is enabled */
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {

                    /* Set the content  as name for the Process Payment Check box*/
                    ProcessPaymentCheckBox.Content = StringResources.ProcessPaymentMsg;

                    // IsChecked is a nullable bool, so the indeterminate state (null) falls into
                    // the "not checked" branch.
                    if (ProcessPaymentCheckBox.IsChecked == true)
                    {
                        // The spoken name is the content, then a comma and space, then the state
                        // text, for example "<ProcessPaymentMsg>, <CheckedMsg>".
                        AutomationProperties.SetName(ProcessPaymentCheckBox, ProcessPaymentCheckBox.Content.ToString() + ", " + StringResources.CheckBoxStateCheckedMsg);

                    }
                    else
                    {
                        AutomationProperties.SetName(ProcessPaymentCheckBox, ProcessPaymentCheckBox.Content.ToString() + ", " + StringResources.CheckBoxStateNotCheckedMsg);

                    }

                }
            }
            catch
            {
                ManagedCommon.Utils.Tracing.TraceMessage.Error("Exception:QBFormNavBarUserControl:UpdateAutomationPropforEmailLaterChkBx - while setting up Automation property for Process Payment Check box ");
            }

        }

        /// <summary>
        /// Event called when the check state of ProcessPayment checkbox is changed
        /// </summary>
        private void ProcessPaymentCheckBoxStateChange(object sender, RoutedEventArgs e)
        {
            // Guards against a missing view model, such as when the parameterless constructor was
            // used.
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforProcessPaymentChkBx();
            }
        }
    }
}
