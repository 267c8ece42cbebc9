/*
 * Shows one memo item as a two-stage card and plays its audio clip. PlayItem stores the item,
 * picks a flow string and splits it at '=' into a first and a later stage. The first stage's
 * letters fill and fade in the opening text or start the voice; PlayLate then runs the second
 * stage's letters against the same stored item and flow. Voice playback uses the Player created by
 * the BookID setter, seeks a MediaElement to the clip's start and stops it with a DispatcherTimer
 * after the clip length. Edit buttons stay visible only for one admin login name.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Threading;
using EZMemoLib;

namespace Remember.WPF.Views
{
    /// <summary>
    /// ItemCard.xaml 的交互逻辑
    /// </summary>
    public partial class ItemCard : UserControl
    {
        /// <summary>
        /// 找到音频的时候激发的事件
        /// </summary>
        public event EventHandler OnFoundVoice;

        /// <summary>
        /// 单词书编号
        /// </summary>
        public long BookID
        {
            // Setting the book also creates the Player that PlayVoice uses to find audio, keyed by
            // the current login ID (empty when nobody is logged in) and this book. BookID
            // therefore has to be assigned before any voice is played.
            set
            {
                _BookID = value;

                string loginID = Context.Login != null ? Context.Login.LoginID : string.Empty;

                player = Player.Instance(loginID, _BookID);
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public event EventHandler OnGoEdit;

        /// <summary>
        /// 默认的单词书编号
        /// </summary>
        long _BookID = 0;

        DoubleAnimation animFadeIn = new DoubleAnimation();
        DoubleAnimation animFadeOut = new DoubleAnimation();
        DoubleAnimation animFlash = null;

        /// <summary>
        /// 部分播放计时器
        /// </summary>
        DispatcherTimer partTimer = new DispatcherTimer();

        public ItemCard()
        {
            InitializeComponent();

            //隐藏音频播放的相关按钮
            imgSpeaking.Visibility = System.Windows.Visibility.Collapsed;

            //媒体控件需要手动控制
            mediaElement1.LoadedBehavior = MediaState.Manual;
            // With both behaviours Manual, the element neither starts on load nor stops on unload.
            // Playback changes only through the Play, Stop and Position calls in PlayVoice and
            // StopVoice.
            mediaElement1.UnloadedBehavior = MediaState.Manual;

            //注册音频播放停止的事件
            mediaElement1.MediaEnded += new RoutedEventHandler(mediaElement1_MediaEnded);

            //注册音频播放失败的事件
            mediaElement1.MediaFailed += new EventHandler<ExceptionRoutedEventArgs>(mediaElement1_MediaFailed);

            //隐藏语音播放按钮
            this.btnVoicePlay.Visibility = System.Windows.Visibility.Hidden;
            //隐藏语音停止按钮
            this.btnVoiceStop.Visibility = System.Windows.Visibility.Hidden;

            //隐藏答案和提示
            uiFirstShow.Visibility = System.Windows.Visibility.Hidden;
            uiLateShow.Visibility = System.Windows.Visibility.Hidden;

            //将部分播放计时器的执行方法设置为partTimer_Tick方法
            partTimer.Tick += new EventHandler(partTimer_Tick);

            //隐藏修改相关的一些功能
            HideEditFeature();


            animFadeIn = new DoubleAnimation();
            animFadeIn.From = 0;
            animFadeIn.To = 1;
            animFadeIn.Duration = new Duration(TimeSpan.FromMilliseconds(1600));
            // The whole card fades in once over 1.6 seconds on construction; animFadeIn is then
            // reused for each text stage.
            this.BeginAnimation(OpacityProperty, animFadeIn);

            animFadeOut = new DoubleAnimation();
            animFadeOut.From = 1;
            animFadeOut.To = 0;
            animFadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(500));

            // Blinks the speaking icon: opacity goes 1 to 0 in 800 ms and back, so one blink lasts
            // 1.6 seconds. It repeats until another animation on the same property replaces it.
            animFlash = new DoubleAnimation()
            {
                From = 1,
                To = 0,
                Duration = new Duration(TimeSpan.FromMilliseconds(800)),
                AutoReverse = true,
                RepeatBehavior = System.Windows.Media.Animation.RepeatBehavior.Forever
            };
        }

        /// <summary>
        /// 音频播放失败处理事件
        /// </summary>
        /// <param name="sender">播放执行对象</param>
        /// <param name="e">事件参数</param>
        void mediaElement1_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // A failed clip only fades the speaking icon out with the 500 ms animation, replacing
            // the endless blink.
            imgSpeaking.BeginAnimation(OpacityProperty, animFadeOut);
        }

        /// <summary>
        /// 音频播放器播放结束时
        /// </summary>
        /// <param name="sender">播放器</param>
        /// <param name="e">事件参数</param>
        void mediaElement1_MediaEnded(object sender, RoutedEventArgs e)
        {
            imgSpeaking.BeginAnimation(OpacityProperty, animFadeOut);
            // Stopping the timer here keeps a pending part tick from firing after the media has
            // already ended.
            partTimer.Stop();
        }

        void partTimer_Tick(object sender, EventArgs e)
        {
            // A DispatcherTimer keeps ticking until stopped; StopVoice stops it, so each started
            // part gives a single tick that ends playback once the part's length has elapsed.
            StopVoice();
        }

        /// <summary>
        /// 隐藏所有提示
        /// </summary>
        private void HideAll()
        {
            uiFirstShow.Visibility = System.Windows.Visibility.Hidden;
            uiLateShow.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// 显示第一阶段内容
        /// </summary>
        private void ShowFirst()
        {
            uiFirstShow.Visibility = System.Windows.Visibility.Visible;
            uiFirstShow.BeginAnimation(OpacityProperty, animFadeIn);

            // Entering the first stage also hides the later text, so only one stage is visible
            // until ShowLate.
            uiLateShow.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// 显示第二阶段内容
        /// </summary>
        private void ShowLate()
        {
            uiLateShow.Visibility = System.Windows.Visibility.Visible;
            uiLateShow.BeginAnimation(OpacityProperty, animFadeIn);
        }

        /// <summary>
        /// 隐藏修改相关的一些功能
        /// </summary>
        private void HideEditFeature()
        {
            // The edit and stop-item buttons are collapsed unless the logged-in user's name equals
            // the admin login name. With no login they are always collapsed.
            if (Context.Login == null || Context.Login.LoginName != "memo_admin")
            {
                btnEdit.Visibility = System.Windows.Visibility.Collapsed;
                btnStopItem.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 显示修改相关的一些功能
        /// </summary>
        private void ShowEditFeature()
        {
            // Same admin check as HideEditFeature, so PlayItem restores these buttons only for
            // that user.
            if (Context.Login == null || Context.Login.LoginName != "memo_admin") return;

            btnEdit.Visibility = System.Windows.Visibility.Visible;
            btnStopItem.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// 开始播放某一条记录
        /// </summary>
        /// <param name="item">要播放的条目</param>
        public void PlayItem(MemoItem item)
        {
            // Both texts are hidden before the new item's flow decides what to show; a null item
            // leaves the card blank.
            HideAll();

            this._Item = item;

            if (this._Item != null)
            {
                ShowEditFeature();

                // Voice buttons are shown and re-enabled only for items with a sound value;
                // PlayVoice may disable them again if no file is found.
                if (!string.IsNullOrEmpty(this._Item.ItemSound))
                {
                    btnVoicePlay.Visibility = System.Windows.Visibility.Visible;
                    btnVoiceStop.Visibility = System.Windows.Visibility.Visible;
                    btnVoicePlay.IsEnabled = true;
                    btnVoiceStop.IsEnabled = true;

                    // Listeners receive the item as sender and null event arguments.
                    if (this.OnFoundVoice != null) this.OnFoundVoice(item, null);
                }

                // Flow precedence: Context.ForceFlow overrides the item's own ItemFlow, which
                // overrides Context.DefaultFlow.
                string flow = Context.ForceFlow;

                if (string.IsNullOrEmpty(flow))
                {
                    flow = this._Item.ItemFlow;
                }

                if (string.IsNullOrEmpty(flow))
                {
                    flow = Context.DefaultFlow;
                }

                // The flow has the form first=later. For example, "Q=AS" gives ["Q", "AS"], so the
                // question is shown now and PlayLate later shows the answer and plays the voice. A
                // flow without '=' yields one part, and then neither stage shows anything.
                flowUnits = flow.Split('=');

                if (flowUnits != null && flowUnits.Length >= 2)
                {
                    if (!string.IsNullOrEmpty(flowUnits[0]))
                    {
                        // Letters are handled in order and case-insensitively. Each Q or A
                        // rewrites both texts, so with "AQ" the question ends up first. Unknown
                        // letters are ignored.
                        foreach (var c in flowUnits[0])
                        {
                            switch (c.ToString().ToUpper())
                            {
                                case "Q":
                                    uiFirstShow.Text = this._Item.ItemQuestion;
                                    uiLateShow.Text = this._Item.ItemAnswer;
                                    ShowFirst();
                                    break;

                                case "A":
                                    uiFirstShow.Text = this._Item.ItemAnswer;
                                    uiLateShow.Text = this._Item.ItemQuestion;
                                    ShowFirst();
                                    break;

                                // S plays the voice and prepares question-then-answer texts
                                // without calling ShowFirst, so the first text becomes visible
                                // only if another letter shows it.
                                case "S":
                                    PlayVoice();
                                    uiFirstShow.Text = this._Item.ItemQuestion;
                                    uiLateShow.Text = this._Item.ItemAnswer;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 开始播放后半段
        /// </summary>
        public void PlayLate()
        {
            if (this._Item != null)
            {
                if (flowUnits != null && flowUnits.Length >= 2)
                {
                    if (!string.IsNullOrEmpty(flowUnits[1]))
                    {
                        // The later stage reveals the second text already prepared by PlayItem.
                        // Any letter other than S does this, including unknown ones; S replays the
                        // voice.
                        foreach (var c in flowUnits[1])
                        {
                            switch (c.ToString().ToUpper())
                            {
                                case "Q":
                                case "A":
                                default:
                                    ShowLate();
                                    break;

                                case "S":
                                    PlayVoice();
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set by PlayItem and read by PlayLate, so PlayLate acts on the most recent PlayItem call.
        /// Before any PlayItem it is null and PlayLate does nothing.
        /// </summary>
        string[] flowUnits;

        /// <summary>
        /// 当前播放的条目
        /// </summary>
        public MemoItem _Item;

        Player player = null;

        /// <summary>
        /// 清空显示的内容
        /// </summary>
        public void End()
        {
            // Only the texts are cleared; visibility and any running audio are left as they are.
            uiFirstShow.Text = string.Empty;
            uiLateShow.Text = string.Empty;
        }

        private void btnVoicePlay_Click(object sender, RoutedEventArgs e)
        {
            PlayVoice();
        }

        void PlayVoice()
        {
            if (this._Item == null) return;

            string voiceFile = null;

            // The player maps the item to a voice part: a file path plus a start and end position
            // inside that file.
            VoicePart vp = player.GetVoicePartFromItem(_Item);

            if (vp != null)
            {
                voiceFile = vp.FilePath;
            }

            // Without a file nothing can be played, so both voice buttons are disabled until the
            // next PlayItem with a sound re-enables them.
            if (string.IsNullOrEmpty(voiceFile))
            {
                this.btnVoicePlay.IsEnabled = false;
                this.btnVoiceStop.IsEnabled = false;
            }
            else
            {
                imgSpeaking.Visibility = System.Windows.Visibility.Visible;
                imgSpeaking.BeginAnimation(OpacityProperty, animFlash);

                // RelativeOrAbsolute accepts either a full path or a relative one.
                mediaElement1.Source = new Uri(voiceFile, UriKind.RelativeOrAbsolute);

                mediaElement1.Play();

                // Part length decides how playback ends. For PartStart 2 s and PartEnd 3.5 s the
                // timer interval is 1500 ms, after which StopVoice stops the media. A length of
                // 100 ms or less, including a reversed range, only seeks to PartStart and lets the
                // media run until MediaEnded.
                TimeSpan timeSpan = (vp.PartEnd - vp.PartStart);

                if (timeSpan.TotalMilliseconds > 100)
                {
                    mediaElement1.Position = vp.PartStart;

                    partTimer.Interval = timeSpan;
                    partTimer.Start();
                }
                else
                {
                    mediaElement1.Position = vp.PartStart;
                }
            }
        }

        //功能名称:停止语音播放
        void StopVoice()
        {
            // Replaces the endless blink with the 500 ms fade-out, then stops the media and
            // cancels any pending part tick.
            imgSpeaking.BeginAnimation(OpacityProperty, animFadeOut);
            mediaElement1.Stop();
            partTimer.Stop();
        }

        private void btnVoiceStop_Click(object sender, RoutedEventArgs e)
        {
            //停止语音播放
            StopVoice();
        }

        public void Hide()
        {
            // Same effect as End: clears both texts without changing visibility.
            uiFirstShow.Text = string.Empty;
            uiLateShow.Text = string.Empty;
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnGoEdit != null)
            {
                // The current item, possibly null, is passed as sender so the handler knows what
                // to edit.
                this.OnGoEdit(_Item, null);
            }
        }

        private void btnStopItem_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
