/*
 * Exposes the credit memo ribbon controls and applies key=value state strings to them. UpdateData
 * sets the email-later and print-later check boxes, the mark-as label and copy/paste line
 * enablement, then forwards the whole string to the base class. UpdatePreference reacts only to
 * simplestart and does not forward the string. Values are parsed as Int16, and any nonzero value
 * counts as true.
 */
using System;
using System.Windows;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMCredMemo : QBFormNavBarVMBase
    {
        public QBFormNavBarVMCredMemo(BaseRibbonControl val)
            : base(val)
        {
        }

        #region Properties

        /// <summary>
        /// Each getter looks its control up by resource key on every read.
        /// </summary>
        public ControlData GiveRefundCM
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyGiveRefundCMButton); }
        }

        public ControlData ApplyInvCM
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyApplyInvCMButton); }
        }

        public ControlData IPDRefundCredits
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDRefundCreditsButton); }
        }

        public ControlData OpenInvoices
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyOpenInvoicessButton); }
        }
        public ControlData CustomerBalanceDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCustomerBalanceDetail); }
        }
        public ControlData ItemPriceList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyItemPriceList); }
        }

        #endregion

        public override void UpdateData(string propertyStr)
        {
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            // EmailLater is resolved once because two keys act on it: email sets its checked state
            // and tobeEmailed sets whether it can be changed.
            CheckBoxData isEmailLater = EmailLater as CheckBoxData;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // For "email=1;tobeEmailed=0" the box ends up checked but disabled. A
                    // non-numeric or out-of-range value makes Int16.Parse throw, and the base
                    // update is then skipped.
                    found = Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    switch (item)
                    {
                        case "email":
                            if (isEmailLater != null) isEmailLater.IsChecked = found;
                            break;
                        case "print":
                            if (PrintLater is CheckBoxData printLater)
                                printLater.IsChecked = found;
                            break;
                        case "pending":
                            if (MarkAs is ButtonData markAs)
                            {
                                // A pending memo (nonzero value) gets the Mark As Final label;
                                // otherwise the label offers Mark As Pending.
                                if (found)
                                {
                                    markAs.Label = StringResources.LabelMarkAsFinalButton;
                                }
                                else
                                    markAs.Label = StringResources.LabelMarkAsPendingButton;
                            }

                            break;
                        case "tobeEmailed":
                            if (isEmailLater != null) isEmailLater.IsEnabled = found;
                            break;
                        case "CopyLine":
                            if (CopyLine is ButtonData copyLine)
                                copyLine.IsEnabled = found;
                            break;
                        case "PasteLine":
                            if (PasteLine is ButtonData pasteLine)
                                pasteLine.IsEnabled = found;
                            break;
                    }
                }
            }

            base.UpdateData(propertyStr);
        }

        public override void UpdateSimpleStartPref()
        {
            // Collapses the IPD refund credits button, then lets the base class apply its own
            // simple-start changes.
            var ipd = IPDRefundCredits as ButtonData;

            if (ipd != null) ipd.Visibility = Visibility.Collapsed;

            base.UpdateSimpleStartPref();
        }

        public override void UpdatePreference(string propertyStr)
        {
            // Only simplestart is handled here, and the string is not passed to
            // base.UpdatePreference, so this method ignores every other preference key.
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    found = Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    switch (item)
                    {
                        // simplestart=0 does nothing, so controls collapsed by an earlier
                        // simplestart=1 stay collapsed until something else makes them visible.
                        case "simplestart":
                            if (found)
                            {
                                UpdateSimpleStartPref();
                            }

                            break;
                    }
                }
            }
        }
    }
}
