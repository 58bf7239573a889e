/*
 * Builds and maintains the per-key control descriptions that a ribbon reads. The constructor fills
 * a string-keyed dictionary with button, menu item, check box and text entries, each pairing
 * display data (label, images, tooltip) with a command type and command string. Most entries also
 * get the one Wpf2QBForms instance this object creates. getControlDataObj asks the shared
 * CommonControls object first and falls back to the local dictionary, returning null when neither
 * has the key. updateIPDData deserializes an XML string into IPDDATA and applies each button
 * context to the object that lookup returns, so the edits land on whichever source supplied that
 * object.
 */
using ManagedCommon.Utils.Tracing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// Holds the default control set and the two-level lookup. Both public methods are virtual, and
    /// the protected fields let a derived class add, replace or read entries directly.
    /// </summary>
    public class BaseRibbonControl
    {
        /// <summary>
        /// Local control table keyed by resource key strings, filled in the constructor and later
        /// mutated in place through the objects that lookups hand out. Entries are assigned with
        /// the indexer setter, so a key assigned twice silently keeps the later value instead of
        /// throwing as Add would.
        /// </summary>
        protected Dictionary<string, ControlData> _dataCollection;
        /// <summary>
        /// Shared control source that getControlDataObj consults before _dataCollection. It is
        /// stored without a null check and called without one, so it must be non-null before any
        /// lookup.
        /// </summary>
        protected CommonControls _commonCtrls;
        /// <summary>
        /// Created once per instance and handed to nearly every entry as Connect2Bridge, so all
        /// entries of one model share a single proxy object.
        /// </summary>
        protected Wpf2QBForms _proxyToQBForms;
        /// <summary>
        /// ctrlObj is kept as given; the only work here is building the default entries in memory.
        /// </summary>
        public BaseRibbonControl(CommonControls ctrlObj)
        {
            _dataCollection = new Dictionary<string, ControlData>();
            // The proxy must be assigned before the entries below, because every initializer reads
            // the ProxyToQBForms property. If this line moved later, those Connect2Bridge values
            // would all be null.
            _proxyToQBForms = new Wpf2QBForms();
            _commonCtrls = ctrlObj;
            // Image URIs use the WPF relative pack form "/Assembly;component/path", pointing at
            // resources compiled into the QBFormNavBar assembly. A wrong path is not caught here,
            // since constructing a relative Uri does not load anything.
            _dataCollection[Properties.StringResources.KeyPreviousButton] = new ButtonData
            {
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_arrowprev_on.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:prev",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.PrevButtonTitle, ToolTipDescription = Properties.StringResources.PrevButtonTooltip
            };
            // Same shape as the previous button; only the image, command string and tooltip texts
            // differ.
            _dataCollection[Properties.StringResources.KeyNextButton] = new ButtonData
            {
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_arrownext_on.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:next",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelNextButton, ToolTipDescription = Properties.StringResources.NextButtonTooltip
            };
            // Has a label but no image, unlike the arrow buttons that have an image and no label.
            _dataCollection[Properties.StringResources.KeyFindButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelFindButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:find",
                Connect2Bridge = ProxyToQBForms, ToolTipDescription = Properties.StringResources.FindButtonTooltip, ToolTipTitle = Properties.StringResources.LabelFindButton
            };
            // Uses LargeImage where the navigation buttons use SmallImage; the property chosen
            // decides which image slot the entry fills.
            _dataCollection[Properties.StringResources.KeyNewButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelNewButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_New_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:new",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelNewButton, ToolTipDescription = Properties.StringResources.NewButtonTooltip
            };
            // A MenuItemData with a Label but no Header, unlike the print and preview items that
            // set both.
            _dataCollection[Properties.StringResources.KeySaveButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelSaveButton,

                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_Save_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:save_and_stay",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelSaveButton, ToolTipDescription = Properties.StringResources.SaveButtonTooltip
            };
            // Every MenuCmd entry in this table carries a bare name such as "SaveAsPDF" rather
            // than a "qbw:" string. Most QBCmd entries carry "qbw:" strings.
            _dataCollection[Properties.StringResources.KeySavePDFButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelSavePDFButton,
                Header = Properties.StringResources.LabelSavePDFButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "SaveAsPDF",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelSavePDFButton, ToolTipDescription =  Properties.StringResources.SaveAsPDFButtonTooltip
            };
            // A ButtonData typed MenuCmd, showing that the data class and the command type are
            // chosen independently.
            _dataCollection[Properties.StringResources.KeyDuplicateButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelDuplicateButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createcopy_18.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "Duplicate",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelDuplicateButton, ToolTipDescription = Properties.StringResources.CopyButtonTooltip
            };
            _dataCollection[Properties.StringResources.KeyMemorizeButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelMemorizeButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_memorize_18.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:memorize",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelMemorizeButton, ToolTipDescription = Properties.StringResources.MemorizeButtonTooltip
            };
            // Sets both Label and Header to the same resource string, so the entry reads the same
            // whichever property a view binds.
            _dataCollection[Properties.StringResources.KeyPrintButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelPrintButton,
                Header = Properties.StringResources.LabelPrintButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_print_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPrintButton, ToolTipDescription = Properties.StringResources.PrintButtonTooltip
            };
            _dataCollection[Properties.StringResources.KeyPreviewButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelPreviewButton,
                Header = Properties.StringResources.LabelPreviewButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_preview_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:preview",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPreviewButton, ToolTipDescription = Properties.StringResources.PreviewButtonTooltip
            };
            // Header only, with no Label and no image.
            _dataCollection[Properties.StringResources.KeyPrnEnvelopeButton] = new MenuItemData
            {

                Header = Properties.StringResources.LabelPrnEnvelopeButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_envelope",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelPrnEnvelopeButton, ToolTipDescription = Properties.StringResources.PrintEnvelopTooltip
            };
            // The only entry with DelayedQBCmd; its command string has no "qbw:" prefix.
            _dataCollection[Properties.StringResources.KeyEmailButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelEmailButton,
                Type = ControlType.DelayedQBCmd,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_email_20.ico", UriKind.Relative)
                ,
                CmdValue = "email_form_now",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelEmailButton, ToolTipDescription = Properties.StringResources.EmailButtonTooltip
            };
            // Starts disabled. It is the one QBCmd entry whose command string lacks the "qbw:"
            // prefix.
            _dataCollection[Properties.StringResources.KeyEmailInvNfilesButton] = new MenuItemData
            {
                Header = Properties.StringResources.LabelEmailInvNfilesMenuItem,
                IsEnabled = false,
                Type = ControlType.QBCmd,
                CmdValue = "email_form_with_files",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelEmailInvNfilesMenuItem, ToolTipDescription = Properties.StringResources.EmailInvNfilesTooltip
            };
            _dataCollection[Properties.StringResources.KeyEmailBatchButton] = new MenuItemData
            {
                Header = Properties.StringResources.LabelEmailBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:batch_send_forms",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelEmailBatchButton, ToolTipDescription = Properties.StringResources.EmailBatchTooltip
            };
            // The only BadgedButtonData in the table.
            _dataCollection[Properties.StringResources.KeyAttachButton] = new BadgedButtonData
            {
                Label = Properties.StringResources.LabelAttachButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_attach_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:attachments",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelAttachButton, ToolTipDescription = Properties.StringResources.AttachFileTooltip
            };
            // Check box entries use ChkBox and carry a plain name in CmdValue rather than a
            // command string; three entries follow this pattern.
            _dataCollection[Properties.StringResources.KeyEmailLaterChkBox] = new CheckBoxData
            {
                Label = Properties.StringResources.LabelEmailLaterChkBox,
                Type = ControlType.ChkBox,
                CmdValue = "ToBeEmailed",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelEmailLaterChkBox, ToolTipDescription =  Properties.StringResources.EmailLaterTooltip
            };
            _dataCollection[Properties.StringResources.KeyPrintLaterChkBox] = new CheckBoxData
            {
                Label = Properties.StringResources.LabelPrintLaterChkBox,
                Type = ControlType.ChkBox,
                CmdValue = "ToBePrinted",
                Connect2Bridge = ProxyToQBForms,  ToolTipTitle = Properties.StringResources.LabelPrintLaterChkBox, ToolTipDescription =  Properties.StringResources.PrintLaterTooltip
            };
            // Its CmdValue is lower case, unlike the two check boxes above.
            _dataCollection[Properties.StringResources.KeyProcessPayment] = new CheckBoxData
            {
                Label = Properties.StringResources.LabelProcessPayment,
                Type = ControlType.ChkBox,
                CmdValue = "processpayment",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelProcessPayment, ToolTipDescription = Properties.StringResources.ProcessPaymentToolTip
            };
            // The three create buttons share one shape: SmallImage, QBCmd and a "qbw:create..."
            // command.
            _dataCollection[Properties.StringResources.KeyCreateInvButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelCreateInvButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createinvoice_18.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:createinv",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelCreateInvButton, ToolTipDescription = Properties.StringResources.CreateInvoiceTooltip
            };
            _dataCollection[Properties.StringResources.KeyCreateSOButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelCreateSOButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createso_18.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:createso",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelCreateSOButton, ToolTipDescription = Properties.StringResources.CreateSalesOrderFromEstimateTooltip
            };
            _dataCollection[Properties.StringResources.KeyCreatePOButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelCreatePOButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createpo_18.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:createpo",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelCreatePOButton, ToolTipDescription = Properties.StringResources.CreatePurchaseOrderFromEstimateTooltip
            };
            // Has a tooltip title but no description. Its CmdValue "Pending" is shared with the
            // two menu items that follow.
            _dataCollection[Properties.StringResources.KeyMarkAsButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelMarkAsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_markas_20.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "Pending",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelMarkAsButton
            };
            // Checkable and initially unchecked, with no tooltip at all. Its CmdValue matches the
            // pending item below, so the command string alone does not tell these two entries
            // apart; only their dictionary keys do.
            _dataCollection[Properties.StringResources.KeyOpenTxnButton] = new MenuItemData
            {
                Header = Properties.StringResources.LabelOpenTxnMenuItem,
                Type = ControlType.MenuCmd,
                CmdValue = "Pending",
                Connect2Bridge = ProxyToQBForms,
                IsCheckable = true,
                IsChecked = false
            };
            _dataCollection[Properties.StringResources.KeyPendingTxnButton] = new MenuItemData
            {
                Header = Properties.StringResources.LabelPendingTxnMenuItem,
                Type = ControlType.MenuCmd,
                CmdValue = "Pending",
                Connect2Bridge = ProxyToQBForms,
                IsCheckable = true,
                IsChecked = false, ToolTipTitle = Properties.StringResources.LabelPendingTxnMenuItem, ToolTipDescription =  Properties.StringResources.MarkAsPendingTooltip
            };
            // PTxnBtn entries use their own dictionary key as CmdValue, so the same resource
            // string serves as both lookup key and command.
            _dataCollection[Properties.StringResources.KeySelectPOButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelSelectPOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_selectpo_20.ico", UriKind.Relative)
                ,
                Type = ControlType.PTxnBtn,
                CmdValue = Properties.StringResources.KeySelectPOButton,
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelSelectPOButton, ToolTipDescription = Properties.StringResources.SelectPOForEnterBillTooltip
            };
            // Starts disabled, the only PTxnBtn entry that does.
            _dataCollection[Properties.StringResources.KeyEnterTimeButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelEnterTimeButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_entertime_20.ico", UriKind.Relative)
                ,
                IsEnabled = false,
                Type = ControlType.PTxnBtn,
                CmdValue = Properties.StringResources.KeyEnterTimeButton,
                Connect2Bridge = ProxyToQBForms,  ToolTipTitle = Properties.StringResources.LabelEnterTimeButton, ToolTipDescription = Properties.StringResources.EnterTimeButtonTooltip
            };
            _dataCollection[Properties.StringResources.KeyClearSplitsButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelClearSplitsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_clearsplits_20.ico", UriKind.Relative)
                ,
                Type = ControlType.PTxnBtn,
                CmdValue = Properties.StringResources.KeyClearSplitsButton,
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelClearSplitsButton, ToolTipDescription = Properties.StringResources.ClearSplitsButtonTooltip
            };
            // ReCalc, Delete and Void below follow the MenuCmd pattern with bare names.
            _dataCollection[Properties.StringResources.KeyReCalcButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelReCalcButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_recalculate_20.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "ReCalc",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelReCalcButton, ToolTipDescription = Properties.StringResources.RecalculateButtonTooltip
            };
            _dataCollection[Properties.StringResources.KeyDeleteButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelDeleteButton,
                Header = Properties.StringResources.LabelDeleteButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_delete_20.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "Delete",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelDeleteButton, ToolTipDescription = Properties.StringResources.DeleteButtonTooltip
            };
            _dataCollection[Properties.StringResources.KeyProcessPayReceiptButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelProcessPayReceiptButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:onlinepmtreceipt",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelProcessPayReceiptButton, ToolTipDescription = Properties.StringResources.ProcessedPaymentReceiptTooltip
            };
            _dataCollection[Properties.StringResources.KeyCreateItemsRecieptButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelCreateItemsRecieptButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_rcvitems_18.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:itemreceipt",
                Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelCreateItemsRecieptButton, ToolTipDescription = Properties.StringResources.CreateItemReceiptTooltip
            };
            // Declared as MenuItemData with both Label and Header, like Delete above.
            _dataCollection[Properties.StringResources.KeyVoidButton] = new MenuItemData
            {
                Label = Properties.StringResources.LabelVoidButton,
                Header = Properties.StringResources.LabelVoidButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/18x18_save.png", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "Void", Connect2Bridge = ProxyToQBForms, ToolTipTitle = Properties.StringResources.LabelVoidButton, ToolTipDescription = Properties.StringResources.VoidButtonTooltip
            };
            // The three report buttons share one shape: LargeImage, MenuCmd and a bare command
            // name.
            _dataCollection[Properties.StringResources.KeyQuickRptButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelQuickRptButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_quickreport_20.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "QuickReport",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = Properties.StringResources.QuickReportInvoiceTooltip,
                ToolTipTitle = Properties.StringResources.LabelQuickRptButton
            };
            _dataCollection[Properties.StringResources.KeyTxnJrnlButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelTxnJrnlButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_transactionjournal_20.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "TransJrnl",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = Properties.StringResources.TransactionJournalTooltip,
                ToolTipTitle = Properties.StringResources.LabelTxnJrnlButton
            };
            _dataCollection[Properties.StringResources.KeyTxnHistButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelTxnHistButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_transactionhistory20.ico", UriKind.Relative)
                ,
                Type = ControlType.MenuCmd,
                CmdValue = "TransHistory",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = Properties.StringResources.TransactionHistoryTooltip,
                ToolTipTitle = Properties.StringResources.LabelTxnHistButton

            };
            // The command string carries a query parameter ("?flow=AdvancedHeader") after the
            // command name.
            _dataCollection[Properties.StringResources.KeyCustomizeTemplatesButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelCustomizeTemplatesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_customizedata_20.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:form_customize?flow=AdvancedHeader",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = Properties.StringResources.CustomizeDataTooltip,
                ToolTipTitle = Properties.StringResources.LabelCustomizeTemplatesButton
            };
            // The only entry typed ActChk.
            _dataCollection[Properties.StringResources.KeyDownloadTemplatesButton] = new ButtonData
            {
                Label = Properties.StringResources.LabelDownloadTemplatesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_downloadtemplates_20.ico", UriKind.Relative)
                ,
                Type = ControlType.ActChk,
                CmdValue = "dlg_dwnld_template",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = Properties.StringResources.DownloadTemplatesTooltip,
                ToolTipTitle = Properties.StringResources.LabelDownloadTemplatesButton
            };
            // The only SearchButtonData. Its command ends with "SearchText=" and leaves the value
            // empty.
            _dataCollection[Properties.StringResources.KeySearchButton] = new SearchButtonData
            {
                Label = Properties.StringResources.LabelSearch,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:SearchInTxnTable?SearchText=",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = Properties.StringResources.SearchButtonTooltip,
                ToolTipTitle = Properties.StringResources.LabelSearch
            };
            // A plain ControlData typed Text, with no command or proxy. Its label starts as "0"
            // joined directly to the resource string with no separator, so any spacing must come
            // from the resource text.
            _dataCollection[Properties.StringResources.KeySearchFoundText] = new ControlData
            {
                Label = "0" + Properties.StringResources.LabelSearchFound,
                Type = ControlType.Text
            };
            // The previous and next matched-line buttons send the same command; they differ only
            // in the NextLine parameter, 0 here and 1 in the next entry.
            _dataCollection[Properties.StringResources.KeySearchPrevMatchedLineButton] = new ButtonData
            {
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_searchprev.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GotoPrevNextMatchedLine?NextLine=0",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = Properties.StringResources.SearchPrevMatchedLineButtonTitle,
                ToolTipDescription = Properties.StringResources.SearchPrevMatchedLineButtonTooltip
            };
            _dataCollection[Properties.StringResources.KeySearchNextMatchedLineButton] = new ButtonData
            {
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_searchnext.ico", UriKind.Relative)
                ,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GotoPrevNextMatchedLine?NextLine=1",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = Properties.StringResources.SearchNextMatchedLineButtonTitle,
                ToolTipDescription = Properties.StringResources.SearchNextMatchedLineButtonTooltip
            };
            // Tab entries set only Label; Type, CmdValue and Connect2Bridge keep their defaults.
            // The search tab below reuses LabelSearch, the same label as the search button.
            _dataCollection[Properties.StringResources.KeyMainTab] = new ButtonData
            {
                Label = Properties.StringResources.LabelMainTab
            };
            _dataCollection[Properties.StringResources.KeyFormatTab] = new ButtonData
            {
                Label = Properties.StringResources.LabelFormatTab
            };
            _dataCollection[Properties.StringResources.KeySendTab] = new ButtonData
            {
                Label = Properties.StringResources.LabelSendTab
            };
            _dataCollection[Properties.StringResources.KeyReportsTab] = new ButtonData
            {
                Label = Properties.StringResources.LabelReportsTab
            };
            _dataCollection[Properties.StringResources.KeySearchTab] = new ButtonData
            {
                Label = Properties.StringResources.LabelSearch
            };
        }

        /// <summary>
        /// Read-only, with no setter. It returns the instance made in the constructor, which the
        /// entries already hold.
        /// </summary>
        public Wpf2QBForms ProxyToQBForms
        {
            get { return _proxyToQBForms; }
        }

        /// <summary>
        /// Return the ControlData object for the ribbon through given key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual ControlData getControlDataObj(string key)
        {
            // Starts as null so that the catch path returns null.
            ControlData retObj = null;
            // Only KeyNotFoundException is caught. Any other exception from the shared lookup
            // propagates to the caller.
            try
            {
                // The shared source is asked first. A key present in both places is answered by
                // the shared object, which shadows the local entry, so updateIPDData never reaches
                // that local entry.
                retObj = _commonCtrls.getControlDataObj(key);
                // The fallback uses the indexer, which throws KeyNotFoundException for an absent
                // key instead of returning null. The catch turns that into a null result.
                if (retObj == null)
                    retObj = _dataCollection[key];
            }
            catch (KeyNotFoundException e)
            {
                // Callers must check for null. updateIPDData does, and skips such contexts.
                retObj = null;
                // The trace includes the exception text, which names the missing key.
                TraceMessage.Error("Key not found in dataCollection of Control Data: " + e.ToString());
            }
            return retObj;
        }

        #region IPD
        /// <summary>
        /// update control data with ipd data (change labels, images, tooltips, visibility based on button context)
        /// </summary>
        public virtual void updateIPDData(string ipdDataStr)
        {
            // The outer try catches every exception. A failed update is traced and never thrown,
            // so a caller cannot tell whether any change was applied.
            try
            {
                // A new XmlSerializer is built on each call.
                var serializer = new XmlSerializer(typeof(IPDDATA));
                // The string is encoded as UTF-8 bytes for the serializer. A null ipdDataStr makes
                // Encoding.GetBytes throw ArgumentNullException, which ends in the outer catch
                // before any control changes.
                Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(ipdDataStr));
                // Malformed XML makes Deserialize throw InvalidOperationException. That happens
                // before the loop, so no control is touched.
                var ipdData = (IPDDATA)serializer.Deserialize(stream);
                // Contexts are applied in document order. An exception other than
                // KeyNotFoundException leaves the loop through the outer catch, so earlier
                // contexts stay applied and later ones are skipped.
                foreach (var buttonContext in ipdData.ButtonContexts)
                {
                    try
                    {
                        // A context with an empty or missing key is skipped without a trace.
                        if (!string.IsNullOrEmpty(buttonContext.Key))
                        {
                            // Goes through the virtual lookup, which already traces and returns
                            // null for unknown keys. The inner KeyNotFoundException catch
                            // therefore fires only if an override or the shared source throws it.
                            var currObj = getControlDataObj(buttonContext.Key);
                            if (currObj != null)
                            {
                                // An empty visibility string leaves the current visibility
                                // unchanged.
                                if (!string.IsNullOrEmpty(buttonContext.ButtonVisibility))
                                {
                                    // Comparison is case-insensitive through ToLower. "False" and
                                    // "FALSE" collapse the control, "True" shows it, and any other
                                    // text such as "yes" or "0" keeps the previous value.
                                    if (buttonContext.ButtonVisibility.ToLower().Equals("false"))
                                    {
                                        currObj.Visibility = Visibility.Collapsed;
                                    }
                                    else if (buttonContext.ButtonVisibility.ToLower().Equals("true"))
                                    {
                                        currObj.Visibility = Visibility.Visible;
                                    }
                                }
                                // Visibility is checked after the update above. A context that
                                // both hides a control and relabels it only hides it. A control
                                // collapsed earlier, with no visibility text in this context,
                                // keeps its old label and command. Visibility.Hidden also counts
                                // as not visible here.
                                if (currObj.Visibility == Visibility.Visible)
                                {
                                    // Label and action must both be present. A context with only
                                    // one of them changes neither, so the label and command always
                                    // change together.
                                    if (!string.IsNullOrEmpty(buttonContext.LabelText) && !string.IsNullOrEmpty(buttonContext.Action))
                                    {
                                        currObj.Label = buttonContext.LabelText;
                                        currObj.CmdValue = buttonContext.Action;
                                        // ImagePath must be an absolute URI. A relative path such
                                        // as "images/a.png" makes the Uri constructor throw
                                        // UriFormatException, which the inner catch does not
                                        // handle. The loop then ends after this control's label
                                        // and command have already changed. Only LargeImage is
                                        // replaced; SmallImage stays as it was.
                                        if (!string.IsNullOrEmpty(buttonContext.ImagePath))
                                            currObj.LargeImage = new Uri(buttonContext.ImagePath, UriKind.Absolute);
                                        if (!string.IsNullOrEmpty(buttonContext.ToolTip))
                                        {
                                            // The tooltip title follows the new label. Because
                                            // this block is nested inside the label check, a
                                            // tooltip supplied without both label and action is
                                            // ignored.
                                            currObj.ToolTipTitle = currObj.Label;
                                            currObj.ToolTipDescription = buttonContext.ToolTip;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (KeyNotFoundException keyNotFoundException)
                    {
                        // Reached only when the lookup itself throws KeyNotFoundException. The
                        // loop then continues with the next context.
                        TraceMessage.Error("Key not found during update the IPD OCDable data for ribbon: " + keyNotFoundException.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                // Covers parse failures and any non-key exception from the loop. The message is
                // the same in both cases, so only the exception text tells them apart.
                TraceMessage.Error("Cannot parse IPD OCDable data for ribbon controls: " + e);
            }
        }
        #endregion // IPD
    }
}
