/*
 * Builds the receive items ribbon. After the base constructor fills _dataCollection, the
 * constructor adds a bill button, a hidden IPD button and a print-stock menu item. It then changes
 * only two tooltips and three tracking ids of shared entries. It renames no menu headers, so those
 * keep the base wording.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The receive items form's ribbon model
    /// </summary>
    public class RecvItemsRibbonControl : BaseRibbonControl
    {
        public RecvItemsRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            _dataCollection[KeyEnterBillButton] = new ButtonData
            {
                Label = LabelEnterBillButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_receivebill_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bill_for_itemreceipt",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelEnterBillButton
            };
            // Starts Collapsed, so WPF gives it no layout space. It has no CmdValue, tooltip or
            // TrackId.
            _dataCollection[KeyIPDReceiveItemButton] = new ButtonData
            {
                Label = LabelIPDReceiveItemButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // Built as a MenuItemData rather than a ButtonData, so it carries a Header as well as
            // a Label; both use the same string.
            _dataCollection[KeyPrnStockButton] = new MenuItemData
            {
                Label = LabelPrnStockButton,
                Header = LabelPrnStockButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:printstocklist",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelPrnStockButton,
                ToolTipDescription = PrnStockTooltip
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// The transaction history entry gets TrackId 112 but keeps the base tooltip, since only
        /// the quick report and journal tooltips are replaced here.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportItemReceiptTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalItemReceiptTooltip;
            _dataCollection[KeyQuickRptButton].TrackId = 111u;
            _dataCollection[KeyTxnHistButton].TrackId = 112u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 113u;
        }
    }
}
