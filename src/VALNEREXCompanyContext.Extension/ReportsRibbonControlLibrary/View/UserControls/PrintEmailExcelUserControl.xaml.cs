using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;

using QBFormNavBar.ViewModel.Report;
using QBFormNavBar.ReportRibbon.ViewModel;
using QBFormNavBar.UIControls.Frames.Today;

namespace QBFormNavBar.ReportRibbon.View.UserControls
{
    public partial class PrintEmailExcelUserControl : UserControl
    {
        public PrintEmailExcelUserControl()
        {
            InitializeComponent();
        }
    }
}
