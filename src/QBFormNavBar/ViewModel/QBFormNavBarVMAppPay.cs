/*
 * Drives the visibility, enabled state, labels, images and commands of one form's ribbon controls
 * from semicolon-separated key=value strings. Each read-only property fetches a control's data
 * object from the shared ribbon control using a resource key. The handler methods cast those
 * objects to button, menu item or checkbox data and set their fields. UpdateData and
 * UpdateIPDBasedOnServices each parse their own string, and UpdateData applies its local keys
 * before passing the same string to the base class. UpdatePreference turns a nonzero simplestart
 * entry into a call to UpdateSimpleStartPref, which hides five controls and then defers to the
 * base.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;
namespace QBFormNavBar.ViewModel
{
	/// <summary>
	/// Adds this form's control lookups to the base view model and overrides its update handlers.
	/// UpdateData and UpdateSimpleStartPref finish by calling their base versions;
	/// UpdateIPDBasedOnServices and UpdatePreference do not.
	/// </summary>
	public class QBFormNavBarVMAppPay : QBFormNavBarVMBase
	{

		#region Constructor
		/// <summary>
		/// All state lives in the base class; this constructor only forwards the ribbon control.
		/// </summary>
		public QBFormNavBarVMAppPay(QBFormNavBar.Model.BaseRibbonControl val) : base(val)
		{
		}
		#endregion Constructor

		#region Property list

		/// <summary>
		/// Each property resolves its control on every read by passing a StringResources key to
		/// getControlDataObj, so nothing is cached in this class. The result is typed as the
		/// general ControlData, and callers cast it to the concrete kind they need.
		/// </summary>
		public  QBFormNavBar.Model.ControlData CreateInvoices 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyCreateInvoicessButton);
			}
		} 
		public  QBFormNavBar.Model.ControlData OpenInvoices 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyOpenInvoicessButton);
			}
		} 
		public  QBFormNavBar.Model.ControlData FindCustOrInv 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyFindCustOrInvButton);
			}
		} 
		public  QBFormNavBar.Model.ControlData AutoApplyPayment 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyAutoApplyPaymentButton);
			}
		} 
		public  QBFormNavBar.Model.ControlData DiscountsCredits 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyDiscountsCreditsButton);
			}
		} 
		/// <summary>
		/// Unlike the button lookups, callers cast this one to MenuItemData.
		/// </summary>
		public  QBFormNavBar.Model.ControlData PrnCrMemo 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyPrintCreditMemo);
			}
		} 
		public  QBFormNavBar.Model.ControlData EnablePayment 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyEnablePaymentButton);
			}
		} 
		public  QBFormNavBar.Model.ControlData BounceCheck 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyBounceCheckButton);
			}
		} 
		public  QBFormNavBar.Model.ControlData IPDSpotRP 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyIPDSpotRP);
			}
		} 

	/// <summary>
	/// These three properties follow the same key-based lookup as the ones above.
	/// </summary>
	public  QBFormNavBar.Model.ControlData CustomerBalanceDetail 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyCustomerBalanceDetail);
			}
		}

	public  QBFormNavBar.Model.ControlData SalesByItemDetail 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeySalesByItemDetail);
			}
		}

	public  QBFormNavBar.Model.ControlData ItemPriceList 
		{ 
			get
			{
				return _ribbonControl.getControlDataObj(QBFormNavBar.Properties.StringResources.KeyItemPriceList);
			}
		}

		#endregion Property list

		#region Custom Message Handlers

		/// <summary>
		/// Takes the print credit memo visibility from a flag queried directly from
		/// FormsFeaturesBridge rather than from a property string. The lookup must yield a
		/// MenuItemData for the assignments below to take effect.
		/// </summary>
		public void ShowPrintCrMemoMenuItem()
		{
			QBFormNavBar.Model.MenuItemData PrnCrmemo = PrnCrMemo as QBFormNavBar.Model.MenuItemData;
			// True shows the item; false collapses it, so it takes no space in the menu.
			if (QBFormNavBar.Model.FormsFeaturesBridge.GetPrintCreditMemoStatus())
			{
				PrnCrmemo.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				PrnCrmemo.Visibility = System.Windows.Visibility.Collapsed;
			}
		}


        /// <summary>
        /// Chooses which payment-service controls are shown, and some of their commands, from the
        /// service keys in propertyStr. Recognised keys are concatenated in the order they appear,
        /// and the combined string selects one case of the switch. For example,
        /// 'MASEnabled=1;ScanChecksEnabled=0' yields 'MASEnabledScanChecksEnabled'. The same keys
        /// in reverse order yield 'ScanChecksEnabledMASEnabled', which matches no case and falls to
        /// the default.
        /// </summary>
        public override void UpdateIPDBasedOnServices(string propertyStr)
        {
            // These inherited lookups must all resolve to ButtonData. Every branch of the switch
            // below sets the visibility of all eleven controls, but CmdValue is set only in some
            // branches, so the others keep the command left by an earlier call.
            QBFormNavBar.Model.ButtonData ScanChecksCtrl = ScanChecks as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData AddCreditCardProcessingCtrl = AddCreditCardProcessing as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData AddEcheckProcessingCtrl = AddEcheckProcessing as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData AddCheckScanningCtrl = AddCheckScanning as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData EditPayPrefCtrl = EditPayPref as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData SetupRecPaymentsCtrl = SetupRecPayments as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData AuthorizeCaptureCtrl = AuthorizeCapture as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData SearchTransCtrl = SearchTrans as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData GetOnlinePaymentsCtrl = GetOnlinePayments as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData PaySnapshotCtrl = PaySnapshot as QBFormNavBar.Model.ButtonData;
            QBFormNavBar.Model.ButtonData SetupRecurringPaymentCtrl = SetupRecurringPayment as QBFormNavBar.Model.ButtonData;
            
             //Get the string from property bag and split it

            Char[] delimitKeyValuePairs = { ';' };
            Char[] delimitKeyAndValue = { '=' };
            // A trailing or doubled ';' produces an empty entry, which the Length check below
            // skips.
            string[] keyValuePairs = propertyStr.Split(delimitKeyValuePairs);
            string[] KeyAndValue;
            string ipdPaymentServices;
            ipdPaymentServices = "";
            
            string name;
            short value;

            foreach (String item in keyValuePairs)
            {

                KeyAndValue = item.Split(delimitKeyAndValue);
                // Entries without exactly one '=' are skipped: 'Bad' splits into one part and
                // 'A=1=2' into three.
                if (item.Length != 0 && KeyAndValue.Length == 2)
                {
                    // The value must parse as a 16-bit integer, or Int16.Parse throws and the
                    // remaining entries are not processed. Beyond that, the value plays no part
                    // here, so 'MASEnabled=0' still appends its key.
                    value = Int16.Parse(KeyAndValue[1]);
                    name = KeyAndValue[0];
                  

                    // Only these eight key names contribute. Matching is exact and case-sensitive,
                    // and any other key is ignored.
                    switch (name)
                    {
                        case "BoardedPaafUser":
                        case "ActivatedPaafUser":
                        case "CompletePaafUser":
                        case "AllEnabled":
                        case "MASEnabled":
                        case "ScanChecksEnabled":
                        case "EnterChecksEnabled":
                        case "NoServiceEnabled":
                            // Keys are appended with no separator, so a key given twice appears
                            // twice. For example, 'AllEnabledAllEnabled' matches no case and takes
                            // the default layout.
                            ipdPaymentServices += KeyAndValue[0];
                            break;
                    }
                }
            }

            // An empty string, left when no recognised key was found, reaches the default branch.
            switch(ipdPaymentServices)
            {
             
                // Shows the service controls while hiding the three add-processing buttons and
                // recurring payment setup. The two command values set here are replaced after the
                // switch for this case.
                case "BoardedPaafUser":
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Visible;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Visible;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Visible;
                    SearchTransCtrl.CmdValue = QBFormNavBar.Model.Wpf2QBForms.GetIPDSearchTransURL();
                    EditPayPrefCtrl.CmdValue = "qbw:preferences?tab=payments";
                    break;
                    
                
                // Same layout as the previous case except that recurring payment setup is shown.
                // 'MASEnabledScanChecksEnabled' reaches here only when MASEnabled appears before
                // ScanChecksEnabled in the input.
                case "ActivatedPaafUser":
                case "CompletePaafUser":
                case "AllEnabled":
                case "MASEnabledScanChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Visible;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Visible;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Visible;
                    SearchTransCtrl.CmdValue = QBFormNavBar.Model.Wpf2QBForms.GetIPDSearchTransURL();
                    EditPayPrefCtrl.CmdValue = "qbw:preferences?tab=payments";
                    break;

                // Shows the eCheck add button with a browser command and hides scan checks. No
                // command is set on SearchTrans or EditPayPref here, so they keep whatever a
                // previous call assigned.
                case "MASEnabled":
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Visible;
                    AddEcheckProcessingCtrl.CmdValue = "qbw:browser?HideURL=yes&url=http://paymentsolutions.example/ipd/?p_prioritycode=checkpaymentstab";
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Visible;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Visible;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    break;

                // Offers the credit card and check scanning add buttons and hides recurring setup,
                // authorization and scan checks. The eCheck command is assigned even though the
                // button is collapsed.
                case "EnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddEcheckProcessingCtrl.CmdValue = "qbw:browser?HideURL=yes&url=http://paymentsolutions.example/ipd/?p_prioritycode=checkpaymentstab";
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Visible;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Visible;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                // The combined key matches only when ScanChecksEnabled comes first; the reverse
                // order produces a string that falls to the default.
                case "ScanChecksEnabledEnterChecksEnabled":
                case "ScanChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Visible;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Visible;
                    break;

                // Like the MASEnabled case, but check scanning replaces the eCheck button and no
                // command values are assigned.
                case "MASEnabledEnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Visible;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Visible;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Visible;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Visible;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    break;

                // Any unmatched string, including an empty one, takes this layout: only the add
                // credit card button is shown, and both add-processing commands are set.
                case "NoServiceEnabled":
                default:
                    AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AddCreditCardProcessingCtrl.CmdValue = "qbw:Launch_SPAWindow?src=IPDAddCC&ipdprioritycode=ccpaymentstab";
                    AddEcheckProcessingCtrl.CmdValue = "qbw:Launch_SPAWindow?src=IPDAddEcheck&ipdprioritycode=checkpaymentstab";
                    AddCheckScanningCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SetupRecPaymentsCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SetupRecurringPaymentCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    SearchTransCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    PaySnapshotCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    ScanChecksCtrl.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }

            // Runs after the switch, so it overrides it. GetOnlinePayments is collapsed for these
            // two single-key states, and for BoardedPaafUser the two commands set in its case are
            // replaced.
            if (ipdPaymentServices == "BoardedPaafUser" || ipdPaymentServices == "ActivatedPaafUser")
            {
               GetOnlinePaymentsCtrl.Visibility = System.Windows.Visibility.Collapsed;
                if (ipdPaymentServices == "BoardedPaafUser")
                {
                    SearchTransCtrl.CmdValue = "qbw:qbpaaf_not_enabled";
                    EditPayPrefCtrl.CmdValue = "qbw:qbpaaf_not_enabled";
                }
            }


        }

		/// <summary>
		/// Applies per-key state to this form's buttons, then hands the same string to the base
		/// UpdateData so inherited keys are processed as well.
		/// </summary>
		public override void UpdateData(string propertyStr)
		{
			// AutoApplyPayment and DiscountsCredits must resolve to ButtonData for their keys to
			// be applied below.
			QBFormNavBar.Model.ButtonData AutoApplyPaymentCtrl = AutoApplyPayment as QBFormNavBar.Model.ButtonData;
			QBFormNavBar.Model.ButtonData DisCreditButtonCtrl= DiscountsCredits as QBFormNavBar.Model.ButtonData;
			QBFormNavBar.Model.ButtonData EnablePaymentCtrl = EnablePayment as QBFormNavBar.Model.ButtonData;
			QBFormNavBar.Model.ButtonData ProcessPayReceiptCtrl = ProcessPayReceipt as QBFormNavBar.Model.ButtonData;

			//Get the string from property bag and split it

			Char[] delimitKeyValuePairs = { ';' };
			Char[] delimitKeyAndValue = { '=' };
			// Parsed with the same rules as in UpdateIPDBasedOnServices: empty and malformed
			// entries are skipped, and each value must parse as a short.
			string[] keyValuePairs = propertyStr.Split(delimitKeyValuePairs);
			string[] KeyAndValue;
			
			string name;
			short value;

			foreach (String item in keyValuePairs)
			{

				KeyAndValue = item.Split(delimitKeyAndValue);
				if (item.Length != 0 && KeyAndValue.Length == 2)
				{
					value = Int16.Parse(KeyAndValue[1]);
					name = KeyAndValue[0];
					// Every value is read as a flag, where any nonzero number means true, so 2 and
					// -1 behave like 1.
					switch (name)
					{
						// Nonzero enables the auto-apply button and zero disables it; the next
						// case does the same for discounts and credits.
						case "AppPayAutoAppPayButtonState":
							if (value != 0)
							{
								AutoApplyPaymentCtrl.IsEnabled = true;
							}
							else
							{
								AutoApplyPaymentCtrl.IsEnabled = false;
							}
							break;
						
						case "AppPayDisCreditButtonState":
							if (value != 0)
							{
								DisCreditButtonCtrl.IsEnabled = true;
							}
							else
							{
								DisCreditButtonCtrl.IsEnabled = false;
							}
							break;
						// Nonzero shows the apply label and icon; zero switches the same button to
						// its unapply label and icon.
						case "AutoAppPaymentButtonText":
							if (value != 0)
							{
								AutoApplyPaymentCtrl.Label = QBFormNavBar.Properties.StringResources.LabelAutoApplyPaymentButton;
								AutoApplyPaymentCtrl.LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative);
							}
							else
							{
								AutoApplyPaymentCtrl.Label = QBFormNavBar.Properties.StringResources.LabelUnApplyPaymentButton;
								AutoApplyPaymentCtrl.LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_autounapplypmnt_20.ico", UriKind.Relative);
							}
							break;
						case "ShowPrintCrMemo":
							QBFormNavBar.Model.MenuItemData PrnCrmemo = PrnCrMemo as QBFormNavBar.Model.MenuItemData;
							bool BoolValue = (value != 0);
							if (PrnCrMemo != null)
							{
								if (BoolValue == false)
								{
									PrnCrmemo.Visibility = System.Windows.Visibility.Collapsed;
								}
								else
								{
									PrnCrmemo.Visibility = System.Windows.Visibility.Visible;
								}
							}
							break;
						// Toggles visibility only; the label and icon come from the
						// SetTextDisablePayment key.
						case "ShowEnableDisablePayment":
							bool ShowEnableDisable = (value != 0);
							if (EnablePayment != null)
							{
								if (ShowEnableDisable == false)
								{
								
									EnablePaymentCtrl.Visibility = System.Windows.Visibility.Collapsed;
								
								}
								else
								{
								
									EnablePaymentCtrl.Visibility = System.Windows.Visibility.Visible;
								
								}
							}
							break;
						// The mapping is inverted: zero sets the disable label, tooltip and icon,
						// and nonzero sets the enable ones.
						case "SetTextDisablePayment":
							bool EnablePse = (value != 0);
							if (EnablePayment != null)
							{
								if (EnablePse == false)
								{
									EnablePaymentCtrl.Label = QBFormNavBar.Properties.StringResources.LabelDisablePaymentButton;
									EnablePaymentCtrl.ToolTipDescription = QBFormNavBar.Properties.StringResources.ToolTipDisablePaymentdesc;
									EnablePaymentCtrl.ToolTipTitle = QBFormNavBar.Properties.StringResources.LabelDisablePaymentButton;
									EnablePaymentCtrl.LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_DisablePayment_20.ico", UriKind.Relative);

								}
								else
								{
									EnablePaymentCtrl.Label = QBFormNavBar.Properties.StringResources.LabelEnablePaymentButton;
									EnablePaymentCtrl.ToolTipDescription = QBFormNavBar.Properties.StringResources.ToolTipEnablePaymentdesc;
									EnablePaymentCtrl.ToolTipTitle = QBFormNavBar.Properties.StringResources.LabelEnablePaymentButton;
									EnablePaymentCtrl.LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", UriKind.Relative);

								}
							}
							break;

						// Zero keeps the process payment label and icon; nonzero switches to the
						// authorization receipt label and icon.
						case "ShowAuthorizationReceipt":
							bool ShowAuth = (value != 0);
							if (ProcessPayReceipt != null)
							{
								if (ShowAuth == false)
								{
									
									ProcessPayReceiptCtrl.Label = QBFormNavBar.Properties.StringResources.LabelProcessPayReceiptButton;
									ProcessPayReceiptCtrl.LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative);
										
								}
								else
								{
									
									ProcessPayReceiptCtrl.Label = QBFormNavBar.Properties.StringResources.LabelAuthorizationReceiptButton;
									ProcessPayReceiptCtrl.LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_AuthorizeReceipt_20.ico", UriKind.Relative);
										
								}
							}
							break;

						// ProcessPayment must be a CheckBoxData; for any other type the cast
						// yields null and the key has no effect.
						case "ProcessPaymentState":
							QBFormNavBar.Model.CheckBoxData ProcessPaymentCtrl = ProcessPayment as QBFormNavBar.Model.CheckBoxData;
							bool ProcessPayState = (value != 0);
							if (ProcessPaymentCtrl != null)
							{
								ProcessPaymentCtrl.IsEnabled = ProcessPayState;
							}
							break;

						// Sets the check mark independently of the enabled state set by
						// ProcessPaymentState.
						case "IsProcessPaymentChecked":
							QBFormNavBar.Model.CheckBoxData ProcessPaymentControl = ProcessPayment as QBFormNavBar.Model.CheckBoxData;
							bool ProcessPaymentIsChecked = (value != 0);
							if (ProcessPaymentControl != null)
							{
								ProcessPaymentControl.IsChecked = ProcessPaymentIsChecked;
							}
							break;
						// Uses the same null-guarded pattern for the bounced check button's
						// enabled state.
						case "BouncedCheckEnableState":
							QBFormNavBar.Model.ButtonData BounceCheckEnableCtrl = BounceCheck as QBFormNavBar.Model.ButtonData;
							bool boolValue = (value != 0);
							if (BounceCheckEnableCtrl != null)
								BounceCheckEnableCtrl.IsEnabled = boolValue;
							break;

					}
				}
			}
			// Called after the local loop, so the base parses the full string only after this
			// class has applied its own keys.
			base.UpdateData(propertyStr);
		}

		/// <summary>
		/// Hides five controls for the simple-start preference, skipping any lookup that is not the
		/// expected type, then lets the base apply its own changes. Nothing here makes these
		/// controls visible again.
		/// </summary>
		public override void UpdateSimpleStartPref()
		{
			QBFormNavBar.Model.ButtonData DiscountAndCreditsButtonCtrl = DiscountsCredits as QBFormNavBar.Model.ButtonData;
			QBFormNavBar.Model.ButtonData IPDSpotRPButtonCtrl = IPDSpotRP as QBFormNavBar.Model.ButtonData;
			QBFormNavBar.Model.ButtonData AutoApplyPaymentButtonCtrl = AutoApplyPayment as QBFormNavBar.Model.ButtonData;
			// Print is the only lookup here cast to MenuItemData; a button-typed result would make
			// it null and skip its step.
			QBFormNavBar.Model.MenuItemData PrintMenuItemCtrl = Print as QBFormNavBar.Model.MenuItemData;
			QBFormNavBar.Model.ButtonData AddCreditCardProcessingCtrl = AddCreditCardProcessing as QBFormNavBar.Model.ButtonData;

			if (DiscountAndCreditsButtonCtrl != null)
			{
				DiscountAndCreditsButtonCtrl.Visibility = System.Windows.Visibility.Collapsed;
			}

			if (IPDSpotRPButtonCtrl != null)
			{
				IPDSpotRPButtonCtrl.Visibility = System.Windows.Visibility.Collapsed;
			}

			if (AutoApplyPaymentButtonCtrl != null)
			{
				AutoApplyPaymentButtonCtrl.Visibility = System.Windows.Visibility.Collapsed;
			}

			if (PrintMenuItemCtrl != null)
			{
				PrintMenuItemCtrl.Visibility = System.Windows.Visibility.Collapsed;
			}

			if (AddCreditCardProcessingCtrl != null)
			{
				AddCreditCardProcessingCtrl.Visibility = System.Windows.Visibility.Collapsed;
			}
			// Called last, so any visibility the base sets on the same controls takes precedence.
			base.UpdateSimpleStartPref();
		}

		/// <summary>
		/// Acts only on the simplestart key, and only when its value is nonzero. A zero leaves the
		/// controls as they are rather than restoring them, and the base UpdatePreference is not
		/// called.
		/// </summary>
		public override void UpdatePreference(string propertyStr)
		{
			//Get the string from property bag and split it
			
			Char[] delimitKeyValuePairs = { ';' };
			Char[] delimitKeyAndValue = { '=' };
			string[] keyValuePairs = propertyStr.Split(delimitKeyValuePairs);
			string[] KeyAndValue;
			// Overwritten for each entry, so it never carries a value from one pair to the next.
			bool state = false;
			
			string name;
			

			foreach (String item in keyValuePairs)
			{
				KeyAndValue = item.Split(delimitKeyAndValue);
				if (item.Length != 0 && KeyAndValue.Length == 2)
				{
					// Int16.Parse throws on a non-numeric or out-of-range value, which stops the
					// loop before any later entries are read.
					state = (Int16.Parse(KeyAndValue[1])) != 0;
					name = KeyAndValue[0];
				
					switch (name)
					{
						case "simplestart":
							if (state == true)
							{
								// A repeated simplestart=1 entry repeats this call, which
								// collapses the same controls again.
								UpdateSimpleStartPref();
							}
							break;
					}
				}
			}
		}
		#endregion Custom Message Handlers
	}
}
