/*
 * Builds the control data for a check-writing ribbon on top of the base collection. The
 * constructor adds four checkboxes whose clicks report their checked state through
 * InvokePropertyChanged, a batch-print and a pay-stub menu item, and buttons that invoke
 * check-related commands; three of these buttons are reports with track ids 94 to 96.
 * CustomizeBaseObjs then edits base entries: menu headers, tooltips, and track ids 91 to 93 on the
 * quick report, transaction history and journal buttons. For it to finish, the base entries must
 * exist and the three edited menu entries must be MenuItemData.
 */
namespace QBFormNavBar.Model
{
    public class WRCHKRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// The base constructor has run by the time this body starts, so ProxyToQBForms and the
        /// base entries can be used below.
        /// </summary>
        public WRCHKRibbonControl(CommonControls val) : base(val)
        {            
            // The three pay-online checkboxes share one label and start collapsed. When clicked,
            // each sends "1" or "0" from IsChecked followed by its own CmdValue. Only this first
            // one carries a tooltip.
            _dataCollection[Properties.StringResources.KeyPayOnlineCheckBox] = new CheckBoxData() { Label = Properties.StringResources.LabelPayOnlineCheckBox, Type = ControlType.ChkBox, Visibility = System.Windows.Visibility.Collapsed, CmdValue = "PayOnlineState", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPayOnlineCheckBox, ToolTipDescription = Properties.StringResources.PayOnlineTooltip };
            _dataCollection[Properties.StringResources.KeyPayOnlineDDCheckBox] = new CheckBoxData() { Label = Properties.StringResources.LabelPayOnlineCheckBox, Type = ControlType.ChkBox, Visibility = System.Windows.Visibility.Collapsed, CmdValue = "PayOnlineDirectDeposit", Connect2Bridge = ProxyToQBForms };
            _dataCollection[Properties.StringResources.KeyPayOnlineDISCheckBox] = new CheckBoxData() { Label = Properties.StringResources.LabelPayOnlineCheckBox, Type = ControlType.ChkBox, Visibility = System.Windows.Visibility.Collapsed, CmdValue = "PayOnlineDiscovery", Connect2Bridge = ProxyToQBForms };
            // Starts visible, the default, and sets only a label, the ChkBox type and the bridge.
            _dataCollection[Properties.StringResources.KeyIncludeMemoCheckBox] = new CheckBoxData() { Label = Properties.StringResources.LabelIncludeMemoCheckbox, Type = ControlType.ChkBox, Connect2Bridge = ProxyToQBForms };


            // Menu items take Header instead of Label; this one and the pay-stub item below carry
            // both a tooltip title and a description.
            _dataCollection[Properties.StringResources.KeyPrnBatchButton] = new MenuItemData() { Header = Properties.StringResources.LabelPrnBatchButton, Type = ControlType.QBCmd, CmdValue = "qbw:check_print_from_menu", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPrnBatchButton, ToolTipDescription = Properties.StringResources.BatchCheckPrintTooltip };
            // Uses an .ico resource where the other buttons here use .png images. All of them are
            // relative pack paths into the QBFormNavBar assembly.
            _dataCollection[Properties.StringResources.KeyOrderChecksButton] = new ButtonData() { Label = Properties.StringResources.LabelOrderChecksButton, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_IPD_OrderChecks.ico", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:FSGOrderChecksWriteCheck", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelOrderChecksButton, ToolTipDescription = Properties.StringResources.OrderCheckTooltip };
            // Starts collapsed, so this print option stays hidden until its Visibility is set to
            // Visible.
            _dataCollection[Properties.StringResources.KeyPrnPayStubButton] = new MenuItemData() { Header = Properties.StringResources.LabelPrnPayStubButton, Visibility = System.Windows.Visibility.Collapsed, Type = ControlType.QBCmd, CmdValue = "qbw:print_paystub", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPrnPayStubButton, ToolTipDescription = Properties.StringResources.PrnPayStubButtonTooltip };
            // The command string carries a query part, listname=check, which InvokeQBCmd receives
            // exactly as written.
            _dataCollection[Properties.StringResources.KeyBETButtonItem] = new ButtonData() { Label = Properties.StringResources.LabelBETButtonItem, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/bet_20_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:bet?listname=check", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelBETDetailedButtonItem, ToolTipDescription = Properties.StringResources.BETTooltip };
            _dataCollection[Properties.StringResources.KeyReorderReminderButton] = new ButtonData() { Label = Properties.StringResources.LabelReorderReminderButton, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_checkreminder_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:SetCheckReorderReminder", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelReorderReminderButton, ToolTipDescription = Properties.StringResources.ReorderReminderTooltip };
            // The three report buttons report 95, 94 and 96 to TrackRibbonEvents before invoking
            // their commands; ids 91 to 93 are set on base buttons further down.
            _dataCollection[Properties.StringResources.KeyMissingChecks] = new ButtonData() { Label = Properties.StringResources.LabelMissingChecks, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_other_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:missing_checks", Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.MissingChecksTooltip, ToolTipTitle = Properties.StringResources.MissingChecksButton, TrackId = 95 };
            _dataCollection[Properties.StringResources.KeyCheckDetail] = new ButtonData() { Label = Properties.StringResources.LabelCheckDetail, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_other_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:check_detail", Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.CheckDetailTooltip, ToolTipTitle = Properties.StringResources.CheckDetailButton, TrackId = 94 };
            _dataCollection[Properties.StringResources.KeyExpenseByVendorDetail] = new ButtonData() { Label = Properties.StringResources.LabelExpenseByVendorDetail, LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", System.UriKind.Relative), Type = ControlType.QBCmd, CmdValue = "qbw:pandl_exp_vendor_detail", Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.ExpenseByVendorDetailTooltip, ToolTipTitle = Properties.StringResources.ExpenseByVendorDetailButton, TrackId = 96 };

            // Edits only entries the base constructor created, after every addition above.
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Indexer reads assume the base collection holds each key. The first three lines cast to
        /// MenuItemData and throw InvalidCastException for a non-null entry of another type.
        /// </summary>
        void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[Properties.StringResources.KeyDeleteButton]).Header = Properties.StringResources.LabelDeleteCheckMenuItem;
            ((MenuItemData)_dataCollection[Properties.StringResources.KeyPrintButton]).Header = Properties.StringResources.LabelPrintWRCHkMenuItem;
            ((MenuItemData)_dataCollection[Properties.StringResources.KeySaveButton]).Header = Properties.StringResources.LabelSaveButton;
            // ToolTipDescription exists on every ControlData, so these lines need no cast; each
            // one replaces whatever description the base entry had.
            _dataCollection[Properties.StringResources.KeySelectPOButton].ToolTipDescription = Properties.StringResources.SelectPOForCheckTooltip;
            _dataCollection[Properties.StringResources.KeyEnterTimeButton].ToolTipDescription = Properties.StringResources.EnterTimeTooltip;
            _dataCollection[Properties.StringResources.KeyReCalcButton].ToolTipDescription = Properties.StringResources.RecalculateButtonForCheckTooltip;
            _dataCollection[Properties.StringResources.KeyPreviousButton].ToolTipDescription = Properties.StringResources.PrevButtonCheckTooltip;
            _dataCollection[Properties.StringResources.KeyNextButton].ToolTipDescription = Properties.StringResources.NextButtonCheckTooltip;
            _dataCollection[Properties.StringResources.KeyFindButton].ToolTipDescription = Properties.StringResources.FindCheckButtonTooltip;
            _dataCollection[Properties.StringResources.KeyNewButton].ToolTipDescription = Properties.StringResources.NewCheckTooltip;
            _dataCollection[Properties.StringResources.KeySavePDFButton].ToolTipDescription = Properties.StringResources.SaveAsPDFCheckButtonTooltip;
            _dataCollection[Properties.StringResources.KeyDuplicateButton].ToolTipDescription = Properties.StringResources.CopyCheckTooltip;
            _dataCollection[Properties.StringResources.KeyMemorizeButton].ToolTipDescription = Properties.StringResources.MemorizeCheckTooltip;
            _dataCollection[Properties.StringResources.KeyPreviewButton].ToolTipDescription = Properties.StringResources.PreviewCheckButtonTooltip;
            _dataCollection[Properties.StringResources.KeyPrintLaterChkBox].ToolTipDescription = Properties.StringResources.PrnLaterCheckTooltip;
            _dataCollection[Properties.StringResources.KeyTxnHistButton].ToolTipDescription = Properties.StringResources.TransactionHistoryCheckTooltip;
            _dataCollection[Properties.StringResources.KeyTxnJrnlButton].ToolTipDescription = Properties.StringResources.TxnJournalCheckTooltip;
            // The print entry gets both a new header above and this tooltip, so its menu text and
            // its tooltip description both come from this class.
            _dataCollection[Properties.StringResources.KeyPrintButton].ToolTipDescription = Properties.StringResources.PrintBillorCheckTooltip;
            _dataCollection[Properties.StringResources.KeyQuickRptButton].ToolTipDescription = Properties.StringResources.QuickReportCheckTooltip;

            // Assigning nonzero ids makes SendToHost report 91, 92 or 93 before sending the
            // command of the matching button.
            _dataCollection[Properties.StringResources.KeyQuickRptButton].TrackId = 91;
            _dataCollection[Properties.StringResources.KeyTxnHistButton].TrackId = 92;
            _dataCollection[Properties.StringResources.KeyTxnJrnlButton].TrackId = 93;
            // Last edit. Unlike the sales-order ribbon, this one leaves the Mark As entry and
            // every entry's Type unchanged.
            _dataCollection[Properties.StringResources.KeyVoidButton].ToolTipDescription = Properties.StringResources.VoidButtonCheckTooltip;
        }
    }
}
