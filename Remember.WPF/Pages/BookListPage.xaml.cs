/*
 * Shows the book list and routes its events. Start or click plays a book on a new PlayerPage, edit
 * opens BookEdit in the ChildWindow, and switch user goes to the login page. When a player
 * finishes, the book after _CurrentBookID is played, or the home page is shown when none is left.
 * The finished page's navigation service is kept in nav for the times this page's own service is
 * null.
 */
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using EZMemoLib;
using Remember.WPF.Views;

namespace Remember.WPF.Pages
{
    public partial class BookListPage : Page
    {
        /// <summary>
        /// Navigation service taken from the last finished player page; it is used when this page's
        /// own NavigationService is null.
        /// </summary>
        NavigationService nav;
        /// <summary>
        /// ID of the book played last; it stays -1 until a book starts through OnStart, and
        /// GetNextBook uses it to pick the following book.
        /// </summary>
        long _CurrentBookID = -1;
        public BookListPage()
        {

            InitializeComponent();
            // Builds the list only at run time, not in the designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Bind();
            }
        }

        private void Bind()
        {
            ShowBookList();
        }

        private void ShowBookList()
        {
            bookListControl1.OnClickBook += new EventHandler(bookListControl1_OnClickBook);
            bookListControl1.OnClickEdit += new EventHandler(bookListControl1_OnClickEdit);
            bookListControl1.OnStart += new EventHandler(bookListControl1_OnStart);
            bookListControl1.OnSwitchUser += new EventHandler(bookListControl1_OnSwitchUser);
            bookListControl1.Build();

        }

        void bookListControl1_OnSwitchUser(object sender, EventArgs e)
        {
            Uri uri = new Uri(MainWindow.LoginPageUrl, UriKind.Relative);
            NavigationService.Navigate(uri);
        }

        void bookListControl1_OnStart(object sender, EventArgs e)
        {
            long bookID = 0;
            // The control passes the book ID as the sender string. A non-number or an ID of zero
            // or less is ignored, while "12" starts book 12 and records it as current.
            string key = sender as string;
            if (long.TryParse(key, out bookID) && bookID > 0)
            {
                _CurrentBookID = bookID;
                StartBook(bookID);
            }
        }

        void bookListControl1_OnClickBook(object sender, EventArgs e)
        {
            string key = sender as string;
            long bookID = 0;
            // A failed parse leaves bookID at 0, which is still passed to StartBook.
            long.TryParse(key, out bookID);
            StartBook(bookID);
        }

        void bookListControl1_OnClickEdit(object sender, EventArgs e)
        {
            string key = sender as string;
            int bookID = 0;
            // A key that does not parse gives 0, and the editor then opens without loading a book.
            int.TryParse(key, out bookID);
            OpenBookEditWindow(bookID);
        }

        private void OpenBookEditWindow(int bookID)
        {
            BookEdit edit = new BookEdit();
            // Closing the editor dismisses the window and rebuilds the list so changes show.
            edit.OnClose += delegate(object a, EventArgs b)
            {
                childWindow.Close();
                bookListControl1.Build();
            };
            if (bookID > 0)
            {
                edit.LoadBook(bookID);
            }
            childWindow.Content = edit;
            childWindow.WindowStartupLocation = Microsoft.Windows.Controls.WindowStartupLocation.CenterScreen;
            if (edit.Height > 0)
            {
                childWindow.Height = edit.Height + 40;
            }
            if (edit.Width > 0)
            {
                childWindow.Width = edit.Width;
            }
            childWindow.Show();
        }

        private void StartBook(long bookID)
        {
            PlayerPage page = new PlayerPage(bookID);
            // The player's finish event leads back here, so the next book can be chosen.
            page.OnFinished += new EventHandler(page_OnFinished);

            // Uses this page's service while it is hosted, and falls back to the one kept from a
            // finished player.
            if (NavigationService != null)
            {
                NavigationService.Navigate(page);
            }
            else if (nav != null)
            {
                nav.Navigate(page);
            }
        }

        void page_OnFinished(object sender, EventArgs e)
        {

            // After a player has replaced this page, its NavigationService may be null, so the
            // player's service is kept for the next navigation.
            nav = (sender as Page).NavigationService;
            StartNext();
        }

        private void StartNext()
        {
            MyBookModel model =
               bookListControl1.GetNextBook(_CurrentBookID);

            if (model != null)
            {
                // The model's CategoryID is used as the book ID, and it becomes the current book
                // for the following step.
                _CurrentBookID = model.CategoryID;
                StartBook(model.CategoryID);

            }
            else
            {
                // No next book is left, so the flow returns to the home page.
                Uri uri = new Uri(MainWindow.HomePageUrl, UriKind.Relative);

                if (NavigationService != null)
                {
                    NavigationService.Navigate(uri);

                }
                else if (nav != null)
                {
                    nav.Navigate(uri);
                }
            }

        }


    }
}
