/*
 * Builds the credit card charge ribbon data, which the online banking card form reuses. After the
 * base constructor fills the shared entries, the constructor adds download, receive-items, BET and
 * report buttons, plus a collapsed button without a command. CustomizeBaseObjs then swaps in
 * credit-card tooltip descriptions on the shared entries and sets the Save header. Tracking ids
 * run 101 to 103 on the shared reports and 104 to 105 on the added ones.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The credit card charge form's ribbon model, which the online banking card form uses too
    /// </summary>
    public class CreditCardRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// The shared keys touched by CustomizeBaseObjs must exist once the base constructor
        /// returns, because they are indexed without checks.
        /// </summary>
        public CreditCardRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            _dataCollection[KeyDownloadCCButton] = new ButtonData
            {
                Label = LabelDownloadCCButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_downloadcardcharges_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:download_card_charges",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelDownloadCCButton,
                ToolTipDescription = DownloadCardChargesTooltip
            };
            _dataCollection[KeyReceiveItemsButton] = new ButtonData
            {
                Label = LabelReceiveItemsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_rcvitems_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:itemreceipt",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelReceiveItemsButton,
                ToolTipDescription = RecvItemTooltip
            };
            // This button has no CmdValue and no tooltip, and it starts collapsed.
            _dataCollection[KeyIPDCCChargesButton] = new ButtonData
            {
                Label = LabelIPDCCChargesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // CmdValue adds a query argument, listname=creditcard, after the command name.
            // ToolTipTitle uses the detailed label resource rather than the shorter Label.
            _dataCollection[KeyBETButtonItem] = new ButtonData
            {
                Label = LabelBETButtonItem,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/bet_20_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bet?listname=creditcard",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelBETDetailedButtonItem,
                ToolTipDescription = BETTooltip
            };
            // TrackId 104 and 105 (the next button) extend the 101 to 103 block that
            // CustomizeBaseObjs assigns.
            _dataCollection[KeyExpenseByVendorDetail] = new ButtonData
            {
                Label = LabelExpenseByVendorDetail,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:pandl_exp_vendor_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = ExpenseByVendorDetailButton,
                ToolTipDescription = ExpenseByVendorDetailTooltip,
                TrackId = 104u
            };
            _dataCollection[KeyPreviousReconciliation] = new ButtonData
            {
                Label = LabelPreviousReconciliation,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_other_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:previous_reconciliation",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = PreviousReconciliationButton,
                ToolTipDescription = PreviousReconciliationTooltip,
                TrackId = 105u
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Among the menu items, only the Save header is changed here, so print and email headers
        /// keep the base text. The single cast throws if KeySaveButton is not a MenuItemData.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonCreditCardChargeTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextButtonCCTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindButtonCCTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewCCTooltip;
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveButton;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFCCButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopyCCTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizeCCTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewCCButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintCCTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportCreditCardChargeTooltip;
            _dataCollection[KeyTxnHistButton].ToolTipDescription = TransactionHistoryCCTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalCCTooltip;
            _dataCollection[KeyAttachButton].ToolTipDescription = AttachCCTooltip;
            // The ids follow the quick report, history and journal order, giving 101, 102 and 103.
            _dataCollection[KeyQuickRptButton].TrackId = 101u;
            _dataCollection[KeyTxnHistButton].TrackId = 102u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 103u;
        }
    }
}
