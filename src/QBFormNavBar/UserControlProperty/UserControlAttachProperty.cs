/*
 * Attached bool property that measures, in screen coordinates, the element that a first-time-use
 * prompt should point at. When it becomes true on a UserControl, the callback reads FtuId from the
 * QBFormNavBarVMBase DataContext, finds the matching named element and writes its rectangle to
 * FTURect. The email and e-invoice IDs measure EmailMenuButton, the receive-payment ID measures
 * RecvPmtMenuButton, and the search ID measures only the header strip of SearchTab. The callback
 * fires only when the value changes, so measuring again needs the property set to false and then
 * back to true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using ManagedCommon.Utils;
using QBFormNavBar;
using QBFormNavBar.ViewModel;

namespace QBFormNavBar.UserControlProperty
{
    public static class UserControlAttachProperty
    {
        /// <summary>
        /// Compared against the view model's FtuId to choose which named element is measured; any
        /// other ID leaves FTURect empty.
        /// </summary>
        private static int FTU_EMAILMENU_ID = 1058;
        private static int FTU_PAYMENTS_ONBOARDING_EINVOICE_BUBBLE_ID = 1111;
        private static int FTU_RECVPMTMENU_ID = 1062;
        private static int FTU_SEARCH_ID = 1079;

        public static readonly DependencyProperty FtuAttachProperty =
            DependencyProperty.RegisterAttached(
                "FtuAttach",
                typeof(bool),
                typeof(UserControlAttachProperty),
                new FrameworkPropertyMetadata(
                    false,
                    new PropertyChangedCallback(OnFtuAttach)));

        public static bool GetFtuAttach(DependencyObject d)
        {
            return (bool)d.GetValue(FtuAttachProperty);
        }

        public static void SetFtuAttach(DependencyObject d, bool value)
        {
            d.SetValue(FtuAttachProperty, value);
        }

        /// <summary>
        /// Converts the tab's top-left to screen coordinates, shifts X by TabHeaderLeft and places
        /// a fixed 20-unit-high strip just above the tab's top edge. For example, an origin at
        /// (100, 200) with header left 10 and right 70 gives (110, 180, 60, 20). A null tab returns
        /// an all-zero Rect.
        /// </summary>
        public static System.Windows.Rect GetRibbonTabHeaderRect(RibbonTab vObj)
        {
            System.Windows.Rect rect = new System.Windows.Rect();
            if (vObj != null)
            {
                System.Windows.Point ptTopLeft = new System.Windows.Point(0, 0);
                ptTopLeft = vObj.PointToScreen(ptTopLeft);
                rect.X = ptTopLeft.X + vObj.TabHeaderLeft;
                rect.Y = ptTopLeft.Y - 20;
                rect.Width = vObj.TabHeaderRight - vObj.TabHeaderLeft;
                rect.Height = 20;
            }

            return rect;
        }

        private static void OnFtuAttach(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UserControl obj = d as UserControl;
            if (obj == null)
                return;
            if (!(e.NewValue is bool))
                return;
            if ((bool)e.NewValue)
            {
                QBFormNavBarVMBase vm = obj.DataContext as QBFormNavBarVMBase;
                // Reset first so that an unmatched FtuId or a missing or hidden element leaves an
                // empty rect rather than an earlier one.
                vm.FTURect = new System.Windows.Rect(0, 0, 0, 0);
                if (vm.FtuId == FTU_EMAILMENU_ID || vm.FtuId == FTU_PAYMENTS_ONBOARDING_EINVOICE_BUBBLE_ID)
                {
                    // FindName searches the control's XAML namescope, and the as-cast yields null
                    // if the named element has another type.
                    RibbonSplitButton splitButton = obj.FindName("EmailMenuButton") as RibbonSplitButton;
                    if (splitButton != null && splitButton.IsVisible)
                    {
                        vm.FTURect = VisualTreeHelperEx.GetControlRectInScreenCoordinates(
                                splitButton,
                                splitButton.ActualWidth,
                                splitButton.ActualHeight);
                    }
                    // Returns even when the button is absent, so no later FtuId branch runs.
                    return;
                }

                if (vm.FtuId == FTU_RECVPMTMENU_ID)
                {
                    RibbonButton btn = obj.FindName("RecvPmtMenuButton") as RibbonButton;
                    if (btn != null && btn.IsVisible)
                    {
                        vm.FTURect = VisualTreeHelperEx.GetControlRectInScreenCoordinates(
                                btn,
                                btn.ActualWidth,
                                btn.ActualHeight);
                    }
                    return;
                }

                if (vm.FtuId == FTU_SEARCH_ID)
                {
                    RibbonTab searchTab = obj.FindName("SearchTab")as RibbonTab;
                    // The visibility check also ensures the tab is shown, since PointToScreen
                    // needs an element that is part of a displayed tree.
                    if (searchTab != null && searchTab.IsVisible)
                    {
                        vm.FTURect = GetRibbonTabHeaderRect(searchTab);
                    }
                }
            }
        }
    }
}
