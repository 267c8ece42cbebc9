/*
 * A WPF user control for editing a book, stored as a level-1 MemoCategory, and its lessons, stored
 * as level-2 categories whose ParentID is the book's ID. Assigning the Category property, usually
 * through LoadBook, stores the book in _Category and fills the book fields and lesson list from
 * the shared BookBusiness instance. The save handlers copy the text boxes back into category
 * objects and persist them through that same instance. The import handlers take folders picked in
 * folder browsers and import mp3/lrc files or a copied .db3 book file for the current book's ID.
 * OnClose lets the hosting view react to the Exit button.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using EZMemoLib;

namespace Remember.WPF.Views
{
    /// <summary>
    /// Interaction logic for BookEdit.xaml
    /// </summary>
    public partial class BookEdit : UserControl
    {
        /// <summary>
        /// Raised by the Exit button, passing the button as sender.
        /// </summary>
        public event System.EventHandler OnClose;
        /// <summary>
        /// Write-only: assigning a book both stores it and refreshes the form, so callers use this
        /// when they want the UI updated.
        /// </summary>
        public MemoCategory Category
        {
            set
            {
                _Category = value;
                BindBook();
            }
        }
        /// <summary>
        /// An ID above zero loads an existing book from the store. Zero or a negative ID starts a
        /// new, unsaved level-1 book, so LoadBook(0) shows a blank book.
        /// </summary>
        public void LoadBook(int BookID)
        {
            if (BookID > 0)
            {
                Category = bookBus.GetCategory(BookID);
            }
            else
            {
                Category = new MemoCategory { CategoryLevel = 1 };
            }
        }
        public MemoCategory _Category = null;
        /// <summary>
        /// Every load, save and import in this control goes through this shared instance.
        /// </summary>
        BookBusiness bookBus = BookBusiness.Instance();
        public BookEdit()
        {
            InitializeComponent();
            if (_Category != null && _Category.CategoryID > 0)
                BindBook();
        }
        private void BindBook()
        {
            uiName.Text = _Category.CategoryName;
            uiDesc.Text = _Category.CategoryDesc;
            uiSound.Text = _Category.CategorySound;
            // Lessons are fetched by the book's ID. The list shows each lesson's CategoryDesc and
            // exposes CategoryID as its selected value.
            List<MemoCategory> cats = bookBus.GetLessonList(_Category.CategoryID);
            foreach (MemoCategory c in cats)
                listLessons.Items.Add(c);
            listLessons.DisplayMemberPath = "CategoryDesc";
            listLessons.SelectedValuePath = "CategoryID";
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Pickup must run first so the saved object carries the current text box contents.
            Pickup();
            bookBus.SaveCategory(_Category);
        }
        /// <summary>
        /// Copies the three book text boxes into _Category. If no book exists, for example after
        /// New was clicked, it first creates a level-1 category.
        /// </summary>
        private void Pickup()
        {
            if (_Category == null)
            {
                _Category = new MemoCategory { CategoryLevel = 1 };
            }
               
            _Category.CategoryName = uiName.Text;
            _Category.CategorySound = uiSound.Text;
            _Category.CategoryDesc = uiDesc.Text;
        }
        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            // With _Category null, the next book save creates a fresh book through Pickup, and
            // lesson saves are refused until a book exists.
            _Category = null;
            uiName.Text = "";
            uiSound.Text = "";
            uiDesc.Text = "";
        }

        private void listLessons_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "as" cast yields null when the selection is cleared, and in that case the lesson
            // fields keep their text.
            MemoCategory category=listLessons.SelectedItem as MemoCategory;
            if (category != null)
            {
                uiLessonName.Text = category.CategoryName;
                uiLessonDesc.Text = category.CategoryDesc;
            }
        }

        private void btnLessonCreate_Click(object sender, RoutedEventArgs e)
        {
            uiLessonName.Text = "";
            uiLessonDesc.Text = "";
        }

        private void btnLessonSave_Click(object sender, RoutedEventArgs e)
        {
            if (_Category == null)
            {
                MessageBox.Show("Parent is null!");
                return;
            }
            // Each press builds a new lesson linked to the current book through ParentID, so
            // pressing Save twice adds two lessons rather than updating one.
            MemoCategory item = new MemoCategory {CategoryLevel=2,CategoryName=uiLessonName.Text,CategoryDesc=uiLessonDesc.Text,ParentID=_Category.CategoryID };

            // The lesson is added to the list before it is saved, so it appears at once.
            listLessons.Items.Add(item );
            bookBus.SaveCategory(item);
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            if (OnClose != null)
                OnClose(sender, e);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnImportFromLrc_Click(object sender, RoutedEventArgs e)
        {
            // Imports are keyed by the current book's ID. The mp3 files are imported before the
            // lrc files from the same folder.
            long curBookID = _Category.CategoryID;
            string folder=uiImportSource.Text ;
            if (!string .IsNullOrEmpty(folder ))
            {
                bookBus.ImportMp3Files(curBookID, folder);
                bookBus.ImportFromLrc(curBookID, folder);
            }
            else
            {
                MessageBox.Show("Please select a folder include some lrc files");
            }

        }

        private void btnImportSourceBrowser_Click(object sender, RoutedEventArgs e)
        {
            // The chosen path goes into uiImportSource, which the lrc import handler reads.
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.ShowDialog();
            uiImportSource.Text = dlg.SelectedPath ;
        }

        private void uiImportSource_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void uiLessonName_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }

        private void btnImportFromBookFiles_Click(object sender, RoutedEventArgs e)
        {
            long curBookID = _Category.CategoryID;
            string folder = textBox1.Text;
            if (!string.IsNullOrEmpty(folder))
            {
                // For example, book 7 with folder C:\src gives C:\src\7.db3. It is copied under
                // the same name into Context.FileFolderRoot, and then ImportFromBook is called
                // with the book ID.
                string bookFile = string.Format("{0}\\{1}.db3", folder, curBookID);
                FileOp.CopyFile(bookFile, string.Format("{0}\\{1}.db3", Context.FileFolderRoot, curBookID), true);
                bookBus.ImportFromBook(curBookID);
            }
            else
            {
                MessageBox.Show("Please select a folder include the book file");
            }
        }

        private void btnImportFromBookFilesBrowser_Click(object sender, RoutedEventArgs e)
        {
            // The chosen path goes into textBox1, which the book-file import handler reads.
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.ShowDialog();
            textBox1.Text = dlg.SelectedPath;
        }

    }
}
