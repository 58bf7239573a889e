/*
 * Builds the general journal entry ribbon data on top of the shared entries from the base
 * constructor. The constructor adds reverse and hide/show-list buttons, a collapsed export menu
 * item and an adjusting-entries report. It also adds a set of entries-entered menu items that
 * differ only in their range argument, and a collapsed button without a command. CustomizeBaseObjs
 * then sets journal-entry tooltip descriptions, the Save header and tracking ids 121 to 123; the
 * added report takes 124.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The general journal entry form's ribbon model
    /// </summary>
    public class GENJRNLRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// CustomizeBaseObjs indexes shared keys without checks, so those keys must already exist
        /// when the base constructor returns.
        /// </summary>
        public GENJRNLRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // This entry is a ButtonData whose Type is MenuCmd, so it holds the plain name
            // "Reverse" rather than a "qbw:" command. Only a title is set, with no
            // ToolTipDescription.
            _dataCollection[KeyReverseButton] = new ButtonData
            {
                Label = LabelReverseButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reverse_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "Reverse",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelReverseButton
            };
            _dataCollection[KeyHideShowListButton] = new ButtonData
            {
                Label = LabelHideShowListButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_hidelist_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "HideShowList",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelHideShowListButton,
                ToolTipDescription = HideShowListTooltip
            };
            // This is the only entry here that sets both Label and Header on a MenuItemData. It
            // starts collapsed and uses the detailed label resource as its tooltip title.
            _dataCollection[KeyExportGJEMenuItem] = new MenuItemData
            {
                Label = LabelExportGJEMenuItem,
                Header = LabelExportGJEMenuItem,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:export_gje",
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelExportGJEDetailedMenuItem,
                ToolTipDescription = ExportGJETooltip
            };
            // TrackId 124 follows the 121 to 123 block that CustomizeBaseObjs gives the shared
            // report entries. No tooltip description is set.
            _dataCollection[KeyAdJurnEntriesButton] = new ButtonData
            {
                Label = LabelAdJurnEntriesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_other_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:adjusting_journal_entries",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelAdJurnEntriesButton,
                TrackId = 124u
            };
            // This command has no range argument. The five items below reuse it with range=today,
            // last_month, last_fiscal_quarter, fiscal_year_to_date and all.
            _dataCollection[KeyEntriesEnteredMenuItem] = new MenuItemData
            {
                Header = LabelEntriesEnteredMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:journal_entries_entered",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelEntriesEnteredMenuItem,
                ToolTipDescription = enteredentriesTooltip
            };
            // This item and the four after it set only a tooltip title, with no description.
            _dataCollection[KeyTodayMenuItem] = new MenuItemData
            {
                Header = LabelTodayMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:journal_entries_entered?range=today",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelTodayMenuItem
            };
            _dataCollection[KeyLastMonthMenuItem] = new MenuItemData
            {
                Header = LabelLastMonthMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:journal_entries_entered?range=last_month",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelLastMonthMenuItem
            };
            _dataCollection[KeyLastFiscalQuarterMenuItem] = new MenuItemData
            {
                Header = LabelLastFiscalQuarterMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:journal_entries_entered?range=last_fiscal_quarter",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelLastFiscalQuarterMenuItem
            };
            _dataCollection[KeyFiscalYeartoDateMenuItem] = new MenuItemData
            {
                Header = LabelFiscalYeartoDateMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:journal_entries_entered?range=fiscal_year_to_date",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelFiscalYeartoDateMenuItem
            };
            _dataCollection[KeyAllEntriesMenuItem] = new MenuItemData
            {
                Header = LabelAllEntriesMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:journal_entries_entered?range=all",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelAllEntriesMenuItem
            };
            // This button has no CmdValue and no tooltip, and it starts collapsed.
            _dataCollection[KeyIPDJournalEntriesButton] = new ButtonData
            {
                Label = LabelIPDJournalEntriesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Descriptions are replaced only for the navigation, find, new, save-as-PDF, copy,
        /// memorize, preview and print entries. Every other shared entry keeps the base
        /// description.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonJournalEntryTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextButtonJournalEntryTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindJournalEntryButtonTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewJournalEntryTooltip;
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveButton;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFJournalEntryButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopyJournalEntryTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizeJournalEntryTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewJournalEntryButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintJournalEntryTooltip;
            // The ids follow the quick report, history and journal order, giving 121, 122 and 123.
            _dataCollection[KeyQuickRptButton].TrackId = 121u;
            _dataCollection[KeyTxnHistButton].TrackId = 122u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 123u;
        }
    }
}
