using System;
using System.Windows;
using System.Windows.Controls;
using QBFormNavBar;
using QBFormNavBar.Model;
using QBFormNavBar.ReportRibbon.View;
using QBFormNavBar.ReportRibbon.ViewModel;
using QBFormNavBar.ViewModel;

namespace QBFormNavBarHost
{
    /// <summary>
    /// Does what QuickBooks does for one form: makes CommonControls, the form's ribbon model, its view model
    /// and its user control, shows the control in a window, and pushes a preference and a data string.
    /// Each click then reaches FeaturesBridge.DLL, which must stand beside this program.
    /// </summary>
    public static class Program
    {
        private const string FormNames = "invoice, receivepayments, bill, creditmemo, creditcard, estimate, generaljournal, "
            + "purchaseorder, receiveitems, salesorder, salesreceipt, writechecks, olbpayment, olbcheck, olbcard, olbsalesreceipt, report";

        [STAThread]
        public static int Main(string[] args)
        {
            string form = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            UserControl ribbon = MakeRibbon(form);
            if (ribbon == null)
            {
                Console.Error.WriteLine("usage: QBFormNavBarHost FORM, where FORM is one of: " + FormNames);
                return 1;
            }
            Window window = new Window { Title = "QBFormNavBar: " + form, Content = ribbon, Width = 1000, Height = 220 };
            return new Application().Run(window);
        }

        private static UserControl MakeRibbon(string form)
        {
            if (form == "report")
            {
                ReportRibbonControl report = new ReportRibbonControl();
                report.SetDataContext(new RibbonHostViewModel());
                return report;
            }

            CommonControls common = new CommonControls();
            QBFormNavBarVMBase viewModel;
            switch (form)
            {
                case "invoice":
                    viewModel = Push(new QBFormNavBarVMInv(new InvRibbonControl(common)), "simplestart=0;", "email=1;print=0;prev=1;next=0;");
                    return new QBFormNavBarUserControl(viewModel);
                case "receivepayments":
                    viewModel = Push(new QBFormNavBarVMAppPay(new AppPayRibbonControl(common)), "simplestart=0;", "ShowEnableDisablePayment=1;SetTextDisablePayment=1;prev=1;next=0;");
                    return new QBFormNavBarAppPayUserControl(viewModel);
                case "bill":
                    viewModel = Push(new QBFormNavBarVMBillStk(new BillStkRibbonControl(common)), "purchaseorder=1;timebtn=1;stocklist=0;", "selectPO=1;timeBtn=1;prev=1;next=0;");
                    return new QBFormNavBarBillStkUserControl(viewModel);
                case "creditmemo":
                    viewModel = Push(new QBFormNavBarVMCredMemo(new CredMemoRibbonControl(common)), "simplestart=0;", "email=0;print=1;prev=1;next=0;");
                    return new QBFormNavBarCredMemoUserControl(viewModel);
                case "creditcard":
                    viewModel = Push(new QBFormNavBarVMCreditCard(new CreditCardRibbonControl(common)), "purchaseorder=1;timebtn=1;ShowBETButton=1;", "selectPO=1;timeBtn=1;prev=1;next=0;");
                    return new QBFormNavBarCreditCardControl(viewModel);
                case "estimate":
                    viewModel = Push(new QBFormNavBarVMEst(new EstRibbonControl(common)), "purchaseorder=1;salesorder=1;", "email=0;active=1;prev=1;next=0;");
                    return new QBFormNavBarEstimateUserControl(viewModel);
                case "generaljournal":
                    viewModel = Push(new QBFormNavBarVMGENJRNL(new GENJRNLRibbonControl(common)), "HideShowListPref=1;ShowExportGJE=1;", "HideShowList=1;prev=1;next=0;");
                    return new QBFormNavBarGeneralJournalUserControl(viewModel);
                case "purchaseorder":
                    viewModel = Push(new QBFormNavBarVMPO(new PORibbonControl(common)), "simplestart=0;", "email=0;print=1;closed=0;prev=1;next=0;");
                    return new QBFormNavBarPurchOrderUserControl(viewModel);
                case "receiveitems":
                    viewModel = Push(new QBFormNavBarVMRecvItems(new RecvItemsRibbonControl(common)), "print=1;stocklist=1;", "prev=1;next=0;");
                    return new QBFormNavBarRecvItemsUserControl(viewModel);
                case "salesorder":
                    viewModel = Push(new QBFormNavBarVMSO(new SORibbonControl(common)), "purchaseorder=1;sortedpicklist=1;", "email=0;print=1;closed=0;prev=1;next=0;");
                    return new QBFormNavBarSalesOrderUserControl(viewModel);
                case "salesreceipt":
                    viewModel = Push(new QBFormNavBarVMSalesReceipt(new SalesReceiptRibbonControl(common)), "simplestart=0;", "ProcessPaymentCashSaleState=1;email=0;print=1;prev=1;next=0;");
                    return new QBFormNavBarSalesReceiptUserControl(viewModel);
                case "writechecks":
                    viewModel = Push(new QBFormNavBarVMWRCHK(new WRCHKRibbonControl(common)), "purchaseorder=1;timebtn=1;ShowBETButton=1;", "print=1;selectPO=1;timeBtn=1;prev=1;next=0;");
                    return new QBFormNavBarWriteChecksUserControl(viewModel);
                case "olbpayment":
                    viewModel = Push(new QBFormNavBarVMOlbAppPay(new AppPayRibbonControl(common)), "simplestart=0;", "AppPayAutoAppPayButtonState=1;AutoAppPaymentButtonText=1;prev=1;next=0;");
                    return new QBFormNavBarOlbAppPayUserControl(viewModel);
                case "olbcheck":
                    viewModel = Push(new QBFormNavBarVMOlbChkStk(new WRCHKRibbonControl(common)), "purchaseorder=1;timebtn=1;ShowBETButton=1;", "selectPO=1;timeBtn=1;");
                    return new QBFormNavBarOlbChkStkUserControl(viewModel);
                case "olbcard":
                    viewModel = Push(new QBFormNavBarVMOlbCreditCard(new CreditCardRibbonControl(common)), "purchaseorder=1;ShowBETButton=1;", "selectPO=1;");
                    return new QBFormNavBarOlbCreditCardUserControl(viewModel);
                case "olbsalesreceipt":
                    viewModel = Push(new QBFormNavBarVMOlbSalesRcpt(new SalesReceiptRibbonControl(common)), "simplestart=0;", "prev=1;next=0;");
                    return new QBFormNavBarOlbSalesRcptUserControl(viewModel);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Pushes QuickBooks' preferences and the form's state to the view model
        /// </summary>
        private static QBFormNavBarVMBase Push(QBFormNavBarVMBase viewModel, string preference, string data)
        {
            viewModel.UpdatePreference(preference);
            viewModel.UpdateData(data);
            return viewModel;
        }
    }
}
