/*
 * Builds the purchase order ribbon in three steps. The base constructor fills the shared
 * _dataCollection, and the constructor then adds seven buttons by key. CustomizeBaseObjs then
 * rewrites shared entries with purchase order headers, tooltips, tracking ids and a new control
 * type for the mark-as entry. Six of the added buttons run a QuickBooks command named by a "qbw:"
 * CmdValue; the IPD button starts hidden and has none.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The purchase order form's ribbon model
    /// </summary>
    public class PORibbonControl : BaseRibbonControl
    {
        public PORibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // This button sets only a tooltip title. Unlike the report buttons below, it has no
            // tooltip description and no TrackId.
            _dataCollection[KeyItemListButton] = new ButtonData
            {
                Label = LabelItemListButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_list_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:item_list",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelItemListButton
            };
            // TrackIds 74 to 78 on the added report buttons continue after 71 to 73, which
            // CustomizeBaseObjs gives the shared quick report, history and journal entries.
            _dataCollection[KeyOpenPOButton] = new ButtonData
            {
                Label = LabelOpenPOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_open_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_purchase_orders",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelOpenPOButton,
                ToolTipDescription = OpenPOsTooltip,
                TrackId = 74u
            };
            // Shares the open purchase orders image with the entry above. Only the label, command,
            // tooltip and TrackId differ.
            _dataCollection[KeyOpenPOByJobButton] = new ButtonData
            {
                Label = LabelOpenPOByJobButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_open_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_purchase_orders_by_job",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelOpenPOByJobButton,
                ToolTipDescription = OpenPOsByJobTooltip,
                TrackId = 75u
            };
            _dataCollection[KeyPurchaseByItemDetailButton] = new ButtonData
            {
                Label = LabelPurchaseByItemDetailButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:purchases_by_item_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelPurchaseByItemDetailButton,
                ToolTipDescription = PurchaseByItemTooltip,
                TrackId = 76u
            };
            // Starts Collapsed, so WPF hides it and gives it no layout space. It has no CmdValue,
            // tooltip or TrackId, unlike the other added buttons.
            _dataCollection[KeyIPDPOButton] = new ButtonData
            {
                Label = LabelIPDPOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // Its tooltip title comes from a resource separate from the label's, so the button
            // text and the tooltip heading can differ; the vendor detail button below does the
            // same.
            _dataCollection[KeyItemListingReport] = new ButtonData
            {
                Label = LabelItemListingReport,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_list_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:item_listing",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = ItemListingReportButton,
                ToolTipDescription = ItemListingReportTooltip,
                TrackId = 77u
            };
            _dataCollection[KeyPurchasesByVendorDetail] = new ButtonData
            {
                Label = LabelPurchasesByVendorDetail,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:vendor_purchases_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = PurchasesByVendorDetailButton,
                ToolTipDescription = PurchasesByVendorDetailTooltip,
                TrackId = 78u
            };
            // Runs after the additions, but it touches none of the keys added above, so neither
            // step overwrites the other's entries.
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Each cast to MenuItemData throws InvalidCastException when the entry is another type.
        /// Print and e-mail share one header string, while the e-mail-with-files entry gets its own
        /// purchase order header.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSavePOMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEmailPOMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelPrintEmailPOMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailPONfilesMenuItem;
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonPOTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextButtonPOTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindPOButtonTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewPOTooltip;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFPOButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopyPOTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizePOTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewPOButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintPOTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportPOTooltip;
            _dataCollection[KeyTxnHistButton].ToolTipDescription = TransactionHistoryPOTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalPOTooltip;
            _dataCollection[KeyEmailButton].ToolTipDescription = EmailPOTooltip;
            _dataCollection[KeyEmailInvNfilesButton].ToolTipDescription = EmailPONfilesTooltip;
            _dataCollection[KeyEmailBatchButton].ToolTipDescription = BatchEmailPOTooltip;
            _dataCollection[KeyPrintLaterChkBox].ToolTipDescription = PrnLaterPOTooltip;
            _dataCollection[KeyEmailLaterChkBox].ToolTipDescription = EmailLaterPOTooltip;
            _dataCollection[KeyAttachButton].ToolTipDescription = AttachPOTooltip;
            _dataCollection[KeyCustomizeTemplatesButton].ToolTipDescription = CustomizePOTooltip;
            _dataCollection[KeyCreateItemsRecieptButton].ToolTipDescription = CreateItemReceiptTooltip;
            // Gives the shared report entries this form's own ids, 71 to 73. Without them they
            // would keep whatever ids the base set.
            _dataCollection[KeyQuickRptButton].TrackId = 71u;
            _dataCollection[KeyTxnHistButton].TrackId = 72u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 73u;
            // Uses as with a null check, unlike the casts above. If the mark-as entry is not a
            // ButtonData, this step is skipped instead of throwing.
            ButtonData btnData = _dataCollection[KeyMarkAsButton] as ButtonData;
            if (btnData != null)
            {
                // The mark-as entry becomes an ActChk control whose value is the string "Closed".
                // This replaces the type and command value it had before.
                btnData.Type = ControlType.ActChk;
                btnData.CmdValue = "Closed";
            }
        }
    }
}
