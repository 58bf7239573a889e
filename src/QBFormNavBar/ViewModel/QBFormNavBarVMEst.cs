/*
 * Exposes the estimate ribbon controls and applies key=value state strings to them. UpdateData
 * checks the email-later box, switches the mark-as button between active and inactive wording with
 * a matching tooltip, and enables the copy and paste line buttons, then forwards the string to the
 * base class. UpdatePreference shows or hides the purchase and sales order buttons and runs the
 * simple-start layout, then also forwards the string to the base class. Each value is parsed as an
 * Int16, and any nonzero value counts as true.
 */
using System.Windows;
using System;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMEst : QBFormNavBarVMBase
    {
        public QBFormNavBarVMEst(BaseRibbonControl val) : base(val) { }

        #region Properties

        /// <summary>
        /// Each getter looks its control up by resource key on every read.
        /// </summary>
        public ControlData Letter
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyLetterEstButton); }
        }
        public ControlData CustomizeLetter
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCustomizeLetterEstButton); }
        }
        public ControlData EstimateIPD
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEstimateIPDButton); }
        }
        public ControlData KeyEstimatesByJob
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEstimatesByJob); }
        }
        public ControlData KeyItemEstimatesVsActuals
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyItemEstimatesVsActuals); }
        }
        public ControlData KeyItemPriceList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyItemPriceList); }
        }
        #endregion
        #region INPUT_PROPERTIES
        public override void UpdateData(string propertyStr)
        {
            string[] strSplited = propertyStr.Split(new char[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new char[] { '=' });
                // Empty segments and segments without exactly one '=' are skipped.
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // A value that is not numeric or lies outside the Int16 range makes
                    // Int16.Parse throw, which ends the loop before base.UpdateData runs.
                    found = System.Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    switch (item)
                    {
                        case "email":
                            if (EmailLater is CheckBoxData isEmailLater)
                                isEmailLater.IsChecked = found;
                            break;
                        case "active":
                            if (MarkAs is ButtonData markAs)
                            {
                                // An active estimate (nonzero value) is offered Mark As Inactive
                                // and an inactive one Mark As Active. The tooltip is switched
                                // together with the label so the two match.
                                if (found)
                                {
                                    markAs.Label = StringResources.LabelMarkAsInactiveButton;
                                    markAs.ToolTipDescription = StringResources.MarkAsInactiveTooltip;
                                }
                                else
                                {
                                    markAs.Label = StringResources.LabelMarkAsActiveButton;
                                    markAs.ToolTipDescription = StringResources.MarkAsActiveTooltip;
                                }
                            }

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
            // do the base data array, which will set the key values
            base.UpdateData(propertyStr);
        }
        #endregion

        public override void UpdateSimpleStartPref()
        {
            // The base simple-start changes run first, so the four settings below are applied
            // after them and take precedence for these controls in this call.
            base.UpdateSimpleStartPref();

            var purch = CreatePO as ButtonData;
            var sales = CreateSO as ButtonData;
            var invoice = CreateINV as ButtonData;
            var markAs = MarkAs as ButtonData;

            if (purch != null) purch.Visibility = System.Windows.Visibility.Collapsed;
            if (sales != null) sales.Visibility = System.Windows.Visibility.Collapsed;
            if (invoice != null) invoice.Visibility = System.Windows.Visibility.Collapsed;
            if (markAs != null) markAs.Visibility = System.Windows.Visibility.Visible;
        }

        public override void UpdatePreference(string propertyStr)
        {
            // The order buttons are resolved once before the loop, so every pair acts on the same
            // objects.
            ButtonData purch = CreatePO as ButtonData;
            ButtonData sales = CreateSO as ButtonData;
            string[] strSplited = propertyStr.Split(new char[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new char[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // Pairs are applied in the order given, so a later pair for the same control
                    // overrides an earlier one. For example, "salesorder=0;salesorder=1" leaves
                    // the sales order button visible.
                    found = System.Int16.Parse(itemPair[1]) != 0;
                    string item = itemPair[0];
                    switch (item)
                    {
                        case "purchaseorder":
                            if (purch != null)
                            {
                                if (found == false)
                                    purch.Visibility = System.Windows.Visibility.Collapsed;
                                else
                                    purch.Visibility = Visibility.Visible;
                            }

                            break;
                        case "salesorder":
                            if (sales != null)
                            {
                                if (found)
                                    sales.Visibility = Visibility.Visible;
                                else
                                    sales.Visibility = System.Windows.Visibility.Collapsed;
                            }

                            break;
                        case "simplestart":
                            // Zero does nothing here, so it does not undo an earlier simple-start
                            // layout.
                            if (found)
                            {
                                UpdateSimpleStartPref();
                            }
                            break;
                    }
                }
            }

            //do the base data array, which will set the key values
            base.UpdatePreference(propertyStr);
        }
    }
}
