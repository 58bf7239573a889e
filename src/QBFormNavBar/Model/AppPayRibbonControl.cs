/*
 * Builds the receive-payments ribbon data in two stages. The base constructor first fills
 * _dataCollection with shared entries. This constructor then adds payment-specific ButtonData and
 * MenuItemData entries under resource-defined keys. Each entry's Type decides what its CmdValue
 * holds: a "qbw:" command string for QBCmd, the entry's own key for PTxnBtn, and a plain command
 * name for MenuCmd. After the new entries are in place, CustomizeBaseObjs rewrites headers,
 * tooltip descriptions and tracking ids on entries that only the base supplies. Every caption and
 * tooltip text is a StringResources property reached through the static import.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The receive payments form's ribbon model, which the online banking payment form uses too
    /// </summary>
    public class AppPayRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// The base constructor runs before this body, so the shared keys that CustomizeBaseObjs
        /// edits at the end must already be present by then. Every entry created here sets
        /// Connect2Bridge to ProxyToQBForms.
        /// </summary>
        public AppPayRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // The image path has the "/Assembly;component/..." pack form, so it resolves to a
            // resource compiled into the QBFormNavBar assembly and not to a loose file. This
            // button has no TrackId, unlike the open-invoices and report buttons.
            _dataCollection[KeyCreateInvoicessButton] = new ButtonData
            {
                Label = LabelCreateInvsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createinvoice_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:invoice",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelCreateInvsButton,
                ToolTipDescription = CreateBatchTooltip
            };
            // TrackId 64 sits inside this form's block. CustomizeBaseObjs gives 61 to 63 to the
            // shared report entries, and the report buttons below take 65 to 67, so a new tracked
            // entry needs a number outside 61 to 67.
            _dataCollection[KeyOpenInvoicessButton] = new ButtonData
            {
                Label = LabelOpenInvsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_openinvoices_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_invoices",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelOpenInvsButton,
                ToolTipDescription = ViewOpenInvoicesTooltip,
                TrackId = 64u
            };
            // A PTxnBtn entry carries its own dictionary key as CmdValue, so renaming the key
            // constant also changes the command value the button holds.
            _dataCollection[KeyFindCustOrInvButton] = new ButtonData
            {
                Label = LabelFindCustOrInvButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_selectrelatedtrans_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyFindCustOrInvButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelFindCustOrInvButton,
                ToolTipDescription = FindCustOrInvTooltip
            };
            _dataCollection[KeyAutoApplyPaymentButton] = new ButtonData
            {
                Label = LabelAutoApplyPaymentButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyAutoApplyPaymentButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelAutoApplyPaymentButton,
                ToolTipDescription = AutoapplypaymentTooltip
            };
            _dataCollection[KeyDiscountsCreditsButton] = new ButtonData
            {
                Label = LabelDiscountsCreditsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_discountscredits_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyDiscountsCreditsButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelDiscountsCreditsButton,
                ToolTipDescription = AppliesDiscountCreditTooltip
            };
            // This menu item is created with Visibility.Collapsed, so it stays hidden until
            // something else sets its Visibility. It is a MenuItemData, so it uses Header instead
            // of Label and has no image.
            _dataCollection[KeyPrintCreditMemo] = new MenuItemData
            {
                Header = LabelPrintCreditMemo,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_credit_memo",
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelPrintCreditMemo,
                ToolTipDescription = PrintCreditMemoTooltip
            };
            // This button also starts collapsed. Being a PTxnBtn, it is identified by its key
            // rather than by a "qbw:" command string.
            _dataCollection[KeyEnablePaymentButton] = new ButtonData
            {
                Label = LabelEnablePaymentButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyEnablePaymentButton,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelEnablePaymentButton,
                ToolTipDescription = ToolTipEnablePaymentdesc
            };
            _dataCollection[KeyBounceCheckButton] = new ButtonData
            {
                Label = LabelBounceCheckButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_bouncedcheck_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bounced_check",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelBounceCheckButton,
                ToolTipDescription = BounceCheckTooltip
            };
            // Only the Label and image are given here; there is no CmdValue and no tooltip. The
            // button begins collapsed.
            _dataCollection[KeyIPDSpotRP] = new ButtonData
            {
                Label = LabelIPDSpotRPButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // ToolTipTitle comes from a different resource than Label, so the tooltip heading can
            // differ from the button caption. TrackId 65 starts the run of report ids 65 to 67.
            _dataCollection[KeyCustomerBalanceDetail] = new ButtonData
            {
                Label = LabelCustomerBalanceDetail,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_currentBal_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:customer_balance_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = CustomerBalanceDetailButton,
                ToolTipDescription = CustomerBalanceDetailTooltip,
                TrackId = 65u
            };
            _dataCollection[KeySalesByItemDetail] = new ButtonData
            {
                Label = LabelSalesByItemDetail,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:sales_by_item_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = SalesByItemDetailButton,
                ToolTipDescription = SalesByItemDetailTooltip,
                TrackId = 66u
            };
            _dataCollection[KeyItemPriceList] = new ButtonData
            {
                Label = LabelItemPriceList,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_list_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:item_pricelist",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = ViewItemPriceListButton,
                ToolTipDescription = ViewItemPriceListTooltip,
                TrackId = 67u
            };
            // MenuCmd carries the plain name "TransHistory" rather than a "qbw:" string. This item
            // is stored under its own key, separate from the shared KeyTxnHistButton.
            _dataCollection[KeyTxnHistoryOlbAppPayMenuItem] = new MenuItemData
            {
                Header = LabelTxnHistButton,
                Type = ControlType.MenuCmd,
                CmdValue = "TransHistory",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelTxnHistButton,
                ToolTipDescription = TransactionHistoryTooltip
            };
            _dataCollection[KeyOnlinePayReceiptOlbAppPayMenuItem] = new MenuItemData
            {
                Header = LabelProcessPayReceiptButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:onlinepmtreceipt",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelProcessPayReceiptButton,
                ToolTipDescription = ProcessedPaymentReceiptTooltip
            };
            // This call runs last, so the payment-specific text and ids it writes replace whatever
            // the base constructor put on the shared entries.
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Each direct (MenuItemData) cast throws InvalidCastException if the base stored that key
        /// as another entry type. ToolTipDescription and TrackId are set without a cast, on
        /// whatever type the collection returns.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintAppPayMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelEmailButton;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailPaymentNfilesMenuItem;
            // Only the email, quick report and journal descriptions are replaced here. Shared
            // navigation, save and print entries keep the descriptions the base gave them.
            _dataCollection[KeyEmailButton].ToolTipDescription = EmailPaymentTooltip;
            _dataCollection[KeyEmailInvNfilesButton].ToolTipDescription = EmailPaymentNfilesTooltip;
            _dataCollection[KeyEmailBatchButton].ToolTipDescription = BatchEmailPaymentsTooltip;
            _dataCollection[KeyEmailLaterChkBox].ToolTipDescription = EmailLaterPaymentTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportPaymentTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalPaymentTooltip;
            // The ids go in the same order in every ribbon model here: quick report, then
            // transaction history, then transaction journal. For this form that gives 61, 62 and
            // 63.
            _dataCollection[KeyQuickRptButton].TrackId = 61u;
            _dataCollection[KeyTxnHistButton].TrackId = 62u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 63u;
        }
    }
}
