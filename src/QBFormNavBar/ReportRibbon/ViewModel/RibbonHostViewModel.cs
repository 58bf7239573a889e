using System.Collections.Generic;
using QBFormNavBar.Model;
using QBFormNavBar.ViewModel.Report;

namespace QBFormNavBar.ReportRibbon.ViewModel
{
    /// <summary>
    /// The report ribbon's view model: the groups its tab shows, each sending its clicks to QuickBooks
    /// </summary>
    public class RibbonHostViewModel
    {
        public RibbonHostViewModel()
        {
            // A single Wpf2QBForms instance is shared by all five group view models.
            Wpf2QBForms host = new Wpf2QBForms();
            // Items are typed as object so that each one is matched to its DataTemplate by runtime
            // type.
            Groups = new List<object>
            {
                new PrintEmailExcelViewModel(host),
                new DateRangeViewModel(host),
                new DateFilterGroupViewModel(host),
                new RevertAndSaveCommentsViewModel(host),
                new SaveSectionsViewModel(host)
            };
        }

        public List<object> Groups { get; }
    }
}
