/*
 * Main window that fades in from transparent over 1.6 seconds when created and shows the name of
 * each released key in a label. Clicking the start button opens a new LoginAdd control inside an
 * embedded child window. The child window is sized from the control, or defaults to 360 by 400
 * when the control has no explicit size.
 */
using EZMemoLib;
using Microsoft.Win32;
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace Remember.WPF.Views
{
    public partial class MainPlayer : Window
    {
        readonly DoubleAnimation animFadeIn = new DoubleAnimation();
        readonly DoubleAnimation animFadeOut = new DoubleAnimation();
        public MainPlayer()
        {
            this.InitializeComponent();

            animFadeIn = new DoubleAnimation();
            animFadeIn.From = 0;
            animFadeIn.To = 1;
            animFadeIn.Duration = new Duration(TimeSpan.FromMilliseconds(1600));
            this.BeginAnimation(OpacityProperty, animFadeIn);

            animFadeOut = new DoubleAnimation();
            animFadeOut.From = 1;
            animFadeOut.To = 0;
            animFadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(500));
        }

        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Marking the key handled stops later handlers on the route from processing it, unless
            // they registered for handled events.
            e.Handled = true;

            // Shows the enum name of the key, e.g. "Return" for the Enter key.
            lblKeyInformation.Content = e.Key.ToString();

            switch (e.Key)
            {
                case System.Windows.Input.Key.Escape:
                    break;

                case System.Windows.Input.Key.Return:
                    break;

                case System.Windows.Input.Key.Right:
                    break;

                case System.Windows.Input.Key.Left:
                    break;

                case System.Windows.Input.Key.Down:
                    break;
                case System.Windows.Input.Key.Up:
                    break;
                case System.Windows.Input.Key.Space:
                    break;
                case System.Windows.Input.Key.PageUp:
                    break;
                case System.Windows.Input.Key.PageDown:
                    break;
                case System.Windows.Input.Key.End:
                    break;
                case System.Windows.Input.Key.Home:
                    break;
                default:
                    break;
            }
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // A new LoginAdd is created on every click and replaces whatever content the child
            // window held.
            LoginAdd loginAdd = new LoginAdd();
            childWindow.Content = loginAdd;
            childWindow.WindowStartupLocation = Microsoft.Windows.Controls.WindowStartupLocation.Center;
            // The 360 by 400 defaults stay when the control has no explicit size: an unset Width
            // or Height is NaN, which fails the > 0 tests below.
            childWindow.Width = 360;
            childWindow.Height = 400;
            if (loginAdd.Height > 0)
            {
                // Adds 40 to the control's height, e.g. a control 300 high gives a window 340
                // high; the width is used as is.
                childWindow.Height = loginAdd.Height + 40;
            }
            if (loginAdd.Width > 0)
            {
                childWindow.Width = loginAdd.Width;
            }

            // Show is called after content and size are set, so the window opens centred at its
            // final size.
            childWindow.Show();

        }
    }
}
