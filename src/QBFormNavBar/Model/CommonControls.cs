/*
 * Builds, for each instance, a string-keyed table that describes the buttons and menu items of the
 * form ribbons, then hands entries out on request. The constructor creates one Wpf2QBForms bridge
 * first. It then fills the table with ButtonData and MenuItemData entries, each holding label or
 * header text, an optional image pack URI, a command kind and value, tooltip text and a reference
 * to that shared bridge. getControlDataObj is the only read path: it returns the stored entry for
 * a key, or null. No member here adds or removes entries after construction. Every lookup on one
 * instance therefore returns the same entry objects, so a change made to an entry, such as
 * enabling it, is seen by every holder.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QBFormNavBar.Properties;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// Holds the data of the buttons and menu items shared by the form ribbons, looked up by key
    /// </summary>
    public class CommonControls
    {
        /// <summary>
        /// Key-to-entry table, filled only by the constructor. It uses the default string comparer,
        /// so keys match by exact, case-sensitive text. The assignments below use the indexer, so
        /// if two resource keys held the same text, the later entry would replace the earlier one
        /// without error, and a null key would throw ArgumentNullException.
        /// </summary>
        private Dictionary<string, ControlData> _dataCollection;
        /// <summary>
        /// The single bridge object for this instance. Every entry that sets Connect2Bridge
        /// receives this same reference, so they all share its state.
        /// </summary>
        private Wpf2QBForms _proxyToQBForms;

        /// <summary>
        /// Exposes the same bridge instance that the entries hold, so callers can reach it without
        /// going through an entry.
        /// </summary>
        public Wpf2QBForms ProxyToQBForms
        {
            get { return _proxyToQBForms; }
        }

        /// <summary>
        /// Builds every entry up front. Each new CommonControls gets its own table and its own
        /// bridge, separate from any other instance.
        /// </summary>
        public CommonControls()
        {
            // Created before any entry is stored, so the assignments below never meet a null
            // table.
            _dataCollection = new Dictionary<string, ControlData>();
            // This must run before the initializers below. Each of them reads ProxyToQBForms, and
            // if this assignment came later they would capture the field's default null instead of
            // the bridge.
            _proxyToQBForms = new Wpf2QBForms();

            // Form and line commands
            _dataCollection[StringResources.KeyManageTemplatesButton] = new ButtonData
            {
                Label = StringResources.LabelManageTemplatesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_managetemplates_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:form_customize?flow=TemplateSelection",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ManageTemplateTooltip,
                ToolTipTitle = StringResources.LabelManageTemplatesButton
            };
            // QBCmd entries carry a command string of the form qbw:name, with optional query
            // parameters. This one has no parameters, while the template entry above adds
            // flow=TemplateSelection.
            _dataCollection[StringResources.KeySpellingButton] = new ButtonData
            {
                Label = StringResources.LabelSpellingButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_checkspelling_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:spelling",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SpellCheckTooltip,
                ToolTipTitle = StringResources.LabelSpellingButton
            };
            // The line-editing entries are tagged MenuCmd and carry a bare command name such as
            // InsertLine instead of a qbw: string. The Type tag is what separates the two shapes
            // of CmdValue.
            _dataCollection[StringResources.KeyInsertLineButton] = new ButtonData
            {
                Label = StringResources.LabelInsertLineButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_insertline_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "InsertLine",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.InsertLineTooltip,
                ToolTipTitle = StringResources.LabelInsertLineButton
            };
            // Same shape as the insert entry. Only the label, image, command name and tooltip text
            // differ.
            _dataCollection[StringResources.KeyDeleteLineButton] = new ButtonData
            {
                Label = StringResources.LabelDeleteLineButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_deleteLine_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "DeleteLine",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.DeleteLineTooltip,
                ToolTipTitle = StringResources.LabelDeleteLineButton
            };
            // The packing-slip and shipping-label entries are MenuItemData. They set Header
            // instead of Label and carry no image, unlike the ButtonData entries around them.
            _dataCollection[StringResources.KeyPackingSlipButton] = new MenuItemData
            {
                Header = StringResources.LabelPackingSlipButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_packing_slip",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPackingSlipButton,
                ToolTipDescription = StringResources.PrintPackingSlipTooltip
            };
            // Same shape as the packing-slip entry, with its own header, command and tooltip text.
            _dataCollection[StringResources.KeyShippingLabelButton] = new MenuItemData
            {
                Header = StringResources.LabelShippingLabelButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_shipping_label",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelShippingLabelButton,
                ToolTipDescription = StringResources.PrintShippinglabelTooltip
            };
            // The bills entries (this one, the item-receipt one and the pay-bills one) set no
            // tooltip properties, so they keep whatever values ControlData gives those properties
            // by default.
            _dataCollection[StringResources.KeyEnterBillsButton] = new ButtonData
            {
                Label = StringResources.LabelEnterBillsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bill_items_tab",
                Connect2Bridge = ProxyToQBForms
            };
            // Unlike its neighbours, this entry sets SmallImage rather than LargeImage, so only
            // the small image slot gets a value.
            _dataCollection[StringResources.KeySelectItemsRecieptButton] = new ButtonData
            {
                Label = StringResources.LabelSelectItemsRecieptButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_receivebill_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bill_for_itemreceipts",
                Connect2Bridge = ProxyToQBForms
            };
            // Reuses the document_18x18.png resource from the bills entry above. Each new Uri is a
            // separate object pointing at the same pack path.
            _dataCollection[StringResources.KeyPayBillsButton] = new ButtonData
            {
                Label = StringResources.LabelPayBillsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:billpayment",
                Connect2Bridge = ProxyToQBForms
            };
            // Copy and paste use .png images, while the other line commands use .ico files. All of
            // them use the relative pack form /AssemblyName;component/path, which WPF resolves
            // inside the resources of the named assembly.
            _dataCollection[StringResources.KeyCopyLineButton] = new ButtonData
            {
                Label = StringResources.LabelCopyLineButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_copyline_20.png", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "CopyLine",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.CopyLineTooltip,
                ToolTipTitle = StringResources.LabelCopyLineButton
            };
            // Paste starts disabled while copy does not, and this is the only entry that sets
            // IsEnabled. Any later enabling has to change this very object, which is what every
            // lookup of this key returns.
            _dataCollection[StringResources.KeyPasteLineButton] = new ButtonData
            {
                Label = StringResources.LabelPasteLineButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_pasteline_20.png", UriKind.Relative),
                IsEnabled = false,
                Type = ControlType.MenuCmd,
                CmdValue = "PasteLine",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.PasteLineTooltip,
                ToolTipTitle = StringResources.LabelPasteLineButton
            };

            // FedEx shipping
            _dataCollection[StringResources.KeyShipFedExButton] = new MenuItemData
            {
                Label = StringResources.LabelShipFedExButton,
                Header = StringResources.LabelShipFedExMenuItem,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_ship_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "launch_shipping?Carrier=FedEx",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.FedexShippingTooltip,
                ToolTipTitle = StringResources.LabelShipFedExMenuItem
            };
            // Each carrier group opens with a MenuItemData that sets both Label and Header plus
            // the shared rbn_ship_20 image, and its launch_shipping command names the carrier in a
            // Carrier parameter. Follow-on entries like this one set only Header and have no
            // image. They open a web page by passing the address as the url parameter of
            // qbw:browser.
            _dataCollection[StringResources.KeyDropLocationFedExButton] = new MenuItemData
            {
                Header = StringResources.LabelDropLocationFedExMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=http://www.fedex.com/us/dropoff/",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.DropLocationFedExButtonTooltip,
                ToolTipTitle = StringResources.LabelDropLocationFedExMenuItem
            };
            // Pickup scheduling, like drop locations, goes through the browser command rather than
            // a carrier-specific command.
            _dataCollection[StringResources.KeySchedulePickupFedExButton] = new MenuItemData
            {
                Header = StringResources.LabelSchedulePickupFedExMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=http://www.fedex.com/us/fcl/pckgenvlp/pickup/",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SchedulePickupFedExButtonTooltip,
                ToolTipTitle = StringResources.LabelSchedulePickupFedExMenuItem
            };
            // Shipment management uses a qbw:launch_ command with two parameters, an action (here
            // RecentShipments) and Carrier. All three carrier groups repeat this pair, changing
            // only the action and the carrier.
            _dataCollection[StringResources.KeyManageShipmentFedExButton] = new MenuItemData
            {
                Header = StringResources.LabelManageShipmentFedExMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=FedEx",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ManageShipmentFedExButtonTooltip,
                ToolTipTitle = StringResources.LabelManageShipmentFedExMenuItem
            };
            // The manifest entry for this carrier passes the DoEndOfDay action.
            _dataCollection[StringResources.KeyPrintManifestFedExButton] = new MenuItemData
            {
                Header = StringResources.LabelPrintManifestFedExMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=DoEndOfDay&Carrier=FedEx",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.PrintManifestFedExButtonTooltip,
                ToolTipTitle = StringResources.LabelPrintManifestFedExMenuItem
            };
            // The settings entry passes the Settings action. The other carrier groups use the same
            // shape with their own Carrier value.
            _dataCollection[StringResources.KeySettingsFedExButton] = new MenuItemData
            {
                Header = StringResources.LabelSettingsFedExMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=Settings&Carrier=FedEx",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SettingsFedExButtonTooltip,
                ToolTipTitle = StringResources.LabelSettingsFedExMenuItem
            };

            // UPS shipping
            _dataCollection[StringResources.KeyShipUPSButton] = new MenuItemData
            {
                Label = StringResources.LabelShipUPSButton,
                Header = StringResources.LabelShipUPSMenuItem,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_ship_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "launch_shipping?Carrier=UPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ShipUPSButtonTooltip,
                ToolTipTitle = StringResources.LabelShipUPSButton
            };
            // The ship entry that opens this group takes its tooltip title from the button label
            // (LabelShipUPSButton), while the first group's ship entry uses its menu-item label.
            _dataCollection[StringResources.KeyDropLocationUPSButton] = new MenuItemData
            {
                Header = StringResources.LabelDropLocationUPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=http://www.ups.com/dropoff?loc=en_US/",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.DropLocationUPSButtonTooltip,
                ToolTipTitle = StringResources.LabelDropLocationUPSMenuItem
            };
            // Browser command again, this time with an address whose own query string follows the
            // url parameter.
            _dataCollection[StringResources.KeySchedulePickupUPSButton] = new MenuItemData
            {
                Header = StringResources.LabelSchedulePickupUPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=https://wwwapps.ups.com/pickup/schedule?loc=en_US",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SchedulePickupUPSButtonTooltip,
                ToolTipTitle = StringResources.LabelSchedulePickupUPSMenuItem
            };
            // Same action and parameter layout as the first group's shipment entry, with
            // Carrier=UPS.
            _dataCollection[StringResources.KeyManageShipmentUPSButton] = new MenuItemData
            {
                Header = StringResources.LabelManageShipmentUPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=UPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ManageShipmentUPSButtonTooltip,
                ToolTipTitle = StringResources.LabelManageShipmentUPSMenuItem
            };
            // Settings action for this carrier, same shape as the first group's settings entry.
            _dataCollection[StringResources.KeySettingsUPSButton] = new MenuItemData
            {
                Header = StringResources.LabelSettingsUPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=Settings&Carrier=UPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SettingsUPSButtonTooltip,
                ToolTipTitle = StringResources.LabelSettingsUPSMenuItem
            };

            // USPS shipping
            _dataCollection[StringResources.KeyShipUSPSButton] = new MenuItemData
            {
                Label = StringResources.LabelShipUSPSButton,
                Header = StringResources.LabelShipUSPSMenuItem,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_ship_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "launch_shipping?Carrier=USPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ShipUSPSButtonTooltip,
                ToolTipTitle = StringResources.LabelShipUSPSButton
            };
            // Drop-location entry for the third group. Like the others, it is a header-only
            // MenuItemData that opens a page through the browser command.
            _dataCollection[StringResources.KeyDropLocationUSPSButton] = new MenuItemData
            {
                Header = StringResources.LabelDropLocationUSPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=http://www.stamps.com/locatepo/",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.DropLocationUSPSButtonTooltip,
                ToolTipTitle = StringResources.LabelDropLocationUSPSMenuItem
            };
            // Pickup entry for the third group, also a browser command.
            _dataCollection[StringResources.KeySchedulePickupUSPSButton] = new MenuItemData
            {
                Header = StringResources.LabelSchedulePickupUSPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=http://www.stamps.com/pickup/",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SchedulePickupUSPSButtonTooltip,
                ToolTipTitle = StringResources.LabelSchedulePickupUSPSMenuItem
            };
            // Same RecentShipments action as the other groups, with Carrier=USPS.
            _dataCollection[StringResources.KeyManageShipmentUSPSButton] = new MenuItemData
            {
                Header = StringResources.LabelManageShipmentUSPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=USPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ManageShipmentUSPSButtonTooltip,
                ToolTipTitle = StringResources.LabelManageShipmentUSPSMenuItem
            };
            // The manifest entry here passes the Viewshipments action, where the first group's
            // manifest entry passes DoEndOfDay.
            _dataCollection[StringResources.KeyPrintManifestUSPSButton] = new MenuItemData
            {
                Header = StringResources.LabelPrintManifestUSPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=Viewshipments&Carrier=USPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.PrintManifestUSPSButtonTooltip,
                ToolTipTitle = StringResources.LabelPrintManifestUSPSMenuItem
            };
            // Settings action for the third group, the last carrier entry stored.
            _dataCollection[StringResources.KeySettingsUSPSButton] = new MenuItemData
            {
                Header = StringResources.LabelSettingsUSPSMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:launch_shiprush?ShipRush=Settings&Carrier=USPS",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.SettingsUSPSButtonTooltip,
                ToolTipTitle = StringResources.LabelSettingsUSPSMenuItem
            };

            // Payments
            _dataCollection[StringResources.KeyIPDChecksMASTab] = new ButtonData
            {
                Label = StringResources.LabelIPDChecksMASTab
            };
            // The tab entry above sets only Label, with no Type, CmdValue, image or
            // Connect2Bridge, so it carries text alone. This entry and the two after it put
            // HideURL=yes ahead of the url parameter in their browser commands and differ only in
            // the p_prioritycode value.
            _dataCollection[StringResources.KeyAddCreditCardButton] = new ButtonData
            {
                Label = StringResources.LabelAddCreditCardButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_IPD_ProcessCC.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?HideURL=yes&url=http://payments.example/ipd/?p_prioritycode=ccpaymentstab",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAddCreditCardButton,
                ToolTipDescription = StringResources.IPDAddCCProcessingTooltip
            };
            // Same command layout as the credit-card entry, with its own image, priority code and
            // tooltip.
            _dataCollection[StringResources.KeyAddEcheckProcessingButton] = new ButtonData
            {
                Label = StringResources.LabelAddEcheckProcessingButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_IPD_eChecks.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?HideURL=yes&url=http://payments.example/ipd/?p_prioritycode=checkpaymentstab",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAddEcheckProcessingButton,
                ToolTipDescription = StringResources.IPDAddEcheckProcessingTooltip
            };
            // The third browser entry in this set. Its image is reused by the scan-checks entry
            // further down.
            _dataCollection[StringResources.KeyAddCheckScanningButton] = new ButtonData
            {
                Label = StringResources.LabelAddCheckScanningButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_IPD_AddCheckScanning.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?HideURL=yes&url=http://payments.example/ipd/?p_prioritycode=checkscanpaymentstab",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAddCheckScanningButton,
                ToolTipDescription = StringResources.IPDAddCheckScanningTooltip
            };
            // CmdValue is computed once, here, by the static Wpf2QBForms.GetIPDSearchTransURL().
            // The string is then fixed for the life of this table and is not recomputed on lookup,
            // so a different result from that method only reaches a new CommonControls.
            _dataCollection[StringResources.KeySearchTransButton] = new ButtonData
            {
                Label = StringResources.LabelSearchTransButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_selectrelatedtrans_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = Wpf2QBForms.GetIPDSearchTransURL(),
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSearchTransButton,
                ToolTipDescription = StringResources.IPDSearchTransTooltip
            };
            // A direct qbw: command with no parameters. Its processpayment image is shared with
            // two recurring-payment entries below.
            _dataCollection[StringResources.KeyGetOnlinePayButton] = new ButtonData
            {
                Label = StringResources.LabelGetOnlinePayButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:getonlinepayments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelGetOnlinePayButton,
                ToolTipDescription = StringResources.IPDGetOnlinePayTooltip
            };
            // Passes tab=payments to the preferences command to pick the tab to open.
            _dataCollection[StringResources.KeyEditPayPrefButton] = new ButtonData
            {
                Label = StringResources.LabelEditPayPrefButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_editprefs_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:preferences?tab=payments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelEditPayPrefButton,
                ToolTipDescription = StringResources.IPDEditPayPrefTooltip
            };
            // Passes tabIndex=1 to the dashboard command. The value is a numeric index, not a
            // name.
            _dataCollection[StringResources.KeyPaySnapshotButton] = new ButtonData
            {
                Label = StringResources.LabelPaySnapshotButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_paymentsnap_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:dashboard?tabIndex=1",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPaySnapshotButton,
                ToolTipDescription = StringResources.IPDPaySnapshotTooltip
            };
            // Reuses the check-scanning image from the setup entry above, but issues
            // qbw:scanchecks directly instead of a browser command.
            _dataCollection[StringResources.KeyScanChecksButton] = new ButtonData
            {
                Label = StringResources.LabelScanChecksButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_IPD_AddCheckScanning.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:scanchecks",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelScanChecksButton,
                ToolTipDescription = StringResources.IPDScanChecksButtonTooltip
            };
            // The recurring-payment entry uses qbw:recurringpayments, while the entry two below
            // uses qbw:setuprecurringpayment. They are separate keys with separate commands.
            _dataCollection[StringResources.KeySetupRecPayButton] = new ButtonData
            {
                Label = StringResources.LabelSetupRecPayButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:recurringpayments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSetupRecPayButton,
                ToolTipDescription = StringResources.IPDSetupRecPaymentsTooltip
            };
            // A plain command with no parameters. Its tooltip follows the same title-from-label
            // pattern as the other payment entries.
            _dataCollection[StringResources.KeyAuthCaptureButton] = new ButtonData
            {
                Label = StringResources.LabelAuthCaptureButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_AuthorizeReceipt_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:authorizecapture",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAuthCaptureButton,
                ToolTipDescription = StringResources.IPDAuthCaptureTooltip
            };
            // Its tooltip text comes from SetupRecurringPaymentTooltip rather than an IPD-prefixed
            // resource like its neighbours.
            _dataCollection[StringResources.KeySetupRecurringPaymentButton] = new ButtonData
            {
                Label = StringResources.LabelSetupRecurringPaymentsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:setuprecurringpayment",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSetupRecurringPaymentsButton,
                ToolTipDescription = StringResources.SetupRecurringPaymentTooltip
            };

            // Form design
            _dataCollection[StringResources.KeyCustomizationDesign] = new MenuItemData
            {
                Label = StringResources.LabelCustomizationDesign,
                Header = StringResources.LabelCustomizationDesignMenuItem,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_customizedesign_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:FormCustIMLaunchFromCust",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelCustomizationDesignMenuItem,
                ToolTipDescription = StringResources.CustomizeDesignTooltip
            };
            // The design entry above is a MenuItemData with Label, Header and an image. This
            // re-apply entry sets only Header and a tooltip title, with no description or image.
            _dataCollection[StringResources.KeyApplySavedDesign] = new MenuItemData
            {
                Header = StringResources.LabelApplySavedDesign,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:FormCustReApplyDesignLaunch",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelApplySavedDesign
            };
            // Collapsed hides this button and frees its layout space, yet it still holds a full
            // command and tooltip. Showing it only requires changing Visibility on this object.
            _dataCollection[StringResources.KeyGetALogo] = new ButtonData
            {
                Label = StringResources.LabelGetALogo,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:browser?url=http://logodesign.example/&External=y",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelGetALogo,
                ToolTipDescription = StringResources.GetALogoTooltip,
                Visibility = Visibility.Collapsed
            };
        }

        /// <summary>
        /// Returns the control data stored under the key, or null when there is none
        /// </summary>
        public ControlData getControlDataObj(string key)
        {
            // Starts as null, so a key that is absent falls through to the return unchanged.
            ControlData data = null;
            // ContainsKey throws ArgumentNullException on a null key, and a key that differs only
            // in case is a miss. For example, StringResources.KeySpellingButton finds the
            // ButtonData whose CmdValue is qbw:spelling, while any key not stored by the
            // constructor leaves data null.
            if (_dataCollection.ContainsKey(key))
            {
                // The stored reference itself is returned, so changes a caller makes to it show up
                // on every later lookup of the same key.
                data = _dataCollection[key];
            }
            // Callers must test for null before reading members of the result, because absent keys
            // come back as null rather than throwing.
            return data;
        }
    }
}
