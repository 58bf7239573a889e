// Stand-in for QuickBooks' shared managed library ManagedCommon, which can't be had here.
// It holds only the members that QBFormNavBar calls.
using System.Diagnostics;
using System.Windows;

namespace ManagedCommon.Utils.Tracing
{
    public static class TraceMessage
    {
        /// <summary>
        /// Writes an error message to the trace listeners
        /// </summary>
        public static void Error(string message)
        {
            Trace.TraceError(message);
        }
    }
}

namespace ManagedCommon.Utils
{
    public static class VisualTreeHelperEx
    {
        /// <summary>
        /// Returns the rectangle of the given size at the element's top left corner, in screen coordinates
        /// </summary>
        public static Rect GetControlRectInScreenCoordinates(UIElement element, double width, double height)
        {
            Point topLeft = element.PointToScreen(new Point(0, 0));
            return new Rect(topLeft.X, topLeft.Y, width, height);
        }
    }
}
