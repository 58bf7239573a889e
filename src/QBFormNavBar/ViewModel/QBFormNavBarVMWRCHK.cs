/*
 * Extends the shared ribbon view model with pay-online check boxes, memo, reorder, BET, report and
 * pay-stub controls, each looked up by resource key. UpdateData applies ';'-separated 'key=value'
 * pairs, mapping each key to one control's enabled state, visibility, checked state or label. Its
 * 'payCheck' and 'check' keys switch the batch-print command and the pay-stub visibility, and the
 * whole string is then forwarded to the base class. UpdatePreference toggles the purchase-order,
 * enter-time and BET buttons and runs UpdateSimpleStartPref for a non-zero 'simplestart'. Values
 * are read as short integers, where zero means false and anything else true.
 */
using QBFormNavBar.Model;
using QBFormNavBar.Properties;
using System;
using System.Windows;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMWRCHK : QBFormNavBarVMBase
    {
        public QBFormNavBarVMWRCHK(BaseRibbonControl val) : base(val)
        {
        }

        #region Properties
        /// <summary>
        /// Each getter fetches its control by key on every read, so each use of PayOnline in
        /// UpdateData performs a new lookup.
        /// </summary>
        public ControlData PayOnline
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPayOnlineCheckBox); }
        }
        public ControlData PayOnlineDD
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPayOnlineDDCheckBox); }
        }
        public ControlData PayOnlineDIS
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPayOnlineDISCheckBox); }
        }
        public ControlData IncludeMemo
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIncludeMemoCheckBox); }
        }
        public ControlData OrderChecks
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyOrderChecksButton); }
        }
        public ControlData ReorderReminder
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyReorderReminderButton); }
        }
        public ControlData LaunchBET
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyBETButtonItem); }
        }    
        public ControlData MissingChecks
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyMissingChecks); }
        }

        public ControlData CheckDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCheckDetail); }
        }
        public ControlData ExpenseByVendorDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyExpenseByVendorDetail); }
        }
        public ControlData PayStub
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrnPayStubButton); }
        }
        #endregion //Properties

        /// <summary>
        /// Sets the tick only when ctrl is a CheckBoxData. A null control or any other control type
        /// makes the call do nothing.
        /// </summary>
        private void SetCheckboxValue(ControlData ctrl, bool val)
        {
            if (ctrl is CheckBoxData)
                (ctrl as CheckBoxData).IsChecked = val;
        }

        public override void UpdateData(string propertyStr)
        {
            string[] keyValuePairs = propertyStr.Split(';');
            string[] kvp;
            bool value = false;

            foreach (string str in keyValuePairs)
            {
                kvp = str.Split('=');
                // Entries without exactly one '=' are skipped. A value that is not a short integer
                // makes short.Parse throw, which stops the loop before base.UpdateData runs.
                if (str.Length != 0 && kvp.Length == 2)
                {
                    value = (short.Parse(kvp[1]) == 0) ? false : true;
                    string strObj = kvp[0];
                    switch (strObj)
                    {
                        // Unlike the check-box keys routed through SetCheckboxValue, these cases
                        // write through the looked-up ControlData directly. Each key therefore
                        // needs a control registered under it.
                        case "duplicate":
                            Duplicate.IsEnabled = value;
                            break;
                        case "new":
                            New.IsEnabled = value;
                            break;
                        case "memorize":
                            Memorize.IsEnabled = value;
                            break;
                        case "void":
                            Void.IsEnabled = value;
                            break;
                        case "delete":
                            // 'delete' controls visibility, not enabled state: zero collapses the
                            // button so it takes no layout space.
                            Delete.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        case "email":
                            SetCheckboxValue(EmailLater, value);
                            break;
                        case "print":
                            SetCheckboxValue(PrintLater, value);
                            break;
                        case "payOnlineStateEnable":
                            PayOnline.IsEnabled = value;
                            break;
                        case "payOnlineDirectDepositEnable":
                            PayOnlineDD.IsEnabled = value;
                            break;
                        case "payOnlineDirectDiscoveryEnable":
                            PayOnlineDIS.IsEnabled = value;
                            break;
                        case "toBePrintedEnable":
                            // Here the enabled state changes, while the 'print' key sets the tick
                            // and 'printLater' sets the visibility of the same control.
                            PrintLater.IsEnabled = value;
                            break;
                        case "payOnlineText":
                            // A non-zero value selects LabelPayOnlineOLBCheckBox and zero selects
                            // LabelPayOnlineCheckBox.
                            PayOnline.Label = value ? StringResources.LabelPayOnlineOLBCheckBox : StringResources.LabelPayOnlineCheckBox;
                            break;
                        case "payOnlineStateCheck":
                            SetCheckboxValue(PayOnline, value);
                            break;
                        case "payOnlineDirectDepositCheck":
                            SetCheckboxValue(PayOnlineDD, value);
                            break;
                        case "payOnlineDirectDiscoveryCheck":
                            SetCheckboxValue(PayOnlineDIS, value);
                            break;
                        case "selectPO":
                            SelectPO.IsEnabled = value;
                            break;
                        case "timeBtn":
                            EnterTime.IsEnabled = value;
                            break;
                        case "payOnlineState":
                            PayOnline.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        case "payOnlineDirectDeposit":
                            PayOnlineDD.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        case "payOnlineDiscovery":
                            PayOnlineDIS.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        case "clearSplits":
                            ClearSplits.IsEnabled = value;
                            break;
                        case "printLater":
                            PrintLater.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        case "reCalc":
                            ReCalc.IsEnabled = value;
                            break;
                        // 'payCheck' and 'check' act only on a non-zero value; zero leaves the
                        // command and pay-stub visibility as they were. If both arrive as 1 in one
                        // string, the pair that comes later wins.
                        case "payCheck":
                            if (value)
                            {
                                PrintBatch.CmdValue = "qbw:print_paychecks";
                                PayStub.Visibility = Visibility.Visible;
                            }
                            break;
                        case "check":
                            if (value)
                            {
                                PrintBatch.CmdValue = "qbw:check_print_from_menu";
                                PayStub.Visibility = Visibility.Collapsed;
                            }
                            break;
                    }
                }
            }

            base.UpdateData(propertyStr);
        }

        public override void UpdateSimpleStartPref()
        {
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
                        // Keys are case-sensitive. 'timebtn' here sets EnterTime's visibility,
                        // while 'timeBtn' in UpdateData sets its enabled state.
                        case "purchaseorder":
                            SelectPO.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        case "timebtn":
                            EnterTime.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        // A non-zero value runs UpdateSimpleStartPref, which in this class only
                        // calls the base version. Zero does nothing.
                        case "simplestart":
                            if (value)
                            {
                                UpdateSimpleStartPref();
                            }
                            break;
                        case "ShowBETButton":
                            // 'ShowBETButton' shows the launch button for a non-zero value and
                            // collapses it for zero. If the lookup is not a ButtonData, nothing
                            // changes.
                            ButtonData btn = LaunchBET as ButtonData;
                            value = (short.Parse(kvp[1]) == 0) ? false : true;
                            if (btn != null)
                            {
                                if (value)
                                {
                                    btn.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    btn.Visibility = Visibility.Collapsed;
                                }
                            }                                
                            break;
                    }
                }
            }
        }
    }
}
