/*
 * Builds the estimate ribbon data on top of the shared entries from the base constructor. The
 * constructor adds letter and letter-customizing buttons, a collapsed button without a command,
 * and three report buttons. CustomizeBaseObjs then sets estimate-specific headers, descriptions
 * and tracking ids on the shared entries. Of these five ribbon models, it is the only one that
 * changes a shared entry's Type, converting the mark-as entry. Ids run 21 to 23 for the shared
 * reports and 24 to 26 for the added ones.
 */
using System;
using System.Windows;
using static QBFormNavBar.Properties.StringResources;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The estimate form's ribbon model
    /// </summary>
    public class EstRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// The base constructor must already have created every shared key used in
        /// CustomizeBaseObjs, which runs at the end of this body.
        /// </summary>
        public EstRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // CmdValue passes type=estimate as a query argument to the prepare_letter command. The
            // customize-letters command below takes no argument.
            _dataCollection[KeyLetterEstButton] = new ButtonData
            {
                Label = LabelLetterEstButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_sendletter_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:prepare_letter?type=estimate",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelLetterEstButton,
                ToolTipDescription = SendLetterButtonTooltip
            };
            _dataCollection[KeyCustomizeLetterEstButton] = new ButtonData
            {
                Label = LabelCustomizeLetterEstButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_customizeletter_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:customize_letters",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = LabelCustomizeLetterEstButton,
                ToolTipDescription = CustomizeLetterButtonTooltip
            };
            // This button has no CmdValue and no tooltip, and it starts collapsed until its
            // Visibility is changed.
            _dataCollection[KeyEstimateIPDButton] = new ButtonData
            {
                Label = LabelEstimateIPDButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
            // ToolTipTitle uses the "view ... summary" resource rather than the Label text.
            // TrackId 24 begins the added-report run of 24 to 26.
            _dataCollection[KeyEstimatesByJob] = new ButtonData
            {
                Label = LabelEstimatesByJob,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_By_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:estimates_by_job",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = ViewEstimatesByJobSummaryButton,
                ToolTipDescription = ViewEstimatesByJobTooltip,
                TrackId = 24u
            };
            _dataCollection[KeyItemEstimatesVsActuals] = new ButtonData
            {
                Label = LabelItemEstimatesVsActuals,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_reports_other_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:item_estimates_vs_actuals",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = ViewItemEstimatesVsActualsButton,
                ToolTipDescription = ViewItemEstimatesVsActualsTooltip,
                TrackId = 25u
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
                TrackId = 26u
            };
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Each direct (MenuItemData) cast throws if the base stored that key as another entry
        /// type. The save, print, email and email-with-files headers all get estimate text.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveEstMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEstMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelEmailEstMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailEstNfilesMenuItem;
            // Shared entries not listed in this run of assignments keep the descriptions the base
            // set.
            _dataCollection[KeyPreviousButton].ToolTipDescription = PrevButtonEstimateTooltip;
            _dataCollection[KeyNextButton].ToolTipDescription = NextButtonEstimateTooltip;
            _dataCollection[KeyFindButton].ToolTipDescription = FindEstimatesButtonTooltip;
            _dataCollection[KeyNewButton].ToolTipDescription = NewEstimateTooltip;
            _dataCollection[KeySavePDFButton].ToolTipDescription = SaveAsPDFEstimateButtonTooltip;
            _dataCollection[KeyDuplicateButton].ToolTipDescription = CopyEstimateTooltip;
            _dataCollection[KeyMemorizeButton].ToolTipDescription = MemorizeEstimateTooltip;
            _dataCollection[KeyPreviewButton].ToolTipDescription = PreviewEstimateButtonTooltip;
            _dataCollection[KeyPrintButton].ToolTipDescription = PrintEstimateTooltip;
            _dataCollection[KeyQuickRptButton].ToolTipDescription = QuickReportEstimateTooltip;
            _dataCollection[KeyTxnHistButton].ToolTipDescription = TransactionHistoryEstimateTooltip;
            _dataCollection[KeyTxnJrnlButton].ToolTipDescription = TxnJournalEstimateTooltip;
            _dataCollection[KeyEmailButton].ToolTipDescription = EmailEstimateTooltip;
            _dataCollection[KeyEmailInvNfilesButton].ToolTipDescription = EmailEstNfilesTooltip;
            _dataCollection[KeyEmailBatchButton].ToolTipDescription = BatchEmailEstimateTooltip;
            _dataCollection[KeyEmailLaterChkBox].ToolTipDescription = EmailLaterEstimateTooltip;
            _dataCollection[KeyAttachButton].ToolTipDescription = AttachEstimateTooltip;
            _dataCollection[KeyCustomizeTemplatesButton].ToolTipDescription = CutomizeEstimateTooltip;
            // The ids follow the quick report, history and journal order, giving 21, 22 and 23.
            _dataCollection[KeyQuickRptButton].TrackId = 21u;
            _dataCollection[KeyTxnHistButton].TrackId = 22u;
            _dataCollection[KeyTxnJrnlButton].TrackId = 23u;
            // The "as" cast yields null instead of throwing when the entry is not a ButtonData, so
            // the conversion below is skipped silently in that case.
            ButtonData btnData = _dataCollection[KeyMarkAsButton] as ButtonData;
            if (btnData != null)
            {
                // The shared mark-as entry gets Type ActChk and CmdValue "Active" in place of
                // whatever the base assigned.
                btnData.Type = ControlType.ActChk;
                btnData.CmdValue = "Active";
            }
        }
    }
}
