/*
 * Adapts the shared ribbon view model to the sales order form. It exposes extra shortcut controls,
 * each looked up by a resource key, and applies strings of ';'-separated 'key=value' pairs to the
 * ribbon controls. UpdateData handles form-state keys: the email and print check boxes, the
 * mark-as button's label, tooltip and enabled state, and line copy and paste. UpdatePreference
 * handles preference keys: the purchase-order button and the sorted pick-list menu item. Each
 * value is read as a short integer, where zero means false and any other number means true. Both
 * methods then pass the whole string to the base class, so it sees every pair as well.
 */
using QBFormNavBar.Model;
using QBFormNavBar.Properties;
using System;
using System.Windows;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// Declares no fields of its own, so every control it touches is reached through the inherited
    /// _ribbonControl.
    /// </summary>
    public class QBFormNavBarVMSO : QBFormNavBarVMBase
    {
        public QBFormNavBarVMSO(BaseRibbonControl val) : base(val)
        {
        }

        #region Shortcut Commands
        /// <summary>
        /// Each shortcut getter looks its control up by key on every read. Nothing is cached here,
        /// so a caller gets whatever object the ribbon control holds at that moment.
        /// </summary>
        public ControlData PrintPickList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrnPickListButton); }
        }
        public ControlData PrintSortedPickList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrnSortedPickListButton); }
        }
        public ControlData IPDSO
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDSOButton); }
        }
        public ControlData OpenSalesOrderByCustomer
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyOpenSalesOrderByCustomer); }
        }
        public ControlData OpenSalesOrderByItem
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyOpenSalesOrderByItem); }
        }
        public ControlData ItemPriceList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyItemPriceList); }
        }
        #endregion //Shortcut Commands

        public override void UpdateData(string propertyStr)
        {
            // Input looks like "email=1;closed=0". An empty input or a trailing ';' produces empty
            // entries, which the length check below skips.
            string[] keyValuePairs = propertyStr.Split(';');
            string[] kvp;
            bool value = false;
            // MarkAs is cast once before the loop. If it is not a ButtonData, the 'closed' and
            // 'Disabled' keys have no effect.
            ButtonData btn = MarkAs as ButtonData;

            foreach (string str in keyValuePairs)
            {
                kvp = str.Split('=');
                // Entries without exactly one '=', such as "a=b=c" or "flag", are skipped rather
                // than reported.
                if (str.Length != 0 && kvp.Length == 2)
                {
                    // short.Parse throws on a value such as "abc" or "40000", which ends the whole
                    // update before base.UpdateData runs. Any non-zero number, including -1,
                    // counts as true.
                    value = (short.Parse(kvp[1]) == 0) ? false : true;
                    string strObj = kvp[0];
                    switch (strObj)
                    {
                        case "email":
                            CheckBoxData checkBoxEmail = EmailLater as CheckBoxData;
                            if (checkBoxEmail != null)
                            {
                                checkBoxEmail.IsChecked = value;
                            }
                            break;
                        case "print":
                            CheckBoxData checkBoxPrint = PrintLater as CheckBoxData;
                            if (checkBoxPrint != null)
                            {
                                checkBoxPrint.IsChecked = value;
                            }
                            break;
                        // closed=1 relabels the button to the open label and closed=0 to the close
                        // label. Each tooltip template is formatted with the sales order form
                        // name.
                        case "closed":
                            if(btn!=null)
                            {
                                if (value)
                                {
                                    btn.Label = StringResources.LabelMarkAsOpenButton;
                                    btn.ToolTipDescription = String.Format(StringResources.MarkAsOpenTooltip, StringResources.FormNameSO);
                                }
                                else
                                {
                                    btn.Label = StringResources.LabelMarkAsCloseButton;
                                    btn.ToolTipDescription = String.Format(StringResources.MarkAsCloseTooltip, StringResources.FormNameSO);
                                }
                            }                           
                            break;
                        // Keys are matched case-sensitively, so only "Disabled" reaches this
                        // branch. A non-zero value disables the mark-as button and zero enables
                        // it.
                        case "Disabled":
                            if (btn != null)
                            {
                                if (value)
                                {
                                    btn.IsEnabled = false;
                                }
                                else
                                {
                                    btn.IsEnabled = true;
                                }
                            }
                            break;
                        // The braces give each case its own scope for its local button variable.
                        // Each case copies the flag straight into IsEnabled.
                        case "CopyLine":
                            {
                                ButtonData copyBtn = CopyLine as ButtonData;
                                if (copyBtn != null)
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

            // The full string goes to the base class, including the pairs handled above.
            base.UpdateData(propertyStr);
        }

        public override void UpdatePreference(string propertyStr)
        {
            // CreatePO is resolved before the loop. 'purchaseorder' shows it for a non-zero value
            // and collapses it for zero, so it takes no layout space.
            ButtonData btn = CreatePO as ButtonData;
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
                        case "purchaseorder":
                            if(btn!=null)
                            {
                                if(!value)
                                {
                                    btn.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    btn.Visibility = Visibility.Visible; ;
                                }
                            }
                            break;
                        case "sortedpicklist":
                            // The sorted pick list is cast to MenuItemData, not ButtonData. If the
                            // lookup returns another type, this key has no effect.
                            MenuItemData menuItem = PrintSortedPickList as MenuItemData;
                            if(menuItem!=null)
                            {
                                if(value)
                                {
                                    menuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    menuItem.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        // continue behaves like break here, because nothing follows the switch
                        // inside the loop.
                        default:
                            continue;
                    }
                }
            }

            base.UpdatePreference(propertyStr);
        }
    }
}
