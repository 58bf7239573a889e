/*
 * Builds the credit memo ribbon data on top of the shared entries that the base constructor places
 * in _dataCollection. The constructor adds refund, apply-to-invoice, open-invoices and report
 * buttons, plus one collapsed button. CustomizeBaseObjs then gives the shared save, print, email,
 * navigation, report and template entries credit-memo headers and descriptions. Tracking ids form
 * one block: 51 to 53 on the shared report entries and 54 to 56 on the added report buttons.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The credit memo form's ribbon model
    /// </summary>
    public class CredMemoRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// CustomizeBaseObjs, called at the end, indexes shared keys without checking them, so the
        /// base constructor must already have created those keys.
        /// </summary>
        public CredMemoRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // The two PTxnBtn buttons hold their own key as CmdValue, while the QBCmd entries
            // below hold "qbw:" command strings.
            _dataCollection[KeyGiveRefundCMButton] = new ButtonData
            {
                Label = LabelGiveRefundCMButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_giverefund_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyGiveRefundCMButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelGiveRefundCMButton,
                ToolTipDescription = UseCreditToGiveRefundTooltip
            };
            _dataCollection[KeyApplyInvCMButton] = new ButtonData
            {
                Label = LabelApplyInvCMButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_applytoinvoice_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyApplyInvCMButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelApplyInvCMButton,
                ToolTipDescription = ApplyInvTooltip
            };
            // No CmdValue or tooltip is set and the button starts collapsed, so it shows only
            // after its Visibility is changed elsewhere.
            _dataCollection[KeyIPDRefundCreditsButton] = new ButtonData
            {
                Label = LabelIPDRefundCreditsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // This uses the same command and image as the payment form's open-invoices button, but
            // TrackId 54 instead of 64, so the two forms carry distinct ids.
            _dataCollection[KeyOpenInvoicessButton] = new ButtonData
            {
                Label = LabelOpenInvsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_openinvoices_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_invoices",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelOpenInvsButton,
                ToolTipDescription = ViewOpenInvoicesTooltip,
                TrackId = 54u
            };
            _dataCollection[KeyCustomerBalanceDetail] = new ButtonData
            {
                Label = LabelCustomerBalanceDetail,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_currentBal_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:customer_balance_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = CustomerBalanceDetailButton,
                ToolTipDescription = CustomerBalanceDetailTooltip,
                TrackId = 55u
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
                TrackId = 56u
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Each direct cast throws if the base stored that key as something other than
        /// MenuItemData. Print and email both receive the header LabelPrintEmailCMMenuItem.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveCMMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEmailCMMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelPrintEmailCMMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailCMNfilesMenuItem;
            // Twenty shared entries get credit-memo descriptions one at a time. Any shared entry
            // not listed keeps the base description.
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonCreditMemoTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextCreditMemoTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindCreditMemoButtonTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewCreditMemoTooltip;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFCreditMemoButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopyCreditMemoTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizeCreditMemoTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewCreditMemoButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintCreditMemoTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportRefundsandCreditsTooltip;
            _dataCollection[KeyTxnHistButton].ToolTipDescription = TransactionHistoryCreditMemoTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalCreditMemoTooltip;
            _dataCollection[KeyEmailButton].ToolTipDescription = EmailCreditMemoTooltip;
            _dataCollection[KeyEmailInvNfilesButton].ToolTipDescription = EmailCMNfilesTooltip;
            _dataCollection[KeyEmailBatchButton].ToolTipDescription = BatchEmailCreditMemoTooltip;
            _dataCollection[KeyVoidButton].ToolTipDescription = VoidCreditMemoTooltip;
            _dataCollection[KeyPrintLaterChkBox].ToolTipDescription = PrnLaterCreditMemoTooltip;
            _dataCollection[KeyEmailLaterChkBox].ToolTipDescription = EmailLaterCreditMemoTooltip;
            _dataCollection[KeyAttachButton].ToolTipDescription = AttachCreditMemoTooltip;
            _dataCollection[KeyCustomizeTemplatesButton].ToolTipDescription = CustomizeCreditMemoTooltip;
            // The ids follow the shared order of quick report, history and journal, giving 51, 52
            // and 53, just below the 54 to 56 used by the added buttons.
            _dataCollection[KeyQuickRptButton].TrackId = 51u;
            _dataCollection[KeyTxnHistButton].TrackId = 52u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 53u;
        }
    }
}
