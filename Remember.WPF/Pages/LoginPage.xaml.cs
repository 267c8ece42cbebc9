/*
 * Hosts the login list under the top menu and reacts to its two events. Adding a login opens a
 * LoginAdd form inside the page's ChildWindow, and closing it closes that window and rebuilds the
 * list so the new login shows. Starting moves the main window to the home page.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using Remember.WPF.Views;

namespace Remember.WPF.Pages
{
    public partial class LoginPage : Page
    {
        public LoginPage()
        {
            InitializeComponent();
            loginControl1.OnStart += new EventHandler(loginControl1_OnStart);
            loginControl1.OnAddLogin += new EventHandler(loginControl1_OnAddLogin);

        }

        void loginControl1_OnAddLogin(object sender, EventArgs e)
        {
            LoginControl con = sender as LoginControl;
            if (con != null)
            {
                LoginAdd add = new LoginAdd();
                // The handler keeps con, so the same control that raised the event rebuilds its
                // list once the form closes.
                add.OnClose += delegate(object a, EventArgs b)
                {
                    childWindow.Close();
                    con.Build();
                };
                OpenLoginAddWindow(add);
            }
        }

        void loginControl1_OnStart(object sender, EventArgs e)
        {
            // Without a current main window, the start request is dropped and no navigation
            // happens.
            if (MainWindow.CurrentWindow != null)
            {
                MainWindow.CurrentWindow.NavigationService.Navigate(new Uri(MainWindow.HomePageUrl, UriKind.Relative));
            }
        }

        private void OpenLoginAddWindow(LoginAdd loginAdd)
        {
            childWindow.Content = loginAdd;
            childWindow.WindowStartupLocation = Microsoft.Windows.Controls.WindowStartupLocation.CenterScreen;
            // A zero or unset size fails the > 0 test, so the window keeps its own size. Otherwise
            // the window gets 40 more height than the form, so a 300-high form gets a 340-high
            // window.
            if (loginAdd.Height > 0)
            {
                childWindow.Height = loginAdd.Height + 40;
            }
            if (loginAdd.Width > 0)
            {
                childWindow.Width = loginAdd.Width;
            }
            childWindow.Show();
        }
    }
}
