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

        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveInvMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEmailInvMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelPrintEmailInvMenuItem;
            ((ButtonData)_dataCollection[KeyPreviousButton]).ToolTipDescription = PrevButtonInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyNextButton]).ToolTipDescription = NextButtonInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyFindButton]).ToolTipDescription = FindInvoiceButtonTooltip;
            ((ButtonData)_dataCollection[KeyNewButton]).ToolTipDescription = NewInvoiceTooltip;
            ((MenuItemData)_dataCollection[KeySavePDFButton]).ToolTipDescription = SaveAsPDFInvoiceButtonTooltip;
            ((ButtonData)_dataCollection[KeyDuplicateButton]).ToolTipDescription = CopyInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyMemorizeButton]).ToolTipDescription = MemorizeInvoiceTooltip;
            ((MenuItemData)_dataCollection[KeyPreviewButton]).ToolTipDescription = PreviewInvoiceButtonTooltip;
            ((MenuItemData)_dataCollection[KeyPrintButton]).ToolTipDescription = PrintInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyQuickRptButton]).ToolTipDescription = QuickReportInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyTxnHistButton]).ToolTipDescription = TransactionHistoryInvoiceTooltip;
            ((MenuItemData)_dataCollection[KeyEmailButton]).ToolTipDescription = EmailInvoiceTooltip;
            ((MenuItemData)_dataCollection[KeyEmailBatchButton]).ToolTipDescription = BatchEmailInvoiceTooltip;
            ((CheckBoxData)_dataCollection[KeyPrintLaterChkBox]).ToolTipDescription = PrnLaterInvoiceTooltip;
            ((CheckBoxData)_dataCollection[KeyEmailLaterChkBox]).ToolTipDescription = EmailLaterInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyAttachButton]).ToolTipDescription = AttachInvoiceTooltip;
            ((ButtonData)_dataCollection[KeyQuickRptButton]).TrackId = 11u;
            ((ButtonData)_dataCollection[KeyTxnHistButton]).TrackId = 12u;
            ((ButtonData)_dataCollection[KeyTxnJrnlButton]).TrackId = 13u;
        }
    }
}
