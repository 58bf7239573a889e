using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QBFormNavBar.Model
{
    public class ButtonData : ControlData
    {
    }

    public class CheckBoxData : ControlData
    {
        private bool _isChecked;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }

            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }
    }
}
