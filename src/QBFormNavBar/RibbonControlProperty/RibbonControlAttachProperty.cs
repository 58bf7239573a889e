/*
 * Attached bool property that hooks a Ribbon's SelectionChanged event. Setting it to true
 * subscribes a handler that calls Wpf2QBForms.RibbonTabSelectionChanged, and setting it to false
 * removes that handler. Elements that are not a Ribbon are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Windows.Controls.Ribbon;
using QBFormNavBar.Model;

namespace QBFormNavBar.RibbonControlProperty
{
    public static class RibbonControlAttachProperty
    {
        /// <summary>
        /// The registered name matches the Get/SetRibbonTabSelectionChange accessors, which XAML
        /// needs to resolve the attached property; the default of false means no handler is
        /// attached until true is set.
        /// </summary>
        public static readonly DependencyProperty RibbonControlTabChangeProperty =
            DependencyProperty.RegisterAttached("RibbonTabSelectionChange",
                typeof(bool), typeof(RibbonControlAttachProperty),
                new FrameworkPropertyMetadata(false,
                    new PropertyChangedCallback(OnRibbonTabSelectionChanged)));


        public static bool GetRibbonTabSelectionChange(DependencyObject d)
        {
            return (bool)d.GetValue(RibbonControlTabChangeProperty);
        }

        public static void SetRibbonTabSelectionChange(DependencyObject d, bool value)
        {
            d.SetValue(RibbonControlTabChangeProperty, value);
        }

        private static void OnRibbonTabSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Ribbon obj = d as Ribbon;
            if (obj == null)
                return;
            if (!(e.NewValue is bool))
                return;
            // The callback runs only when the value changes, so setting true twice subscribes
            // once.
            if ((bool)e.NewValue)
            {
                obj.SelectionChanged += OnSelectionChanged;
            }
            else
            {
                obj.SelectionChanged -= OnSelectionChanged;
            }
        }

        private static void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            Ribbon rb = sender as Ribbon;
            // Selection changes on the ribbon named "ESTRibbon" are never forwarded.
            if (rb.Name == "ESTRibbon")
                return;

            // Requiring IsLoaded skips selection changes raised while the ribbon is still loading.
            if (rb != null && rb.IsLoaded)
            {
                Wpf2QBForms.RibbonTabSelectionChanged();
            }
        }
    }
}
