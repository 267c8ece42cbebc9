/*
 * Checks the database through Context at startup: if the first check fails it calls DBDisconnect
 * and checks once more, and if that also fails it shows a message and shuts down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using EZMemoLib;

namespace Remember.WPF
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            Boolean res = Context.IsDBConnected();
            if (!res)
            {
                Context.DBDisconnect();
                res = Context.IsDBConnected();
                if (!res)
                {
                    MessageBox.Show("Database not found!");
                    Shutdown();
                }
            }
            else
            {
                // Reached only when the first check passes.
                base.OnStartup(e);
            }
        }
    }
}
