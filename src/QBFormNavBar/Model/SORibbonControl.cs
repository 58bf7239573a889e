/*
 * Builds the control data for a sales-order ribbon on top of the collection its base class
 * supplies. The constructor first adds entries of its own, keyed by string resources: three menu
 * items that print sales orders or pick lists, a collapsed document button, and three report
 * buttons with track ids 34 to 36. It then calls CustomizeBaseObjs, which edits entries this class
 * does not add, so it depends on the base constructor having filled them. That method changes menu
 * headers, tooltips and track ids, and turns the Mark As button into an accountant-copy check that
 * sends Closed.
 */
namespace QBFormNavBar.Model
{
    public class SORibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// The base constructor runs before this body, so whatever the base sets up for
        /// ProxyToQBForms and _dataCollection is in place before these entries are built.
        /// </summary>
        public SORibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // Menu items get Header rather than Label, and among the three menu items only this
            // one gets tooltips. Each entry takes ProxyToQBForms as its bridge, and SendToHost
            // drops any click whose bridge is null.
            _dataCollection[Properties.StringResources.KeyPrnBatchButton] = new MenuItemData() { Header = Properties.StringResources.LabelPrnBatchButton, Type = ControlType.QBCmd, CmdValue = "qbw:print_sales_orders", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPrnBatchButton, ToolTipDescription = Properties.StringResources.BatchSOPrintTooltip };
            _dataCollection[Properties.StringResources.KeyPrnPickListButton] = new MenuItemData() { Header = Properties.StringResources.LabelPrnPickListButton, Type = ControlType.QBCmd, CmdValue = "qbw:so_print_pick_list", Connect2Bridge = ProxyToQBForms };
            _dataCollection[Properties.StringResources.KeyPrnSortedPickListButton] = new MenuItemData() { Header = Properties.StringResources.LabelPrnSortedPickListButton, Type = ControlType.QBCmd, CmdValue = "qbw:so_print_sorted_pick_list", Connect2Bridge = ProxyToQBForms };
            // Starts collapsed, while the other entries added here keep the default Visible.
            _dataCollection[Properties.StringResources.KeyIPDSOButton] = new ButtonData() { Label = Properties.StringResources.LabelIPDSOButton, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative), Type = ControlType.QBCmd, Visibility = System.Windows.Visibility.Collapsed, Connect2Bridge = ProxyToQBForms };
            // Its nonzero TrackId makes SendToHost report 34 before invoking qbw:salesorderbycust;
            // the next two buttons report 35 and 36 in the same way.
            _dataCollection[Properties.StringResources.KeyOpenSalesOrderByCustomer] = new ButtonData() { Label = Properties.StringResources.LabelOpenSalesOrderByCustomer, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_open_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:salesorderbycust", Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.OpenSalesOrderByCustomerTooltip, ToolTipTitle = Properties.StringResources.OpenSalesOrderByCustomerButton, TrackId = 34 };
            _dataCollection[Properties.StringResources.KeyOpenSalesOrderByItem] = new ButtonData() { Label = Properties.StringResources.LabelOpenSalesOrderByItem, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_open_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:salesorderbyitem", Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.OpenSalesOrderByItemTootip, ToolTipTitle = Properties.StringResources.OpenSalesOrderByItemButton, TrackId = 35 };
            _dataCollection[Properties.StringResources.KeyItemPriceList] = new ButtonData() { Label = Properties.StringResources.LabelItemPriceList, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_list_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:item_pricelist", Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.ViewItemPriceListTooltip, ToolTipTitle = Properties.StringResources.ViewItemPriceListButton, TrackId = 36 };
            // Runs last, after the base constructor and the additions above, and only edits
            // entries that are already present.
            CustomizeBaseObjs();          
        }

        /// <summary>
        /// Changes base entries in place. Each indexer read assumes its key is present, and each
        /// hard cast to MenuItemData throws InvalidCastException if that entry is a non-null object
        /// of another type.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[Properties.StringResources.KeySaveButton]).Header = Properties.StringResources.LabelSaveSOMenuItem;
            ((MenuItemData)_dataCollection[Properties.StringResources.KeyPrintButton]).Header = Properties.StringResources.LabelPrintEmailSOMenuItem;
            ((MenuItemData)_dataCollection[Properties.StringResources.KeyEmailButton]).Header = Properties.StringResources.LabelPrintEmailSOMenuItem;
            ((MenuItemData)_dataCollection[Properties.StringResources.KeyEmailInvNfilesButton]).Header = Properties.StringResources.LabelEmailSONfilesMenuItem;
            // Plain ControlData properties such as ToolTipDescription and TrackId can be set on
            // any entry, so these lines need no cast; each replaces whatever value the base entry
            // had.
            _dataCollection[Properties.StringResources.KeyCreateInvButton].ToolTipDescription = Properties.StringResources.CreateInvoiceFromSalesOrderTooltip;
            _dataCollection[Properties.StringResources.KeyPreviousButton].ToolTipDescription = Properties.StringResources.PrevButtonSOTooltip;
            _dataCollection[Properties.StringResources.KeyNextButton].ToolTipDescription = Properties.StringResources.NextButtonSOTooltip;
            _dataCollection[Properties.StringResources.KeyFindButton].ToolTipDescription = Properties.StringResources.FindSOButtonTooltip;
            _dataCollection[Properties.StringResources.KeyNewButton].ToolTipDescription = Properties.StringResources.NewSOTooltip;
            _dataCollection[Properties.StringResources.KeySavePDFButton].ToolTipDescription = Properties.StringResources.SaveAsPDFSOButtonTooltip;
            _dataCollection[Properties.StringResources.KeyDuplicateButton].ToolTipDescription = Properties.StringResources.CopySOTooltip;
            _dataCollection[Properties.StringResources.KeyMemorizeButton].ToolTipDescription = Properties.StringResources.MemorizeSOTooltip;
            _dataCollection[Properties.StringResources.KeyPrintButton].ToolTipDescription = Properties.StringResources.PrintSOTooltip;
            _dataCollection[Properties.StringResources.KeyPreviewButton].ToolTipDescription = Properties.StringResources.PreviewSOButtonTooltip;
            _dataCollection[Properties.StringResources.KeyEmailButton].ToolTipDescription = Properties.StringResources.EmailSOTooltip;
            _dataCollection[Properties.StringResources.KeyEmailInvNfilesButton].ToolTipDescription = Properties.StringResources.EmailSONfilesTooltip;
            _dataCollection[Properties.StringResources.KeyEmailBatchButton].ToolTipDescription = Properties.StringResources.BatchEmailSOTooltip;
            _dataCollection[Properties.StringResources.KeyPrintLaterChkBox].ToolTipDescription = Properties.StringResources.PrnLaterSOTooltip;
            _dataCollection[Properties.StringResources.KeyEmailLaterChkBox].ToolTipDescription = Properties.StringResources.EmailLaterSOTooltip;
            _dataCollection[Properties.StringResources.KeyAttachButton].ToolTipDescription = Properties.StringResources.AttachSOTooltip;
            _dataCollection[Properties.StringResources.KeyTxnHistButton].ToolTipDescription = Properties.StringResources.TransactionHistorySOTooltip;
            _dataCollection[Properties.StringResources.KeyCustomizeTemplatesButton].ToolTipDescription = Properties.StringResources.CutomizeSOTooltip;
            _dataCollection[Properties.StringResources.KeyTxnJrnlButton].ToolTipDescription = Properties.StringResources.TxnJournalSOTooltip;
            _dataCollection[Properties.StringResources.KeyQuickRptButton].ToolTipDescription = Properties.StringResources.QuickReportSalesOrderTooltip;
            // Track ids 31, 32 and 33 go to the quick report, transaction history and transaction
            // journal buttons, so a click on any of them is reported before its command is sent.
            _dataCollection[Properties.StringResources.KeyQuickRptButton].TrackId = 31;
            _dataCollection[Properties.StringResources.KeyTxnHistButton].TrackId = 32;
            _dataCollection[Properties.StringResources.KeyTxnJrnlButton].TrackId = 33;
            _dataCollection[Properties.StringResources.KeyCreatePOButton].ToolTipDescription = Properties.StringResources.CreatePurchaseOrderFromSalesOrderTooltip;
            // The as cast quietly skips the change when the entry is null or not a ButtonData,
            // unlike the hard casts above.
            ButtonData btnData = _dataCollection[Properties.StringResources.KeyMarkAsButton] as ButtonData;
            if (btnData != null)
            {
                // With ActChk, a click sends CommandArgument as a menu command only when
                // IsAccountantCopy returns false. CommandArgument is Closed unless the entry's
                // class overrides it.
                btnData.Type = ControlType.ActChk;
                btnData.CmdValue = "Closed";
            }
        }
    }
}
