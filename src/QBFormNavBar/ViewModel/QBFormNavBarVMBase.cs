/*
 * Base view model for the form ribbons: it wraps one BaseRibbonControl model and exposes the
 * ribbon's shared buttons, check boxes and tabs as properties. Each property looks its ControlData
 * up in the model by a StringResources key on every read rather than caching it. The host pushes
 * strings of key=value pairs separated by semicolons to UpdatePreference, UpdateData and
 * UpdateIPDBasedOnServices. Each update method parses its string and sets IsEnabled, Label or
 * Visibility on the controls it finds, skipping any lookup that returns null. Derived view models
 * add form-specific controls and override the update methods, calling the base to keep the shared
 * keys working, as QBFormNavBarVMInv does.
 */
using System;
using System.ComponentModel;
using System.Windows;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// The view model every form's ribbon view model derives from: exposes the controls the forms share
    /// and takes QuickBooks' pushes for the controls every form's model holds
    /// </summary>
    public class QBFormNavBarVMBase : INotifyPropertyChanged
    {
        // where QuickBooks keeps its accessibility flag
        private const string AccessibilitySection = "Accessibility";
        private const string AccessibilityKey = "AccessibilityEnabled";

        /// <summary>
        /// Set once by the constructor and read by every control property here and in derived view
        /// models; all control lookups go through it.
        /// </summary>
        protected BaseRibbonControl _ribbonControl;

        public event PropertyChangedEventHandler PropertyChanged;

        public QBFormNavBarVMBase(BaseRibbonControl val)
        {
            _ribbonControl = val;
            // Any nonzero profile value counts as enabled; the value is read only here, so later
            // changes to the setting are not seen by this instance.
            IsAccessibilityFlagEnabled = FormsFeaturesBridge.GetQBDataPrivateProfileInt(AccessibilitySection, AccessibilityKey) != 0;
        }

        #region Host properties

        public bool IsAccessibilityFlagEnabled { get; private set; }

        /// <summary>
        /// Passes through the model's proxy on each read; IsAccntCopy goes through it.
        /// </summary>
        public Wpf2QBForms ProxyToQBFormOnRibbonExCol
        {
            get { return _ribbonControl.ProxyToQBForms; }
        }

        /// <summary>
        /// The id of the first time use bubble QuickBooks wants to place
        /// </summary>
        public int FtuId { get; set; }

        /// <summary>
        /// The screen rectangle of the control the first time use bubble points at
        /// </summary>
        public Rect FTURect { get; set; }

        #endregion

        #region Shared controls

        /// <summary>
        /// Like every control property below, this performs a new getControlDataObj lookup on each
        /// get, so a null check followed by a use (as in UpdateData) looks the key up twice.
        /// </summary>
        public ControlData New
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyNewButton); }
        }

        public ControlData Find
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyFindButton); }
        }

        public ControlData Print
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrintButton); }
        }

        public ControlData Delete
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyDeleteButton); }
        }

        public ControlData Void
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyVoidButton); }
        }

        public ControlData Duplicate
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyDuplicateButton); }
        }

        public ControlData Memorize
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyMemorizeButton); }
        }

        public ControlData MarkAs
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyMarkAsButton); }
        }

        public ControlData EmailLater
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEmailLaterChkBox); }
        }

        public ControlData PrintLater
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrintLaterChkBox); }
        }

        public ControlData CopyLine
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCopyLineButton); }
        }

        public ControlData PasteLine
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPasteLineButton); }
        }

        public ControlData SelectPO
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySelectPOButton); }
        }

        public ControlData EnterTime
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEnterTimeButton); }
        }

        public ControlData ClearSplits
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyClearSplitsButton); }
        }

        public ControlData ReCalc
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyReCalcButton); }
        }

        public ControlData CreateINV
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCreateInvButton); }
        }

        public ControlData CreateSO
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCreateSOButton); }
        }

        public ControlData CreatePO
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCreatePOButton); }
        }

        public ControlData ProcessPayment
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyProcessPayment); }
        }

        public ControlData ProcessPayReceipt
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyProcessPayReceiptButton); }
        }

        public ControlData PrintBatch
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPrnBatchButton); }
        }

        public ControlData LaunchBET
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyBETButtonItem); }
        }

        /// <summary>
        /// Tabs use the same lookup as buttons: Home, Reports, IPDChecksMAS, Format and SearchTab
        /// are ControlData too, keyed by their tab keys.
        /// </summary>
        public ControlData Home
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyMainTab); }
        }

        public ControlData Reports
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyReportsTab); }
        }

        public ControlData IPDChecksMAS
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDChecksMASTab); }
        }

        public ControlData AddCreditCardProcessing
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAddCreditCardButton); }
        }

        public ControlData AddEcheckProcessing
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAddEcheckProcessingButton); }
        }

        public ControlData AddCheckScanning
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAddCheckScanningButton); }
        }

        public ControlData EditPayPref
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEditPayPrefButton); }
        }

        public ControlData SearchTrans
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySearchTransButton); }
        }

        public ControlData GetOnlinePayments
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyGetOnlinePayButton); }
        }

        public ControlData PaySnapshot
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPaySnapshotButton); }
        }

        public ControlData ScanChecks
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyScanChecksButton); }
        }

        public ControlData SetupRecPayments
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySetupRecPayButton); }
        }

        public ControlData AuthorizeCapture
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAuthCaptureButton); }
        }

        public ControlData SetupRecurringPayment
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySetupRecurringPaymentButton); }
        }

        public ControlData Previous
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPreviousButton); }
        }

        public ControlData Next
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyNextButton); }
        }

        public ControlData Save
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySaveButton); }
        }

        public ControlData SavePDF
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySavePDFButton); }
        }

        public ControlData Preview
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyPreviewButton); }
        }

        public ControlData Email
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEmailButton); }
        }

        public ControlData EmailWithFiles
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEmailInvNfilesButton); }
        }

        public ControlData EmailBatch
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEmailBatchButton); }
        }

        public ControlData Attach
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAttachButton); }
        }

        public ControlData QuickReport
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyQuickRptButton); }
        }

        public ControlData TxnJournal
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyTxnJrnlButton); }
        }

        public ControlData TxnHistory
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyTxnHistButton); }
        }

        public ControlData CustomizeTemplates
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyCustomizeTemplatesButton); }
        }

        public ControlData Search
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySearchButton); }
        }

        /// <summary>
        /// UpdateData writes the match count into this control's Label.
        /// </summary>
        public ControlData SearchFound
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySearchFoundText); }
        }

        public ControlData SearchPrevMatchedLine
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySearchPrevMatchedLineButton); }
        }

        public ControlData SearchNextMatchedLine
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySearchNextMatchedLineButton); }
        }

        public ControlData Format
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyFormatTab); }
        }

        public ControlData SearchTab
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeySearchTab); }
        }

        #endregion

        /// <summary>
        /// Answers from the model's proxy each time it is called; nothing is cached.
        /// </summary>
        public bool IsAccntCopy()
        {
            return ProxyToQBFormOnRibbonExCol.IsAccountantCopy();
        }

        /// <summary>
        /// Enables the e-mail with attached files menu item when the form has attachments
        /// </summary>
        public void ShowAttachFilesMenuItem()
        {
            // The attachment state is read once per call, so the menu item keeps that state until
            // this is called again; when the lookup yields null nothing is read.
            if (EmailWithFiles != null)
                EmailWithFiles.IsEnabled = FormsFeaturesBridge.GetHasAttachments();
        }

        /// <summary>
        /// The view is gone: let go of the handlers it attached
        /// </summary>
        public void RibbonUserCtrlUnloaded()
        {
            // Clearing the event drops every subscriber at once, not only the view's; any
            // OnPropertyChanged call after this reaches no one.
            PropertyChanged = null;
        }

        #region INPUT_PROPERTIES

        /// <summary>
        /// Update the controls every form's model holds from QuickBooks' data string
        /// </summary>
        public virtual void UpdateData(string propertyStr)
        {
            // Pairs are separated by ';' and split on '='; empty pieces (such as after a trailing
            // ';') and pieces without exactly one '=' are skipped. Keys are case-sensitive,
            // unknown keys are ignored, and a repeated key is applied again, so the last one wins.
            // A null string throws NullReferenceException.
            string[] strSplited = propertyStr.Split(new[] { ';' });
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // Every well-formed pair is parsed, whatever its key: a non-numeric value
                    // throws FormatException and one outside -32768..32767 throws
                    // OverflowException, leaving earlier pairs applied and later ones not.
                    short value = Int16.Parse(itemPair[1]);
                    switch (itemPair[0])
                    {
                        // Any nonzero value enables: prev=1 enables Previous, prev=0 disables it,
                        // and prev=-1 also enables it.
                        case "prev":
                            if (Previous != null) Previous.IsEnabled = value != 0;
                            break;
                        case "next":
                            if (Next != null) Next.IsEnabled = value != 0;
                            break;
                        case "searchfound":
                            // The count is prefixed to the label text: searchfound=3 gives "3"
                            // followed by LabelSearchFound, and both matched-line buttons enable
                            // because 3 > 0; searchfound=0 or a negative count disables them.
                            if (SearchFound != null) SearchFound.Label = value + StringResources.LabelSearchFound;
                            if (SearchPrevMatchedLine != null) SearchPrevMatchedLine.IsEnabled = value > 0;
                            if (SearchNextMatchedLine != null) SearchNextMatchedLine.IsEnabled = value > 0;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Update the controls from QuickBooks' preference string
        /// </summary>
        public virtual void UpdatePreference(string propertyStr)
        {
            // Same pair parsing as UpdateData, but only the simplestart key is looked at.
            string[] strSplited = propertyStr.Split(new[] { ';' });
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // Because of the &&, the value is parsed only for the simplestart key, so a
                    // non-numeric value under any other key does not throw here. A zero value does
                    // nothing; it does not make collapsed buttons visible again.
                    if (itemPair[0] == "simplestart" && Int16.Parse(itemPair[1]) != 0)
                        UpdateSimpleStartPref();
                }
            }
        }

        /// <summary>
        /// QuickBooks Simple Start has no time tracking and no purchase orders: hide their shared buttons
        /// </summary>
        public virtual void UpdateSimpleStartPref()
        {
            // Collapsed rather than Hidden, so the buttons also give up their layout space; the
            // method is virtual so derived view models can hide more.
            if (EnterTime != null) EnterTime.Visibility = Visibility.Collapsed;
            if (SelectPO != null) SelectPO.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Update the payments controls from the services QuickBooks says the company has.
        /// Only the forms that show payments controls have any to update.
        /// </summary>
        public virtual void UpdateIPDBasedOnServices(string propertyStr)
        {
        }

        #endregion

        /// <summary>
        /// Invokes through a null-conditional, so with no subscribers (for example after
        /// RibbonUserCtrlUnloaded) this does nothing. FtuId, FTURect and the control properties
        /// here never call it; it is protected so derived classes can raise their own changes.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }
    }
}
