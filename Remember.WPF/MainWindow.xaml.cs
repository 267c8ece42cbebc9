/*
 * Hosts the page navigation: the constructor builds two fade animations, publishes the window as
 * CurrentWindow and opens the login page. F11 switches to borderless maximized mode and Escape
 * restores the border and resizing. Closing asks for confirmation on the home or login page; on
 * any other page the close is cancelled and the window goes back to login.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace Remember.WPF
{
    public partial class MainWindow : NavigationWindow
    {
        /// <summary>
        /// Set to this instance in Init so other code can reach the window statically; null until
        /// the constructor runs.
        /// </summary>
        public static NavigationWindow CurrentWindow = null;

        /// <summary>
        /// Closing compares these with Source.OriginalString, so they must match the navigated
        /// string exactly.
        /// </summary>
        public static string HomePageUrl = "Pages/BookListPage.xaml";
        public static string LoginPageUrl = "Pages/LoginPage.xaml";

        public DoubleAnimation animFadeIn = new DoubleAnimation();
        public DoubleAnimation animFadeOut = new DoubleAnimation();

        public MainWindow()
        {
            InitializeComponent();
            Init();
            LoginStart();
        }

        private void Init()
        {
            // Fade-in goes from 0 to 1 over 1500 ms and fade-out from 1 to 0 over 500 ms.
            animFadeIn = new DoubleAnimation();
            animFadeIn.From = 0;
            animFadeIn.To = 1;
            animFadeIn.Duration = new Duration(TimeSpan.FromMilliseconds(1500));

            animFadeOut = new DoubleAnimation();
            animFadeOut.From = 1;
            animFadeOut.To = 0;
            animFadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(500));

            CurrentWindow = this;
        }

        private void LoginStart()
        {
            this.NavigationService.Navigate(new Uri(LoginPageUrl, UriKind.Relative));
        }

        private void BookPage()
        {
            this.NavigationService.Navigate(new Uri(HomePageUrl, UriKind.Relative));
        }

        private void NavigationWindow_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                MaxCancel();
            }
            if (e.Key == Key.F11)
            {
                Max();
            }
        }

        /// <summary>
        /// Leaves WindowState unchanged, so a maximized window stays maximized with its border
        /// back.
        /// </summary>
        public void MaxCancel()
        {
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            this.ResizeMode = ResizeMode.CanResize;
        }

        public void Max()
        {
            // Dropping to Normal before restyling and maximizing again makes the maximize apply to
            // the borderless window even if it was already maximized.
            this.WindowState = WindowState.Normal;
            this.WindowStyle = WindowStyle.None;
            this.WindowState = WindowState.Maximized;
            this.ResizeMode = ResizeMode.NoResize;
        }

        private void NavigationWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Source != null &&
                (Source.OriginalString == HomePageUrl || Source.OriginalString == LoginPageUrl))
            {
                MessageBoxResult result = MessageBox.Show("Are you going to exit?", "", MessageBoxButton.YesNo);
                if (result != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                };
            }
            else
            {

                // Cancelling and then navigating means the window closes only from the home or
                // login page.
                e.Cancel = true;
                LoginStart();
            }
        }

        private void NavigationWindow_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void NavigationWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void NavigationWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

    }
}
