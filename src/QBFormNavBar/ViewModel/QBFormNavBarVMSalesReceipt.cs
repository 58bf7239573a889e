/*
 * Adapts the shared ribbon view model to the sales receipt form. UpdateIPDBasedOnServices joins
 * the recognized payment-service flag names into one string and picks a fixed visibility layout
 * for eleven payment buttons from it, setting some command values along the way. UpdateData and
 * UpdatePreference parse ';'-separated 'key=value' pairs, treating zero as false and any other
 * short integer as true. They set check boxes, the mark-as label and enabled states, then forward
 * the whole string to the base class. A non-zero 'simplestart' preference runs
 * UpdateSimpleStartPref, which hides three extra buttons before calling the base version. The
 * mark-as accessibility text lives in one field that only changes while IsAccessibilityFlagEnabled
 * is true.
 */
using QBFormNavBar.Model;
using QBFormNavBar.Properties;
using System;
using System.Windows;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMSalesReceipt : QBFormNavBarVMBase
    {
        public QBFormNavBarVMSalesReceipt(BaseRibbonControl val) : base(val)
        {
        }

        #region Accessibility flags
        /// <summary>
        /// Backing field for AutomationPropForMarkAsBtn. It stays null until a write happens while
        /// the accessibility flag is on.
        /// </summary>
        private string _automationPropForMarkAsBtnMsg;
        #endregion // Accessibility flags

        #region Shortcut Commands
        /// <summary>
        /// As in the other form view models, each getter fetches its control by resource key on
        /// every read.
        /// </summary>
        public ControlData Addtimecost 
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAddtimecost); }
        }
        public ControlData IPDSpotSR
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDSpotSR); }
        }
        public ControlData SalesCustomerDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySalesCustomerDetail); }
        }
        public ControlData SalesByItemDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySalesByItemDetail); }
        }
        public ControlData ItemPriceList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyItemPriceList); }
        }
        #endregion //Shortcut Commands

        public override void UpdateIPDBasedOnServices(string propertyStr)
        {
            // The layout code below writes through every one of these casts directly. Each of
            // these keys must therefore map to a ButtonData in the ribbon control before this
            // method is called.
            ButtonData ScanChecksCtrl = ScanChecks as ButtonData;
            ButtonData AddCreditCardProcessingCtrl = AddCreditCardProcessing as ButtonData;
            ButtonData AddEcheckProcessingCtrl = AddEcheckProcessing as ButtonData;
            ButtonData AddCheckScanningCtrl = AddCheckScanning as ButtonData;
            ButtonData EditPayPrefCtrl = EditPayPref as ButtonData;
            ButtonData SetupRecPaymentsCtrl = SetupRecPayments as ButtonData;
            ButtonData AuthorizeCaptureCtrl = AuthorizeCapture as ButtonData;
            ButtonData SearchTransCtrl = SearchTrans as ButtonData;
            ButtonData GetOnlinePaymentsCtrl = GetOnlinePayments as ButtonData;
            ButtonData PaySnapshotCtrl = PaySnapshot as ButtonData;
            ButtonData SetupRecurringPaymentCtrl = SetupRecurringPayment as ButtonData;

            // Only key names matter here. Each recognized key is appended to ipdPaymentServices in
            // the order it appears in the input.
            string[] keyValuePairs = propertyStr.Split(';');
            string[] kvp;
            string ipdPaymentServices = String.Empty;
            foreach (string str in keyValuePairs)
            {
                kvp = str.Split('=');
                if (str.Length != 0 && kvp.Length == 2)
                {
                    // short.Parse throws for a value such as "yes", which stops the method before
                    // any control is changed.
                    short sVal = short.Parse(kvp[1]);
                    string strObj = kvp[0];
                    switch (strObj)
                    {
                        case "BoardedPaafUser":
                        case "ActivatedPaafUser":
                        case "CompletePaafUser":
                        case "AllEnabled":
                        case "MASEnabled":
                        case "ScanChecksEnabled":
                        case "EnterChecksEnabled":
                        case "NoServiceEnabled":
                            // Example: "MASEnabled=1;ScanChecksEnabled=1" builds
                            // "MASEnabledScanChecksEnabled". The reverse order builds
                            // "ScanChecksEnabledMASEnabled", which matches no case and falls to
                            // the default layout. "MASEnabled=0" still appends the key, and a
                            // repeated key is appended twice.
                            ipdPaymentServices += kvp[0];
                            break;
                    }
                }
            }

            // Every case sets the Visibility of all eleven payment buttons, so the result does not
            // depend on the previous layout. Only the cases that assign CmdValue change commands;
            // the others keep whatever command values were set earlier.
            switch (ipdPaymentServices)
            {
                // This differs from the next group only in keeping the recurring-payment setup
                // button collapsed. Its two command values are overwritten again after the switch.
                case "BoardedPaafUser":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    ScanChecksCtrl.Visibility = Visibility.Visible;

                    SearchTransCtrl.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    EditPayPrefCtrl.CmdValue = "qbw:preferences?tab=payments";
                    break;
                case "ActivatedPaafUser":
                case "CompletePaafUser":
                case "AllEnabled":
                // Only this exact order of the two flags lands here.
                case "MASEnabledScanChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    ScanChecksCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    EditPayPrefCtrl.CmdValue = "qbw:preferences?tab=payments";
                    break;
                // MASEnabled alone shows the add-e-check button and collapses both check-scanning
                // entries.
                case "MASEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Visible;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    ScanChecksCtrl.Visibility = Visibility.Collapsed;
                    break;
                // Shows the add-card and add-check-scanning buttons. Collapses recurring setup,
                // authorize/capture, scan checks and the add-e-check button.
                case "EnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Visible;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Collapsed;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    ScanChecksCtrl.Visibility = Visibility.Collapsed;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Collapsed;
                    break;
                // The scan-checks flag, with or without EnterChecksEnabled after it, shows scan
                // checks and the add-card button and hides the other two add buttons.
                case "ScanChecksEnabledEnterChecksEnabled":
                case "ScanChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Collapsed;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    ScanChecksCtrl.Visibility = Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Collapsed;
                    break;
                case "MASEnabledEnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Visible;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    ScanChecksCtrl.Visibility = Visibility.Collapsed;
                    break;
                // Also reached for an empty combined string, meaning no recognized keys, or for
                // any unlisted combination. This is the only case that sets the add-card and
                // add-e-check commands, and it leaves only the add-card button visible.
                case "NoServiceEnabled":
                default:
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCreditCardProcessingCtrl.CmdValue = "qbw:Launch_SPAWindow?src=IPDAddCC&ipdprioritycode=ccpaymentstab";
                    AddEcheckProcessingCtrl.CmdValue = "qbw:Launch_SPAWindow?src=IPDAddEcheck&ipdprioritycode=checkpaymentstab";
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Collapsed;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Collapsed;
                    SearchTransCtrl.Visibility = Visibility.Collapsed;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Collapsed;
                    PaySnapshotCtrl.Visibility = Visibility.Collapsed;
                    ScanChecksCtrl.Visibility = Visibility.Collapsed;
                    SetupRecurringPaymentCtrl.Visibility = Visibility.Collapsed;
                    break;
            }

            // This runs after the switch so its changes override the layout just applied. Both
            // states collapse the online-payments button. The boarded state also replaces the two
            // commands the switch set for it with the same single command.
            if(ipdPaymentServices=="BoardedPaafUser" || ipdPaymentServices == "ActivatedPaafUser")
            {
                GetOnlinePaymentsCtrl.Visibility = Visibility.Collapsed;  
                if(ipdPaymentServices == "BoardedPaafUser")
                {
                    SearchTransCtrl.CmdValue = "qbw:qbpaaf_not_enabled";                   
                    EditPayPrefCtrl.CmdValue = "qbw:qbpaaf_not_enabled";
                }                
            }
        }

        public override void UpdateData(string propertyStr)
        {
            string[] keyValuePairs = propertyStr.Split(';');
            string[] kvp;
            bool value = false;
            // EmailLater is cast once because two keys use it: 'email' sets its checked state and
            // 'tobeEmailed' sets its enabled state.
            CheckBoxData emailLater =  EmailLater as CheckBoxData;

            foreach (string str in keyValuePairs)
            {
                kvp = str.Split('=');
                if (str.Length != 0 && kvp.Length == 2)
                {
                    value = (short.Parse(kvp[1]) == 0) ? false : true;
                    string strObj = kvp[0];
                    switch (strObj)
                    {
                        // ProcessPaymentCashSaleState sets whether the process-payment box is
                        // enabled, and IsProcessPaymentCashSaleChecked sets its tick. Each case
                        // looks the control up again.
                        case "ProcessPaymentCashSaleState":
                            CheckBoxData checkBoxPay = ProcessPayment as CheckBoxData;
                            if (checkBoxPay != null)
                            {
                                checkBoxPay.IsEnabled = value;
                            }
                            break;
                        case "IsProcessPaymentCashSaleChecked":
                            CheckBoxData checkBoxPay1 = ProcessPayment as CheckBoxData;
                            if (checkBoxPay1 != null)
                            {
                                checkBoxPay1.IsChecked = value;
                            }
                            break;
                        case "email":
                            if(emailLater!=null)
                            {
                                emailLater.IsChecked = value;
                            }                            
                            break;
                        case "print":
                            CheckBoxData checkBoxPrint = PrintLater as CheckBoxData;
                            if (checkBoxPrint != null)
                            {
                                checkBoxPrint.IsChecked = value;
                            }
                            break;
                        // pending=1 gives the button the final label and pending=0 the pending
                        // label. Each label is paired with the message named for the other state.
                        case "pending":
                            ButtonData button = MarkAs as ButtonData;
                            if (button != null)
                            {
                                if(value)
                                {
                                    button.Label = StringResources.LabelMarkAsFinalButton;
                                    // The flag is tested both here and in the property setter.
                                    // Either test alone blocks the write while accessibility is
                                    // off.
                                    if(IsAccessibilityFlagEnabled)
                                    {
                                        AutomationPropForMarkAsBtn = StringResources.LabelMarkAsFinalButton + ", " + StringResources.MarkAsPendingMsg;
                                    }                                   
                                }
                                else
                                {
                                    button.Label = StringResources.LabelMarkAsPendingButton;
                                    if (IsAccessibilityFlagEnabled)
                                    {
                                        AutomationPropForMarkAsBtn = StringResources.LabelMarkAsPendingButton + ", " + StringResources.MarkAsFinalMsg;
                                    }                                    
                                }
                                
                            }
                            break;
                        case "tobeEmailed":
                            if (emailLater != null)
                            {
                                emailLater.IsEnabled = value;
                            }
                            break;
                        case "CopyLine":
                            {
                                ButtonData copyBtn = CopyLine as ButtonData;
                                if(copyBtn!=null)
                                {
                                    copyBtn.IsEnabled = value;
                                }
                            }
                            break;
                        case "PasteLine":
                            {
                                ButtonData pasteBtn = PasteLine as ButtonData;
                                if (pasteBtn != null)
                                {
                                    pasteBtn.IsEnabled = value;
                                }
                            }
                            break;
                    }
                }
            }

            // The whole string is forwarded, so the base class also sees the keys handled above.
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// This only hides the three buttons. Nothing in this class makes them visible again, so a
        /// later simplestart=0 leaves them collapsed.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            ButtonData ipdSpotSR = IPDSpotSR as ButtonData;
            ButtonData addTimeCost = Addtimecost as ButtonData;
            ButtonData ipdChecksMAS = IPDChecksMAS as ButtonData;

            if (ipdSpotSR != null)
            {
                ipdSpotSR.Visibility = Visibility.Collapsed;
            }


            if (addTimeCost != null)
            {
                addTimeCost.Visibility = Visibility.Collapsed;
            }

            if (ipdChecksMAS != null)
            {
                ipdChecksMAS.Visibility = Visibility.Collapsed;
            }
            base.UpdateSimpleStartPref();
        }

        public override void UpdatePreference(string propertyStr)
        {
            string[] keyValuePairs = propertyStr.Split(';');
            string[] kvp;
            bool value = false;
            foreach (string str in keyValuePairs)
            {
                kvp = str.Split('=');
                if (str.Length != 0 && kvp.Length == 2)
                {
                    value = (short.Parse(kvp[1]) == 0) ? false : true;
                    string strObj = kvp[0];
                    switch (strObj)
                    {
                        // Only a non-zero value acts. simplestart=0 does not restore the hidden
                        // buttons.
                        case "simplestart":
                            if (value)
                            {
                                UpdateSimpleStartPref();
                            }                           
                            break;
                        default:
                            // continue and break are equivalent here, because the loop body ends
                            // after the switch.
                            continue;
                    }
                }
            }
            base.UpdatePreference(propertyStr);
        }

        /// <summary>
        /// Holds the composed mark-as text set in UpdateData. The setter drops values while
        /// IsAccessibilityFlagEnabled is false. When it does store a value, it raises
        /// PropertyChanged even if the text is unchanged.
        /// </summary>
        public string AutomationPropForMarkAsBtn
        {
            get
            {
                return _automationPropForMarkAsBtnMsg;
            }
            set
            {
                // Because of this test, the getter keeps returning the last value stored while the
                // flag was on, or null if none was stored.
                if (IsAccessibilityFlagEnabled)
                {
                    _automationPropForMarkAsBtnMsg = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AutomationPropForMarkAsBtn"));
                }
            }
        }
    }
}
