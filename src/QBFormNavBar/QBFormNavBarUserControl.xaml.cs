using QBFormNavBar.ViewModel;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using QBFormNavBar.Properties;
using ManagedCommon.Utils.Tracing;
using System.Windows.Controls.Ribbon;

namespace QBFormNavBar
{
    /// <summary> 
    /// Interaction logic for QBFormNavBarUserControl.xaml 
    /// </summary> 
    public partial class QBFormNavBarUserControl : UserControl
    {
        #region Public Members

        /// <summary>
        /// Public field, not a dependency property, so changes to it raise no notification.
        /// </summary>
        public bool ribbonMimimized = false;

        #endregion

        #region Private Members

        #endregion

        #region Public Properties

        /// <summary>
        /// The Ribbon UI is represented by the VM.
        /// When given an InvoiceForm class reference via ctor
        /// we store it in our reference here.
        /// </summary>
        public QBFormNavBarVMInv ViewModel { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Contructor
        /// </summary>
        public QBFormNavBarUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast yields null for any view model that is not a QBFormNavBarVMInv, and the
        /// accessibility check below then reads from that null reference.
        /// </summary>
        public QBFormNavBarUserControl(QBFormNavBarVMBase viewmodel)
            : this()
        {
            this.ViewModel = viewmodel as QBFormNavBarVMInv;

            //databinding to the ViewModel
            this.DataContext = this.ViewModel;

            /*
            * set the properties for Print Laster Check box 
            * if IsAccessibilityFlagEnabled is On.
            */
            if (this.ViewModel.IsAccessibilityFlagEnabled)
            {
                // Set once at construction so the check boxes carry a name that matches their
                // initial state before any check-state event fires.
                UpdateAutomationPropforPrintLaterChkBx();
                UpdateAutomationPropforEmailLaterChkBx();

            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when this user control is loaded on the Invoice form.
        /// 
        /// This is handled from the .xaml file.
        /// 
        /// Here,  any UI initialization required
        /// can be done when the UserControl 
        /// is actually loaded.
        /// </summary>
        void QBFormNavBarUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when the control is unloaded from the Invoice form.
        /// 
        /// Here, any UI cleanup can be done 
        /// </summary>
        private void QBFormNavBarUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // After this, neither Loaded nor Unloaded runs again for this instance, even if it is
            // shown again.
            this.Loaded -= new RoutedEventHandler(QBFormNavBarUserControl_Loaded);
            this.Unloaded -= new RoutedEventHandler(QBFormNavBarUserControl_Unloaded);

            /* delete the databinds */
            this.DataContext = null;

            /* catch the unloaded event in the view model*/
            this.ViewModel.RibbonUserCtrlUnloaded();
        }


        /// <summary>
        /// this function is called when the Email appearswhen clicked ,this was done to open the Attach file option which was otherwise not opening.
        /// </summary>
        private void EmailToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ShowAttachFilesMenuItem();
        }

        /// <summary>
        /// Tells the form when the search box gains focus; focus on every other ribbon text box is
        /// ignored.
        /// </summary>
        private void OnGotKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            RibbonTextBox ribTextBox = sender as RibbonTextBox;
            // Produces "qbw:EditingTxnRibbonTextBox?WhichTextBox=SearchTextBox&GotFocus=1".
            if (ribTextBox.Name == "SearchTextBox")
            {
                string invocationString = "qbw:EditingTxnRibbonTextBox?WhichTextBox=" + ribTextBox.Name;
                string hasFocus = "&GotFocus=1";
                this.ViewModel.ProxyToQBFormOnRibbonExCol.InvokeQBCmd(invocationString + hasFocus);
            }
        }

        /// <summary>
        /// Counterpart to the got-focus handler; it sends the same command with GotFocus=0.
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


        /// <summary>
        /// Function to set the automation name of the PrintLater Check Box from
        /// its content and its check state
        /// </summary>
        #region [UIWA:Update Accessibility Prop for Print Later ChkBx Control]



        private void UpdateAutomationPropforPrintLaterChkBx()
        {
            // Any failure here is only traced, and the check box keeps whatever automation name it
            // had before.
            try
            {
                /*Handle the event if accessibility flag is enabled */
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {

                    /* Set the content  as name for the Print Later Check box*/
                    PrintInvLaterCheckBox.Content = StringResources.PrintInvoiceLaterMsg;

                    // IsChecked is a nullable bool, so the indeterminate state (null) takes the
                    // not-checked branch.
                    if (PrintInvLaterCheckBox.IsChecked == true)
                    {
                        // The name joins the content and the state text with ", ", so a screen
                        // reader hears the label followed by its state.
                        AutomationProperties.SetName(PrintInvLaterCheckBox, PrintInvLaterCheckBox.Content.ToString() + ", " + StringResources.CheckBoxStateCheckedMsg);

                    }
                    else
                    {
                        AutomationProperties.SetName(PrintInvLaterCheckBox, PrintInvLaterCheckBox.Content.ToString() + ", " + StringResources.CheckBoxStateNotCheckedMsg);

                    }


                }
            }
            catch
            {
                ManagedCommon.Utils.Tracing.TraceMessage.Error("Exception:QBFormNavBarUserControl:UpdateAutomationPropforPrintLaterChkBx - while setting up Automation property for Print Later Check box ");
            }

           
        }
        #endregion [UIWA:Update Accessibility Prop for Print Later ChkBx Control]

        /// <summary>
        /// Event called when the check state of PrintLater checkbox is changed
        /// </summary>
        private void PrintLaterChkStateChange(object sender, RoutedEventArgs e)
        {
            // ViewModel is null when the control is built with the parameterless constructor, so
            // check-state changes are ignored until a view model is assigned.
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforPrintLaterChkBx();
            }
        }

        /// <summary>
        /// Same pattern as the Print Later version: the content becomes the label, and the
        /// automation name is the label plus the check state.
        /// </summary>
        private void UpdateAutomationPropforEmailLaterChkBx()
        {

            try
            {
                /*Handle the event if accessibility flag is enabled */
                if (this.ViewModel.IsAccessibilityFlagEnabled)
                {

                    /* Set the content  as name for the Email Later Check box*/
                    EmailInvLaterCheckBox.Content = StringResources.EmailInvoiceLaterMsg;

                    // A null (indeterminate) IsChecked is announced as not checked.
                    if (EmailInvLaterCheckBox.IsChecked == true)
                    {
                        AutomationProperties.SetName(EmailInvLaterCheckBox, EmailInvLaterCheckBox.Content.ToString() + ", " + StringResources.CheckBoxStateCheckedMsg);

                    }
                    else
                    {
                        AutomationProperties.SetName(EmailInvLaterCheckBox, EmailInvLaterCheckBox.Content.ToString() + ", " + StringResources.CheckBoxStateNotCheckedMsg);

                    }


                }
            }
            catch
            {
                ManagedCommon.Utils.Tracing.TraceMessage.Error("Exception:QBFormNavBarUserControl:UpdateAutomationPropforEmailLaterChkBx - while setting up Automation property for Print Later Check box ");
            }

        }

        /// <summary>
        /// Event called when the check state of EmailLater checkbox is changed
        /// </summary>
        private void EmailLaterChkStateChange(object sender, RoutedEventArgs e)
        {
            // Skipped while there is no view model, as in the Print Later handler.
            if (this.ViewModel != null && this.ViewModel.IsAccessibilityFlagEnabled)
            {
                UpdateAutomationPropforEmailLaterChkBx();
            }
        }



        #endregion
    }

}
