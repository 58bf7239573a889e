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
            _dataCollection[KeyIPDSpotSR] = new ButtonData
            {
                Label = LabelIPDSpotSRButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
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

        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEmailSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelPrintEmailSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailSalesReceiptNfilesMenuItem;
            ((ButtonData)_dataCollection[KeyPreviousButton]).ToolTipDescription = PrevButtonSalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyNextButton]).ToolTipDescription = NextButtonSalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyFindButton]).ToolTipDescription = FindSalesReceiptButtonTooltip;
            ((ButtonData)_dataCollection[KeyNewButton]).ToolTipDescription = NewSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[KeySavePDFButton]).ToolTipDescription = SaveAsPDFSalesReceiptButtonTooltip;
            ((ButtonData)_dataCollection[KeyDuplicateButton]).ToolTipDescription = CopySalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyMemorizeButton]).ToolTipDescription = MemorizeSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[KeyPreviewButton]).ToolTipDescription = PreviewSalesReceiptButtonTooltip;
            ((MenuItemData)_dataCollection[KeyPrintButton]).ToolTipDescription = PrintSalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyQuickRptButton]).ToolTipDescription = QuickReportSRTooltip;
            ((ButtonData)_dataCollection[KeyTxnHistButton]).ToolTipDescription = TransactionHistorySalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyTxnJrnlButton]).ToolTipDescription = TxnJournalSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[KeyEmailButton]).ToolTipDescription = EmailSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).ToolTipDescription = EmailSalesReceiptNfilesTooltip;
            ((MenuItemData)_dataCollection[KeyEmailBatchButton]).ToolTipDescription = BatchEmailSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[KeyVoidButton]).ToolTipDescription = VoidButtonSRTooltip;
            ((CheckBoxData)_dataCollection[KeyPrintLaterChkBox]).ToolTipDescription = PrnLaterSalesReceiptTooltip;
            ((CheckBoxData)_dataCollection[KeyEmailLaterChkBox]).ToolTipDescription = EmailLaterSalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyAttachButton]).ToolTipDescription = AttachSalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyCustomizeTemplatesButton]).ToolTipDescription = CustomizeSalesReceiptTooltip;
            ((ButtonData)_dataCollection[KeyQuickRptButton]).TrackId = 41u;
            ((ButtonData)_dataCollection[KeyTxnHistButton]).TrackId = 42u;
            ((ButtonData)_dataCollection[KeyTxnJrnlButton]).TrackId = 43u;
        }
    }
}
