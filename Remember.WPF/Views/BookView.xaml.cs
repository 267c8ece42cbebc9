/*
 * Fills a vertical panel with one BookItemControl per book category from BookBusiness, each
 * labelled with the category name. It then fades the whole view in from transparent over 1.6
 * seconds.
 */
using EZMemoLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace Remember.WPF.Views
{
    public partial class BookView : UserControl
    {
        readonly DoubleAnimation animFadeIn = new DoubleAnimation();
        readonly DoubleAnimation animFadeOut = new DoubleAnimation();

        /// <summary>
        /// Book list source for Build, obtained when the view is constructed.
        /// </summary>
        BookBusiness book = BookBusiness.Instance();
        public BookView()
        {
            this.InitializeComponent();

            // Build runs before the fade-in starts, so the items are already in the panel as the
            // view appears. An empty book list leaves the panel empty.
            Build();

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

        void Build()
        {
            List<MemoCategory> bookNames = book.GetBookList(0);

            foreach (MemoCategory memoCategory in bookNames)
            {
                BookItemControl bookItem = new BookItemControl();
                bookItem.uiBookName.Text = memoCategory.CategoryName;
                this.uiListPanel.Children.Add(bookItem);
            }
        }
    }
}
