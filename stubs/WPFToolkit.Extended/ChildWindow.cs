/*
 * Stand-in for the Extended WPF Toolkit's ChildWindow, which no package registry here serves. It
 * holds only what this program uses: a content control laid over the page, hidden until Show()
 * and hidden again by Close().
 */
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public enum WindowStartupLocation
    {
        Center,
        CenterScreen
    }

    public class ChildWindow : ContentControl
    {
        public ChildWindow()
        {
            Visibility = Visibility.Collapsed;
        }

        public WindowStartupLocation WindowStartupLocation { get; set; }

        public void Show()
        {
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
            Visibility = Visibility.Visible;
        }

        public void Close()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
