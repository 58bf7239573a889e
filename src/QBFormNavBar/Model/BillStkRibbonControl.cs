/*
 * Builds the data for one ribbon variant. The constructor registers button and menu-item
 * descriptors in the inherited _dataCollection under keys from the resources, then changes entries
 * it did not create. Most entries pair ControlType.QBCmd with a "qbw:" command string and go
 * through ProxyToQBForms. The changes have to come after registration and after the base
 * constructor, which C# runs before this constructor's body, so values set there can be
 * overwritten here.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    public class BillStkRibbonControl : BaseRibbonControl
    {
        public BillStkRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
			// Each assignment uses the indexer, so a key already in _dataCollection is replaced
			// rather than added twice.
			_dataCollection[KeyPayBillButton] = new ButtonData
			{
				Label = LabelPayBillButton,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_paybills_20.ico", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:billpayment",
				Connect2Bridge = ProxyToQBForms,
				ToolTipTitle = LabelPayBillButton,
				ToolTipDescription = PayBillButtonTooltip
			};
			// Unlike the command entries, this one is a PTxnBtn, and its CmdValue is its own key
			// rather than a "qbw:" string.
			_dataCollection[KeyBillFormPOButton] = new ButtonData
			{
				Label = LabelBillFormPOButton,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_selectpo_20.ico", UriKind.Relative),
				Type = ControlType.PTxnBtn,
				CmdValue = KeyBillFormPOButton,
				Connect2Bridge = ProxyToQBForms,
				ToolTipTitle = LabelBillFormPOButton,
				ToolTipDescription = SelectPOForEnterBillTooltip
			};
			// This entry sets no tooltip title or description.
			_dataCollection[KeyPayBillsButton] = new ButtonData
			{
				Label = LabelPayBillsButton,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:paybills",
				Connect2Bridge = ProxyToQBForms
			};
			// This entry is registered collapsed and with no CmdValue; only its label, image, type
			// and bridge are set.
			_dataCollection[KeyIPDBillingSolution] = new ButtonData
			{
				Label = LabelIPDBillingSolutionButton,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
				Type = ControlType.QBCmd,
				Visibility = Visibility.Collapsed,
				Connect2Bridge = ProxyToQBForms
			};
			// This is a MenuItemData rather than a ButtonData, so it sets a Header (the same text
			// as its Label) and no image.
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
			// From here on, each report entry carries a TrackId, numbered 84 to 88 in order. This
			// continues the 81 to 83 that CustomizeBaseObjs assigns.
			_dataCollection[KeyItemListingReport] = new ButtonData
			{
				Label = LabelItemListingReport,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_list_20.png", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:item_listing",
				Connect2Bridge = ProxyToQBForms,
				ToolTipDescription = ItemListingReportTooltip,
				ToolTipTitle = ItemListingReportButton,
				TrackId = 84u
			};
			_dataCollection[KeyOpenPurchanseOrderDetail] = new ButtonData
			{
				Label = LabelOpenPurchanseOrderDetail,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_openinvoices_20.ico", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:openpurchase_order_detail",
				Connect2Bridge = ProxyToQBForms,
				ToolTipDescription = OpenPurchanseOrderDetailTooltip,
				ToolTipTitle = OpenPurchanseOrderDetailButton,
				TrackId = 85u
			};
			_dataCollection[KeyVendorBalanceDetail] = new ButtonData
			{
				Label = LabelVendorBalanceDetail,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_currentBal_20.png", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:vendor_balance_detail",
				Connect2Bridge = ProxyToQBForms,
				ToolTipDescription = VendorBalanceDetailTooltip,
				ToolTipTitle = VendorBalanceDetailButton,
				TrackId = 86u
			};
			_dataCollection[KeyUnpaidBillsDetail] = new ButtonData
			{
				Label = LabelUnpaidBillsDetail,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_open_20.png", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:unpaid_bills_detail",
				Connect2Bridge = ProxyToQBForms,
				ToolTipDescription = UnpaidBillsDetailTooltip,
				ToolTipTitle = UnpaidBillsDetailButton,
				TrackId = 87u
			};
			_dataCollection[KeyPurchasesByVendorDetail] = new ButtonData
			{
				Label = LabelPurchasesByVendorDetail,
				LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
				Type = ControlType.QBCmd,
				CmdValue = "qbw:vendor_purchases_detail",
				Connect2Bridge = ProxyToQBForms,
				ToolTipDescription = PurchasesByVendorDetailTooltip,
				ToolTipTitle = PurchasesByVendorDetailButton,
				TrackId = 88u,
			};
			// This call runs last so that it sees every entry present by now. Keys it touches that
			// this constructor never adds must already come from elsewhere, such as the base
			// constructor.
			CustomizeBaseObjs();
		}
        /// <summary>
        /// Sets text and TrackId on entries looked up by key, without adding any. Each key must
        /// already map to an entry, since a property is set on whatever the lookup returns.
        /// </summary>
        private void CustomizeBaseObjs()
        {
			_dataCollection[KeyCreateItemsRecieptButton].Label = LabelRecvItemsButton;
			_dataCollection[KeyVoidButton].ToolTipDescription = BillVoidButtonTooltip;
			_dataCollection[KeyQuickRptButton].ToolTipDescription = BillQuickReportTooltip;
			_dataCollection[KeyTxnJrnlButton].ToolTipDescription = BillTransactionJournalTooltip;
			_dataCollection[KeyPrintButton].ToolTipDescription = PrintBillorCheckTooltip;
			// This is the same KeyQuickRptButton entry as above, now also given a TrackId.
			_dataCollection[KeyQuickRptButton].TrackId = 81u;
			_dataCollection[KeyTxnHistButton].TrackId = 82u;
			_dataCollection[KeyTxnJrnlButton].TrackId = 83u;
		}
	}
}
