/*
 * Shows the user's memo books as a stack of BookItemControl tiles and relays book, edit, start and
 * switch-user actions to the host through events. Outside design mode the constructor fades the
 * control in and runs Bind, which shows the login name, fills the flow list and restores the saved
 * flow into Context.ForceFlow. Build relies on the bookBus that Bind assigns, and rebuilds the
 * tiles from the stored book list with counts estimated by a Player per book. Start writes each
 * tile's checkbox back as a status and reloads TodayBookList, which GetNextBook then walks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using EZMemoLib;
using System.ComponentModel;

namespace Remember.WPF.Views
{
    public partial class BookListControl : UserControl
    {
        public string catID;
        public event EventHandler OnClickBook;//点击生词本
        public event EventHandler OnClickEdit;//按编辑键，得到生词本的ID，-1为新增书
        public event EventHandler OnStart;//开始背诵,输入参数为背诵的书的ID
        public event EventHandler OnSwitchUser;

        /// <summary>
        /// Stays null until Build or the Start button loads it from MyBookList; GetNextBook reads
        /// it as is.
        /// </summary>
        List<MyBookModel> TodayBookList;
        DoubleAnimation animFadeIn = null;
        DoubleAnimation animFadeOut = null;
        BookBusiness bookBus = null;

        public BookListControl()
        {
            InitializeComponent();
          
            // The designer skips the animations and Bind, so no business objects or config are
            // touched at design time.
            if (DesignerProperties.GetIsInDesignMode(this)==false)
            {
                animFadeIn = new DoubleAnimation();
                animFadeIn.From = 0;
                animFadeIn.To = 1;
                animFadeIn.Duration = new Duration(TimeSpan.FromMilliseconds(1600));
                // The fade-in starts at construction and raises opacity from 0 to 1 over 1.6
                // seconds.
                this.BeginAnimation(UserControl.OpacityProperty, animFadeIn);

                animFadeOut = new DoubleAnimation();
                animFadeOut.From = 1.0;
                animFadeOut.To = 0.0;
                animFadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(500.0));

                Bind();
            }
           
        }
        private void Bind()
        {
            bookBus=BookBusiness.Instance();
            uiLoginName.Content = Context.Login.LoginName;

            listFlow.DisplayMemberPath = "FlowName";
            listFlow.SelectedValuePath = "FlowMark";
            listFlow.ItemsSource = Player.GetPlayFlows();
            ///加载记忆流程
            string flow = ConfigOp.LoadConfig(ConfigOp.CONFIGNAME_GlobalFlow);
            // A saved flow is selected and forced globally; with none saved, ForceFlow is cleared
            // and the first flow, if any, is selected for display only.
            if (!string.IsNullOrEmpty(flow))
            {
                listFlow.SelectedValue = flow;
                Context.ForceFlow = flow;
            }
            else
            {
                Context.ForceFlow = "";
                if (listFlow.Items.Count > 0)
                {
                    listFlow.SelectedIndex = 0;
                }
            }
        }
        
        public void Build()
        {
            //显示每本词书的信息
            TodayBookList = MyBookList.Instance().GetMyBookList();

            List<MemoCategory> books = bookBus.GetBookList(0);
            uiListPanel.Children.Clear();
            //添加词书的照片，作为一个按钮，在上面覆盖字
            BookItemControl bookItem0 = new BookItemControl();
            bookItem0.btnEdit.Visibility = System.Windows.Visibility.Hidden;
            bookItem0.IsEnabled = false;
            uiListPanel.Children.Add(bookItem0);
            bool inTodayList;
            foreach (MemoCategory bo in books)
            {
                inTodayList = false;
                //计算这个生词本，在某个背诵计划中出现过
              
				foreach (MyBookModel myBook in TodayBookList)
				{
                    if (myBook.CategoryID == bo.CategoryID)
                    {
                        if (myBook.Status > 0)
                        {
                            inTodayList = true;
                        }
                        break;
					}			
				}

                // With Show All checked every book gets a tile; otherwise books not in today's
                // list are skipped, and the tile checkbox mirrors inTodayList.
                if (uiShowAllBooks.IsChecked.HasValue && uiShowAllBooks.IsChecked.Value)
                {
                }
                else
                {
                    if (!inTodayList)
                    {
                        continue;
                    }
                }
                // The item total is recounted on each build before it is displayed.
                bo.ItemTotal = bookBus.StatBookItemTotal(bo.CategoryID);
                
                BookItemControl bookItem = new BookItemControl();
                bookItem.OnClickTitle += new EventHandler(bookItem_OnClickTitle);
                bookItem.OnClickEdit += new EventHandler(bookItem_OnClickEdit);
                bookItem.Tag = bo;
                bookItem.checkBoxStatus.IsChecked = inTodayList;
                bookItem.catID = bo.CategoryID.ToString();
                bookItem.uiBookName.Text = bo.CategoryName;
                bookItem.uiBookName.Tag = bo.CategoryID.ToString();
                if (bo.ItemTotal.HasValue)
                    bookItem.uiTotal.Text = bo.ItemTotal.Value.ToString();

                // Without a login the Player is built with an empty login ID.
                string loginID = Context.Login == null ? string.Empty : Context.Login.LoginID;

                bookItem.uiNew.Text = "0";
				if(bo.ItemPlan!=null)
					bookItem.uiNew.Text = bo.ItemPlan.Value.ToString();
               
                //估算需要背诵的量
                var player = new Player(loginID, bo.CategoryID);
                // DrillClear runs before EstimateTodayList, whose RepetitionToday, NewToday and
                // DrillToday values fill the tile below.
                player.DrillClear();
                player.EstimateTodayList();

                bookItem.uiRepetitions.Text = player.RepetitionToday.ToString();
                bookItem.uiNew.Text = player.NewToday.ToString();
                bookItem.uiDrills.Text = player.DrillToday.ToString();
                bookItem.uiDone.Text = string.Format("{0}",player.GetHistoryDoneByBook(bo.CategoryID));

                bookItem.btnEdit.Tag = bo.CategoryID.ToString();
                uiListPanel.Children.Add(bookItem);
            }
           
        }

        /// <summary>
        /// The tile reports its ID as the sender; "as string" turns any non-string sender into null
        /// before it is forwarded.
        /// </summary>
        void bookItem_OnClickEdit(object sender, EventArgs e)
        {
            if (sender != null)
            {
                String catID = sender as string;
                if (OnClickEdit != null)
                {
                    OnClickEdit(catID, null);
                }
            }
        }

        void bookItem_OnClickTitle(object sender, EventArgs e)
        {
            if (sender != null)
            {
                String catID = sender as string;
                if (OnClickBook != null)
                {
                    OnClickBook(catID, null);
                }
            }
        }

        /// <summary>
        /// Every child tile's checkbox is saved as status 1 when checked and 0 otherwise, and then
        /// the stored list is reloaded, so the start choice follows what was just written.
        /// </summary>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in uiListPanel.Children)
            {
                if (item is BookItemControl)
                {
                    var bookItem = item as BookItemControl;
                    if (bookItem.checkBoxStatus.IsChecked.HasValue && bookItem.checkBoxStatus.IsChecked.Value)
                    {
                        //1 保持选择，写入数据
                        MyBookList.Instance().SaveMyBook(bookItem.Tag as MemoCategory, 1);
                    }
                    else
                    {
                        MyBookList.Instance().SaveMyBook(bookItem.Tag as MemoCategory, 0);
                    }
                }
            }
            TodayBookList = MyBookList.Instance().GetMyBookList();

            if (OnStart != null)
            {
                long running = -1;
                if (TodayBookList != null && TodayBookList.Count > 0)
                {
                    // The first entry in list order with Status above 0 is started. For example,
                    // with entries [A status 0, B status 1, C status 1] the ID of B is raised.
                    foreach (var item in TodayBookList)
                    {
                        if (item.Status > 0)
                        {
                            running = item.CategoryID;
                            break;
                        }
                    }
                }
                // Only IDs above 0 are started; otherwise the user is asked to pick a book.
                if (running > 0)
                {
                    OnStart(running.ToString(), null);
                }
                else
                {
                    MessageBox.Show("Please select a book to start.");
                }
            }
        }
        //根据某个词书，取得下一个词书
        public MyBookModel GetNextBook(long currentBookID)
        {
            // Returns the first entry after currentBookID whose Status is above 0, or null when
            // the ID is negative, not in the list, or has no active book after it. For example,
            // with [1 active, 2 inactive, 3 active] and current 1 the result is book 3.
            MyBookModel result = null;
            if (currentBookID < 0)return result;

            bool getCurrent = false;

            foreach (var item in TodayBookList)
            {
                // This test comes before the ID match, so the current book itself is never
                // returned.
                if (getCurrent && item.Status > 0)
                {
                    result = item;
                    break;
                }
                if (item.CategoryID == currentBookID)
                {
                    getCurrent = true;
                }
            }

            return result;
        }

        private void listFlow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void listFlow_LostFocus(object sender, RoutedEventArgs e)
        {
            // Without this guard SelectedValue would be null when nothing is selected.
            if (listFlow.SelectedIndex < 0) return;
            string flow = listFlow.SelectedValue.ToString();
            // The flow is written to config only when it differs from the current global flow.
            if (Context.ForceFlow != flow)
            {
                Context.ForceFlow = flow;
                ConfigOp.SaveConfig(ConfigOp.CONFIGNAME_GlobalFlow, Context.ForceFlow);
            }
        }

        private void btnSwitchUser_Click(object sender, RoutedEventArgs e)
        {
            if (OnSwitchUser != null)
            {
                // The original sender and arguments are passed through unchanged.
                OnSwitchUser(sender, e);
            }
        }

        private void btnCreateabook_Click(object sender, RoutedEventArgs e)
        {
            if (OnClickEdit != null)
            {
                // -1 tells the host to create a new book; it is sent boxed as an int, while tile
                // edits send a string ID.
                int bookid = -1;

                OnClickEdit(bookid, null);
            }
        }

        private void uiShowAllBooks_Click(object sender, RoutedEventArgs e)
        {
                // The tiles are rebuilt from the stored list, so checkbox changes not yet saved by
                // Start are replaced by the stored statuses.
                Build();
        }
    }
}
