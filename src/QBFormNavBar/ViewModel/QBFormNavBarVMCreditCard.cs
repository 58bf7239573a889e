/*
 * Exposes the credit card charge ribbon controls and applies key=value state strings to them.
 * UpdateData turns each value into enablement for the select-PO, time, duplicate, memorize and new
 * buttons, then passes the string to the base class. UpdatePreference sets visibility for the
 * purchase order, time and BET launcher buttons, and on simplestart it hides Home and Reports. It
 * does not call the base preference update, and this class's UpdateSimpleStartPref does not call
 * the base version either.
 */
using System;
using System.Windows;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMCreditCard : QBFormNavBarVMBase
    {
        public QBFormNavBarVMCreditCard(BaseRibbonControl val)
            : base(val)
        {
        }

        #region Properties

        /// <summary>
        /// Each getter resolves its control by resource key when it is read. The update cases act
        /// only when the result is a ButtonData.
        /// </summary>
        public ControlData DownloadCC
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyDownloadCCButton); }
        }

        public ControlData EnterBills
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEnterBillsButton); }
        }

        public ControlData ReceiveItems
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyReceiveItemsButton); }
        }

        public ControlData IPDCCCharges
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDCCChargesButton); }
        }

        public ControlData LaunchBET
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyBETButtonItem); }
        }

        public ControlData ExpenseByVendorDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyExpenseByVendorDetail); }
        }

        public ControlData PreviousReconciliation
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPreviousReconciliation); }
        }

        #endregion

        /// <summary>
        /// Update data based on the identifier and value
        /// </summary>
        /// <param name="propertyStr"></param>
        public override void UpdateData(string propertyStr)
        {
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                // Empty segments and segments without exactly one '=' are skipped, so a trailing
                // ';' is harmless.
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // Zero means false and any other Int16 means true. For example,
                    // "createcopy=0;New=2" disables Duplicate and enables New.
                    found = Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    switch (item)
                    {
                        // Keys are case-sensitive: UpdateData expects timeBtn, Memorize and New,
                        // while UpdatePreference uses the lowercase timebtn.
                        case "selectPO":
                            if (SelectPO is ButtonData selectBtn)
                                selectBtn.IsEnabled = found;
                            break;
                        case "timeBtn":
                            if (EnterTime is ButtonData enterTime)
                                enterTime.IsEnabled = found;
                            break;
                        case "createcopy":
                            if (Duplicate is ButtonData duplicate)
                                duplicate.IsEnabled = found;
                            break;
                        case "Memorize":
                            if (Memorize is ButtonData memorized)
                                memorized.IsEnabled = found;
                            break;
                        case "New":
                            if (New is ButtonData newButton) newButton.IsEnabled = found;
                            break;
                    }
                }
            }
            // do the base data array, which will set the key values
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Collapses only Home and Reports. Unlike the other simple-start overrides here, it does
        /// not call base.UpdateSimpleStartPref, so the base simple-start changes are not applied
        /// for this form.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            var home = Home as ButtonData;
            var reports = Reports as ButtonData;

            if (home != null) home.Visibility = System.Windows.Visibility.Collapsed;
            if (reports != null) reports.Visibility = System.Windows.Visibility.Collapsed;
        }

        public override void UpdatePreference(string propertyStr)
        {
            // SelectPO and EnterTime are resolved once, so every pair in the call works on the
            // same objects.
            ButtonData selectBtn = SelectPO as ButtonData;
            ButtonData time = EnterTime as ButtonData;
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
                        case "purchaseorder":
                            if (selectBtn != null)
                            {
                                if (!found)
                                    selectBtn.Visibility = System.Windows.Visibility.Collapsed;
                                else
                                    selectBtn.Visibility = Visibility.Visible;
                            }

                            break;
                        case "timebtn":
                            if (time != null)
                            {
                                if (!found)
                                    time.Visibility = Visibility.Collapsed;
                                else
                                    time.Visibility = Visibility.Visible;
                            }

                            break;
                        case "simplestart":
                            // Only a nonzero value runs the simple-start hiding; zero does not
                            // restore Home or Reports.
                            if (found)
                            {
                                UpdateSimpleStartPref();
                            }

                            break;
                        case "ShowBETButton":
                            // The BET launcher is shown for any nonzero value and collapsed for
                            // zero; any other control type is left unchanged.
                            if (LaunchBET is ButtonData launchBET)
                            {
                                found = Int16.Parse(itemPair[1]) != 0;
                                if (found)
                                    launchBET.Visibility = Visibility.Visible;
                                else
                                    launchBET.Visibility = Visibility.Collapsed;
                            }

                            break;
                    }
                }
            }
        }
    }
}
