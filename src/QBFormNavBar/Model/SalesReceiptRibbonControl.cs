/*
 * Builds the sales receipt ribbon. The base constructor fills the shared _dataCollection, and the
 * constructor adds five entries by key. CustomizeBaseObjs then rewrites shared entries with sales
 * receipt headers, tooltips and tracking ids. CustomizeBaseObjs touches none of the keys added
 * here, so the additions survive it.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The sales receipt form's ribbon model, which the online banking sales receipt form uses too
    /// </summary>
    public class SalesReceiptRibbonControl : BaseRibbonControl
    {
        public SalesReceiptRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // Unlike the QBCmd entries, this is a PTxnBtn whose CmdValue is its own key rather
            // than a "qbw:" command string. It also has no TrackId.
            _dataCollection[KeyAddtimecost] = new ButtonData
            {
                Label = LabelAddtimecost,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_entertime_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = KeyAddtimecost,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelAddtimecost,
                ToolTipDescription = AddtimecostTooltip
            };
            // Starts Collapsed, which in WPF hides it and takes no layout space. It has no
            // CmdValue, tooltip or TrackId.
            _dataCollection[KeyIPDSpotSR] = new ButtonData
            {
                Label = LabelIPDSpotSRButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // The three report buttons take TrackIds 44 to 46, after 41 to 43, which
            // CustomizeBaseObjs gives the shared quick report, history and journal entries. Each
            // of their tooltip titles comes from a resource separate from its label.
            _dataCollection[KeySalesCustomerDetail] = new ButtonData
            {
                Label = LabelSalesCustomerDetail,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:sales_by_customer_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelSalesCustomerDetailButton,
                ToolTipDescription = ViewSalesCustomerDetailTooltip,
                TrackId = 44u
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
                TrackId = 45u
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
                TrackId = 46u
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Each cast throws InvalidCastException if the entry under that key is not a MenuItemData.
        /// Print and e-mail share one header string, while e-mail-with-files gets its own.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEmailSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelPrintEmailSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailSalesReceiptNfilesMenuItem;
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonSalesReceiptTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextButtonSalesReceiptTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindSalesReceiptButtonTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewSalesReceiptTooltip;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFSalesReceiptButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopySalesReceiptTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizeSalesReceiptTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewSalesReceiptButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintSalesReceiptTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportSRTooltip;
            _dataCollection[KeyTxnHistButton].ToolTipDescription = TransactionHistorySalesReceiptTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalSalesReceiptTooltip;
            _dataCollection[KeyEmailButton].ToolTipDescription = EmailSalesReceiptTooltip;
            _dataCollection[KeyEmailInvNfilesButton].ToolTipDescription = EmailSalesReceiptNfilesTooltip;
            _dataCollection[KeyEmailBatchButton].ToolTipDescription = BatchEmailSalesReceiptTooltip;
            // The invoice, purchase order and receive items models leave the void button's tooltip
            // as it was; here it gets sales receipt wording.
            _dataCollection[KeyVoidButton].ToolTipDescription = VoidButtonSRTooltip;
            _dataCollection[KeyPrintLaterChkBox].ToolTipDescription = PrnLaterSalesReceiptTooltip;
            _dataCollection[KeyEmailLaterChkBox].ToolTipDescription = EmailLaterSalesReceiptTooltip;
            _dataCollection[KeyAttachButton].ToolTipDescription = AttachSalesReceiptTooltip;
            _dataCollection[KeyCustomizeTemplatesButton].ToolTipDescription = CustomizeSalesReceiptTooltip;
            // These replace whatever ids the base gave the quick report, history and journal
            // entries, so this form reports 41 to 43 for them.
            _dataCollection[KeyQuickRptButton].TrackId = 41u;
            _dataCollection[KeyTxnHistButton].TrackId = 42u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 43u;
        }
    }
}
