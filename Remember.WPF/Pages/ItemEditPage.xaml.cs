/*
 * Hosts the card editor in its own window. Setting EditItem hands the card to the editor control,
 * and the editor's OnClose event closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EZMemoLib;

namespace Remember.WPF.Pages
{
    /// <summary>
    /// ItemEditPage.xaml 的交互逻辑
    /// </summary>
    public partial class ItemEditPage : Window
    {
        public ItemEditPage()
        {
            InitializeComponent();

            itemEdit1.OnClose += new EventHandler(itemEdit1_OnClose);
        }


        public MemoItem EditItem
        {
            set
            {
                this.itemEdit1.CurrentItem = value;
            }
        }

        void itemEdit1_OnClose(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
