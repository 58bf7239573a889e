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
        public EstRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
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
            _dataCollection[KeyEstimateIPDButton] = new ButtonData
            {
                Label = LabelEstimateIPDButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };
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

        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[KeySaveButton]).Header = LabelSaveEstMenuItem;
            ((MenuItemData)_dataCollection[KeyPrintButton]).Header = LabelPrintEstMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailButton]).Header = LabelEmailEstMenuItem;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).Header = LabelEmailEstNfilesMenuItem;
            ((ButtonData)_dataCollection[KeyPreviousButton]).ToolTipDescription = PrevButtonEstimateTooltip;
            ((ButtonData)_dataCollection[KeyNextButton]).ToolTipDescription = NextButtonEstimateTooltip;
            ((ButtonData)_dataCollection[KeyFindButton]).ToolTipDescription = FindEstimatesButtonTooltip;
            ((ButtonData)_dataCollection[KeyNewButton]).ToolTipDescription = NewEstimateTooltip;
            ((MenuItemData)_dataCollection[KeySavePDFButton]).ToolTipDescription = SaveAsPDFEstimateButtonTooltip;
            ((ButtonData)_dataCollection[KeyDuplicateButton]).ToolTipDescription = CopyEstimateTooltip;
            ((ButtonData)_dataCollection[KeyMemorizeButton]).ToolTipDescription = MemorizeEstimateTooltip;
            ((MenuItemData)_dataCollection[KeyPreviewButton]).ToolTipDescription = PreviewEstimateButtonTooltip;
            ((MenuItemData)_dataCollection[KeyPrintButton]).ToolTipDescription = PrintEstimateTooltip;
            ((ButtonData)_dataCollection[KeyQuickRptButton]).ToolTipDescription = QuickReportEstimateTooltip;
            ((ButtonData)_dataCollection[KeyTxnHistButton]).ToolTipDescription = TransactionHistoryEstimateTooltip;
            ((ButtonData)_dataCollection[KeyTxnJrnlButton]).ToolTipDescription = TxnJournalEstimateTooltip;
            ((MenuItemData)_dataCollection[KeyEmailButton]).ToolTipDescription = EmailEstimateTooltip;
            ((MenuItemData)_dataCollection[KeyEmailInvNfilesButton]).ToolTipDescription = EmailEstNfilesTooltip;
            ((MenuItemData)_dataCollection[KeyEmailBatchButton]).ToolTipDescription = BatchEmailEstimateTooltip;
            ((CheckBoxData)_dataCollection[KeyEmailLaterChkBox]).ToolTipDescription = EmailLaterEstimateTooltip;
            ((ButtonData)_dataCollection[KeyAttachButton]).ToolTipDescription = AttachEstimateTooltip;
            ((ButtonData)_dataCollection[KeyCustomizeTemplatesButton]).ToolTipDescription = CutomizeEstimateTooltip;
            ((ButtonData)_dataCollection[KeyQuickRptButton]).TrackId = 21u;
            ((ButtonData)_dataCollection[KeyTxnHistButton]).TrackId = 22u;
            ((ButtonData)_dataCollection[KeyTxnJrnlButton]).TrackId = 23u;
            ButtonData btnData = _dataCollection[KeyMarkAsButton] as ButtonData;
            if (btnData != null)
            {
                btnData.Type = ControlType.ActChk;
                btnData.CmdValue = "Active";
            }
        }
    }
}
