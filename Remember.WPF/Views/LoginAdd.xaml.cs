/*
 * A form for adding a login. Save refuses a name that is blank after trimming, stores the login
 * through Context.CreateLogin, and raises OnClose only when an ID comes back. Cancel raises
 * OnClose straight away, and the host dismisses the form from that event.
 */
using System.Windows;
using System.Windows.Controls;

using EZMemoLib;

namespace Remember.WPF.Views
{
    /// <summary>
    /// Interaction logic for LoginAdd.xaml
    /// </summary>
    public partial class LoginAdd : UserControl
    {
        public event System.EventHandler OnClose;
        public LoginAdd()
        {
            InitializeComponent();
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(uiLoginName.Text.Trim()))
            {
                MessageBox.Show("Please enter a login name.");
                return;
            }
            // The name is passed untrimmed. A null result means the name is already taken.
            string loginID = Context.CreateLogin(uiLoginName.Text, uiPassword.Password);
            if (loginID == null)
            {
                MessageBox.Show("This login name is taken.");
                return;
            }
            if (OnClose != null)
                OnClose(sender, e);
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (OnClose != null)
                OnClose(sender, e);
        }
    }
}
