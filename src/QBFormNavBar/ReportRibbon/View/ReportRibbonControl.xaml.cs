/*
 * Two view pieces for the report ribbon: a user control that takes a RibbonHostViewModel as its
 * DataContext, and a RibbonTab subclass that builds each item's container from a DataTemplate. The
 * tab looks up a template by the item's runtime type, applies it, and returns the first
 * RibbonGroup found in the result. It depends on the items control calling
 * IsItemItsOwnContainerOverride and then GetContainerForItemOverride for the same item, because
 * the item passes between them through a field.
 */
using QBFormNavBar.ReportRibbon.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System;
using ManagedCommon.Utils;
using QBFormNavBar.ViewModel.Report;
using System.Windows.Controls.Ribbon;

namespace QBFormNavBar.ReportRibbon.View
{
    /// <summary>
    /// Interaction logic for ReportRibbonControl.xaml
    /// </summary>
    public partial class ReportRibbonControl : UserControl
    {
        
        public ReportRibbonControl()
        {
            InitializeComponent();
        }

        public void SetDataContext(RibbonHostViewModel viewModel)
        {
            this.DataContext = viewModel;
        }
    }

    public class RibbonContextTab : RibbonTab
    {
        /// <summary>
        /// Set by IsItemItsOwnContainerOverride and read by GetContainerForItemOverride, so it is
        /// only meaningful between those two calls for one item.
        /// </summary>
        private object m_Item;

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            m_Item = item;
            return base.IsItemItsOwnContainerOverride(item);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            ContentPresenter presenter = new ContentPresenter();
            presenter.Content = m_Item;
            // Same key an implicit DataTemplate for that type gets; if none is found,
            // ContentTemplate is null and the search below finds nothing.
            DataTemplateKey key = new DataTemplateKey(m_Item.GetType());
            presenter.ContentTemplate = this.TryFindResource(key) as DataTemplate;
            // Builds the visual tree now, so FindChild has children to walk before the presenter
            // is ever displayed.
            presenter.ApplyTemplate();

            var container = FindChild(presenter, typeof(RibbonGroup));

            if (container != null)
                return container;
            // Used when the template is missing or holds no RibbonGroup.
            return base.GetContainerForItemOverride();
        }

        /// <summary>
        /// Depth-first search that returns the first descendant whose type equals childType
        /// exactly; subclasses do not match, and a null or childless start gives null.
        /// </summary>
        public DependencyObject FindChild(DependencyObject o, Type childType)
        {
            DependencyObject foundChild = null;
            if (o != null)
            {
                int ChildNumber = VisualTreeHelper.GetChildrenCount(o);
                for (int i = 0; i < ChildNumber; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(o, i);
                    // if the type of the object we're looking at doesn't match the member type we need, use recursion to drill down into this chil until we have a match
                    if (child.GetType() != childType)
                    {
                        foundChild = FindChild(child, childType);
                        if (foundChild != null)
                            break;
                    }
                    else
                    {
                        foundChild = child;

                        break;
                    }
                }
            }
            return foundChild;
        }
    }
}
