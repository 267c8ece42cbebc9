/*
 * Lists the stored logins from Context as LoginItem controls and passes on their events. Build
 * refills the panel each time it runs and wires each item's start and remove events. Removing
 * deletes the login through Context and rebuilds the list, while starting sets Context.Login and
 * raises OnStart. The add button only raises OnAddLogin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EZMemoLib;
using Microsoft.Windows.Controls;

namespace Remember.WPF.Views
{
    public partial class LoginControl : UserControl
    {
        public event EventHandler OnStart;
        public event EventHandler OnAddLogin;

        public LoginControl()
        {
            InitializeComponent();
            
            // Skips Build in the designer, where the Context data calls would otherwise run.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Build();
            }
        }

        public void Build()
        {
            if (loginItem1 != null)
            {
                loginItem1.OnStart += new EventHandler(loginItem1_OnStart);
                loginItem1.OnRemove += new EventHandler(loginItem1_OnRemove);
            }

            List<MemoLogin>
                logins = Context.GetLoginList();

            // Clearing first keeps repeated Build calls from duplicating items; a null or empty
            // list leaves the panel empty.
            pnlLoginList.Children.Clear();
            if (logins != null && logins.Count > 0)
            {

                LoginItem loginItem;
                foreach (MemoLogin login in logins)
                {
                    loginItem = new LoginItem(login);
                    loginItem.OnStart += new EventHandler(loginItem1_OnStart);
                    loginItem.OnRemove += new EventHandler(loginItem1_OnRemove);

                    pnlLoginList.Children.Add(loginItem);
                }
            }
        }

        void loginItem1_OnRemove(object sender, EventArgs e)
        {
            // The sender is the MemoLogin that LoginItem passes, not the control, and any other
            // sender is ignored.
            if (sender is MemoLogin)
            {
                MemoLogin login = sender as MemoLogin;
                if (login != null)
                {
                    Context.RemoveLogin(login.LoginID);
                    this.Build();
                }
            }
        }

        void loginItem1_OnStart(object sender, EventArgs e)
        {
            if (sender is MemoLogin)
            {
                MemoLogin login = sender as MemoLogin;
                if (login != null)
                {
                    // Context.Login is set before OnStart fires, so listeners see the chosen
                    // login.
                    Context.Login = login;

                    if (OnStart != null)
                        OnStart(sender, e);
                }
            }
        }

        private void btnAddauser_Click(object sender, RoutedEventArgs e)
        {
            if (OnAddLogin != null) OnAddLogin(this, e);
        }

        private void loginAdd_OnClose(object sender, EventArgs e)
        {
        }
    }
}
