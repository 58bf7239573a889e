/*
 * Drives the ribbon navigation bar for several transaction forms. Each class wraps a ribbon
 * control, exposes control-data objects looked up by resource key, and overrides UpdateData or
 * UpdatePreference. These overrides take a string such as "selectPO=1;timeBtn=0", split it on ';'
 * and then on '=', parse each value as Int16 and treat any non-zero value as true. The matched key
 * picks a control and sets its IsEnabled, Visibility, IsChecked, label, tooltip or image. Some
 * overrides pass the same string to the base class afterwards and others do not, so whether the
 * base sees a key depends on the class and method.
 */
using System;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// View model for a payment form's ribbon. It adds seven lookup properties and handles seven
    /// status keys in UpdateData before handing the whole string to the base class.
    /// ShowPrintCrMemoMenuItem gives a second route to the credit-memo menu item's visibility, fed
    /// by the feature bridge instead of the string.
    /// </summary>
    public class QBFormNavBarVMOlbAppPay : QBFormNavBarVMBase
    {
        /// <summary>
        /// Hands the ribbon control to the base constructor; this class adds no fields of its own.
        /// </summary>
        public QBFormNavBarVMOlbAppPay(Model.BaseRibbonControl val) : base(val)
        {
        }
        #region Button Properties
        /// <summary>
        /// Each getter below calls getControlDataObj on every read, using a key from the string
        /// resources, and stores nothing. The result is typed as the general ControlData, so
        /// callers cast it with 'as' to ButtonData or MenuItemData; the cast gives null when the
        /// object is of another type.
        /// </summary>
        public Model.ControlData FindCustOrInv
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyFindCustOrInvButton);
            }
        }

        public Model.ControlData AutoApplyPayment
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyAutoApplyPaymentButton);
            }
        }

        public Model.ControlData DiscountsCredits
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyDiscountsCreditsButton);
            }
        }

        /// <summary>
        /// Read as a MenuItemData both by ShowPrintCrMemoMenuItem and by the "ShowPrintCrMemo" case
        /// of UpdateData, which are the two places that change its visibility.
        /// </summary>
        public Model.ControlData PrnCrMemo
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyPrintCreditMemo);
            }
        }

        public Model.ControlData TxnHisOlbAppPay
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyTxnHistoryOlbAppPayMenuItem);
            }
        }

        public Model.ControlData OnlinePayOlbAppPay
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyOnlinePayReceiptOlbAppPayMenuItem);
            }
        }

        /// <summary>
        /// Both its visibility and its enable/disable text set are driven from UpdateData through
        /// two separate keys.
        /// </summary>
        public Model.ControlData EnablePayment
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyEnablePaymentButton);
            }
        }
        #endregion

        /// <summary>
        /// Sets the credit-memo menu item's visibility from
        /// FormsFeaturesBridge.GetPrintCreditMemoStatus() rather than from a property string. The
        /// cast result is used without a null check, so PrnCrMemo must resolve to a MenuItemData
        /// here or the assignment throws NullReferenceException. The "ShowPrintCrMemo" key in
        /// UpdateData sets the same property, so whichever of the two runs last decides the
        /// visibility.
        /// </summary>
        public void ShowPrintCrMemoMenuItem()
        {
            Model.MenuItemData PrintCrMemoMnuItmData = PrnCrMemo as Model.MenuItemData;
            if (Model.FormsFeaturesBridge.GetPrintCreditMemoStatus())
            {
                // Visible shows the item; Collapsed hides it and also frees its layout space,
                // unlike Hidden.
                PrintCrMemoMnuItmData.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                PrintCrMemoMnuItmData.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Applies a semicolon-separated list of key=value pairs to the payment buttons, then
        /// forwards the unchanged string to base.UpdateData. Keys are handled in the order they
        /// appear in the string. If one key appears twice, its later value wins, because each pair
        /// is applied as it is read. A null propertyStr throws at the first Split, and an empty
        /// string becomes a single empty entry that is skipped.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            // The four button lookups are cast once, before the loop. The AutoApplyPayment and
            // DiscountsCredits cases use their cast results without a null check, so those keys
            // require the controls to resolve to ButtonData.
            Model.ButtonData AutoApplyPaymentBtnData = AutoApplyPayment as Model.ButtonData;
            Model.ButtonData DiscountsCreditsBtnData = DiscountsCredits as Model.ButtonData;
            Model.ButtonData EnablePaymentBtnData = EnablePayment as Model.ButtonData;
            Model.ButtonData ProcessPayReceiptBtnData = ProcessPayReceipt as Model.ButtonData;

            // For example, "AppPayAutoAppPayButtonState=1;AutoAppPaymentButtonText=0;" splits into
            // three entries, and the last of them is empty because of the trailing ';'.
            string[] keyValArray = propertyStr.Split(';');

            string[] tempArray;

            // Reassigned for each well-formed pair; its starting 0 is never read.
            Int16 tempVal = 0;
            foreach (string keyVal in keyValArray)
            {
                tempArray = keyVal.Split('=');

                // Skips empty entries and any entry without exactly one '='. So "x" (one part) and
                // "a=1=2" (three parts) are ignored rather than raising an error.
                if ((keyVal.Length != 0) && (tempArray.Length == 2))
                {
                    // Int16.Parse throws FormatException for a non-numeric value and
                    // OverflowException outside -32768..32767. Such a throw leaves the earlier
                    // pairs already applied and skips base.UpdateData entirely. Because parsing
                    // happens before the switch, this holds for unknown keys too.
                    tempVal = Int16.Parse(tempArray[1]);


                    // String switch cases match exactly and case-sensitively. Unmatched keys are
                    // ignored here but still reach the base class through the call at the end of
                    // the method.
                    switch (tempArray[0])
                    {
                        case "AppPayAutoAppPayButtonState":
                            // Any non-zero value counts as true: "=1", "=2" and "=-1" all enable
                            // the button, and only "=0" disables it.
                            bool autoApplyEnabled = tempVal != 0;
                            if (autoApplyEnabled)
                            {
                                AutoApplyPaymentBtnData.IsEnabled = true;                                
                            }
                            else if (!autoApplyEnabled)
                            {
                                AutoApplyPaymentBtnData.IsEnabled = false;                                
                            }
                            break;

                        case "AppPayDisCreditButtonState":
                            bool discountsCreditsEnabled = tempVal != 0;
                            if (discountsCreditsEnabled)
                            {
                                DiscountsCreditsBtnData.IsEnabled = true;
                            }
                            else if (!discountsCreditsEnabled)
                            {
                                DiscountsCreditsBtnData.IsEnabled = false;
                            }
                            break;

                        case "AutoAppPaymentButtonText":
                            // Non-zero shows the auto-apply label and icon; zero swaps in the
                            // unapply label and icon. The label and image always change together.
                            bool showAutoApply = tempVal != 0;
                            if(showAutoApply)
                            {
                                AutoApplyPaymentBtnData.Label = Properties.StringResources.LabelAutoApplyPaymentButton;
                                // Relative pack URI resolving to an image resource compiled into
                                // the QBFormNavBar assembly.
                                AutoApplyPaymentBtnData.LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", System.UriKind.Relative);
                            }
                            else if (!showAutoApply)
                            {
                                AutoApplyPaymentBtnData.Label = Properties.StringResources.LabelUnApplyPaymentButton;
                                AutoApplyPaymentBtnData.LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_autounapplypmnt_20.ico", System.UriKind.Relative);
                            }
                            break;


                        case "ShowPrintCrMemo":
                            { 
                                // Same effect as ShowPrintCrMemoMenuItem, but driven by the
                                // string's value instead of the feature bridge. The guard tests
                                // the PrnCrMemo property itself, which performs another lookup.
                                Model.MenuItemData PrintCrMemoMnuItmData = PrnCrMemo as Model.MenuItemData;
                                bool showPrintCrMemo = tempVal != 0;
                                if (PrnCrMemo != null)
                                {
                                    if (showPrintCrMemo)
                                    {
                                        PrintCrMemoMnuItmData.Visibility = System.Windows.Visibility.Visible;
                                    }
                                    else
                                    {
                                        PrintCrMemoMnuItmData.Visibility = System.Windows.Visibility.Collapsed;
                                    }
                                }
                            }
                            break;

                        case "ShowEnableDisablePayment":
                            {
                                // Controls whether the enable/disable payment button is shown at
                                // all; the "SetTextDisablePayment" key decides its text.
                                bool showEnableDisable = tempVal != 0;
                                
                                if (EnablePayment != null)
                                {
                                    if (showEnableDisable)
                                    {
                                        EnablePaymentBtnData.Visibility = System.Windows.Visibility.Visible;
                                    }
                                    else
                                    {
                                        EnablePaymentBtnData.Visibility = System.Windows.Visibility.Collapsed;
                                    }
                                }

                            }
                            break;

                        case "SetTextDisablePayment":
                            {
                                // Inverted sense: zero shows the Disable label, tooltip title,
                                // description and icon, and non-zero shows the Enable set. All
                                // four properties are set in each branch so that the label,
                                // tooltip and icon never mix the two states.
                                bool showEnable = tempVal != 0;
                                
                                if (EnablePayment != null)
                                {
                                    // For example, "SetTextDisablePayment=0" takes this branch and
                                    // sets the Disable texts and the rbn_DisablePayment_20 image.
                                    if (!showEnable)
                                    {
                                        EnablePaymentBtnData.Label = Properties.StringResources.LabelDisablePaymentButton;
                                        EnablePaymentBtnData.ToolTipDescription = Properties.StringResources.ToolTipDisablePaymentdesc;
                                        EnablePaymentBtnData.ToolTipTitle = Properties.StringResources.LabelDisablePaymentButton;
                                        EnablePaymentBtnData.LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_DisablePayment_20.ico", System.UriKind.Relative);
                                    }
                                    else
                                    {
                                    EnablePaymentBtnData.Label = Properties.StringResources.LabelEnablePaymentButton;
                                    EnablePaymentBtnData.ToolTipDescription = Properties.StringResources.ToolTipEnablePaymentdesc;
                                    EnablePaymentBtnData.ToolTipTitle = Properties.StringResources.LabelEnablePaymentButton;
                                    EnablePaymentBtnData.LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", System.UriKind.Relative);
                                }
                                }
                            }
                            break;

                        case "ShowAuthorizationReceipt":
                            {

                                // Zero gives the process-payment label and icon; non-zero gives
                                // the authorization-receipt label and icon. ProcessPayReceipt
                                // comes from the base class, and the button is only relabelled
                                // here, never hidden or disabled.
                                bool showAuth = tempVal != 0;
                                
                                if (ProcessPayReceipt != null)
                                {
                                    if (!showAuth)
                                    {
                                        ProcessPayReceiptBtnData.Label = Properties.StringResources.LabelProcessPayReceiptButton;
                                        ProcessPayReceiptBtnData.LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", System.UriKind.Relative);
                                        
                                    }
                                    else
                                    {
                                        ProcessPayReceiptBtnData.Label = Properties.StringResources.LabelAuthorizationReceiptButton;
                                        ProcessPayReceiptBtnData.LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_AuthorizeReceipt_20.ico", System.UriKind.Relative);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // Runs after every pair above, with the full original string, so any key the base
            // class handles is applied after this class's changes.
            base.UpdateData(propertyStr);
        }

    }


    /// <summary>
    /// View model for a check/stock form's ribbon. It adds two lookup properties, while both
    /// overrides act on the inherited SelectPO, EnterTime and LaunchBET controls. Neither override
    /// calls its base method, so only the keys listed in each switch have any effect for this
    /// class.
    /// </summary>
    public class QBFormNavBarVMOlbChkStk : QBFormNavBarVMBase
    {
        public QBFormNavBarVMOlbChkStk(Model.BaseRibbonControl val) : base(val)
        {

        }

        #region Button Properties
        /// <summary>
        /// Like the other getters, this looks the control up again on every read; no caching
        /// happens in this class.
        /// </summary>
        public Model.ControlData OrderChecks
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyOrderChecksButton);
            }
        }

        public Model.ControlData ReorderReminder
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyReorderReminderButton);
            }
        }

        #endregion Button Properties >>> end

        /// <summary>
        /// Sets IsEnabled for SelectPO ("selectPO") and EnterTime ("timeBtn") from the value; any
        /// non-zero value enables. Pairs are skipped by the same rules as elsewhere, and a
        /// non-numeric value throws before the switch. Unlike the payment view model, the string is
        /// not passed to base.UpdateData.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] keyValArray = propertyStr.Split(';');

            string[] tempArray;

            bool isEnabled = false;
            foreach (string keyVal in keyValArray)
            {
                tempArray = keyVal.Split('=');

                if ((keyVal.Length != 0) && (tempArray.Length == 2))
                {
                    // Parsed once per pair and shared by both cases. For example, "selectPO=0"
                    // leaves isEnabled false, which disables SelectPO.
                    isEnabled = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        case "selectPO":
                            // The cast is done inside the case, so the lookup happens only when
                            // the key is present. A control of another type makes the cast null
                            // and leaves the control unchanged.
                            Model.ButtonData SelectPOBtnData = SelectPO as Model.ButtonData;
                            if (SelectPOBtnData != null)
                                SelectPOBtnData.IsEnabled = isEnabled;
                            break;
                        case "timeBtn":
                            Model.ButtonData EnterTimeBtnData = EnterTime as Model.ButtonData;
                            if (EnterTimeBtnData != null)
                                EnterTimeBtnData.IsEnabled = isEnabled;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Applies form preferences as visibility: "purchaseorder" shows or hides SelectPO,
        /// "timebtn" shows or hides EnterTime, and "ShowBETButton" shows or hides LaunchBET.
        /// Non-zero means Visible and zero means Collapsed. The string is not forwarded to
        /// base.UpdatePreference.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            // Looked up and cast once, before the loop, and reused for every matching pair. A null
            // result just makes the matching case do nothing.
            Model.ButtonData SelectPOBtnData = SelectPO as Model.ButtonData;
            Model.ButtonData EnterTimeBtnData = EnterTime as Model.ButtonData;

            string[] preferencestr = propertyStr.Split(';');

            string[] tempArray;

            bool isEnabled = false;

            foreach (string s in preferencestr)
            {
                tempArray = s.Split('=');

                // The same skipping rules apply: empty entries and entries without exactly one '='
                // are ignored.
                if ((s.Length != 0) && (tempArray.Length == 2))
                {
                    isEnabled = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        case "purchaseorder":
                            {
                                if (SelectPOBtnData != null)
                                {
                                    if (isEnabled)
                                        SelectPOBtnData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        SelectPOBtnData.Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                            break;
                        case "timebtn":
                            {
                                if (EnterTimeBtnData != null)
                                {
                                    if (isEnabled)
                                        EnterTimeBtnData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        EnterTimeBtnData.Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                            break;
                        case "ShowBETButton":
                            {
                                // LaunchBET is inherited from the base class; it is looked up only
                                // when this key is present.
                                Model.ButtonData LaunchBETButtnData = LaunchBET as Model.ButtonData;
                                isEnabled = Int16.Parse(tempArray[1]) != 0;
                                if (LaunchBETButtnData != null)
                                {
                                    if (isEnabled)
                                    {
                                        LaunchBETButtnData.Visibility = System.Windows.Visibility.Visible;
                                    }
                                    else
                                    {
                                        LaunchBETButtnData.Visibility = System.Windows.Visibility.Collapsed;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// View model for a credit-card form's ribbon. It adds no properties and handles only
    /// SelectPO's enabled state and the visibility of SelectPO and LaunchBET. Neither override
    /// calls its base method.
    /// </summary>
    public class QBFormNavBarVMOlbCreditCard : QBFormNavBarVMBase
    {
        public QBFormNavBarVMOlbCreditCard(Model.BaseRibbonControl val) : base(val)
        {

        }


        /// <summary>
        /// Only "selectPO" is recognised; a non-zero value enables the button. Other keys still
        /// have their values parsed, so a non-numeric value throws before the switch.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] keyValArray = propertyStr.Split(';');

            string[] tempArray;

            bool isEnabled = false;
            foreach (string keyVal in keyValArray)
            {
                tempArray = keyVal.Split('=');

                if ((keyVal.Length != 0) && (tempArray.Length == 2))
                {
                    isEnabled = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        case "selectPO":
                            Model.ButtonData SelectPOBtnData = SelectPO as Model.ButtonData;
                            if (SelectPOBtnData != null)
                                SelectPOBtnData.IsEnabled = isEnabled;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets visibility from preferences: "purchaseorder" for SelectPO and "ShowBETButton" for
        /// LaunchBET. Non-zero means Visible and zero means Collapsed. The SelectPO lookup is done
        /// once, before the loop.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            Model.ButtonData SelectPOBtnData = SelectPO as Model.ButtonData;
            string[] preferencestr = propertyStr.Split(';');

            string[] tempArray;

            bool isEnabled = false;

            foreach (string s in preferencestr)
            {
                tempArray = s.Split('=');

                if ((s.Length != 0) && (tempArray.Length == 2))
                {
                    isEnabled = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        // For example, "purchaseorder=0" collapses SelectPO, and "purchaseorder=1"
                        // shows it again.
                        case "purchaseorder":
                            {
                                if (SelectPOBtnData != null)
                                {
                                    if (isEnabled)
                                        SelectPOBtnData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        SelectPOBtnData.Visibility = System.Windows.Visibility.Collapsed;

                                }
                            }
                            break;
                        case "ShowBETButton":
                            {
                                Model.ButtonData LaunchBETButtnData = LaunchBET as Model.ButtonData;
                                isEnabled = Int16.Parse(tempArray[1]) != 0;
                                if (LaunchBETButtnData != null)
                                {
                                    if (isEnabled)
                                    {
                                        LaunchBETButtnData.Visibility = System.Windows.Visibility.Visible;
                                    }
                                    else
                                    {
                                        LaunchBETButtnData.Visibility = System.Windows.Visibility.Collapsed;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
    }
}
namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// View model for a sales-receipt form's ribbon. It adds one lookup property and an
    /// UpdatePreference override that changes no control state.
    /// </summary>
    public class QBFormNavBarVMOlbSalesRcpt : QBFormNavBarVMBase
    {
        public QBFormNavBarVMOlbSalesRcpt(Model.BaseRibbonControl val) : base(val)
        {

        }

        #region Button Properties
        public Model.ControlData Addtimecost
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyAddtimecost);
            }
        }
        #endregion Button Properties ends


        /// <summary>
        /// Checks each well-formed pair's value by parsing it, then discards the result. No control
        /// is changed and base.UpdatePreference is not called. A non-numeric or out-of-range value
        /// still throws FormatException or OverflowException.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            string[] preferencestr = propertyStr.Split(';');
            string[] tempArray;

            foreach (string s in preferencestr)
            {
                tempArray = s.Split('=');

                if ((s.Length != 0) && (tempArray.Length == 2))
                {
                    Int16.Parse(tempArray[1]);
                }
            }
        }
    }
}
namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// View model for a purchase-order form's ribbon. It adds ten lookup properties. UpdateData
    /// drives the email/print check boxes, the mark-as button and the copy/paste line buttons, then
    /// passes the string to the base class. UpdatePreference only forwards.
    /// </summary>
    public class QBFormNavBarVMPO : QBFormNavBarVMBase
    {
        public QBFormNavBarVMPO(Model.BaseRibbonControl val) : base(val)
        {
        }

        #region Buttons and properties
        public Model.ControlData EnterBills
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyEnterBillsButton);
            }

        }
        public Model.ControlData CreateItemReceipt
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyCreateItemsRecieptButton);
            }

        }
        public Model.ControlData SelectItemReceipt
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeySelectItemsRecieptButton);
            }

        }
        public Model.ControlData ItemList
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyItemListButton);
            }

        }

        public Model.ControlData OpenPO
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyOpenPOButton);
            }

        }
        public Model.ControlData OpenPOByJob
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyOpenPOByJobButton);
            }

        }

        public Model.ControlData PurchaseByItemDetail
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyPurchaseByItemDetailButton);
            }

        }

        public Model.ControlData IPDPO
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyIPDPOButton);
            }

        }

        public Model.ControlData ItemListingReport
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyItemListingReport);
            }

        }
        public Model.ControlData PurchasesByVendorDetail
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyPurchasesByVendorDetail);
            }

        }
        #endregion end of Buttons and properties
        /// <summary>
        /// Handles the keys "email", "print", "closed", "Disabled", "CopyLine" and "PasteLine",
        /// then calls base.UpdateData with the unchanged string. Matching is case-sensitive, and
        /// unknown keys are left for the base class.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] keyValArray = propertyStr.Split(';');
            string[] tempArray;
            bool isChecked;
            // Cast once, before the loop, because both "closed" and "Disabled" act on the same
            // button. A null result makes both cases skip.
            Model.ButtonData MarkAsTempControlData = MarkAs as Model.ButtonData;
            foreach (string keyVal in keyValArray)
            {
                tempArray = keyVal.Split('=');
                if ((keyVal.Length != 0) && (tempArray.Length == 2))
                {
                    // Used as the boolean for every key, not only the check boxes: it stands for
                    // enabled, closed or disabled, depending on the case.
                    isChecked = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        case "email":
                            {
                                // EmailLater and PrintLater are inherited and cast to
                                // CheckBoxData; a non-zero value ticks the box.
                                Model.CheckBoxData EmailtempControlData = EmailLater as Model.CheckBoxData;
                                if (EmailtempControlData != null)
                                    EmailtempControlData.IsChecked = isChecked;
                            }
                            break;
                        case "print":
                            {
                                Model.CheckBoxData PrinttempControlData = PrintLater as Model.CheckBoxData;
                                if (PrinttempControlData != null)
                                    PrinttempControlData.IsChecked = isChecked;
                            }
                            break;
                        case "closed":
                            {
                                if (MarkAsTempControlData != null)
                                {
                                    // A closed order gets the mark-as-open label, and an open one
                                    // gets the mark-as-close label. The tooltip template is filled
                                    // with the PO form name via string.Format. For example,
                                    // "closed=1" sets LabelMarkAsOpenButton and the formatted
                                    // MarkAsOpenTooltip.
                                    if (isChecked)
                                    {
                                        MarkAsTempControlData.Label = Properties.StringResources.LabelMarkAsOpenButton;
                                        MarkAsTempControlData.ToolTipDescription = string.Format(Properties.StringResources.MarkAsOpenTooltip, Properties.StringResources.FormNamePO);
                                    }
                                    else
                                    {
                                        MarkAsTempControlData.Label = Properties.StringResources.LabelMarkAsCloseButton;
                                        MarkAsTempControlData.ToolTipDescription = string.Format(Properties.StringResources.MarkAsCloseTooltip, Properties.StringResources.FormNamePO);
                                    }
                                }
                            }
                            break;
                        case "Disabled":
                            {
                                if (MarkAsTempControlData != null)
                                {
                                    // Inverted sense: "Disabled=1" sets IsEnabled false, and
                                    // "Disabled=0" enables the button. This is independent of the
                                    // label set by "closed".
                                    if (isChecked)
                                    {
                                        MarkAsTempControlData.IsEnabled = false;
                                    }
                                    else
                                    {
                                        MarkAsTempControlData.IsEnabled = true;
                                    }
                                }
                            }
                            break;
                        case "CopyLine":
                            {
                                // Both copy and paste line buttons take IsEnabled directly from
                                // the value, so non-zero enables.
                                Model.ButtonData CopyLinetempControlData = CopyLine as Model.ButtonData;
                                if (CopyLinetempControlData != null)
                                    CopyLinetempControlData.IsEnabled = isChecked;
                            }
                            break;
                        case "PasteLine":
                            {
                                Model.ButtonData PasteLinetempControlData = PasteLine as Model.ButtonData;
                                if (PasteLinetempControlData != null)
                                    PasteLinetempControlData.IsEnabled = isChecked;
                            }
                            break;
                    }
                }
            }
            // Runs after all the pairs above have been applied, so any base handling of the same
            // string comes last.
            base.UpdateData(propertyStr);
        }
        /// <summary>
        /// Adds nothing; the override only forwards to the base implementation.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            base.UpdatePreference(propertyStr);
        }
    }
}

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// View model for a receive-items form's ribbon. It adds three lookup properties. Both
    /// overrides map the "print" and "stocklist" keys to the visibility of the Print and PrnStock
    /// menu items in the same way, then forward the string to the base class.
    /// </summary>
    public class QBFormNavBarVMRecvItems : QBFormNavBarVMBase
    {

        public QBFormNavBarVMRecvItems(Model.BaseRibbonControl val) : base(val)
        {

        }

        //Button properties

        public Model.ControlData EnterBill
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyEnterBillButton);
            }

        }
        public Model.ControlData IPDReceiveItem
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyIPDReceiveItemButton);
            }

        }




        /// <summary>
        /// PrnStock is read as a MenuItemData in both overrides, so its visibility can be set from
        /// either data or preference strings.
        /// </summary>
        public Model.ControlData PrnStock
        {
            get
            {
                return _ribbonControl.getControlDataObj(Properties.StringResources.KeyPrnStockButton);
            }

        }
        /// <summary>
        /// Sets menu visibility from preferences, then calls base.UpdatePreference with the same
        /// string. A value that fails to parse throws before the base call is reached.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            // Discard assignments evaluate these two inherited properties and keep nothing.
            _ = SelectPO;
            _ = EnterTime;


            string[] preferencestr = propertyStr.Split(';');

            string[] tempArray;

            bool isEnabled = false;
            foreach (string s in preferencestr)
            {
                tempArray = s.Split('=');

                if ((s.Length != 0) && (tempArray.Length == 2))
                {
                    // Non-zero means Visible and zero means Collapsed. For example,
                    // "stocklist=0;print=1" hides PrnStock and shows Print.
                    isEnabled = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        case "print":
                            {
                                // Print is inherited; when its lookup is not a MenuItemData the
                                // cast gives null and the key is ignored.
                                Model.MenuItemData PrintMnuItmData = Print as Model.MenuItemData;

                                if (PrintMnuItmData != null)
                                {
                                    if (isEnabled)
                                        PrintMnuItmData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        PrintMnuItmData.Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                            break;
                        case "stocklist":
                            {
                                Model.MenuItemData PrnStockMnuItmData = PrnStock as Model.MenuItemData;
                                if (PrnStockMnuItmData != null)
                                {
                                    if (isEnabled)
                                        PrnStockMnuItmData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        PrnStockMnuItmData.Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                            break;

                    }
                }
            }
            base.UpdatePreference(propertyStr);
        }
        /// <summary>
        /// Uses the same key mapping as UpdatePreference, so either string can show or hide Print
        /// and PrnStock. Whichever call runs last decides their visibility.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] keyValArray = propertyStr.Split(';');

            string[] tempArray;
            bool isEnabled = false;
            foreach (string keyVal in keyValArray)
            {
                tempArray = keyVal.Split('=');

                if ((keyVal.Length != 0) && (tempArray.Length == 2))
                {
                    isEnabled = Int16.Parse(tempArray[1]) != 0;
                    switch (tempArray[0])
                    {
                        case "print":
                            {
                                Model.MenuItemData PrintMnuItmData = Print as Model.MenuItemData;
                                if (PrintMnuItmData != null)
                                {
                                    if (isEnabled)
                                        PrintMnuItmData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        PrintMnuItmData.Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                            break;
                        case "stocklist":
                            {
                                Model.MenuItemData PrnStockMnuItmData = PrnStock as Model.MenuItemData;

                                if (PrnStockMnuItmData != null)
                                {
                                    if (isEnabled)
                                        PrnStockMnuItmData.Visibility = System.Windows.Visibility.Visible;
                                    else
                                        PrnStockMnuItmData.Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                            break;
                    }
                }
            }
            // Forwards the unchanged string after the local cases are applied; this is skipped if
            // a parse failure threw earlier.
            base.UpdateData(propertyStr);
        }
    }
}
