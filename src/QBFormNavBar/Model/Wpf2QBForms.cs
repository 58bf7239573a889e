/*
 * Forwards WPF navigation-bar and ribbon actions to native code in FeaturesBridge.DLL through
 * platform invoke. FormsFeaturesBridge declares the extern entry points, and Wpf2QBForms wraps
 * them so that commands, property changes, toolbar button names and report ribbon settings pass
 * straight into native code, while a few queries return flags or strings. Neither class keeps
 * state, so calls need no set order and any Wpf2QBForms instance behaves like any other. The DLL
 * is loaded on the first call into it, not when either class is created.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace QBFormNavBar.Model
{
    // FormsFeaturesBridge is the bridge interface between the native code and WPF
    // It provides functionality to talk to native code
    class FormsFeaturesBridge
    {
        /// <summary>
        /// CharSet.Auto lets the runtime pick the string encoding, which is Unicode on current
        /// Windows, whereas the declarations below ask for ANSI. The native export must accept the
        /// same encoding.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Auto)]
        public static extern int GetQBDataPrivateProfileInt(string KeySection, string KeyName);

        /// <summary>
        /// MarshalAs LPStr passes a null-terminated ANSI copy of the string that lives only for the
        /// call, and a null string arrives as a null pointer.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecuteQBCommandQBFormNavBar([MarshalAs(UnmanagedType.LPStr)]string cmd);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecuteDelayedQBCommandQBFormNavBar([MarshalAs(UnmanagedType.LPStr)]string cmd);

        /// <summary>
        /// The value comes first and the name second, which is the reverse of the usual
        /// name-then-value order.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecutePropertyChangedQBFormNavBar([MarshalAs(UnmanagedType.LPStr)]string propertyValue,
                                                                       [MarshalAs(UnmanagedType.LPStr)]string propertyName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecuteMenuAppMsgQBFormNavBar([MarshalAs(UnmanagedType.LPStr)] string cmd);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandlePTxnBtn([MarshalAs(UnmanagedType.LPStr)]string pTxnBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandleTxnBtn([MarshalAs(UnmanagedType.LPStr)]string TxnBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnFormResizeOnRibbonExpandCollapse(Boolean bIsMinimizedRibbon);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandlePaymentToolBarBtn([MarshalAs(UnmanagedType.LPStr)] string pToolBarBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandleSalesToolBarBtn([MarshalAs(UnmanagedType.LPStr)] string pToolBarBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnSuperMaxMode(Boolean bIsSuperMaxMode);

        /// <summary>
        /// A Boolean return uses the default 4-byte Win32 BOOL marshaling, so any nonzero native
        /// result reads as true.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern Boolean IsAccountantCopy();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern Boolean GetPrintCreditMemoStatus();

        /// <summary>
        /// For a string return the marshaler copies the native text and frees the native buffer
        /// with CoTaskMemFree, so the DLL must allocate the buffer that way.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetIPNEmail();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern Boolean GetHasAttachments();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern String GetIPDSearchTransURL();

        /// <summary>
        /// ulong is a 64-bit unsigned value, so the native parameter must also be 64 bits wide for
        /// the arguments to line up.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void TrackRibbonEvents(ulong code);
        
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern Boolean IsPrefQBMail();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void RibbonTabSelectionChanged();

        // report relates
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonButtonBar(ulong controlId);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonMenuMsg(ulong controlId);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonDateRange(ulong dateCrit);

        /// <summary>
        /// The date goes across as three separate integers rather than a managed DateTime, and they
        /// are passed unchecked, so the caller must supply a valid day, month and year.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonFromDate(int day, int month, int year);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonToDate(int day, int month, int year);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonShowColumns(ulong Axis);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportRibbonQuickControlBasis(ulong Axis);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnHandleReportQuickFilter([MarshalAs(UnmanagedType.LPStr)] string filterName);
    }

    // using Wpf2QBForms class as a client to the FeaturesBridge.DLL library
    public class Wpf2QBForms
    {
        /// <summary>
        /// Each wrapper below passes its arguments through unchanged. A missing DLL or entry point,
        /// or any other marshaling failure, surfaces as an exception in the caller, except in
        /// IsAccountantCopy.
        /// </summary>
        public void InvokeQBCmd(string qbCmd)
        {
            FormsFeaturesBridge.OnExecuteQBCommandQBFormNavBar(qbCmd);
        }

        /// <summary>
        /// The delayed and immediate command methods take the same string, and the only difference
        /// between them is which native entry point receives it.
        /// </summary>
        public void InvokeDelayedQBCmd(string qbCmd)
        {
            FormsFeaturesBridge.OnExecuteDelayedQBCommandQBFormNavBar(qbCmd);
        }

        public void InvokePropertyChanged(string value, string name)
        {
            FormsFeaturesBridge.OnExecutePropertyChangedQBFormNavBar(value, name);
        }

        public void InvokeMenuCmd(string menuCmd)
        {
            FormsFeaturesBridge.OnExecuteMenuAppMsgQBFormNavBar(menuCmd);
        }

        public void HandlePTxnBtn(string pTxnBtnName)
        {
            FormsFeaturesBridge.HandlePTxnBtn(pTxnBtnName);
        }

        public void HandleTxnBtn(string TxnBtnName)
        {
            FormsFeaturesBridge.HandleTxnBtn(TxnBtnName);
        }

        public void FrmResizeOnExpandCollapseRibbon(Boolean bIsMinimizedRibbon)
        {
            FormsFeaturesBridge.OnFormResizeOnRibbonExpandCollapse(bIsMinimizedRibbon);
        }

        public void SetSuperMaxMode(Boolean bIsSuperMaxMode)
        {
            FormsFeaturesBridge.OnSuperMaxMode(bIsSuperMaxMode);
        }

        public void HandlePaymentToolBarBtn(string pToolBarBtnName)
        {
            FormsFeaturesBridge.HandlePaymentToolBarBtn(pToolBarBtnName);
        }

        public void HandleSalesToolBarBtn(string pToolBarBtnName)
        {
            FormsFeaturesBridge.HandleSalesToolBarBtn(pToolBarBtnName);
        }

        /// <summary>
        /// A failure inside the call is caught, its full text is shown in a message box, and the
        /// method then returns false. Callers therefore cannot tell a failed call from a genuine
        /// false result.
        /// </summary>
        public Boolean IsAccountantCopy()
        {
            Boolean result = false;
            try
            {
                result = FormsFeaturesBridge.IsAccountantCopy();
            }
            catch (Exception e)
            {
                // MessageBox.Show blocks until the user dismisses the dialog, so this method
                // should run on a thread that can show UI.
                System.Windows.MessageBox.Show(e.ToString());
            }
            return result;
        }

        public string GetIPNEmail()
        {
            return FormsFeaturesBridge.GetIPNEmail();

        }

        /// <summary>
        /// The static members can be called without a Wpf2QBForms instance, which works because the
        /// class holds no fields.
        /// </summary>
        public static string GetIPDSearchTransURL()
        {
            return FormsFeaturesBridge.GetIPDSearchTransURL();
        }

        public static void RibbonTabSelectionChanged()
        {
            FormsFeaturesBridge.RibbonTabSelectionChanged();
        }

        // report relates
        public void HandleReportButtonBar(ulong controlId)
        {
            FormsFeaturesBridge.OnHandleReportRibbonButtonBar(controlId);
        }

        public void HandleReportMenuMsg(ulong controlId)
        {
            FormsFeaturesBridge.OnHandleReportRibbonMenuMsg(controlId);
        }

        /// <summary>
        /// dateCrit and the two axis values are forwarded as 64-bit codes that only the native side
        /// interprets.
        /// </summary>
        public void HandleReportDateRange(ulong dateCrit)
        {
            FormsFeaturesBridge.OnHandleReportRibbonDateRange(dateCrit);
        }

        public void HandleReportFromDate(int day, int month, int year)
        {
            FormsFeaturesBridge.OnHandleReportRibbonFromDate(day, month, year);
        }

        public void HandleReportToDate(int day, int month, int year)
        {
            FormsFeaturesBridge.OnHandleReportRibbonToDate(day, month, year);
        }

        public void HandleReportShowColumns(ulong axis)
        {
            FormsFeaturesBridge.OnHandleReportRibbonShowColumns(axis);
        }

        public void HandleReportQuickControlBasis(ulong axis)
        {
            FormsFeaturesBridge.OnHandleReportRibbonQuickControlBasis(axis);
        }

        public void HandleReportQuickFilter(string filterName)
        {
            FormsFeaturesBridge.OnHandleReportQuickFilter(filterName);
        }
    }
}
