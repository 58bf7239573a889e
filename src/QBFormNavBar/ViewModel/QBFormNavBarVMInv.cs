/*
 * Invoice ribbon view model: adds the receive-payments menu button and handles the invoice's own
 * data keys before passing the same string to the base for prev, next and searchfound.
 */
using System;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMInv : QBFormNavBarVMBase
    {
        public QBFormNavBarVMInv(BaseRibbonControl val)
            : base(val)
        {
        }

        #region Properties

        public ControlData RecvPmtMenuButton
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyRecvPaymentsButton); }
        }

        #endregion

        /// <summary>
        /// Same pair parsing as the base, and any nonzero value counts as true; keys are handled
        /// here first, then the base parses the whole string again.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            // Looked up once and shared by two keys: email sets its check mark and tobeEmailed its
            // enabled state; if the control is not a CheckBoxData, both are ignored.
            CheckBoxData isEmailLater = EmailLater as CheckBoxData;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    // Parsed for every pair before the switch, so a non-numeric value under any
                    // key throws here, before the base runs.
                    found = Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    switch (item)
                    {
                        case "email":
                            if (isEmailLater != null) isEmailLater.IsChecked = found;
                            break;
                        case "print":
                            if (PrintLater is CheckBoxData printLater)
                                printLater.IsChecked = found;
                            break;
                        case "pending":
                            if (MarkAs is ButtonData markAs)
                                markAs.Label = found ? StringResources.LabelMarkAsFinalButton : StringResources.LabelMarkAsPendingButton;
                            break;
                        case "tobeEmailed":
                            if (isEmailLater != null) isEmailLater.IsEnabled = found;
                            break;
                        case "CopyLine":
                            if (CopyLine is ButtonData copyLine)
                                copyLine.IsEnabled = found;
                            break;
                        case "PasteLine":
                            if (PasteLine is ButtonData pasteLine)
                                pasteLine.IsEnabled = found;
                            break;
                    }
                }
            }

            base.UpdateData(propertyStr);
        }
    }
}
