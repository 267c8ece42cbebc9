/*
 * Plans and runs a study session over one book for one login. EstimateTodayList fills three
 * in-memory queues (review, new, drill) from the MemoHistory, MemoItem and MemoToday tables.
 * GetNextItem then drains them in that order and raises an end event as each one yields nothing.
 * SaveResult writes the answer into MemoHistory and adds or removes the item's drill row, keeping
 * the drill queue and its cursor in step. Static helpers read and write voice part strings made of
 * bracketed tags (start time, end time, file mark). All database work goes through one context
 * kept for the object's lifetime, and EstimateTodayList must run before GetNextItem can return
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MemoLib;

namespace EZMemoLib
{
    public class Player
    {
        /// <summary>
        /// One context per Player; rows read through it stay tracked, so any SaveChanges call
        /// writes every pending change on it, not only the one its caller made.
        /// </summary>
        private EZMemoEntities database = new EZMemoEntities();
        private MemoLib.MemoBook memoBook = null;
        /// <summary>
        /// Queue entries carry only ItemID, a position number in TodayID and LoginID; the item
        /// itself is loaded when the entry is reached.
        /// </summary>
        private List<MemoToday> _RepeList = new List<MemoToday>();
        private List<MemoToday> _NewList = new List<MemoToday>();
        private List<MemoToday> _DrillList = new List<MemoToday>();
        /// <summary>
        /// History rows of the items put on today's review queue; GetHistoryInfo reads only this
        /// list.
        /// </summary>
        private List<MemoHistory> _HistoryList = new List<MemoHistory>();
        /// <summary>
        /// Cursors index the next queue entry to hand out; review and new only move forward, drill
        /// wraps back to 0.
        /// </summary>
        private int _RepeCursor = 0;
        private int _NewCursor = 0;
        private int _DrillCursor = 0;

        /// <summary>
        /// Counts set by EstimateTodayList; the drill count is also kept equal to the drill list's
        /// length by DrillSave and DrillClear.
        /// </summary>
        private long _RepetitionToday = 0;
        private long _DrillToday = 0;
        private long _NewToday = 0;
        private string _LoginID;
        private long _BookID = 0;

        public Player(string loginID, long bookID)
        {
            this.LoginID = loginID;
            this.BookID = bookID;
            this.memoBook = MemoLib.MemoBook.Instance((int)bookID);
        }
        static private Player _Player = null;
        /// <summary>
        /// The first call creates the shared object and attaches the end handlers; later calls only
        /// change LoginID and BookID on it, keeping its context, queues and the memoBook fetched
        /// for the first bookID, so EstimateTodayList has to run again after a switch.
        /// </summary>
        static public Player Instance(string loginID, long bookID) {
            if (_Player == null)
            {
                _Player = new Player(loginID, bookID);
                _Player.OnNewEnd  += new EventHandler(_Player_OnNewEnd);
                _Player.OnRepetitionEnd += new EventHandler(_Player_OnRepetitionEnd);
                _Player.OnDrillEnd += new EventHandler(_Player_OnDrillEnd); 
            }
            else {
                _Player.LoginID = loginID;
                _Player.BookID = bookID;
            }
            return _Player;
        }

        static void _Player_OnDrillEnd(object sender, EventArgs e)
        {
            
        }

        static void _Player_OnRepetitionEnd(object sender, EventArgs e)
        {
           
        }

        static void _Player_OnNewEnd(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// TryParse leaves ts at its default when parsing fails, so an empty or unreadable string
        /// gives TimeSpan.Zero instead of throwing; "0:01:05" gives 65 seconds.
        /// </summary>
        static public TimeSpan ParseTimeSpan(string timeString)
        {
            TimeSpan ts;
            TimeSpan.TryParse(timeString, out ts);
            return ts;
        }

        /// <summary>
        /// Fixed list of flow choices; the "Default" entry has an empty mark.
        /// </summary>
        static public List<PlayFlow> GetPlayFlows()
        {
            List<PlayFlow> flows = new List<PlayFlow>() {
                new PlayFlow() { FlowName = "Default", FlowMark = "" } ,
                new PlayFlow() { FlowName = "S=QADP", FlowMark = "S=QADP" } ,
                new PlayFlow() { FlowName = "Q=SRDA", FlowMark = "Q=SRDA" } ,
                new PlayFlow() { FlowName = "A=SQDP", FlowMark = "A=SQDP" } ,
                new PlayFlow() { FlowName = "QS=AS", FlowMark = "QS=AS" }
            };
            return flows;
        }

        /// <summary>
        /// Bracketed tags are read in order: the first is the start time, the second the end time,
        /// the third the file mark, and any further tags are ignored. Groups[0] is the whole match,
        /// so the brackets are trimmed off. A time with exactly one colon gets a "0:" prefix so it
        /// reads as minutes and seconds under zero hours. Example: "[01:05][01:09.5][B]" gives
        /// start "0:01:05" = 65 s, end "0:01:09.5" = 69.5 s, mark "B". A missing tag stays empty
        /// and its time parses as zero.
        /// </summary>
        static public VoicePart ParseVoicePart(string voicePartString)
        {
            Regex r = new Regex(@"\[(?<1>[^\]]+)\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            int start = 0;
            string strStart = string.Empty;
            string strEnd = string.Empty;
            string strFileMark = string.Empty;

            for (Match m = r.Match(voicePartString); m.Success; m = m.NextMatch())
            {
                switch (start)
                {
                    case 0:
                        strStart = m.Groups[0].Value.Trim(new char[] { '[', ']' });
                        string[] ss = strStart.Split(new char[] { ':' });
                        if (ss != null && ss.Length == 2)
                        {
                            strStart = string.Format("0:{0}", strStart);
                        }
                        break;
                    case 1:
                        strEnd = m.Groups[0].Value.Trim(new char[] { '[', ']' });
                        string[] se = strEnd.Split(new char[] { ':' });
                        if (se != null && se.Length == 2)
                        {
                            strEnd = string.Format("0:{0}", strEnd);
                        }
                        break;
                    case 2:
                        strFileMark = m.Groups[0].Value.Trim(new char[] { '[', ']' });
                        break;
                    default:
                        break;
                }
                start++;
            }
            switch (strFileMark)
            {
                case "[L]":
                    break;
                default:
                    break;
            }
            VoicePart voicePart = new VoicePart() { FileMark = strFileMark, PartStart = ParseTimeSpan(strStart), PartEnd = ParseTimeSpan(strEnd) };
            return voicePart;
        }

        /// <summary>
        /// The line is joined with the next one, so the next line's leading tag becomes this part's
        /// end time. Example: "[00:10.00]Hello" + "[00:12.50]World" gives start 10 s and end 12.5
        /// s; the start tag ends at 10, which is within the 15 characters of the first line, so the
        /// mark becomes "Hello".
        /// </summary>
        static public VoicePart ParseVoicePartLrc(string lrcLineString, string lrcLineString2)
        {
            Regex r = new Regex(@"\[(?<1>[^\]]+)\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            int start = 0;
            string strStart = string.Empty;
            string strEnd = string.Empty;
            string strFileMark = string.Empty;
            string strFilePath = string.Empty;
            int startTagEnd = 0;

            string lrcContentString = lrcLineString + lrcLineString2;
            for (Match m = r.Match(lrcContentString); m.Success; m = m.NextMatch())
            {
                switch (start)
                {
                    case 0:
                        // Offset just past the first tag, used below to tell whether that tag lies
                        // in the first line and where its text begins.
                        startTagEnd = m.Index + m.Length;
                        strStart = m.Groups[0].Value.Trim(new char[] { '[', ']' });
                        string[] ss = strStart.Split(new char[] { ':' });
                        if (ss != null && ss.Length == 2)
                        {
                            strStart = string.Format("0:{0}", strStart);
                        }
                        break;
                    case 1:
                        strEnd = m.Groups[0].Value.Trim(new char[] { '[', ']' });
                        string[] se = strEnd.Split(new char[] { ':' });
                        if (se != null && se.Length == 2)
                        {
                            strEnd = string.Format("0:{0}", strEnd);
                        }
                        break;
                    case 2:
                        strFileMark = m.Groups[0].Value.Trim(new char[] { '[', ']' });
                        break;
                    default:
                        break;
                }
                start++;
            }
            // The text follows the start tag; a start tag that is not in the first line belongs to
            // the next line, so this line gets no part.
            if (startTagEnd > lrcLineString.Length)
            {
                strStart = string.Empty;
            }
            if (!string.IsNullOrEmpty(strStart))
            {
                // Whenever a start time survives, the mark is replaced by the first line's text
                // after its tag, so a third tag never reaches the result.
                strFileMark = lrcLineString.Substring(startTagEnd);
            }
            TimeSpan tsStart = Player.ParseTimeSpan(strStart);
            // 如果是零表则返回空表-解析出来的是为空
            if (tsStart.TotalMilliseconds > 0) {
                // A start that parses as zero, fails, or was cleared above yields null, so a line
                // stamped [00:00.00] gets no part.
                VoicePart voicePart = new VoicePart() { FileMark = strFileMark, PartStart = Player.ParseTimeSpan(strStart), PartEnd = Player.ParseTimeSpan(strEnd) };
                return voicePart;
            }
            return null;
        }

        /// <summary>
        /// The "g" format keeps the hours field, so 65 s becomes "[0:01:05]"; it splits into three
        /// parts, and ParseVoicePart reads it back without adding a prefix.
        /// </summary>
        static public string BuildVoicePart(VoicePart part)
        {
            string partString = string.Format("[{0}][{1}][{2}]", 
                part.PartStart.ToString("g"),
                part.PartEnd.ToString("g"),
                part.FileMark);
            return partString;
        }

        /// <summary>
        /// An empty ItemSound gives a zero-length part with an empty mark. Every mark except "B"
        /// gets a FilePath built from the item's book and its category's CategoryNumber, and only
        /// when both the category and the book are set. A "B" mark leaves FilePath unset.
        /// </summary>
        public VoicePart GetVoicePartFromItem(MemoItem item)
        {
            VoicePart voicePart = null;
            if (string.IsNullOrEmpty(item.ItemSound))
            {
                voicePart = new VoicePart()
                {
                    FileMark = "",
                    PartStart = new TimeSpan(),
                    PartEnd = new TimeSpan()
                };
            }
            else
            {
                voicePart = ParseVoicePart(item.ItemSound);
            }
            if (voicePart != null)
            {
                switch (voicePart.FileMark)
                {
                    case "B":
                        break;
                    default:
                        if (item.Category.HasValue)
                        {
                            MemoCategory category = BookBusiness.Instance().GetCategory(item.Category.Value);
                            if (category != null && item.Book.HasValue)
                            {
                                voicePart.FilePath = Context.FilePathLesson(item.Book.Value, category.CategoryNumber);
                            }
                        }
                        break;
                }
            }
            return voicePart;
        }

        /// <summary>
        /// Returns the context's whole MemoToday set, with no filter on login or book.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<MemoToday> GetList()
        {
            System.Data.Entity.Core.Objects.ObjectSet<MemoToday> source = this.database.MemoToday;
            foreach (MemoToday item in source)
            {
                
            }
            return source;
        }

        /// <summary>
        /// With no history row for this item and login, a new row is built for the current book and
        /// added only at the end. Otherwise the tracked row is edited. StartDate is set only the
        /// first time. DidnotKnow bumps ResultA, CurveIndex and Difficulty and sets LastResult to
        /// -1. Knew bumps ResultC and CurveIndex and sets LastResult to 1. Almost, and any other
        /// value, bumps only ResultB. Only Knew removes the drill row; the other results add one.
        /// </summary>
        public void SaveResult(long itemID, CheckResultType result)
        {
            ItemType itemType = ItemType.Repetition;
            MemoHistory history = this.database.MemoHistory.Where(c => c.ItemID == itemID && c.LoginID == this.LoginID).FirstOrDefault();
            bool isUpdate = false;
            if (history == null)
            {
                itemType = ItemType.New;
                history = new MemoHistory()
                {
                    ItemID = itemID,
                    Book = this.BookID,
                    IsActivted = true,
                    LoginID = this.LoginID
                };
            }
            else {
                isUpdate = true;
            }
            if (!history.StartDate.HasValue)
                history.StartDate = DateTime.Now;
            switch (result)
            {
                case CheckResultType.DidnotKnow:
                    history.ResultA += 1;
                    history.CurveIndex += 1;
                    history.LastResult = -1;
                    history.LastDate = DateTime.Now;
                    history.Difficulty += 1;
                    // DrillSave and DrillClear call SaveChanges on the same context, so edits to
                    // an existing history row may already be written there; the last SaveChanges
                    // writes the rest and any new row.
                    this.DrillSave(new MemoToday()
                    {
                        BoolkID = this._BookID,
                        ItemID = itemID,
                        TodayDate = DateTime.Now,
                        LoginID = this.LoginID,
                        CheckResult = -1
                    });
                    break;
                case CheckResultType.Knew:
                    history.ResultC += 1;
                    history.CurveIndex += 1;
                    history.LastResult = 1;
                    history.LastDate = DateTime.Now;
                    this.DrillClear(itemID);
                    break;
                case CheckResultType.Almost:
                default:
                    this.DrillSave(new MemoToday()
                    {
                        BoolkID = this._BookID,
                        ItemID = itemID,
                        TodayDate = DateTime.Now,
                        LoginID = this.LoginID,
                        CheckResult = -1
                    });
                    history.ResultB += 1;
                    history.LastDate = DateTime.Now;
                    break;
            }
            if (!isUpdate) {
                this.database.AddToMemoHistory(history);
            }
            database.SaveChanges();
        }

        /// <summary>
        /// Keeps at most one drill row per item and login, whatever its book or date; when a row
        /// exists, nothing changes. The stored row copies only ItemID, BoolkID and LoginID from the
        /// argument and stamps the current time, so CheckResult is not kept. The queue grows only
        /// when the save wrote rows.
        /// </summary>
        public void DrillSave(MemoToday drill)
        {
            MemoToday temp = this.database.MemoToday.Where(
                c => c.ItemID == drill.ItemID
                    && c.LoginID == this.LoginID).FirstOrDefault();
            if (temp == null)
            {
                drill = new MemoToday()
                {
                    ItemID = drill.ItemID,
                    BoolkID = drill.BoolkID,
                    LoginID = drill.LoginID,
                    TodayDate = DateTime.Now
                };
                this.database.AddToMemoToday(drill);
                int ret = this.database.SaveChanges();
                if (ret > 0)
                {
                    this._DrillList.Add(drill);
                    this._DrillToday = this._DrillList.Count;
                }
            }
            else {
                // 本身已记录，什么也不做
            }

        }

        /// <summary>
        /// Drill rows dated from today's midnight on, for the current book and login; Where never
        /// returns null, so the result is always a list.
        /// </summary>
        public List<MemoToday> GetDrillListFromDB()
        {
            DateTime dt = DateTime.Now.Date;
            var ie = this.database.MemoToday.Where(
                c => c.TodayDate >= dt
                     && c.BoolkID == this.BookID
                        && c.LoginID == this.LoginID);
            if (ie != null)
            {
                return ie.ToList();
            }
            return null;
        }

        /// <summary>
        /// Deletes this login's drill rows dated before today, across all books. On a successful
        /// delete the in-memory drill queue is emptied as well, even though today's rows stay in
        /// the table; EstimateTodayList reloads them.
        /// </summary>
        public void DrillClear()
        {
            DateTime dt = DateTime.Now.Date;
            var ie = this.database.MemoToday.Where(
                c => c.TodayDate < dt
                        && c.LoginID == this.LoginID);
            if (ie != null)
            {
                foreach (var item in ie)
                {
                    this.database.MemoToday.DeleteObject(item);
                }
                int ret = this.database.SaveChanges();
                if (ret > 0)
                {
                    this._DrillCursor = 0;
                    this._DrillList.Clear();
                    this._DrillToday = this._DrillList.Count;
                }
            }
        }

        /// <summary>
        /// Assumes the item was just handed out by GetNextDrill, which already moved the cursor
        /// past it. Stepping back one points at that entry so it can be removed. Example: queue
        /// [A,B,C], B returned, cursor 2 becomes 1, B is removed, and the next call returns C at
        /// index 1. With the cursor at 0 it becomes -1, no entry is removed and it is reset to 0.
        /// </summary>
        public void DrillClear(long itemID)
        {
            MemoToday temp = this.database.MemoToday.Where(c =>
                c.ItemID == itemID
                 && c.LoginID == this.LoginID).FirstOrDefault();
            if (temp != null)
            {
                this.database.MemoToday.DeleteObject(temp);
                int ret = this.database.SaveChanges();
                if (ret > 0)
                {
                    this._DrillCursor--;
                    if (this._DrillCursor >= 0 && this._DrillCursor < this._DrillList.Count)
                    {
                        this._DrillList.RemoveAt(this._DrillCursor);
                        this._DrillToday = this._DrillList.Count;
                    }
                    else
                    {
                        this._DrillCursor = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Upsert by ItemID: a null item is ignored, a new ID is inserted, and an existing row gets
        /// every listed field copied over before one save.
        /// </summary>
        public void SaveItem(MemoItem item)
        {
            if (item == null) return;
            var ie = this.database.MemoItem.Where(c => c.ItemID == item.ItemID);
            MemoItem temp = null;
            if (ie != null && ie.Count() > 0)
            {
                temp = ie.First();
            }
            if (temp == null)
            {
                this.database.AddToMemoItem(item);
            }
            else
            {
                temp.ItemID = item.ItemID;
                temp.Category = item.Category;
                temp.Book = item.Book;
                temp.ItemAnswer = item.ItemAnswer;
                temp.ItemDesc = item.ItemDesc;
                temp.ItemStatus = item.ItemStatus;
                temp.ItemFlow = item.ItemFlow;
                temp.ItemName = item.ItemName;
                temp.ItemOrder = item.ItemOrder;
                temp.ItemPicture = item.ItemPicture;
                temp.ItemQuestion = item.ItemQuestion;
                temp.ItemRelation = item.ItemRelation;
                temp.ItemSound = item.ItemSound;
                temp.ItemSource = item.ItemSource;
                temp.ItemType = item.ItemType;
                temp.ItemVideo = item.ItemVideo;
            }
            this.database.SaveChanges();
        }
    

    #region Properties
        /// <summary>
        /// Changing LoginID or BookID affects later queries only; queues already built stay as they
        /// are.
        /// </summary>
        public string LoginID
        {
            get { return _LoginID; }
            set { _LoginID = value; }
        }

        public long BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }

        public int RepeCursor
        {
            get { return _RepeCursor; }
        }

        public int NewCursor
        {
            get { return _NewCursor; }
        }

        public int DrillCursor
        {
            get { return _DrillCursor; }
        }

        /// <summary>
        /// Progress through the planned day; drill is left out of both this and Total, since it
        /// repeats without end.
        /// </summary>
        public long TotalCursor
        {
            get { return _RepeCursor + _NewCursor; }
        }

        public long Total { get { return this._RepetitionToday + this._NewToday; } }

        public long RepetitionToday
        {
            get { return _RepetitionToday; }
        }

        public long DrillToday
        {
            get { return _DrillToday; }
        }

        public long NewToday
        {
            get { return _NewToday; }
        }

        /// <summary>
        /// Raised by GetNextItem with null event args.
        /// </summary>
        public event EventHandler OnRepetitionEnd;
        public event EventHandler OnNewEnd;
        public event EventHandler OnDrillEnd;
    #endregion
       /// <summary>
       /// Tries review first, then new, then drill. Each call starts again at review, so once
       /// review is exhausted OnRepetitionEnd fires on every later call, and OnNewEnd likewise once
       /// new is exhausted. Since drill wraps, null comes back only when the drill queue is empty
       /// too or its item no longer exists.
       /// </summary>
       public MemoItem GetNextItem()
        {
            MemoItem itemResult = GetNextRepetition();
            if (itemResult == null)
            {
                if (this.OnRepetitionEnd != null)
                {
                    this.OnRepetitionEnd(this, null);
                }
                itemResult = GetNextNew();
            }
            if (itemResult == null)
            {
                if (this.OnNewEnd != null)
                {
                    this.OnNewEnd(this, null);
                }
                itemResult = GetNextDrill();
            }
            if (itemResult == null)
            {
                if (this.OnDrillEnd != null)
                {
                    this.OnDrillEnd(this, null);
                }
            }
            return itemResult;
        }
        // 复习是以前学过的
        public MemoItem GetNextRepetition()
        {
            // The cursor advances even when the item row is missing; this call then returns null
            // and GetNextItem moves on to the new queue for it. The loop keeps the last matching
            // row.
            MemoItem item = null;
            if (_RepeList.Count > 0 && (_RepeCursor < _RepeList.Count))
            {
                var id = this._RepeList[_RepeCursor].ItemID;
                var ie = this.database.MemoItem.Where(c => c.ItemID == id);
                foreach (MemoItem temp in ie)
                {
                    item = temp;
                }
                _RepeCursor++;
            }
            
            return item;
        }
        // 只拉取新项目 
        public MemoItem GetNextNew()
        {
            // Same stepping as the review queue: the cursor advances once per call, and a missing
            // row gives null.
            MemoItem item = null;
            if (_NewList.Count > 0 && (_NewCursor < _NewList.Count))
            {
                var id = this._NewList[_NewCursor].ItemID;
                var ie = this.database.MemoItem.Where(c => c.ItemID == id);
                foreach (MemoItem temp in ie)
                {
                    item = temp;
                }
                _NewCursor++;
            }

            return item;
        }

        public MemoItem GetNextDrill()
        {
            MemoItem item = null;
            // A cursor past the end goes back to 0, so drill items come round again until
            // DrillClear removes them.
            if ((_DrillList.Count > 0) && (_DrillCursor >= _DrillList.Count))
            {
                _DrillCursor = 0;
            }
            if (_DrillList.Count > 0 && (_DrillCursor < _DrillList.Count))
            {
                var id = this._DrillList[_DrillCursor].ItemID;
                item = this.database.MemoItem.Where(c =>
                    c.ItemID == id).FirstOrDefault();
                _DrillCursor++;
            }
            return item;
        }

        public MemoItem GetStartItem()
        {
            // Same result as GetNextItem; called once EstimateTodayList has filled the queues.
            return GetNextItem();
        }
        // 获取已学习数量
        public int GetHistoryDoneByBook(long bookID)
        {
            // Counts every history row for this login and the given book, so every item ever
            // answered, whatever its last result.
            var ie = this.database.MemoHistory.Where(c =>
                c.LoginID == this.LoginID
                     && c.Book == bookID);
            return ie.Count();
        }
        public MemoHistory GetHistoryInfo(long itemID)
        {
            // Looks only in the cached review history, so items on the new or drill queue give
            // null.
            List<MemoHistory> ret = this._HistoryList.Where(c =>
                c.ItemID == itemID
                && c.LoginID == this.LoginID
                && c.Book == this.BookID).ToList();
            if (ret != null && ret.Count > 0) {
                return ret[0];
            }

            return null;
        }

        /// <summary>
        /// Rebuilds all three queues from scratch and resets their cursors. Review takes history
        /// rows last answered before today. Rows whose last result was not positive are always due.
        /// Rows with a positive result are due once LastDate plus Curve.GetNextMinutes(CurveIndex)
        /// has passed; if that returned 1440 and LastDate was 20:00 yesterday, the item is due only
        /// from 20:00 today. Positive rows with CurveIndex at 0 or less are skipped.
        /// </summary>
        public void EstimateTodayList()
        {
            // place cursors to the starts
            _RepeCursor = 0;
            _RepeList.Clear();
            _NewCursor = 0;
            _NewList.Clear();
            _DrillCursor = 0;
            _DrillList.Clear();
            this._HistoryList.Clear();
            int cNew = 0;
            int cRepe = 0;
            DateTime dt = DateTime.Now.Date;
            var ie = this.database.MemoHistory.Where(
                c => c.LoginID == this.LoginID
                  && c.Book == this.BookID
                  && c.LastDate < dt);
            foreach (MemoHistory history in ie)
            {
                if (history.LastResult > 0)
                {
                    if (history.CurveIndex > 0)
                    {
                        long ds = Curve.GetNextMinutes(history.CurveIndex);
                        if (history.LastDate.HasValue)
                        {
                            DateTime dt2 = history.LastDate.Value.AddMinutes(ds);
                            if (dt2 <= DateTime.Now)
                            {
                                this._RepeList.Add(new MemoToday()
                                {
                                    ItemID = history.ItemID,
                                    TodayID = cRepe,
                                    LoginID = this.LoginID
                                });
                                cRepe++;
                                this._HistoryList.Add(history);
                            }
                        }
                        else
                        {
                            this._RepeList.Add(new MemoToday()
                            {
                                ItemID = history.ItemID,
                                TodayID = cRepe,
                                LoginID = this.LoginID
                            });
                            cRepe++;
                            this._HistoryList.Add(history);
                        }
                    }

                }
                else
                {
                    this._RepeList.Add(new MemoToday()
                    {
                        ItemID = history.ItemID,
                        TodayID = cRepe,
                        LoginID = this.LoginID
                    });
                    cRepe++;
                    this._HistoryList.Add(history);
                }
            }
            this._RepetitionToday = cRepe;
            // An unset or zero NewItemMax falls back to 10. Items started after today's midnight
            // for this login, in any book, are subtracted; with 10 allowed and 3 started today, 7
            // new items are taken.
            int newItemMax = this.NewItemMax < 1 ? NewWordLoopDefault : this.NewItemMax;
            int oldcount = 0;
            var ie3 = this.database.MemoHistory.Where(mh => mh.StartDate > dt && mh.LoginID == this.LoginID).Select(mh => mh.ItemID);
            if (ie3 != null)
            {
                oldcount = ie3.Count();
                newItemMax -= oldcount;
            }
            if (newItemMax > 0)
            {
                // New items are this book's items with no history row for this login, in Category
                // then ItemOrder order; a result of zero or below skips the query.
                var ie2 = this.database.MemoItem.Where(ri => ri.Book == this.BookID && !(from rh in this.database.MemoHistory where rh.LoginID == this.LoginID select rh.ItemID).Contains(ri.ItemID))
                    .OrderBy(x => x.Category).ThenBy(x => x.ItemOrder).Take(newItemMax);
                foreach (MemoItem newitem in ie2)
                {
                    this._NewList.Add(new MemoToday()
                    {
                        ItemID = newitem.ItemID,
                        TodayID = cNew,
                        LoginID = this.LoginID
                    });
                    cNew++;
                }
            }
            this._NewToday = cNew;
            int cDrillTemp = 0;
            // Drill entries come from today's stored drill rows for this book, so answers marked
            // wrong earlier today come back after a restart.
            List<MemoToday> drillList = this.GetDrillListFromDB();
            if (drillList != null)
            {
                foreach (var item in drillList)
                {
                    this._DrillList.Add(new MemoToday()
                    {
                        ItemID = item.ItemID,
                        TodayID = cDrillTemp,
                        LoginID = this.LoginID
                    });
                    cDrillTemp++;
                }
            }
            this._DrillToday = cDrillTemp;
        }
        #region 单词记忆
        /// <summary>
        /// Daily limit on new items; the property starts at 0, so the default of 10 applies until
        /// it is set.
        /// </summary>
        public int NewItemMax
        {
            get;
            set;
        }
        const int NewWordLoopDefault = 10;
    #endregion
    }
}
