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
        private string _automationPropForMarkAsBtnMsg;
        #endregion // Accessibility flags

        #region Shortcut Commands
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
            ButtonData SR = ScanChecks as ButtonData;
            ButtonData AC = AddCreditCardProcessing as ButtonData;
            ButtonData AE = AddEcheckProcessing as ButtonData;
            ButtonData ACS = AddCheckScanning as ButtonData;
            ButtonData EPP = EditPayPref as ButtonData;
            ButtonData SRP = SetupRecPayments as ButtonData;
            ButtonData AUC = AuthorizeCapture as ButtonData;
            ButtonData SST = SearchTrans as ButtonData;
            ButtonData GOP = GetOnlinePayments as ButtonData;
            ButtonData PS = PaySnapshot as ButtonData;
            ButtonData SRC = SetupRecurringPayment as ButtonData;

            string[] stDummy = propertyStr.Split(';');
            string[] kvp;
            string temp = String.Empty;
            foreach (string str in stDummy)
            {
                kvp = str.Split('=');
                if (str.Length != 0 && kvp.Length == 2)
                {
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
                            temp += kvp[0];
                            break;
                    }
                }
            }

            switch (temp)
            {
                case "BoardedPaafUser":
                    AC.Visibility = Visibility.Collapsed;
                    AE.Visibility = Visibility.Collapsed;
                    ACS.Visibility = Visibility.Collapsed;
                    EPP.Visibility = Visibility.Visible;
                    SRP.Visibility = Visibility.Visible;
                    SRC.Visibility = Visibility.Collapsed;
                    AUC.Visibility = Visibility.Visible;
                    SST.Visibility = Visibility.Visible;
                    GOP.Visibility = Visibility.Visible;
                    PS.Visibility = Visibility.Visible;
                    SR.Visibility = Visibility.Visible;

                    SST.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    EPP.CmdValue = "qbw:preferences?tab=payments";
                    break;
                case "ActivatedPaafUser":
                case "CompletePaafUser":
                case "AllEnabled":
                case "MASEnabledScanChecksEnabled":
                    AC.Visibility = Visibility.Collapsed;
                    AE.Visibility = Visibility.Collapsed;
                    ACS.Visibility = Visibility.Collapsed;
                    EPP.Visibility = Visibility.Visible;
                    SRP.Visibility = Visibility.Visible;
                    SRC.Visibility = Visibility.Visible;
                    AUC.Visibility = Visibility.Visible;
                    SST.Visibility = Visibility.Visible;
                    GOP.Visibility = Visibility.Visible;
                    PS.Visibility = Visibility.Visible;
                    SR.Visibility = Visibility.Visible;
                    SST.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    EPP.CmdValue = "qbw:preferences?tab=payments";
                    break;
                case "MASEnabled":
                    AC.Visibility = Visibility.Collapsed;
                    AE.Visibility = Visibility.Visible;
                    ACS.Visibility = Visibility.Collapsed;
                    EPP.Visibility = Visibility.Visible;
                    SRP.Visibility = Visibility.Visible;
                    SRC.Visibility = Visibility.Visible;
                    AUC.Visibility = Visibility.Visible;
                    SST.Visibility = Visibility.Visible;
                    GOP.Visibility = Visibility.Visible;
                    PS.Visibility = Visibility.Visible;
                    SR.Visibility = Visibility.Collapsed;
                    break;
                case "EnterChecksEnabled":
                    AC.Visibility = Visibility.Visible;
                    AE.Visibility = Visibility.Collapsed;
                    ACS.Visibility = Visibility.Visible;
                    EPP.Visibility = Visibility.Visible;
                    SRP.Visibility = Visibility.Collapsed;
                    AUC.Visibility = Visibility.Collapsed;
                    SST.Visibility = Visibility.Visible;
                    GOP.Visibility = Visibility.Visible;
                    PS.Visibility = Visibility.Visible;
                    SR.Visibility = Visibility.Collapsed;
                    SRC.Visibility = Visibility.Collapsed;
                    break;
                case "ScanChecksEnabledEnterChecksEnabled":
                case "ScanChecksEnabled":
                    AC.Visibility = Visibility.Visible;
                    AE.Visibility = Visibility.Collapsed;
                    ACS.Visibility = Visibility.Collapsed;
                    EPP.Visibility = Visibility.Visible;
                    SRP.Visibility = Visibility.Collapsed;
                    AUC.Visibility = Visibility.Collapsed;
                    SST.Visibility = Visibility.Visible;
                    GOP.Visibility = Visibility.Visible;
                    PS.Visibility = Visibility.Visible;
                    SR.Visibility = Visibility.Visible;
                    SRC.Visibility = Visibility.Collapsed;
                    break;
                case "MASEnabledEnterChecksEnabled":
                    AC.Visibility = Visibility.Collapsed;
                    AE.Visibility = Visibility.Collapsed;
                    ACS.Visibility = Visibility.Visible;
                    EPP.Visibility = Visibility.Visible;
                    SRP.Visibility = Visibility.Visible;
                    SRC.Visibility = Visibility.Visible;
                    AUC.Visibility = Visibility.Visible;
                    SST.Visibility = Visibility.Visible;
                    GOP.Visibility = Visibility.Visible;
                    PS.Visibility = Visibility.Visible;
                    SR.Visibility = Visibility.Collapsed;
                    break;
                case "NoServiceEnabled":
                default:
                    AC.Visibility = Visibility.Visible;
                    AE.Visibility = Visibility.Collapsed;
                    AC.CmdValue = "qbw:Launch_SPAWindow?src=IPDAddCC&ipdprioritycode=ccpaymentstab";
                    AE.CmdValue = "qbw:Launch_SPAWindow?src=IPDAddEcheck&ipdprioritycode=checkpaymentstab";
                    ACS.Visibility = Visibility.Collapsed;
                    EPP.Visibility = Visibility.Collapsed;
                    SRP.Visibility = Visibility.Collapsed;
                    AUC.Visibility = Visibility.Collapsed;
                    SST.Visibility = Visibility.Collapsed;
                    GOP.Visibility = Visibility.Collapsed;
                    PS.Visibility = Visibility.Collapsed;
                    SR.Visibility = Visibility.Collapsed;
                    SRC.Visibility = Visibility.Collapsed;
                    break;
            }

            if(temp=="BoardedPaafUser" || temp == "ActivatedPaafUser")
            {
                GOP.Visibility = Visibility.Collapsed;  
                if(temp == "BoardedPaafUser")
                {
                    SST.CmdValue = "qbw:qbpaaf_not_enabled";                   
                    EPP.CmdValue = "qbw:qbpaaf_not_enabled";
                }                
            }
        }

        public override void UpdateData(string propertyStr)
        {
            string[] stDummy = propertyStr.Split(';');
            string[] kvp;
            bool value = false;
            CheckBoxData emailLater =  EmailLater as CheckBoxData;

            foreach (string str in stDummy)
            {
                kvp = str.Split('=');
                if (str.Length != 0 && kvp.Length == 2)
                {
                    value = (short.Parse(kvp[1]) == 0) ? false : true;
                    string strObj = kvp[0];
                    switch (strObj)
                    {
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
                        case "pending":
                            ButtonData button = MarkAs as ButtonData;
                            if (button != null)
                            {
                                if(value)
                                {
                                    button.Label = StringResources.LabelMarkAsFinalButton;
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

            base.UpdateData(propertyStr);
        }

        public override void UpdateSimpleStartPref()
        {
            ButtonData button = IPDSpotSR as ButtonData;
            ButtonData button1 = Addtimecost as ButtonData;
            ButtonData button2 = IPDChecksMAS as ButtonData;

            if (button != null)
            {
                button.Visibility = Visibility.Collapsed;
            }


            if (button1 != null)
            {
                button1.Visibility = Visibility.Collapsed;
            }

            if (button2 != null)
            {
                button2.Visibility = Visibility.Collapsed;
            }
            base.UpdateSimpleStartPref();
        }

        public override void UpdatePreference(string propertyStr)
        {
            string[] stDummy = propertyStr.Split(';');
            string[] kvp;
            bool value = false;
            foreach (string str in stDummy)
            {
                kvp = str.Split('=');
                if (str.Length != 0 && kvp.Length == 2)
                {
                    value = (short.Parse(kvp[1]) == 0) ? false : true;
                    string strObj = kvp[0];
                    switch (strObj)
                    {
                        case "simplestart":
                            if (value)
                            {
                                UpdateSimpleStartPref();
                            }                           
                            break;
                        default:
                            continue;
                    }
                }
            }
            base.UpdatePreference(propertyStr);
        }

        public string AutomationPropForMarkAsBtn
        {
            get
            {
                return _automationPropForMarkAsBtnMsg;
            }
            set
            {
                if (IsAccessibilityFlagEnabled)
                {
                    _automationPropForMarkAsBtnMsg = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AutomationPropForMarkAsBtn"));
                }
            }
        }
    }
}
