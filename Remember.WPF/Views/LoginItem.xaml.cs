/*
 * Shows one login's name and raises OnStart or OnRemove with the MemoLogin itself as sender, not
 * the control. Both the start button and a left-button release on the border raise OnStart.
 * Hovering turns the border lime green and underlines the start text, and leaving restores the
 * saved brush.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using EZMemoLib;

namespace Remember.WPF.Views
{
    public partial class LoginItem : UserControl
    {
        public event EventHandler OnStart;
        public event EventHandler OnRemove;

        private MemoLogin _Login = null;
        /// <summary>
        /// Saved on mouse enter so that mouse leave can restore it; null until the first enter.
        /// </summary>
        private Brush borderBrush = null; 

        public LoginItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves the item unbound, so no name is shown and events
        /// send a null sender.
        /// </summary>
        public LoginItem(MemoLogin login):this()
        {
            _Login = login;
            Bind();
        }

        private void Bind()
        {
            if (_Login != null)
            {
                uiLoginName.Text = _Login.LoginName;
            }
        }

        private void ButtonRemove_Click(object sender, RoutedEventArgs e)
        {
            if (OnRemove != null)
                OnRemove(_Login, e);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (OnStart != null)
                OnStart(_Login, e);
        }

        private void borderLogin_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (OnStart != null)
                OnStart(_Login, e);
        }

        private void borderLogin_MouseEnter(object sender, MouseEventArgs e)
        {
            borderBrush = borderLogin.BorderBrush;
            borderLogin.BorderBrush = new SolidColorBrush(Colors.LimeGreen);
            uiLoginStart.TextDecorations = TextDecorations.Underline;
        }

        private void borderLogin_MouseLeave(object sender, MouseEventArgs e)
        {
            uiLoginStart.TextDecorations = null;
            if (borderBrush != null)
                borderLogin.BorderBrush = borderBrush;
        }
    }
}
