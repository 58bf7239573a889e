using System;
using System.Windows.Input;
using QBFormNavBar.Model;

namespace QBFormNavBar.ViewModel.Report
{
    /// <summary>
    /// The values the report ribbon sends to QuickBooks
    /// </summary>
    public static class ReportRibbonConstants
    {
        // control ids
        public const ulong PrintButton = 1;
        public const ulong EmailButton = 2;
        public const ulong ExcelButton = 3;
        public const ulong RevertButton = 4;
        public const ulong SaveCommentsButton = 5;
        public const ulong SaveSectionsMenuItem = 6;

        // date ranges
        public const ulong DateRangeAll = 0;
        /// <summary>
        /// These values overlap the axis and basis values below, so a number means something only
        /// with the command that sends it.
        /// </summary>
        public const ulong DateRangeToday = 1;
        public const ulong DateRangeThisWeek = 2;
        public const ulong DateRangeThisMonth = 3;
        public const ulong DateRangeThisQuarter = 4;
        public const ulong DateRangeThisYear = 5;
        public const ulong DateRangeLastMonth = 6;
        public const ulong DateRangeLastYear = 7;

        // column axes
        public const ulong AxisTotalOnly = 0;
        public const ulong AxisWeek = 1;
        public const ulong AxisMonth = 2;
        public const ulong AxisQuarter = 3;
        public const ulong AxisYear = 4;

        // report basis axes
        public const ulong AxisAccrual = 0;
        public const ulong AxisCash = 1;
    }

    /// <summary>
    /// Print, e-mail and Excel: each button sends its id
    /// </summary>
    public class PrintEmailExcelViewModel
    {
        public PrintEmailExcelViewModel(Wpf2QBForms host)
        {
            // The cast unboxes, so the parameter must be a boxed ulong; an int or string throws
            // InvalidCastException and null throws NullReferenceException when the command runs.
            ButtonBarCommand = new RelayCommand(id => host.HandleReportButtonBar((ulong)id));
        }

        public ICommand ButtonBarCommand { get; }
    }

    /// <summary>
    /// Date range: the chosen range, and the from and to dates
    /// </summary>
    public class DateRangeViewModel
    {
        private readonly Wpf2QBForms _host;
        private DateTime? _fromDate;
        private DateTime? _toDate;

        public DateRangeViewModel(Wpf2QBForms host)
        {
            _host = host;
            DateRangeCommand = new RelayCommand(range => host.HandleReportDateRange((ulong)range));
        }

        public ICommand DateRangeCommand { get; }

        public DateTime? FromDate
        {
            get { return _fromDate; }
            set
            {
                // Stored before the host call, so the getter shows the new value even if the host
                // throws.
                _fromDate = value;
                // A null date is stored but never sent, so the host keeps its last date; only day,
                // month and year go, and the time of day is dropped.
                if (value.HasValue)
                    _host.HandleReportFromDate(value.Value.Day, value.Value.Month, value.Value.Year);
            }
        }

        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                _toDate = value;
                if (value.HasValue)
                    _host.HandleReportToDate(value.Value.Day, value.Value.Month, value.Value.Year);
            }
        }
    }

    /// <summary>
    /// Date filter: the quick filter by name, the shown columns and the report basis
    /// </summary>
    public class DateFilterGroupViewModel
    {
        public DateFilterGroupViewModel(Wpf2QBForms host)
        {
            // The parameter is ignored; FilterName is read when the command runs, so it must be
            // set first.
            QuickFilterCommand = new RelayCommand(parameter => host.HandleReportQuickFilter(FilterName));
            ShowColumnsCommand = new RelayCommand(axis => host.HandleReportShowColumns((ulong)axis));
            BasisCommand = new RelayCommand(axis => host.HandleReportQuickControlBasis((ulong)axis));
        }

        public string FilterName { get; set; }

        public ICommand QuickFilterCommand { get; }

        public ICommand ShowColumnsCommand { get; }

        public ICommand BasisCommand { get; }
    }

    /// <summary>
    /// Revert and save comments: each button sends its id
    /// </summary>
    public class RevertAndSaveCommentsViewModel
    {
        public RevertAndSaveCommentsViewModel(Wpf2QBForms host)
        {
            // Shares the host's button bar handler with print, e-mail and Excel, so ids across
            // both groups must stay distinct.
            ButtonBarCommand = new RelayCommand(id => host.HandleReportButtonBar((ulong)id));
        }

        public ICommand ButtonBarCommand { get; }
    }

    /// <summary>
    /// Save sections: each menu item sends its id
    /// </summary>
    public class SaveSectionsViewModel
    {
        public SaveSectionsViewModel(Wpf2QBForms host)
        {
            MenuCommand = new RelayCommand(id => host.HandleReportMenuMsg((ulong)id));
        }

        public ICommand MenuCommand { get; }
    }
}
