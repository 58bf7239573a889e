using System.Collections.Generic;
using System.Xml.Serialization;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// The IPD data QuickBooks pushes to a ribbon: how each button named by its key looks and what it does
    /// </summary>
    [XmlRoot("IPDDATA")]
    public class IPDDATA
    {
        /// <summary>
        /// The initializer keeps the list non-null when the ButtonContexts element is absent, so
        /// the update loop finds no entries.
        /// </summary>
        [XmlArray("ButtonContexts")]
        [XmlArrayItem("ButtonContext")]
        public List<ButtonContext> ButtonContexts { get; set; } = new List<ButtonContext>();
    }

    public class ButtonContext
    {
        public string Key { get; set; }
        public string ButtonVisibility { get; set; }
        public string LabelText { get; set; }
        public string Action { get; set; }
        public string ImagePath { get; set; }
        public string ToolTip { get; set; }
    }
}
