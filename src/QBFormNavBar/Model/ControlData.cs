/*
 * Holds the bindable state of each ribbon control and turns a click into one call on a Wpf2QBForms
 * bridge. Every property setter stores its value and raises PropertyChanged with the property's
 * name, so a bound view refreshes. CheckBoxData.IsChecked is the exception: it raises only when
 * the value changes. The constructor wires Command to SendToHost. SendToHost reads Connect2Bridge,
 * TrackId, Type and CommandArgument at click time, so values set after construction, by object
 * initializers or later code, decide what a click does. Subclasses add view state, and
 * SearchButtonData changes the argument that is sent.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// What a click on a control sends to QuickBooks
    /// </summary>
    public enum ControlType
    {
        /// <summary>
        /// SendToHost passes CommandArgument to InvokeQBCmd for this value, and sends DelayedQBCmd
        /// and MenuCmd to InvokeDelayedQBCmd and InvokeMenuCmd in the same way.
        /// </summary>
        QBCmd,
        DelayedQBCmd,
        MenuCmd,
        PTxnBtn,
        /// <summary>
        /// Sends "1" or "0" together with CommandArgument through InvokePropertyChanged.
        /// </summary>
        ChkBox,
        /// <summary>
        /// Sends CommandArgument as a menu command only when IsAccountantCopy returns false;
        /// otherwise the click sends nothing.
        /// </summary>
        ActChk,
        /// <summary>
        /// Has no case in SendToHost, so a click on such a control reports its track id, if it has
        /// one, and sends nothing.
        /// </summary>
        Text
    }

    /// <summary>
    /// The data a ribbon control shows, and the command that sends its click to QuickBooks
    /// </summary>
    public class ControlData : INotifyPropertyChanged
    {
        private string _label;
        private Uri _largeImage;
        private Uri _smallImage;
        private string _toolTipTitle;
        private string _toolTipDescription;
        /// <summary>
        /// Controls start visible and enabled; initializers that want a hidden control must set
        /// Visibility to Collapsed.
        /// </summary>
        private Visibility _visibility = Visibility.Visible;
        private bool _isEnabled = true;
        private ControlType _type;
        private string _cmdValue;
        private Wpf2QBForms _connect2Bridge;
        /// <summary>
        /// Zero means the click is not reported to FormsFeaturesBridge.TrackRibbonEvents; any other
        /// value is reported before the command is sent.
        /// </summary>
        private uint _trackId;

        public event PropertyChangedEventHandler PropertyChanged;

        public ControlData()
        {
            // The lambda ignores the command parameter and calls SendToHost on this instance, so
            // each control's command acts on that control's current state.
            Command = new RelayCommand(parameter => SendToHost());
        }

        public string Label
        {
            get { return _label; }
            set { _label = value; OnPropertyChanged(new PropertyChangedEventArgs("Label")); }
        }

        public Uri LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; OnPropertyChanged(new PropertyChangedEventArgs("LargeImage")); }
        }

        public Uri SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; OnPropertyChanged(new PropertyChangedEventArgs("SmallImage")); }
        }

        public string ToolTipTitle
        {
            get { return _toolTipTitle; }
            set { _toolTipTitle = value; OnPropertyChanged(new PropertyChangedEventArgs("ToolTipTitle")); }
        }

        public string ToolTipDescription
        {
            get { return _toolTipDescription; }
            set { _toolTipDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("ToolTipDescription")); }
        }

        public Visibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; OnPropertyChanged(new PropertyChangedEventArgs("Visibility")); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("IsEnabled")); }
        }

        public ControlType Type
        {
            get { return _type; }
            set { _type = value; OnPropertyChanged(new PropertyChangedEventArgs("Type")); }
        }

        public string CmdValue
        {
            get { return _cmdValue; }
            set { _cmdValue = value; OnPropertyChanged(new PropertyChangedEventArgs("CmdValue")); }
        }

        public Wpf2QBForms Connect2Bridge
        {
            get { return _connect2Bridge; }
            set { _connect2Bridge = value; OnPropertyChanged(new PropertyChangedEventArgs("Connect2Bridge")); }
        }

        public uint TrackId
        {
            get { return _trackId; }
            set { _trackId = value; OnPropertyChanged(new PropertyChangedEventArgs("TrackId")); }
        }

        /// <summary>
        /// The command the view binds: sends the click to QuickBooks
        /// </summary>
        public ICommand Command { get; }

        /// <summary>
        /// The value sent to QuickBooks with the click
        /// </summary>
        protected virtual string CommandArgument
        {
            // By default the argument is CmdValue unchanged; SearchButtonData overrides this to
            // append its search text.
            get { return CmdValue; }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The null-conditional call lets setters run before any view has subscribed, for
            // example inside object initializers.
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Sends the click to QuickBooks as the control's type says, reporting its track id first
        /// </summary>
        private void SendToHost()
        {
            // Without a bridge the click is dropped entirely, before any tracking.
            if (Connect2Bridge == null)
                return;
            // Tracking runs before the switch, so it still happens when the chosen case then sends
            // nothing, as for Text, or for ActChk on an accountant's copy.
            if (TrackId != 0)
                FormsFeaturesBridge.TrackRibbonEvents(TrackId);
            switch (Type)
            {
                case ControlType.QBCmd:
                    Connect2Bridge.InvokeQBCmd(CommandArgument);
                    break;
                case ControlType.DelayedQBCmd:
                    Connect2Bridge.InvokeDelayedQBCmd(CommandArgument);
                    break;
                case ControlType.MenuCmd:
                    Connect2Bridge.InvokeMenuCmd(CommandArgument);
                    break;
                case ControlType.PTxnBtn:
                    Connect2Bridge.HandlePTxnBtn(CommandArgument);
                    break;
                case ControlType.ChkBox:
                    // Only CheckBoxData carries the checked state read here; MenuItemData has its
                    // own IsChecked, which this cast does not see, so any other class with this
                    // type sends "0".
                    CheckBoxData checkBox = this as CheckBoxData;
                    Connect2Bridge.InvokePropertyChanged(checkBox != null && checkBox.IsChecked ? "1" : "0", CommandArgument);
                    break;
                case ControlType.ActChk:
                    if (!Connect2Bridge.IsAccountantCopy())
                        Connect2Bridge.InvokeMenuCmd(CommandArgument);
                    break;
            }
        }
    }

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
                // Assigning the same value raises no event, unlike the other setters, which notify
                // on every assignment.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }
    }

    /// <summary>
    /// Adds menu-item view state; its IsChecked is separate from CheckBoxData.IsChecked and is not
    /// read when a click is sent.
    /// </summary>
    public class MenuItemData : ButtonData
    {
        private string _header;
        private bool _isCheckable;
        private bool _isChecked;

        public string Header
        {
            get { return _header; }
            set { _header = value; OnPropertyChanged(new PropertyChangedEventArgs("Header")); }
        }

        public bool IsCheckable
        {
            get { return _isCheckable; }
            set { _isCheckable = value; OnPropertyChanged(new PropertyChangedEventArgs("IsCheckable")); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged(new PropertyChangedEventArgs("IsChecked")); }
        }
    }

    /// <summary>
    /// The Attach button
    /// </summary>
    public class BadgedButtonData : ButtonData
    {
    }

    /// <summary>
    /// The Search button: its click sends the command followed by the text to search for
    /// </summary>
    public class SearchButtonData : ButtonData
    {
        private string _searchText = string.Empty;

        public string SearchText
        {
            get { return _searchText; }
            set { _searchText = value; OnPropertyChanged(new PropertyChangedEventArgs("SearchText")); }
        }

        protected override string CommandArgument
        {
            // C# treats a null string as empty in concatenation. For example, CmdValue "cmd:" with
            // SearchText "smith" gives "cmd:smith", and with the default empty SearchText the
            // argument equals CmdValue.
            get { return CmdValue + SearchText; }
        }
    }
}
