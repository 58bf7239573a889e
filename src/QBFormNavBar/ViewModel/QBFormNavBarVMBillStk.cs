/*
 * Exposes the bill and stock ribbon controls as view-model properties and updates them from text
 * of the form key=value;key=value. Each property looks its control up in the shared ribbon control
 * by a resource key every time it is read, so nothing is cached here. UpdateData and
 * UpdatePreference both split the string and turn each numeric value into a flag, where any
 * nonzero value means true. They change enablement, visibility or a label for the keys they
 * recognise, then pass the whole original string on to the base class. Keys are matched
 * case-sensitively, so the data key timeBtn and the preference key timebtn are different.
 */
using System;
using System.Windows;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMBillStk : QBFormNavBarVMBase
    {
        public QBFormNavBarVMBillStk(BaseRibbonControl val)
            : base(val)
        {
        }

        #region Properties

        /// <summary>
        /// Each getter asks the ribbon control for the control registered under one resource key at
        /// the moment it is read. The update methods cast the result to ButtonData or MenuItemData
        /// before changing it.
        /// </summary>
        public ControlData BillFormPO
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyBillFormPOButton); }
        }

        public ControlData PayBill
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPayBillButton); }
        }

        public ControlData PayBills
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPayBillsButton); }
        }

        public ControlData RecvItems
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCreateItemsRecieptButton); }
        }

        public ControlData BillingSolution
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDBillingSolution); }
        }

        public ControlData PrnStock
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrnStockButton); }
        }

        public ControlData ItemList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyItemListingReport); }
        }

        public ControlData OpenPurchanseOrderDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyOpenPurchanseOrderDetail); }
        }

        public ControlData VendorBalanceDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyVendorBalanceDetail); }
        }

        public ControlData UnpaidBillsDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyUnpaidBillsDetail); }
        }

        public ControlData PurchasesByVendorDetail
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPurchasesByVendorDetail); }
        }

        #endregion

        /// <summary>
        /// Update data based on the identifier and value
        /// </summary>
        /// <param name="propertyStr"></param>
        public override void UpdateData(string propertyStr)
        {
            // Segments are split on ';' and then on '='. For "payBill=0;print=1;" the trailing
            // empty segment is skipped by the length check, payBill is collapsed and the print
            // menu item is made visible.
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                // Only segments with exactly one '=' are used. "a=1=2" splits into three parts and
                // is ignored, while "=1" passes with an empty key that matches no case.
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // Any value other than 0 is true, including negatives such as -1. A value that
                    // is not a whole number in the Int16 range makes Int16.Parse throw, which
                    // stops the loop before the base update runs.
                    found = Int16.Parse(itemPair[1]) != 0;
                    Int16.Parse(itemPair[1]);
                    // SelectPO is read once per pair because both the recvItems and selectPO cases
                    // act on it. A null or non-ButtonData result makes both cases do nothing.
                    ButtonData selectBtn = SelectPO as ButtonData;

                    string item = itemPair[0];
                    switch (item)
                    {
                        case "timeBtn":
                            // Only enablement changes here; the time button's visibility is set by
                            // the timebtn key in UpdatePreference.
                            if (EnterTime is ButtonData time)
                                time.IsEnabled = found;
                            break;
                        case "payBill":
                            if (PayBill is ButtonData payBill)
                            {
                                if (!found)
                                {
                                    payBill.Visibility = System.Windows.Visibility.Collapsed;
                                }
                               else 
                                    payBill.Visibility = System.Windows.Visibility.Visible;
                            }

                            break;
                        case "print":
                            if (Print is MenuItemData prntBtn)
                            {
                                if (!found)
                                    prntBtn.Visibility = System.Windows.Visibility.Collapsed;
                                else
                                    prntBtn.Visibility = Visibility.Visible;
                            }

                            break;
                        case "recvItems":
                            // When receiving items is shown, the select button is relabelled as
                            // the related-transactions button. Hiding receive items leaves the
                            // label as it was.
                            if (RecvItems is ButtonData recvItems)
                            {
                                if (!found)
                                    recvItems.Visibility = System.Windows.Visibility.Collapsed;
                                else
                                {
                                    recvItems.Visibility = Visibility.Visible;
                                    if (selectBtn != null) selectBtn.Label = StringResources.LabelSelectRelatedTxnsButton;
                                }
                            }

                            break;
                        case "selectPO":
                            if (selectBtn != null)
                                selectBtn.IsEnabled = found;
                            break;
                        case "stocklist":
                            // The stocklist key is handled the same way in UpdatePreference, so
                            // either update path can show or hide the stock print item.
                            if (PrnStock is MenuItemData stockList)
                            {
                                if (!found)
                                    stockList.Visibility = System.Windows.Visibility.Collapsed;
                                else
                                    stockList.Visibility = Visibility.Visible;
                            }

                            break;
                    }
                }
            }
            // do the base data array, which will set the key values
            base.UpdateData(propertyStr);
        }

        public override void UpdatePreference(string propertyStr)
        {
            // SelectPO and EnterTime are resolved once before the loop, so every pair in one call
            // acts on the same objects.
            ButtonData selectBtn = SelectPO as ButtonData;
            ButtonData time = EnterTime as ButtonData;
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // The same numeric rule as in UpdateData applies: nonzero shows a control and
                    // zero collapses it. Pairs are applied in order, so
                    // "purchaseorder=0;purchaseorder=1" leaves the select button visible.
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
                        case "stocklist":
                            if (PrnStock is MenuItemData stockList)
                            {
                                if (!found)
                                    stockList.Visibility = System.Windows.Visibility.Collapsed;
                                else
                                    stockList.Visibility = Visibility.Visible;
                            }

                            break;
                    }
                }
            }
            // do the base data array, which will set the key values
            base.UpdatePreference(propertyStr);
        }
    }
}
