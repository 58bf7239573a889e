/*
 * Stand-in for QuickBooks' FeaturesBridge.DLL, the host side of the ribbon.
 *
 * QuickBooks itself is not rebuilt: this plain stand-in exports every function that
 * FormsFeaturesBridge (src/QBFormNavBar/Model/Wpf2QBForms.cs) declares and prints each
 * call with its arguments on standard output, so a click shows what reached the host.
 * Its answers are plain: 0 or false (not an accountant's copy, no attachments), and
 * strings allocated the way the marshaller frees them.
 *
 * Windows: cl /LD FeaturesBridge.c ole32.lib /Fe:FeaturesBridge.dll
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#include <windows.h>
#include <objbase.h>
#define BRIDGE __declspec(dllexport)
#define CALLCONV __stdcall
/* CharSet.Auto marshals strings as UTF-16 on Windows */
typedef const wchar_t *AUTOSTR;
#define AUTOFMT "%ls"
#define ALLOC_STRING CoTaskMemAlloc
#else
#define BRIDGE __attribute__((visibility("default")))
#define CALLCONV
typedef const char *AUTOSTR;
#define AUTOFMT "%s"
#define ALLOC_STRING malloc
#endif

typedef int BOOLEAN32; /* a marshalled Boolean is 4 bytes */

/* prints one call with its arguments */
static void say(const char *function, const char *format, ...)
{
    va_list args;
    printf("FeaturesBridge: %s(", function);
    va_start(args, format);
    vprintf(format, args);
    va_end(args);
    printf(")\n");
    fflush(stdout);
}

/* a copy of text in memory the marshaller frees */
static char *marshalled_string(const char *text)
{
    char *copy = (char *)ALLOC_STRING(strlen(text) + 1);
    if (copy != NULL)
        strcpy(copy, text);
    return copy;
}

BRIDGE int CALLCONV GetQBDataPrivateProfileInt(AUTOSTR keySection, AUTOSTR keyName)
{
    say("GetQBDataPrivateProfileInt", AUTOFMT ", " AUTOFMT, keySection, keyName);
    return 0;
}

BRIDGE void CALLCONV OnExecuteQBCommandQBFormNavBar(const char *cmd)
{
    say("OnExecuteQBCommandQBFormNavBar", "%s", cmd);
}

BRIDGE void CALLCONV OnExecuteDelayedQBCommandQBFormNavBar(const char *cmd)
{
    say("OnExecuteDelayedQBCommandQBFormNavBar", "%s", cmd);
}

BRIDGE void CALLCONV OnExecutePropertyChangedQBFormNavBar(const char *propertyValue, const char *propertyName)
{
    say("OnExecutePropertyChangedQBFormNavBar", "%s, %s", propertyValue, propertyName);
}

BRIDGE void CALLCONV OnExecuteMenuAppMsgQBFormNavBar(const char *cmd)
{
    say("OnExecuteMenuAppMsgQBFormNavBar", "%s", cmd);
}

BRIDGE void CALLCONV HandlePTxnBtn(const char *pTxnBtnName)
{
    say("HandlePTxnBtn", "%s", pTxnBtnName);
}

BRIDGE void CALLCONV HandleTxnBtn(const char *txnBtnName)
{
    say("HandleTxnBtn", "%s", txnBtnName);
}

BRIDGE void CALLCONV OnFormResizeOnRibbonExpandCollapse(BOOLEAN32 isMinimizedRibbon)
{
    say("OnFormResizeOnRibbonExpandCollapse", "%d", isMinimizedRibbon);
}

BRIDGE void CALLCONV HandlePaymentToolBarBtn(const char *toolBarBtnName)
{
    say("HandlePaymentToolBarBtn", "%s", toolBarBtnName);
}

BRIDGE void CALLCONV HandleSalesToolBarBtn(const char *toolBarBtnName)
{
    say("HandleSalesToolBarBtn", "%s", toolBarBtnName);
}

BRIDGE void CALLCONV OnSuperMaxMode(BOOLEAN32 isSuperMaxMode)
{
    say("OnSuperMaxMode", "%d", isSuperMaxMode);
}

BRIDGE BOOLEAN32 CALLCONV IsAccountantCopy(void)
{
    say("IsAccountantCopy", "");
    return 0;
}

BRIDGE BOOLEAN32 CALLCONV GetPrintCreditMemoStatus(void)
{
    say("GetPrintCreditMemoStatus", "");
    return 0;
}

BRIDGE char *CALLCONV GetIPNEmail(void)
{
    say("GetIPNEmail", "");
    return marshalled_string("");
}

BRIDGE BOOLEAN32 CALLCONV GetHasAttachments(void)
{
    say("GetHasAttachments", "");
    return 0;
}

BRIDGE char *CALLCONV GetIPDSearchTransURL(void)
{
    say("GetIPDSearchTransURL", "");
    return marshalled_string("qbw:ipd_search_transactions");
}

BRIDGE void CALLCONV TrackRibbonEvents(unsigned long long code)
{
    say("TrackRibbonEvents", "%llu", code);
}

BRIDGE BOOLEAN32 CALLCONV IsPrefQBMail(void)
{
    say("IsPrefQBMail", "");
    return 0;
}

BRIDGE void CALLCONV RibbonTabSelectionChanged(void)
{
    say("RibbonTabSelectionChanged", "");
}

BRIDGE void CALLCONV OnHandleReportRibbonButtonBar(unsigned long long controlId)
{
    say("OnHandleReportRibbonButtonBar", "%llu", controlId);
}

BRIDGE void CALLCONV OnHandleReportRibbonMenuMsg(unsigned long long controlId)
{
    say("OnHandleReportRibbonMenuMsg", "%llu", controlId);
}

BRIDGE void CALLCONV OnHandleReportRibbonDateRange(unsigned long long dateCrit)
{
    say("OnHandleReportRibbonDateRange", "%llu", dateCrit);
}

BRIDGE void CALLCONV OnHandleReportRibbonFromDate(int day, int month, int year)
{
    say("OnHandleReportRibbonFromDate", "%d, %d, %d", day, month, year);
}

BRIDGE void CALLCONV OnHandleReportRibbonToDate(int day, int month, int year)
{
    say("OnHandleReportRibbonToDate", "%d, %d, %d", day, month, year);
}

BRIDGE void CALLCONV OnHandleReportRibbonShowColumns(unsigned long long axis)
{
    say("OnHandleReportRibbonShowColumns", "%llu", axis);
}

BRIDGE void CALLCONV OnHandleReportRibbonQuickControlBasis(unsigned long long axis)
{
    say("OnHandleReportRibbonQuickControlBasis", "%llu", axis);
}

BRIDGE void CALLCONV OnHandleReportQuickFilter(const char *filterName)
{
    say("OnHandleReportQuickFilter", "%s", filterName);
}
