using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;

using QBFormNavBar.ViewModel.Report;
using QBFormNavBar.ReportRibbon.ViewModel;
using QBFormNavBar.UIControls.Frames.Today;
using QBFormNavBar.ReportRibbon;

namespace QBFormNavBar.ReportRibbon.View.UserControls
{
    public partial class SaveSectionsUserControl : UserControl
    {
        public SaveSectionsUserControl()
        {
            InitializeComponent();
        }
    }
}
