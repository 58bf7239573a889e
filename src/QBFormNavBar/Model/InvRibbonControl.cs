/*
 * Builds the invoice form's ribbon entries. The base constructor runs first and fills the
 * inherited _dataCollection. The constructor then adds one receive-payments button by key and ends
 * by overwriting shared entries with invoice wording.
 */
using System;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The invoice form's ribbon model
    /// </summary>
    public class InvRibbonControl : BaseRibbonControl
    {
        public InvRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // Like other QBCmd entries, it names its QuickBooks command in CmdValue as a "qbw:"
            // string. The image is a relative WPF pack URI into the QBFormNavBar assembly's
            // resources.
            _dataCollection[KeyRecvPaymentsButton] = new ButtonData
            {
                Label = LabelRecvPaymentsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:receivepayment",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelRecvPaymentsButton,
                ToolTipDescription = ReceivePaymentTooltip
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Each cast to MenuItemData throws InvalidCastException if the entry under that key is
        /// another type. Print and e-mail get the same header string. The e-mail-with-files and
        /// templates entries are not touched, and the journal entry only gets a TrackId, so they
        /// keep the rest of what the base gave them.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveInvMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEmailInvMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelPrintEmailInvMenuItem;
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonInvoiceTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextButtonInvoiceTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindInvoiceButtonTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewInvoiceTooltip;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFInvoiceButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopyInvoiceTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizeInvoiceTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewInvoiceButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintInvoiceTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportInvoiceTooltip;
            _dataCollection[KeyTxnHistButton].ToolTipDescription = TransactionHistoryInvoiceTooltip;
            _dataCollection[KeyEmailButton].ToolTipDescription = EmailInvoiceTooltip;
            _dataCollection[KeyEmailBatchButton].ToolTipDescription = BatchEmailInvoiceTooltip;
            _dataCollection[KeyPrintLaterChkBox].ToolTipDescription = PrnLaterInvoiceTooltip;
            _dataCollection[KeyEmailLaterChkBox].ToolTipDescription = EmailLaterInvoiceTooltip;
            _dataCollection[KeyAttachButton].ToolTipDescription = AttachInvoiceTooltip;
            // Invoice TrackIds are 11 to 13. The sales receipt, purchase order and receive items
            // models use 41–46, 71–78 and 111–113, so no two of these forms share a number.
            _dataCollection[KeyQuickRptButton].TrackId = 11u;
            _dataCollection[KeyTxnHistButton].TrackId = 12u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 13u;
        }
    }
}
