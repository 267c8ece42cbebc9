/*
 * Runs one study session over a book's cards. The bookID constructor gets the Player for the
 * current login and book, fills the status bar and leaves only Start visible. The flow runs Start,
 * then ShowFirst (card shown, Check answer visible), then ShowLater (answer shown, three grade
 * buttons). A grade click saves the result, fetches the next card and loops until GetNextItem
 * returns null and ShowEndOfAll shows End. All six buttons share one grid cell, so the show/hide
 * helpers decide which one is on screen at each step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Remember.WPF.Pages;
using Remember.WPF.Controls;
using EZMemoLib;
using System.Windows.Media.Animation;
using Remember.WPF.Views;
using System.Windows.Input;

namespace Remember.WPF.Pages
{
    /// <summary>
    /// PlayerPage.xaml 的交互逻辑
    /// </summary>
    public partial class PlayerPage : Page
    {
        private DoubleAnimation animFadeIn = new DoubleAnimation();
        private DoubleAnimation animFadeOut = new DoubleAnimation();
        /// <summary>
        /// Set by ShowBookInformation; ShowStat reads CategoryName from it when a book was found, so
        /// it must be loaded before the first ShowStat.
        /// </summary>
        private MemoCategory bookInfo = null;
        private bool IsCheckAnswer = false;
        private long _BookID = 0;
        private Player player;



        public PlayerPage()
        {
            InitializeComponent();

            // Start, End and Check answer take btnAlmost's centre alignment and margin, so each
            // sits exactly over the middle grade button in the shared cell.
            Thickness margin = this.btnAlmost.Margin;
            btnStart.HorizontalAlignment = btnAlmost.HorizontalAlignment;
            btnStart.Margin = margin;
            btnStart.Focus();

            btnEnd.HorizontalAlignment = btnAlmost.HorizontalAlignment;
            btnEnd.Margin = margin;
            btnEnd.Visibility = Visibility.Collapsed;

            btnCheckAnswer.HorizontalAlignment = btnAlmost.HorizontalAlignment;
            btnCheckAnswer.Margin = margin;


            WaitingAnswer(false);

            OptionStart(false);

            // Fades the page in from transparent over 1.6 seconds as soon as it is built.
            this.animFadeIn = new DoubleAnimation();
            this.animFadeIn.From = 0;
            this.animFadeIn.To = 1;
            this.animFadeIn.Duration = new Duration(TimeSpan.FromMilliseconds(1600));
            this.BeginAnimation(Page.OpacityProperty, animFadeIn);

            this.animFadeOut = new DoubleAnimation();
            this.animFadeOut.From = 1;
            this.animFadeOut.To = 0;
            this.animFadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(500));

            _ItemCard.OnGoEdit += new EventHandler(_ItemCard_OnGoEdit);
        }

        public PlayerPage(long bookID)
            : this()
        {
            // Chaining to this() first builds the controls and the hidden-button state, then binds
            // the book; with no login the Player gets an empty login ID.
            this._BookID = bookID;
            this._ItemCard.BookID = bookID;

            string login = EZMemoLib.Context.Login != null ? EZMemoLib.Context.Login.LoginID : string.Empty;
            player = Player.Instance(login, _BookID);
            // Order matters: ShowBookInformation fills bookInfo, which ShowStat reads, and
            // EstimateTodayList runs before ShowStat reads the player's counters.
            ShowBookInformation();
            player.EstimateTodayList();
            ShowStat();
        }

        private void _ItemCard_OnFoundVoice(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the editor modally, so ShowDialog blocks and the session cannot advance until it
        /// closes; a sender that is not a MemoItem is ignored.
        /// </summary>
        private void _ItemCard_OnGoEdit(object sender, EventArgs e)
        {
            MemoItem item = sender as MemoItem;

            if (item != null)
            {
                ItemEditPage edit = new ItemEditPage();
                edit.EditItem = item;
                edit.ShowDialog();
            }
        }

        /// <summary>
        /// If no book matches the ID, the labels and start board keep their current content.
        /// </summary>
        private void ShowBookInformation()
        {
            bookInfo = EZMemoLib.BookBusiness.Instance().GetCategory(_BookID);

            if (bookInfo != null)
            {
                statusBar1.uiBookName.Text = bookInfo.CategoryName;
                uiStartBoard.Visibility = Visibility.Visible;
                uiStartBoard.Text = bookInfo.CategoryName;
            }
        }

        /// <summary>
        /// Each pair is cursor over total, so 3 of 20 done reads "3 / 20". Difficulty, start and
        /// latest date start at defaults (0, blank, today) and are overwritten only when the
        /// current card has history.
        /// </summary>
        private void ShowStat()
        {
            if (this.bookInfo != null)
                this.statusBar1.uiBookName.Text = this.bookInfo.CategoryName;
            this.statusBar1.uiTotal.Text = string.Format("{0} / {1}", player.TotalCursor, player.Total);
            this.statusBar1.uiRepetition.Text = string.Format("{0} / {1}", player.RepeCursor, player.RepetitionToday);
            this.statusBar1.uiNew.Text = string.Format("{0} / {1}", player.NewCursor, player.NewToday);
            this.statusBar1.uiDrills.Text = string.Format("{0}", player.DrillToday);
            this.statusBar1.uiDiff.Text = "0";

            this.statusBar1.uiLatest.Text = string.Format("{0}", DateTime.Now.ToShortDateString());

            this.statusBar1.uiStart.Text = "";
            // With no current card, as before Start or after the last one, only the book-wide
            // counters and defaults are written.
            if (_Item != null)
            {
                if (_Item.Category.HasValue)
                {
                    long lesson = _Item.Category.Value;
                    EZMemoLib.MemoCategory info = EZMemoLib.BookBusiness.Instance().GetLesson(lesson);

                    if (info != null)
                    {
                        this.statusBar1.uiLessonName.Text = info.CategoryName;
                    }
                    else
                    {
                        this.statusBar1.uiLessonName.Text = "";
                    }
                }
                else
                {
                    this.statusBar1.uiLessonName.Text = "";
                }


                // Without history the card shows difficulty 0, curve index 0 and today as latest
                // date; missing history dates show as empty text.
                MemoHistory history = player.GetHistoryInfo(_Item.ItemID);
                if (history != null)
                {
                    this.statusBar1.uiCurveIndex.Text = string.Format("{0}", history.CurveIndex);
                    this.statusBar1.uiDiff.Text = string.Format("{0}", history.Difficulty);
                    this.statusBar1.uiStart.Text = string.Format("{0}", history.StartDate.HasValue ? history.StartDate.Value.ToShortDateString() : "");
                    this.statusBar1.uiLatest.Text = string.Format("{0}", history.LastDate.HasValue ? history.LastDate.Value.ToShortDateString() : "");
                }
                else
                {
                    this.statusBar1.uiDiff.Text = "0";
                    this.statusBar1.uiCurveIndex.Text = string.Format("{0}", 0);
                    this.statusBar1.uiLatest.Text = string.Format("{0}", DateTime.Now.ToShortDateString());
                }
            }
        }

        #region member events

        /// <summary>
        /// Uses Hidden, not Collapsed, so the button keeps its layout slot; IsCheckAnswer mirrors
        /// its visibility.
        /// </summary>
        private void WaitingAnswer(bool start)
        {
            if (start)
            {
                btnCheckAnswer.Visibility = Visibility.Visible;
                IsCheckAnswer = true;
            }
            else
            {
                btnCheckAnswer.Visibility = Visibility.Hidden;
                IsCheckAnswer = false;
            }
        }

        #endregion

        #region options events
        private void OptionStart(bool start)
        {
            if (start)
            {
                btnAlmost.Visibility = Visibility.Visible;
                btnKnew.Visibility = Visibility.Visible;
                btnUnknow.Visibility = Visibility.Visible;
                btnKnew.Focus();
            }
            else
            {
                btnAlmost.Visibility = Visibility.Hidden;
                btnKnew.Visibility = Visibility.Hidden;
                btnUnknow.Visibility = Visibility.Hidden;
            }
        }


        #endregion

        #region player control events

        /// <summary>
        /// The card on screen; null before Start and after the last card, which the grade handlers
        /// check for.
        /// </summary>
        MemoItem _Item;

        /// <summary>
        /// 开始练习
        /// </summary>
        private void Start()
        {
            _Item = player.GetStartItem();
            ShowItemFlow();
            btnCheckAnswer.Focus();
            lblKeyInfo.Content = "Got Focus!";
        }

        /// <summary>
        /// Shared step after Start and after every grade: refresh the status bar for the new _Item,
        /// then show it or end. Grade buttons are always hidden here, so a new card cannot be
        /// graded before its answer is revealed.
        /// </summary>
        private void ShowItemFlow()
        {
            ShowStat();
            if (_Item != null)
            {
                ShowFirst();
            }
            else
            {
                ShowEndOfAll();
            }
            btnCheckAnswer.Focus();
            OptionStart(false);
        }

        private void ShowFirst()
        {
            _ItemCard.PlayItem(_Item);
            WaitingAnswer(true);
        }

        /// <summary>
        /// Reveals the answer: Check answer hides and the three grade buttons appear with Knew
        /// focused.
        /// </summary>
        private void ShowLater()
        {
            WaitingAnswer(false);
            _ItemCard.PlayLate();
            OptionStart(true);
        }


        /// <summary>
        /// Reached when cards run out or from the Escape confirmation; the session has no card and no
        /// grade buttons after it, and End is shown and raises OnFinished when clicked.
        /// </summary>
        private void ShowEndOfAll()
        {
            _Item = null;
            OptionStart(false);
            _ItemCard.End();
            WaitingAnswer(false);
            btnEnd.Visibility = Visibility.Visible;
        }

        #endregion

        /// <summary>
        /// Each grade handler saves one result type and moves on: Unknown saves DidnotKnow, Almost saves
        /// Almost, Knew saves Knew. The null check stops a grade after the session has ended,
        /// such as one from Space.
        /// </summary>
        private void btnUnknow_Click(object sender, RoutedEventArgs e)
        {
            if (_Item == null)
                return;

            player.SaveResult(_Item.ItemID, CheckResultType.DidnotKnow);
            _Item = player.GetNextItem();
            ShowItemFlow();
        }

        private void btnAlmost_Click(object sender, RoutedEventArgs e)
        {
            if (_Item == null)
                return;

            player.SaveResult(_Item.ItemID, CheckResultType.Almost);
            _Item = player.GetNextItem();
            ShowItemFlow();
        }

        private void btnKnew_Click(object sender, RoutedEventArgs e)
        {
            if (_Item == null)
                return;

            player.SaveResult(_Item.ItemID, CheckResultType.Knew);
            _Item = player.GetNextItem();
            ShowItemFlow();
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            Start();
            uiStartBoard.Visibility = Visibility.Collapsed;
            btnStart.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Raised by End with null event arguments; with no subscriber the click does nothing.
        /// </summary>
        public event EventHandler OnFinished;

        private void btnEnd_Click(object sender, RoutedEventArgs e)
        {
            if (OnFinished != null)
            {
                OnFinished(this, null);
            }
        }

        private void btnCheckAnswer_Click(object sender, RoutedEventArgs e)
        {
            ShowLater();
        }

        /// <summary>
        /// Every key is marked handled and its name shown in lblKeyInfo. Keys act only after Start:
        /// Escape asks for confirmation and, on Yes, ends without saving a result for the current
        /// card.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            lblKeyInfo.Content = e.Key.ToString();

            if (player != null && btnStart.Visibility != Visibility.Visible)
            {
                switch (e.Key)
                {
                    case Key.Escape:
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Are you cancel this lesson?", "Cancelling a lesson", System.Windows.Forms.MessageBoxButtons.YesNo);

                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            ShowEndOfAll();
                        }
                        break;
                    case Key.Return:
                    case Key.Right:
                        break;

                    case Key.Left:
                        break;
                    case Key.Down:
                        break;
                    case Key.Up:
                        break;

                    // Space grades as Almost once the answer has been revealed.
                    case Key.Space:
                        if (btnAlmost.Visibility == Visibility.Visible)
                            btnAlmost_Click(sender, null);
                        break;
                    case Key.PageUp:
                        break;
                    case Key.PageDown:
                        break;
                    case Key.End:
                        break;
                    case Key.Home: break;
                }
            }
            else
            {
                // Before Start, any key takes the Start button path.
                btnStart_Click(sender, null);
            }
        }

        void Page_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }
    }
}
