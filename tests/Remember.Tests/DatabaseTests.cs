/*
 * Integration tests that run the EZMemoLib and MemoLib business classes against the configured
 * database. They cover logins, config rows, books and lessons, LRC and MP3 import, personal book
 * lists, study sessions, card editing and per-book database files. GUID-based names keep rows from
 * different tests and runs apart. Login must run before Card because Card and the Player instances
 * read Context.Login. Several assertions read through a new EZMemoEntities, so they see what was
 * actually saved rather than cached objects.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.IO;
using System.Linq;
using System.Reflection;
using EZMemoLib;
using MemoLib;
using Xunit;
using MemoCategory = EZMemoLib.MemoCategory;
using MemoItem = EZMemoLib.MemoItem;

namespace Remember.Tests
{
    /// <summary>
    /// Runs the library's jobs on the shipped database. The library keeps one context per singleton
    /// for the whole run, so each test makes its own login and book.
    /// </summary>
    [Trait("Category", "Database")]
    public class DatabaseTests
    {
        /// <summary>
        /// Under Mono the test runner has System.Web loaded, so EF's ASP.NET probe for res://* metadata
        /// starts Mono's web configuration, which replaces this AppDomain's config file (and its
        /// connection strings). Start it here, then put this AppDomain's configuration back.
        /// </summary>
        static DatabaseTests()
        {
            // ChangeConfigurationSystem and ConfigurationSystem are non-public statics, so
            // reflection needs these flags.
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
            MethodInfo change = typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", flags);
            // When the runtime's ConfigurationManager has no such method, nothing is done.
            if (change == null)
                return;
            // Captures the configuration system in use before the probe can replace it.
            object own = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", flags).GetValue(null);
            // Calling MapPath is what starts the web configuration here, so the swap happens now
            // and not in the middle of a test.
            System.Web.Hosting.HostingEnvironment.MapPath("~");
            // Puts the captured configuration system back, which restores this AppDomain's
            // connection strings.
            change.Invoke(null, new[] { own });
        }

        /// <summary>
        /// Gives 32 hex digits with no hyphens. These names do not clash with rows left by earlier
        /// runs.
        /// </summary>
        static string Unique()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Creates a login with a fixed password and finds it in the list by the returned ID. It
        /// then makes that login current, so later Player and MyBookList calls act for it.
        /// </summary>
        static MemoLogin Login()
        {
            string name = Unique();
            string id = Context.CreateLogin(name, "secret");
            Context.Login = Context.GetLoginList().Single(c => c.LoginID == id);
            return Context.Login;
        }

        /// <summary>
        /// Saves a level-1 book, then one level-2 lesson per number under it. Lessons use the
        /// book's CategoryID, so SaveCategory must fill that ID in. For example, Book("7", "8")
        /// adds lessons "Lesson 7" and "Lesson 8".
        /// </summary>
        static MemoCategory Book(params string[] lessonNumbers)
        {
            BookBusiness bus = BookBusiness.Instance();
            MemoCategory book = new MemoCategory { CategoryName = Unique(), CategoryLevel = 1, CategoryStatus = 1 };
            bus.SaveCategory(book);
            foreach (string number in lessonNumbers)
            {
                bus.SaveCategory(new MemoCategory { CategoryName = "Lesson " + number, CategoryNumber = number, CategoryLevel = 2, ParentID = book.CategoryID });
            }
            return book;
        }

        /// <summary>
        /// Status defaults to 1. Passing 0 makes a card that StatBookItemTotal leaves out of the
        /// count.
        /// </summary>
        static MemoItem Card(long bookID, long order, long status = 1)
        {
            MemoItem item = new MemoItem { Book = bookID, ItemOrder = order, ItemStatus = status, ItemQuestion = "Q" + order, ItemAnswer = "A" + order };
            Player.Instance(Context.Login.LoginID, bookID).SaveItem(item);
            return item;
        }

        [Fact]
        public void IsDBConnected_WithTheShippedDatabase()
        {
            // Checks the library's own connection test and then a raw EntityConnection built from
            // ConfigOp.
            Assert.True(Context.IsDBConnected());
            using (EntityConnection conn = ConfigOp.GetEFConnection())
            {
                conn.Open();
                Assert.Equal(ConnectionState.Open, conn.State);
            }
        }

        [Fact]
        public void Logins_CreateListVerifyRememberAndRemove()
        {
            string first = Unique(), second = Unique();
            string firstID = Context.CreateLogin(first, "pw1");
            string secondID = Context.CreateLogin(second, "pw2");

            // Creating a login with a name that already exists gives null, whatever the password.
            Assert.Null(Context.CreateLogin(first, "other"));
            var names = Context.GetLoginList().Select(c => c.LoginName).ToList();
            Assert.Contains(first, names);
            Assert.Contains(second, names);
            Assert.True(Context.VerifyLogin(first, "pw1"));
            Assert.False(Context.VerifyLogin(first, "pw2"));
            // Salted: the same password is stored differently; a login saved in the old SHA-1 form still verifies.
            EZMemoEntities db = new EZMemoEntities();
            string oldID = Context.CreateLogin(Unique(), "pw1");
            MemoLogin old = db.MemoLogin.Single(c => c.LoginID == oldID);
            // Both logins use "pw1", yet their stored values differ.
            Assert.NotEqual(db.MemoLogin.Single(c => c.LoginID == firstID).LoginPassword, old.LoginPassword);
            old.LoginPassword = "C00486FEB72834FD3E60811C94B0DB8F209300"; // "old" in the SHA-1 form
            db.SaveChanges();
            // The overwritten login now verifies with "old", and its original password no longer
            // works.
            Assert.True(Context.VerifyLogin(old.LoginName, "old"));
            Assert.False(Context.VerifyLogin(old.LoginName, "pw1"));
            // RememberMe returns the login's ID and stores the flag, which a fresh context reads
            // back as 1.
            Assert.Equal(secondID, Context.RememberMe(second, 1));
            Assert.Equal(1, new EZMemoEntities().MemoLogin.Single(c => c.LoginID == secondID).RememberMe);

            Assert.Equal(firstID, Context.RemoveLogin(firstID));
            Assert.DoesNotContain(Context.GetLoginList(), c => c.LoginID == firstID);
            // A second removal of the same ID finds nothing and gives null.
            Assert.Null(Context.RemoveLogin(firstID));
        }

        [Fact]
        public void Config_InsertsThenUpdates()
        {
            string name = Unique();

            // SaveConfig returns 1 for the insert and for the later update. The row count below
            // shows the second call updated the row instead of adding one.
            Assert.Equal(1, ConfigOp.SaveConfig(name, "S=QADP"));
            Assert.Equal(1, ConfigOp.SaveConfig(name, "QS=AS"));

            Assert.Equal("QS=AS", ConfigOp.LoadConfig(name));
            Assert.Equal(1, new EZMemoEntities().MemoConfig.Count(c => c.ConfigName == name));
            // An unknown config name loads as null.
            Assert.Null(ConfigOp.LoadConfig(Unique()));
        }

        [Fact]
        public void BooksAndLessons_SaveFindCountAndRemove()
        {
            Login();
            string one = Unique(), two = Unique();
            MemoCategory book = Book(one, two);
            BookBusiness bus = BookBusiness.Instance();

            // A book saved with status 1 appears in GetBookList(0).
            Assert.Contains(bus.GetBookList(0), c => c.CategoryID == book.CategoryID);
            var lessons = bus.GetLessonList(book.CategoryID);
            // Lessons come back in the order they were saved, with their numbers intact.
            Assert.Equal(new[] { one, two }, lessons.Select(c => c.CategoryNumber).ToArray());
            Assert.Equal(lessons[1].CategoryID, bus.GetLessonByNumber(two).Single().CategoryID);
            Assert.Equal(book.CategoryName, bus.GetCategory(book.CategoryID).CategoryName);

            book.CategoryName = "Renamed " + one;
            bus.SaveCategory(book);
            Assert.Equal(book.CategoryName, new EZMemoEntities().MemoCategory.Single(c => c.CategoryID == book.CategoryID).CategoryName);

            Card(book.CategoryID, 1);
            Card(book.CategoryID, 2);
            Card(book.CategoryID, 3, 0);
            // Of three cards, the one with status 0 is not counted, so the total is 2. The total
            // is also written to the book's ItemTotal column.
            Assert.Equal(2, bus.StatBookItemTotal(book.CategoryID));
            Assert.Equal(2, new EZMemoEntities().MemoCategory.Single(c => c.CategoryID == book.CategoryID).ItemTotal);

            // RemoveCategory takes an int ID and returns 1 when it removes the first lesson. Only
            // lesson two then remains.
            Assert.Equal(1, BookBusiness.RemoveCategory((int)lessons[0].CategoryID));
            Assert.Equal(new[] { two }, bus.GetLessonList(book.CategoryID).Select(c => c.CategoryNumber).ToArray());
        }

        [Fact]
        public void ImportFromLrc_MakesALessonPerFileAndACardPerTimedLine()
        {
            Login();
            MemoCategory book = Book();
            string folder = Path.Combine(Path.GetTempPath(), Unique());
            // Lesson numbers are numeric strings taken from the clock, the second being one above
            // the first. File names begin with them, followed by a space and a title.
            string one = (DateTime.Now.Ticks % 1000000000).ToString(), two = (DateTime.Now.Ticks % 1000000000 + 1).ToString();
            // The [ti:] line carries no time and makes no card, so this file gives three cards and
            // the next file gives one.
            FileOp.WriteTextFile(Path.Combine(folder, one + " First.lrc"), "[ti:First]\n[00:01.00]Good morning\n[00:02.50]Good evening\n[00:04.00]Good night\n");
            FileOp.WriteTextFile(Path.Combine(folder, two + " Second.lrc"), "[00:00.80]Hello\n");
            FileOp.WriteTextFile(Path.Combine(folder, one + " First.mp3"), "first");
            FileOp.WriteTextFile(Path.Combine(folder, two + " Second.mp3"), "second");
            BookBusiness bus = BookBusiness.Instance();

            // Each MP3 becomes a lesson, so two files give 2. The LRC import then matches the same
            // two lessons.
            Assert.Equal(2, bus.ImportMp3Files(book.CategoryID, folder));
            Assert.Equal(2, bus.ImportFromLrc(book.CategoryID, folder));

            // Each MP3 is stored at the lesson's file path, and reading it back gives the text it
            // was written with.
            Assert.Equal("first", FileOp.ReadTextFile(Context.FilePathLesson(book.CategoryID, one)));
            Assert.Equal("second", FileOp.ReadTextFile(Context.FilePathLesson(book.CategoryID, two)));
            var lessons = bus.GetLessonList(book.CategoryID).OrderBy(c => c.CategoryNumber).ToList();
            Assert.Equal(new[] { one + " First", two + " Second" }, lessons.Select(c => c.CategoryName).ToArray());
            // The lessons get indexes 1 and 2.
            Assert.Equal(new long?[] { 1, 2 }, lessons.Select(c => c.CategoryIndex).OrderBy(c => c).ToArray());
            long lessonID = lessons[0].CategoryID;
            var cards = new EZMemoEntities().MemoItem.Where(c => c.Category == lessonID).OrderBy(c => c.ItemOrder).ToList();
            // Cards are named by their line order within the file.
            Assert.Equal(new[] { "1", "2", "3" }, cards.Select(c => c.ItemName).ToArray());
            Assert.Equal(new[] { "Good morning", "Good evening", "Good night" }, cards.Select(c => c.ItemQuestion).ToArray());
            // A card's sound part runs from its line's time to the next line's time: 1.00 s to
            // 2.50 s for "Good morning".
            VoicePart part = Player.ParseVoicePart(cards[0].ItemSound);
            Assert.Equal(TimeSpan.FromSeconds(1), part.PartStart);
            Assert.Equal(TimeSpan.FromSeconds(2.5), part.PartEnd);

            // A second book with lessons of the same numbers gets the cards in its own lessons.
            MemoCategory other = Book();
            bus.ImportFromLrc(other.CategoryID, folder);
            long otherLessonID = bus.GetLessonList(other.CategoryID).Single(c => c.CategoryNumber == one).CategoryID;
            Assert.Equal(3, new EZMemoEntities().MemoItem.Count(c => c.Category == otherLessonID));
            // Importing into the second book leaves the first book's three cards in place.
            Assert.Equal(3, new EZMemoEntities().MemoItem.Count(c => c.Category == lessonID));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MyBooks_SaveMyBookChangesOneRowPerLogin()
        {
            MemoLogin login = Login();
            MemoCategory book = Book();
            Card(book.CategoryID, 1);
            // StatBookItemTotal fills the book's ItemTotal before SaveMyBook, which is why the
            // saved entry reports 1.
            BookBusiness.Instance().StatBookItemTotal(book.CategoryID);

            MyBookList.Instance().SaveMyBook(book, 1);
            MyBookModel mine = MyBookList.Instance().GetMyBookList().Single(c => c.CategoryID == book.CategoryID);
            Assert.Equal(1, mine.Status);
            Assert.Equal(1, mine.ItemTotal);

            MyBookList.Instance().SaveMyBook(book, 0);
            Assert.Equal(0, MyBookList.Instance().GetMyBookList().Single(c => c.CategoryID == book.CategoryID).Status);
            // The second SaveMyBook changed the status on the existing row, leaving one row for
            // this login.
            Assert.Equal(1, new EZMemoEntities().MyBook.Count(c => c.LoginID == login.LoginID));
        }

        [Fact]
        public void StudySession_NewCardsThenDrillsUntilKnew()
        {
            MemoLogin login = Login();
            MemoCategory book = Book();
            MemoItem[] cards = { Card(book.CategoryID, 1), Card(book.CategoryID, 2), Card(book.CategoryID, 3) };
            Player player = Player.Instance(login.LoginID, book.CategoryID);

            player.EstimateTodayList();
            Assert.Equal(0, player.RepetitionToday);
            // Three fresh cards give no repetitions and three new cards today.
            Assert.Equal(3, player.NewToday);

            Assert.Equal(cards[0].ItemID, player.GetStartItem().ItemID);
            player.SaveResult(cards[0].ItemID, CheckResultType.Knew);
            Assert.Equal(cards[1].ItemID, player.GetNextItem().ItemID);
            player.SaveResult(cards[1].ItemID, CheckResultType.DidnotKnow);
            Assert.Equal(cards[2].ItemID, player.GetNextItem().ItemID);
            player.SaveResult(cards[2].ItemID, CheckResultType.Almost);
            // The cards graded DidnotKnow and Almost go to the drill list, giving 2. The card
            // graded Knew does not.
            Assert.Equal(2, player.GetDrillListFromDB().Count);

            // Drilling serves the failed cards again in order until each is graded Knew. After
            // that the next item is null and the drill list is empty.
            Assert.Equal(cards[1].ItemID, player.GetNextItem().ItemID);
            player.SaveResult(cards[1].ItemID, CheckResultType.Knew);
            Assert.Equal(cards[2].ItemID, player.GetNextItem().ItemID);
            player.SaveResult(cards[2].ItemID, CheckResultType.Knew);
            Assert.Null(player.GetNextItem());
            Assert.Empty(player.GetDrillListFromDB());

            Assert.Equal(3, player.GetHistoryDoneByBook(book.CategoryID));
            var history = new EZMemoEntities().MemoHistory.Where(c => c.LoginID == login.LoginID).OrderBy(c => c.ItemID).ToList();
            // In ItemID order the expected history is as follows. Card 1 (Knew) gives A0 B0 C1 and
            // curve 1. Card 2 (DidnotKnow, then Knew) gives A1 B0 C1 and curve 2. Card 3 (Almost,
            // then Knew) gives A0 B1 C1 and curve 1.
            Assert.Equal(new long[] { 0, 1, 0 }, history.Select(c => c.ResultA).ToArray());
            Assert.Equal(new long[] { 0, 0, 1 }, history.Select(c => c.ResultB).ToArray());
            Assert.Equal(new long[] { 1, 1, 1 }, history.Select(c => c.ResultC).ToArray());
            Assert.Equal(new long[] { 1, 2, 1 }, history.Select(c => c.CurveIndex).ToArray());
            Assert.All(history, c => Assert.Equal(1, c.LastResult));
        }

        [Fact]
        public void StudySession_ACardGradedAlmostOnAnEarlierDayIsRepeated()
        {
            MemoLogin login = Login();
            MemoCategory book = Book();
            MemoItem card = Card(book.CategoryID, 1);
            Player player = Player.Instance(login.LoginID, book.CategoryID);
            player.EstimateTodayList();
            player.SaveResult(player.GetStartItem().ItemID, CheckResultType.Almost);

            EZMemoEntities db = new EZMemoEntities();
            MemoHistory history = db.MemoHistory.Single(c => c.LoginID == login.LoginID);
            Assert.NotNull(history.LastDate);
            // Moving both dates back one day makes the Almost result belong to an earlier day, so
            // today's estimate counts the card for repetition.
            history.StartDate = history.LastDate = history.LastDate.Value.AddDays(-1);
            db.SaveChanges();

            player.EstimateTodayList();
            Assert.Equal(1, player.RepetitionToday);
            Assert.Equal(0, player.NewToday);
            Assert.Equal(card.ItemID, player.GetStartItem().ItemID);
            Assert.NotNull(player.GetHistoryInfo(card.ItemID));
        }

        [Fact]
        public void StudySession_OpeningTheBookAgainKeepsTheDaysNewCardQuota()
        {
            MemoLogin login = Login();
            MemoCategory book = Book();
            for (int order = 1; order <= 12; order++)
                Card(book.CategoryID, order);
            Player player = Player.Instance(login.LoginID, book.CategoryID);
            player.EstimateTodayList();
            // Twelve cards give only 10 new today, which shows a daily quota of 10.
            Assert.Equal(10, player.NewToday);
            MemoItem card = player.GetStartItem();
            // Grades three cards as Knew: the start item and the next two.
            for (int graded = 0; graded < 3; graded++, card = player.GetNextItem())
                player.SaveResult(card.ItemID, CheckResultType.Knew);

            for (int opening = 0; opening < 2; opening++)
            {
                player = Player.Instance(login.LoginID, book.CategoryID);
                player.EstimateTodayList();
                // Each fresh Player for the same login and book counts the three already graded
                // today, so 10 − 3 = 7 remain both times.
                Assert.Equal(7, player.NewToday);
            }
            // Finishing the remaining seven uses up the quota. A new Player then has no new card
            // and no start item.
            for (card = player.GetStartItem(); card != null; card = player.GetNextItem())
                player.SaveResult(card.ItemID, CheckResultType.Knew);

            player = Player.Instance(login.LoginID, book.CategoryID);
            player.EstimateTodayList();
            Assert.Equal(0, player.NewToday);
            Assert.Null(player.GetStartItem());
        }

        [Fact]
        public void CardEdit_SaveItemInsertsThenUpdatesAndFindsItsSound()
        {
            Login();
            string number = Unique();
            MemoCategory book = Book(number);
            long lessonID = BookBusiness.Instance().GetLessonList(book.CategoryID).Single().CategoryID;
            Player player = Player.Instance(Context.Login.LoginID, book.CategoryID);
            // ItemSound holds a start and end time in brackets, which GetVoicePartFromItem reads
            // as 1 s and 2.5 s.
            MemoItem item = new MemoItem { Book = book.CategoryID, Category = lessonID, ItemQuestion = "cat", ItemAnswer = "gato", ItemSound = "[0:00:01][0:00:02.5][L]" };

            player.SaveItem(item);
            item.ItemAnswer = "chat";
            // The second save updates the inserted row, which is why Single finds one card with
            // the new answer.
            player.SaveItem(item);

            Assert.Equal("chat", new EZMemoEntities().MemoItem.Single(c => c.Category == lessonID).ItemAnswer);
            VoicePart part = player.GetVoicePartFromItem(item);
            // The voice file path comes from the book ID and the lesson's number, so it matches
            // the lesson file path used by the MP3 import.
            Assert.Equal(Context.FilePathLesson(book.CategoryID, number), part.FilePath);
            Assert.Equal(TimeSpan.FromSeconds(1), part.PartStart);
            Assert.Equal(TimeSpan.FromSeconds(2.5), part.PartEnd);
        }
        [Fact]
        public void BookFile_ReadThroughMemoBookAndImportedByItemID()
        {
            Login();
            MemoCategory book = Book();
            int bookID = (int)book.CategoryID;
            string data = Path.Combine(Path.GetDirectoryName(typeof(MemoBook).Assembly.Location), "Data");
            // Copies the template database beside the test assembly to a file named by the book
            // ID, overwriting any file from an earlier run.
            File.Copy(Path.Combine(data, "MemoBook.db3"), Path.Combine(data, bookID + ".db3"), true);
            MemoItem kept = Card(book.CategoryID, 1);
            // The book file numbers its cards from the library card's ID on, so its first card overwrites that card.
            MemoLib.DBContext file = MemoBookConfig.GetDBContext(bookID);
            // sqlite_sequence holds the last rowid used, so setting it to ID − 1 makes the next
            // inserted card get kept.ItemID.
            file.Database.ExecuteSqlCommand("INSERT INTO sqlite_sequence (name, seq) VALUES ('MemoItem', {0})", kept.ItemID - 1);
            MemoBook memoBook = MemoBook.Instance(bookID);
            // Three cards: two in lesson 1, one in lesson 2. They get kept.ItemID, +1 and +2.
            foreach (var card in new[] { new { Q = "one", Lesson = 1 }, new { Q = "two", Lesson = 1 }, new { Q = "three", Lesson = 2 } })
            {
                memoBook.SaveItem(new MemoLib.MemoItem { Book = bookID, Category = card.Lesson, ItemStatus = 1, ItemQuestion = card.Q, ItemAnswer = card.Q });
            }
            // The third inserted card is fetched by its ID, edited and saved again.
            MemoLib.MemoItem third = memoBook.GetItemByID((int)kept.ItemID + 2);
            third.ItemQuestion = "three, again";
            memoBook.SaveItem(third);

            Assert.Equal("one", memoBook.GetItemByID((int)kept.ItemID).ItemQuestion);
            Assert.Equal(new[] { "one", "two" }, MemoBook.GetItemListByLesson(bookID, 1).Select(c => c.ItemQuestion).ToArray());
            Assert.Equal("three, again", memoBook.GetItemListByLesson(2).Single().ItemQuestion);
            Assert.Equal(3, MemoBook.GetItemListAll(bookID).Count);
            // GetItemList(1, 2) is expected to return the second and third cards.
            Assert.Equal(new[] { "two", "three, again" }, memoBook.GetItemList(1, 2).Select(c => c.ItemQuestion).ToArray());

            BookBusiness.Instance().ImportFromBook(bookID);
            var cards = new EZMemoEntities().MemoItem.Where(c => c.Book == bookID).OrderBy(c => c.ItemID).ToList();
            Assert.Equal(new[] { "one", "two", "three, again" }, cards.Select(c => c.ItemQuestion).ToArray());
            // Importing keeps the file's IDs, so the first card takes the kept card's ID and shows
            // "one".
            Assert.Equal(kept.ItemID, cards[0].ItemID);
        }

        [Fact]
        public void BookConfig_InsertsThenUpdates()
        {
            string name = Unique();

            // The book config store behaves like ConfigOp: 1 for the insert and the update, the
            // latest value on load, and null for an unknown name.
            Assert.Equal(1, MemoBookConfig.SaveConfig(name, "S=QADP"));
            Assert.Equal(1, MemoBookConfig.SaveConfig(name, "QS=AS"));

            Assert.Equal("QS=AS", MemoBookConfig.LoadConfig(name));
            Assert.Null(MemoBookConfig.LoadConfig(Unique()));
        }
    }
}
