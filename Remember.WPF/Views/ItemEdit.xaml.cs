/*
 * Provides a WPF editor control that shows one memo item in text fields plus a lesson list and a
 * flow list, copies the edits back into the item, and saves it through a Player got for the item's
 * book. Assigning CurrentItem stores the item and runs Bind; Save runs Pickup before SaveItem. A
 * MediaElement plays either a sound file the user picked or the voice URL from the item's voice
 * part. One timer mirrors the play position onto a label and slider each second, and another stops
 * playback once the marked part's length has elapsed. The start and end buttons capture the
 * current position as the part bounds, which Pickup later writes into ItemSound.
 */
namespace Remember.WPF.Views {
    using EZMemoLib;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    /// <summary>
    /// ItemEdit
    /// </summary>
    public partial class ItemEdit : UserControl {
        
        /// <summary>
        /// Raised by the exit button only once closing is confirmed, passing on the click's sender
        /// and arguments.
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Null means no item is loaded: Bind and Pickup then leave the form and item alone, and
        /// Save does nothing. Assigning this field directly does not refresh the form.
        /// </summary>
        public EZMemoLib.MemoItem _Item;

        /// <summary>
        /// Assigned in Bind only when the item has a Book value, so an item without one keeps
        /// whatever instance was set before.
        /// </summary>
        private EZMemoLib.Player player;

        /// <summary>
        /// Write-only; each assignment reloads every field through Bind, which also resets
        /// IsChanged.
        /// </summary>
        public EZMemoLib.MemoItem CurrentItem {
            set {
                this._Item = value;
                this.Bind();
            }
        }

        /// <summary>
        /// Exit and Create show their save prompt only while this is true.
        /// </summary>
        private bool IsChanged = false;
        DoubleAnimation animFadeIn = new DoubleAnimation();
        DoubleAnimation animFadeOut = new DoubleAnimation();
        /// <summary>
        /// Set by the file browser; when non-empty it wins over VoiceUrl and must be an absolute
        /// path.
        /// </summary>
        string VoiceFilePath = null;
        /// <summary>
        /// Relative default; Bind replaces it with the voice part's FilePath when that is not null.
        /// </summary>
        string VoiceUrl = "Default/L_9.mp3";
        /// <summary>
        /// Original captions of the two play buttons, kept so they can be restored after showing
        /// "Pause".
        /// </summary>
        string VoicePlayContent = null;
        string SoundFinderPlayContent = null;
        /// <summary>
        /// One-shot flag set when the mouse enters the slider with the left button already down;
        /// Slider_ValueChanged seeks only while it is set and clears it.
        /// </summary>
        bool isDropped = false;
        /// <summary>
        /// Last position sampled by posTimer, used as the resume point after a pause.
        /// </summary>
        TimeSpan? currentPos = null;
        /// <summary>
        /// posTimer ticks every second; partTimer's interval is set to the part length each time
        /// playback starts.
        /// </summary>
        System.Windows.Threading.DispatcherTimer posTimer = new System.Windows.Threading.DispatcherTimer();
        System.Windows.Threading.DispatcherTimer partTimer = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// InitializeComponent must run first because MediaElementInit reads the play buttons'
        /// captions. Bind here finds no item, so it only prepares the list paths and flow source.
        /// The fade-in lasts 1000 ms; the 500 ms fade-out is used by the part checkbox.
        /// </summary>
        public ItemEdit(){
            this.InitializeComponent();
            this.MediaElementInit();
            this.TimerInit();
            this.Bind();
            this.animFadeIn = new DoubleAnimation();
            this.animFadeIn.From = 0;
            this.animFadeIn.To = 1;
            this.animFadeIn.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
            this.BeginAnimation(OpacityProperty, this.animFadeIn);

            this.animFadeOut = new DoubleAnimation();
            this.animFadeOut.From = 1;
            this.animFadeOut.To = 0;
            this.animFadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(500));
        }

        /// <summary>
        /// Clears IsChanged, sets up both lists, then, if an item is present, gets a Player for its
        /// book and fills every field from the item and its voice part.
        /// </summary>
        private void Bind(){
            this.IsChanged = false;
            this.listBooks.DisplayMemberPath = "CategoryName";
            this.listBooks.SelectedValuePath = "CategoryID";

            this.listFlow.ItemsSource = EZMemoLib.Player.GetPlayFlows();
            this.listFlow.DisplayMemberPath = "FlowName";
            this.listFlow.SelectedValuePath = "FlowMark";

            if(this._Item != null) {
                if(this._Item.Book.HasValue) {
                    // With nobody logged in the Player is requested with an empty login ID.
                    string loginID = Context.Login != null ? Context.Login.LoginID : string.Empty;
                    player = Player.Instance(loginID, this._Item.Book.Value);
                }
                // A Book of 0 still gets a Player but no lesson list, so the category cannot be
                // selected.
                if(this._Item.Book.HasValue && this._Item.Book.Value > 0) {
                    this.listBooks.ItemsSource = BookBusiness.Instance().GetLessonList(this._Item.Book.Value);
                    if(this._Item.Category.HasValue) {
                        this.listBooks.SelectedValue = this._Item.Category.Value;
                    }
                }
                this.listFlow.SelectedValue = this._Item.ItemFlow;
                this.uiAnswer.Text =this._Item.ItemAnswer;
                this.uiQuestion.Text = this._Item.ItemQuestion;
                this.uiRelation.Text = this._Item.ItemRelation;
                this.uiSound.ToolTip = "Sound: " + this._Item.ItemSound;
                // Without a Player there is no part, and the sound fields and slider selection
                // keep their previous values.
                VoicePart part = this.player != null ? this.player.GetVoicePartFromItem(this._Item) : null;
                if(part != null) {
                    if (part.FilePath != null) {
                        this.VoiceUrl = part.FilePath;
                    }
                    this.uiSound.Text = part.FilePath;
                    // Format "g" drops leading zero hours, e.g. 65.25 seconds shows as
                    // "0:01:05.25".
                    this.uiSoundStart.Text = part.PartStart.ToString("g");
                    this.uiSoundEnd.Text = part.PartEnd.ToString("g");
                    // Slider selection is in seconds, the same unit MediaOpened uses for the
                    // slider Maximum.
                    this.sliderSound.SelectionStart = part.PartStart.TotalSeconds;
                    this.sliderSound.SelectionEnd = part.PartEnd.TotalSeconds;
                }
                
                this.uiPicturePath.Text =this._Item.ItemPicture;
                this.uiDesc.Text = this._Item.ItemDesc;
                this.uiOrderNumber.Text = this._Item.ItemOrder.ToString();
            }
        }

        /// <summary>
        /// Empties the text fields for a new item; the lists, slider, and chosen VoiceFilePath are
        /// left as they are.
        /// </summary>
        private void Clean() {
            this.uiAnswer.Text = "";
            this.uiQuestion.Text = "";
            this.uiRelation.Text = "";
            this.uiSound.Text = "";
            string defaultTime = "0:00:00.00";
            // The start field gets a different text shape from the end field; both are read back
            // through Player.ParseTimeSpan.
            string defaultPart = "0:00:000";
            string defaultEnd = defaultTime;
            this.uiSoundStart.Text = defaultPart;
            this.uiSoundEnd.Text = defaultEnd;
            this.uiPicturePath.Text = "";
            this.uiDesc.Text = "";
            this.uiOrderNumber.Text = "0";
        }
        /// <summary>
        /// Copies form values into the current item. Only the answer is trimmed; the other text
        /// fields are stored as typed.
        /// </summary>
        private void Pickup(){
            if(this._Item != null) {
                this._Item.ItemAnswer = uiAnswer.Text.Trim();
                this._Item.ItemQuestion = this.uiQuestion.Text;
                this._Item.ItemRelation = this.uiRelation.Text;
                if(this.listFlow.SelectedIndex >= 0) {
                    // string.Format turns a null selected value into an empty string rather than
                    // null.
                    this._Item.ItemFlow = string.Format("{0}", this.listFlow.SelectedValue);
                }
                if (this.listBooks.SelectedIndex >= 0) {
                    // The unboxing cast needs SelectedValue to be a boxed long (the CategoryID);
                    // any other type throws InvalidCastException. Non-positive IDs leave the
                    // existing category unchanged.
                    if ((long)this.listBooks.SelectedValue > 0) {
                        this._Item.Category = (long)this.listBooks.SelectedValue;
                    }
                }
                string soundStart = this.uiSoundStart.Text;
                string soundEnd = this.uiSoundEnd.Text;
                // ItemSound is rebuilt on every Pickup from the start and end text with file mark
                // "L"; only those three members are set on the part.
                this._Item.ItemSound = EZMemoLib.Player.BuildVoicePart(new VoicePart() { PartStart = EZMemoLib.Player.ParseTimeSpan(soundStart),
                                                                                PartEnd = EZMemoLib.Player.ParseTimeSpan(soundEnd),
                                                                              FileMark ="L"});
                this._Item.ItemDesc = this.uiDesc.Text;
                this._Item.ItemPicture = this.uiPicturePath.Text;
                long order =this._Item.ItemOrder;
                // TryParse writes 0 on failure, so text like "abc" gives order 0, fails the check
                // below, and keeps the previous ItemOrder.
                long.TryParse(this.uiOrderNumber.Text, out order);
                if(order > 0) {
                    this._Item.ItemOrder = order;
                }
            }
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        /// <summary>
        /// Without a Player the form is still copied into the item in memory but nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e) {
            if (this._Item != null) {
                this.Pickup();
                if(this.player != null) {
                    player.SaveItem(this._Item);
                }
            }
        }

        /// <summary>
        /// Yes saves and then closes, No closes without saving, and Cancel keeps the editor open.
        /// </summary>
        private void btnExit_Click(object sender, RoutedEventArgs e) {
            bool close = false;
            if (this.IsChanged ) {
                MessageBoxResult result = MessageBox.Show("This Item was modified, Are you save it?", "Item was changed",MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Yes) {
                    this.btnSave_Click(sender, e);
                }
                if (result != MessageBoxResult.Cancel) {
                    close = true;
                }
            } else {
                close = true;
            }
            if (close) {
                if (this.OnClose != null) {
                    this.OnClose(sender, e);
                }
            }
        }

        /// <summary>
        /// Uses the same prompt as Exit, then starts a blank item in the same book so the current
        /// Player and lesson list still apply.
        /// </summary>
        private void btnCreate_Click(object sender, RoutedEventArgs e) {
            bool re = false;
            if (this.IsChanged) {
                MessageBoxResult result =  MessageBox.Show("This Item was modified, Are you save it?", "Item was changed", MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Yes) {
                    this.btnSave_Click(sender, e);
                }
                if (result != MessageBoxResult.Cancel) {
                    re = true;
                }
            } else {
                re = true;
            }
            if (re) {
                // The initializer reads the old item before _Item is reassigned; Bind is not
                // called, so IsChanged and the lists are left untouched.
                this._Item = new MemoItem() { Book = this._Item != null ? this._Item.Book : null };
                this.Clean();
            }
        }

        private void btnPreview_Click(object sender, RoutedEventArgs e) {

        }

        /// <summary>
        /// Cancelling the dialog keeps the previously chosen file.
        /// </summary>
        private void btnSoundFileBroswer_Click(object sender, RoutedEventArgs e) {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Sound Files(*.mp3;*.wma)|*.mp3;*.wma";
            bool? result = dlg.ShowDialog();
            if (result.HasValue && result.Value) {
                this.VoiceFilePath = dlg.FileName;
                this.uiSound.Text = this.VoiceFilePath;
            }
        }

        /// <summary>
        /// Tag "" marks stopped, so the next play seeks to the part start instead of the last
        /// sampled position.
        /// </summary>
        private void btnVoiceStop_Click(object sender, RoutedEventArgs e) {
            this.posTimer.Stop();
            this.partTimer.Stop();
            this.mediaElement1.Stop();
            this.sliderSound.Value = 0;
            this.btnVoicePlay.Content = this.VoicePlayContent;
            this.btnVoicePlay.Tag = "";
        }

        private void btnVoicePause_Click(object sender, RoutedEventArgs e) {
            this.posTimer.Stop();
            this.partTimer.Stop();
            this.mediaElement1.Pause();
        }

        /// <summary>
        /// Tag works as a small state machine: "" is stopped, "S" is playing and "P" is paused. A
        /// click while playing only pauses; otherwise it restarts the part timer, sets the source
        /// and plays, seeking to the part start from stopped or to currentPos from paused.
        /// </summary>
        private void btnVoicePlay_Click(object sender, RoutedEventArgs e) {
            string state = this.btnVoicePlay.Tag != null ? this.btnVoicePlay.Tag.ToString() : "";
            if (state != "S") {
                this.VoicePlayContent = this.btnVoicePlay.Content.ToString();
                this.btnVoicePlay.Content = "Pause";
                this.btnVoicePlay.Tag = "S";
            } else {
                this.btnVoicePlay.Content = this.VoicePlayContent;
                this.btnVoicePlay.Tag ="P";
                this.btnVoicePause_Click(sender, e);
                return;
            }
            this.mediaElement1.LoadedBehavior = MediaState.Manual;
            // Part length is end minus start, e.g. 0:00:05 to 0:00:12 gives a 7-second stop timer;
            // a negative length starts no timer, so playback runs on.
            TimeSpan length = EZMemoLib.Player.ParseTimeSpan(this.uiSoundEnd.Text) -EZMemoLib.Player.ParseTimeSpan(this.uiSoundStart.Text);
            if (length >= TimeSpan.Zero) {
                this.partTimer.Interval = length;
                this.partTimer.Start();
            }
            if (!string.IsNullOrEmpty(this.VoiceFilePath)) {
                 this.mediaElement1.Source = new Uri(this.VoiceFilePath, UriKind.Absolute);
            } else {
                this.mediaElement1.Source = new Uri(this.VoiceUrl, UriKind.RelativeOrAbsolute);
            }
            if (state == "") {
                // Position is set after Play, and MediaOpened also seeks to the part start
                // whenever the source opens.
                this.mediaElement1.Play();
                this.mediaElement1.Position = EZMemoLib.Player.ParseTimeSpan(this.uiSoundStart.Text);
            } else {
                this.mediaElement1.Play();
                if (this.currentPos.HasValue) {
                    this.mediaElement1.Position = this.currentPos.Value;
                }
            }
            
            this.posTimer.Start();
        }

        /// <summary>
        /// Ends a marked part by running the voice stop handler, passing null event arguments.
        /// </summary>
        private void partTimer_Tick(object sender, EventArgs e) {
            this.btnVoiceStop_Click(sender, null);
        }

        /// <summary>
        /// Jumps the player position 10 seconds back; the forward button below adds 10 seconds.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e) {
            TimeSpan currentPosition = this.mediaElement1.Position;
            this.mediaElement1.Position = currentPosition - TimeSpan.FromSeconds(10);
        }

        private void btnForword_Click(object sender, RoutedEventArgs e) {
            TimeSpan currentPosition = this.mediaElement1.Position;
            this.mediaElement1.Position = currentPosition + TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// Same reset as the voice stop, applied to the finder's play button.
        /// </summary>
        private void btnSoundFinderStop_Click(object sender, RoutedEventArgs e) {
            this.posTimer.Stop();
            this.partTimer.Stop();
            this.mediaElement1.Stop();
            this.sliderSound.Value = 0;
            this.btnSoundFinderPlay.Content = this.SoundFinderPlayContent;
            this.btnSoundFinderPlay.Tag = "";
        }

        /// <summary>
        /// Works like the voice play toggle but starts no part timer, so playback runs until
        /// stopped, paused or the media ends. It only seeks when resuming from pause.
        /// </summary>
        private void btnSoundFinderPlay_Click(object sender, RoutedEventArgs e) {
            string state = this.btnSoundFinderPlay.Tag != null ? this.btnSoundFinderPlay.Tag.ToString() : "";
            if (state != "S") {
                this.btnSoundFinderPlay.Content = "Pause";
                this.btnSoundFinderPlay.Tag = "S";
            } else {
                this.btnSoundFinderPlay.Content = this.SoundFinderPlayContent;
                this.btnSoundFinderPlay.Tag = "P";
                this.mediaElement1.Pause();
                return;
            }
            this.mediaElement1.LoadedBehavior = MediaState.Manual;
            if (!string.IsNullOrEmpty(this.VoiceFilePath)) {
                this.mediaElement1.Source = new Uri(this.VoiceFilePath, UriKind.Absolute);
            } else {
                this.mediaElement1.Source = new Uri(this.VoiceUrl, UriKind.RelativeOrAbsolute);
            }
            this.mediaElement1.Play();
            this.posTimer.Start();
            if(state != "" ) {
                if (this.currentPos.HasValue) {
                    this.mediaElement1.Position = this.currentPos.Value;
                }
            }
        }

        /// <summary>
        /// Captions are captured before any click can change them to "Pause".
        /// </summary>
        private void MediaElementInit() {
            this.VoicePlayContent = this.btnVoicePlay.Content.ToString();
            this.SoundFinderPlayContent = this.btnSoundFinderPlay.Content.ToString();
            this.mediaElement1.MediaOpened += new RoutedEventHandler(mediaElement1_MediaOpened);
            this.mediaElement1.MediaEnded += new RoutedEventHandler(mediaElement1_MediaEnded);
            this.sliderSound.MouseEnter += new MouseEventHandler(sliderSound_MouseEnter);
        }

        /// <summary>
        /// A press that began elsewhere and is dragged onto the slider counts as a drop, arming the
        /// next value change to seek.
        /// </summary>
        private void sliderSound_MouseEnter(object sender, MouseEventArgs e) {
            if (e.LeftButton == MouseButtonState.Pressed && e.MouseDevice.Captured == null) {
                this.isDropped = true;
            }
        }

        /// <summary>
        /// Puts both play buttons back into the stopped state; the timers keep running.
        /// </summary>
        private void mediaElement1_MediaEnded(object sender, RoutedEventArgs e) {
            this.btnVoicePlay.Content = this.VoicePlayContent;
            this.btnVoicePlay.Tag = "";
            this.btnSoundFinderPlay.Content = this.SoundFinderPlayContent;
            this.btnSoundFinderPlay.Tag = "";
        }

        private void mediaElement1_MediaOpened(object sender, RoutedEventArgs e) {
            TimeSpan ts;
            if (mediaElement1.NaturalDuration.HasTimeSpan) {
                ts = mediaElement1.NaturalDuration.TimeSpan;
                // Milliseconds get at least two digits, e.g. 3 min 7.250 s shows as
                // "00:03:07.250".
                this.uiDuration.Content = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                this.sliderSound.Maximum = ts.TotalSeconds;
                this.sliderSound.SmallChange = 1;
            }
            this.posTimer.Start();
            // Every open seeks to the part start, including each time a play handler assigns the
            // source.
            mediaElement1.Position = EZMemoLib.Player.ParseTimeSpan(this.uiSoundStart.Text);
        }

        /// <summary>
        /// Value changes from posTimer are ignored because isDropped is false then; after a drop,
        /// the position is set once, truncated to whole seconds (12.8 gives 12 s).
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (this.isDropped) {
                this.isDropped = false;
                if (!this.mediaElement1.NaturalDuration.HasTimeSpan) return;
                double endPos = this.mediaElement1.NaturalDuration.TimeSpan.TotalSeconds;
                // Scales the slider value to media seconds; with Maximum equal to the duration
                // this equals Value.
                double pos = (endPos/this.sliderSound.Maximum * this.sliderSound.Value);
                if(e.NewValue != e.OldValue) {
                    this.mediaElement1.Position =new TimeSpan(0, 0 ,(int)e.NewValue);
                    pos = e.NewValue;
                }
                this.mediaElement1.Position = new TimeSpan(0, 0, (int)pos);
            }
        }

        /// <summary>
        /// Wires both timer ticks; partTimer gets its interval only at play time.
        /// </summary>
        private void TimerInit() {
            this.posTimer.Interval = new TimeSpan(0, 0, 1);
            this.posTimer.Tick += new EventHandler(posTimer_Tick);
            this.partTimer.Tick += new EventHandler(partTimer_Tick);
        }

        /// <summary>
        /// Writing the slider Value here fires Slider_ValueChanged, which does not seek. Once a
        /// selection start exists, the selection end follows playback.
        /// </summary>
        private void posTimer_Tick(object sender, EventArgs e) {
            TimeSpan ts = this.mediaElement1.Position;
            this.currentPos = ts;
            this.uiMoniter.Content = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            if (this.sliderSound.Maximum > 0) {
                this.sliderSound.Value = ts.TotalSeconds;
            }
            if (this.sliderSound.SelectionStart > 0) {
                sliderSound.SelectionEnd = ts.TotalSeconds;
            }
        }

        private void btnSoundFoundStart_Click(object sender, RoutedEventArgs e) {
            TimeSpan ts = this.mediaElement1.Position;
            this.sliderSound.SelectionStart = ts.TotalSeconds;
            // Produces text like "0:1:5.040" for 65.04 s; play and MediaOpened read it back with
            // ParseTimeSpan, and Pickup stores it.
            this.uiSoundStart.Text = string.Format("{0}:{1}:{2}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }

        private void btnSoundFoundEnd_Click(object sender, RoutedEventArgs e) {
            TimeSpan ts = this.mediaElement1.Position;
            this.sliderSound.SelectionEnd = ts.TotalSeconds;
            this.uiSoundEnd.Text = string.Format("{0}:{1}:{2}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }

        /// <summary>
        /// A checked box fades the part panel in; unchecked or indeterminate fades it out.
        /// </summary>
        private void checkSelectPart_Click(object sender, RoutedEventArgs e) {
            if(this.checkSelectPart.IsChecked.HasValue && this.checkSelectPart.IsChecked.Value) {
                this.canSelectPart.BeginAnimation(OpacityProperty, this.animFadeIn);
            } else {
                this.canSelectPart.BeginAnimation(OpacityProperty, this.animFadeOut);
            }
        }
    }
}
