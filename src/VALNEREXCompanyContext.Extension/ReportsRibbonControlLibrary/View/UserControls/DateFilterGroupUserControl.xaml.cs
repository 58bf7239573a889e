using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;

using QBFormNavBar.ViewModel.Report;
using QBFormNavBar.ReportRibbon.ViewModel;
using QBFormNavBar.UIControls.Frames.Today;
using Microsoft.Win32;

namespace QBFormNavBar.ReportRibbon.View.UserControls
{
    public partial class DateFilterGroupUserControl : UserControl
    {
        public DateFilterGroupUserControl()
        {
            InitializeComponent();
        }
    }
}
