/*
 * Maps menu items and title buttons to window actions by their Tag text, acting on
 * MainWindow.CurrentWindow. Maximize toggles: the same element's Tag swaps between MAX and MAXX so
 * its next click restores.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Remember.WPF.Controls {
    /// <summary>
    /// TopMenuControl.xaml 的交互逻辑
    /// </summary>
    public partial class TopMenuControl {
        public TopMenuControl() {
            this.InitializeComponent();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e) {
            FrameworkElement item = sender as FrameworkElement;

            if (item != null && item.Tag != null) {
                // If the current window is not a MainWindow, every case does nothing.
                MainWindow window = MainWindow.CurrentWindow as MainWindow;

                // Tags are upper-cased, so matching ignores case. Each element keeps its own Tag,
                // so the menu item and the button toggle independently.
                switch (item.Tag.ToString().ToUpper()) {
                    case "MAX":
                        if (window != null) {
                            window.Max();
                            item.Tag = "MAXX";
                        }
                        break;
                    case "MAXX":
                        if (window != null) {
                            window.MaxCancel();
                            item.Tag = "MAX";
                        }
                        break;
                    case "EXIT":
                        if (window != null)
                            window.Close();

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// A left mouse release is routed into the same Tag dispatch as a click.
        /// </summary>
        private void menuItemControl1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            MenuItem_Click(sender, e);
        }
    }
}
