/*
 * Code-behind for the revert and save comments control; the constructor loads its XAML through
 * InitializeComponent and holds no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;

using QBFormNavBar.ViewModel.Report;
using QBFormNavBar.ReportRibbon.ViewModel;

namespace QBFormNavBar.ReportRibbon.View.UserControls
{
    public partial class RevertAndSaveCommentsUserControl : UserControl
    {
        public RevertAndSaveCommentsUserControl()
        {
            InitializeComponent();
        }
    }
}
