/*
 * Builds one form's ribbon from the command line and shows it in a WPF window, standing in for the
 * host application. Main lowercases the form name. MakeRibbon then builds a shared CommonControls,
 * the form's ribbon model, its view model and its user control. Push feeds the view model a
 * preference string, a data string and, for two forms, a services string, in that order. The model
 * comes back through an out parameter so Main can hand it an IPD file's text after the control
 * exists. Once the window has loaded, Main asks the view model for the e-mail button's
 * first-time-use rectangle and prints it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using QBFormNavBar;
using QBFormNavBar.Model;
using QBFormNavBar.ReportRibbon.View;
using QBFormNavBar.ReportRibbon.ViewModel;
using QBFormNavBar.UserControlProperty;
using QBFormNavBar.ViewModel;

namespace QBFormNavBarHost
{
    /// <summary>
    /// Does what QuickBooks does for one form: makes CommonControls, the form's ribbon model, its view model
    /// and its user control, shows the control in a window, pushes a preference and a data string (and, for the
    /// payment forms, a services string, and the IPD data of a file when one is named), and asks for a first-time-use rectangle.
    /// Each click then reaches FeaturesBridge.DLL, which must stand beside this program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Used only in the usage message; the switch in MakeRibbon decides which names work, so
        /// the two lists must be kept in step when a form is added or removed.
        /// </summary>
        private const string FormNames = "invoice, receivepayments, bill, creditmemo, creditcard, estimate, generaljournal, "
            + "purchaseorder, receiveitems, salesorder, salesreceipt, writechecks, olbpayment, olbcheck, olbcard, olbsalesreceipt, report";

        // the e-mail button's first-time-use bubble (UserControlAttachProperty's FTU_EMAILMENU_ID)
        private const int EmailFtuId = 1058;

        /// <summary>
        /// WPF requires its UI thread to be a single-threaded apartment; without this attribute,
        /// creating the Window below throws InvalidOperationException.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Form names match case-insensitively: "Invoice" becomes "invoice". With no arguments
            // the empty string falls to MakeRibbon's default case, which yields null and the usage
            // message.
            string form = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            BaseRibbonControl model;
            UserControl ribbon = MakeRibbon(form, out model);
            // Null means the name matched no case; the process exits with code 1 before any window
            // exists.
            if (ribbon == null)
            {
                Console.Error.WriteLine("usage: QBFormNavBarHost FORM [IPDFILE], where FORM is one of: " + FormNames);
                return 1;
            }
            // Only the form ribbons set model; for "report" and unknown forms it stays null, so a
            // second argument is then ignored. The file is read whole as text; a missing file
            // throws here and ends the program before the window opens.
            if (args.Length > 1 && model != null)
                model.updateIPDData(File.ReadAllText(args[1]));
            // a Ribbon lower than 250 pixels collapses, and outside a RibbonWindow it is then hidden
            Window window = new Window { Title = "QBFormNavBar: " + form, Content = ribbon, Width = 1000, Height = 300 };
            // The Loaded handler is attached only when the control's DataContext is a
            // QBFormNavBarVMBase; otherwise no first-time-use request is made. Loaded fires once
            // the window's content is laid out, so the ribbon already has a place on screen.
            QBFormNavBarVMBase viewModel = ribbon.DataContext as QBFormNavBarVMBase;
            if (viewModel != null)
                window.Loaded += (sender, e) =>
                {
                    // asks where the e-mail button's first-time-use bubble goes, as QuickBooks does
                    viewModel.FtuId = EmailFtuId;
                    // FtuId is set first so the id is in place when the attached property is
                    // switched on; FTURect is read right after this call returns.
                    UserControlAttachProperty.SetFtuAttach(ribbon, true);
                    Console.WriteLine("first-time-use rectangle of the e-mail button: " + viewModel.FTURect);
                };
            // Run blocks until the window closes and returns the application's exit code, which
            // becomes the process's exit code.
            return new Application().Run(window);
        }

        /// <summary>
        /// Returns the user control for a form name, or null for an unknown one, and hands back the
        /// form's ribbon model through model. The "report" ribbon takes a RibbonHostViewModel and
        /// uses no CommonControls or model.
        /// </summary>
        private static UserControl MakeRibbon(string form, out BaseRibbonControl model)
        {
            model = null;
            if (form == "report")
            {
                ReportRibbonControl report = new ReportRibbonControl();
                report.SetDataContext(new RibbonHostViewModel());
                return report;
            }

            // One CommonControls per call, given to the single ribbon model built in whichever
            // case matches.
            CommonControls common = new CommonControls();
            QBFormNavBarVMBase viewModel;
            switch (form)
            {
                case "invoice":
                    // The assignment inside the argument sets the out parameter and passes the
                    // same model to the view model. Traced: email=1 checks e-mail later and
                    // print=0 unchecks print later (both in QBFormNavBarVMInv), then the base
                    // enables Previous and disables Next; simplestart=0 leaves EnterTime and
                    // SelectPO visible.
                    viewModel = Push(new QBFormNavBarVMInv(model = new InvRibbonControl(common)), "simplestart=0;", "email=1;print=0;prev=1;next=0;");
                    return new QBFormNavBarUserControl(viewModel);
                case "receivepayments":
                    // Only this case and salesreceipt pass a services string; the base
                    // UpdateIPDBasedOnServices does nothing, so the string has an effect only
                    // where the view model overrides it.
                    viewModel = Push(new QBFormNavBarVMAppPay(model = new AppPayRibbonControl(common)), "simplestart=0;", "ShowEnableDisablePayment=1;SetTextDisablePayment=1;prev=1;next=0;", "MASEnabled=1;");
                    return new QBFormNavBarAppPayUserControl(viewModel);
                case "bill":
                    // The base UpdatePreference reacts to simplestart alone, so these preference
                    // keys change nothing unless QBFormNavBarVMBillStk overrides it.
                    viewModel = Push(new QBFormNavBarVMBillStk(model = new BillStkRibbonControl(common)), "purchaseorder=1;timebtn=1;stocklist=0;", "selectPO=1;timeBtn=1;prev=1;next=0;");
                    return new QBFormNavBarBillStkUserControl(viewModel);
                case "creditmemo":
                    viewModel = Push(new QBFormNavBarVMCredMemo(model = new CredMemoRibbonControl(common)), "simplestart=0;", "email=0;print=1;prev=1;next=0;");
                    return new QBFormNavBarCredMemoUserControl(viewModel);
                case "creditcard":
                    viewModel = Push(new QBFormNavBarVMCreditCard(model = new CreditCardRibbonControl(common)), "purchaseorder=1;timebtn=1;ShowBETButton=1;", "selectPO=1;timeBtn=1;prev=1;next=0;");
                    return new QBFormNavBarCreditCardControl(viewModel);
                case "estimate":
                    viewModel = Push(new QBFormNavBarVMEst(model = new EstRibbonControl(common)), "purchaseorder=1;salesorder=1;", "email=0;active=1;prev=1;next=0;");
                    return new QBFormNavBarEstimateUserControl(viewModel);
                case "generaljournal":
                    viewModel = Push(new QBFormNavBarVMGENJRNL(model = new GENJRNLRibbonControl(common)), "HideShowListPref=1;ShowExportGJE=1;", "HideShowList=1;prev=1;next=0;");
                    return new QBFormNavBarGeneralJournalUserControl(viewModel);
                case "purchaseorder":
                    viewModel = Push(new QBFormNavBarVMPO(model = new PORibbonControl(common)), "simplestart=0;", "email=0;print=1;closed=0;prev=1;next=0;");
                    return new QBFormNavBarPurchOrderUserControl(viewModel);
                case "receiveitems":
                    viewModel = Push(new QBFormNavBarVMRecvItems(model = new RecvItemsRibbonControl(common)), "print=1;stocklist=1;", "prev=1;next=0;");
                    return new QBFormNavBarRecvItemsUserControl(viewModel);
                case "salesorder":
                    viewModel = Push(new QBFormNavBarVMSO(model = new SORibbonControl(common)), "purchaseorder=1;sortedpicklist=1;", "email=0;print=1;closed=0;prev=1;next=0;");
                    return new QBFormNavBarSalesOrderUserControl(viewModel);
                case "salesreceipt":
                    viewModel = Push(new QBFormNavBarVMSalesReceipt(model = new SalesReceiptRibbonControl(common)), "simplestart=0;", "ProcessPaymentCashSaleState=1;email=0;print=1;prev=1;next=0;", "MASEnabled=1;");
                    return new QBFormNavBarSalesReceiptUserControl(viewModel);
                case "writechecks":
                    viewModel = Push(new QBFormNavBarVMWRCHK(model = new WRCHKRibbonControl(common)), "purchaseorder=1;timebtn=1;ShowBETButton=1;", "print=1;selectPO=1;timeBtn=1;prev=1;next=0;");
                    return new QBFormNavBarWriteChecksUserControl(viewModel);
                case "olbpayment":
                    // The online forms reuse an existing ribbon model type with their own view
                    // model and user control; this one gets no services string, unlike
                    // receivepayments.
                    viewModel = Push(new QBFormNavBarVMOlbAppPay(model = new AppPayRibbonControl(common)), "simplestart=0;", "AppPayAutoAppPayButtonState=1;AutoAppPaymentButtonText=1;prev=1;next=0;");
                    return new QBFormNavBarOlbAppPayUserControl(viewModel);
                case "olbcheck":
                    // No prev or next key here, so the base leaves Previous and Next as the model
                    // created them.
                    viewModel = Push(new QBFormNavBarVMOlbChkStk(model = new WRCHKRibbonControl(common)), "purchaseorder=1;timebtn=1;ShowBETButton=1;", "selectPO=1;timeBtn=1;");
                    return new QBFormNavBarOlbChkStkUserControl(viewModel);
                case "olbcard":
                    viewModel = Push(new QBFormNavBarVMOlbCreditCard(model = new CreditCardRibbonControl(common)), "purchaseorder=1;ShowBETButton=1;", "selectPO=1;");
                    return new QBFormNavBarOlbCreditCardUserControl(viewModel);
                case "olbsalesreceipt":
                    viewModel = Push(new QBFormNavBarVMOlbSalesRcpt(model = new SalesReceiptRibbonControl(common)), "simplestart=0;", "prev=1;next=0;");
                    return new QBFormNavBarOlbSalesRcptUserControl(viewModel);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Pushes QuickBooks' preferences, the form's state and, for the payment forms, the payment services to the view model
        /// </summary>
        private static QBFormNavBarVMBase Push(QBFormNavBarVMBase viewModel, string preference, string data, string services = null)
        {
            // Preference first, then data, then services; a null services string skips the last
            // step, and nothing here catches a parse failure from any of the strings.
            viewModel.UpdatePreference(preference);
            viewModel.UpdateData(data);
            if (services != null)
                viewModel.UpdateIPDBasedOnServices(services);
            return viewModel;
        }
    }
}
