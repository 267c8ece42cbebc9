/*
 * Manages books (level-1 categories) and lessons (level-2 categories, whose ParentID is their
 * book) through one shared EZMemoEntities context, and imports study material into them. The
 * lookups, counts and saves all go through that context field, so entities returned by one method
 * are the tracked objects a later SaveCategory or ImportItem writes back. ImportFromLrc creates
 * one lesson per .lrc file, then turns timed lines into items saved through Player. ImportMp3Files
 * copies audio into the book folder, and ImportFromBook copies every item of a MemoLib book into
 * this database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MemoLib;

namespace EZMemoLib
{
    public class BookBusiness
    {
        /// <summary>
        /// Created lazily by Instance; the public constructor still allows separate instances, each
        /// with its own context.
        /// </summary>
        private static BookBusiness _BookBusiness = null;

        /// <summary>
        /// Every instance method except RemoveCategory reads and saves through this one context.
        /// </summary>
        private EZMemoEntities database = new EZMemoEntities();

        public BookBusiness()
        {
        }

        /// <summary>
        /// Returns the same object on every call after the first, without locking.
        /// </summary>
        public static BookBusiness Instance()
        {
            if (_BookBusiness == null)
            {
                _BookBusiness = new BookBusiness();
            }

            return _BookBusiness;
        }

        /// <summary>
        /// Filters are composed before ToList, so both run in the database; a parentID of zero or
        /// less returns every book.
        /// </summary>
        public List<MemoCategory> GetBookList(long parentID)
        {
            var ms = from c in database.MemoCategory
                     where c.CategoryLevel == 1
                     select c;
            if (parentID > 0)
            {
                ms = from c in ms where c.ParentID == parentID select c;
            }
            return ms.ToList();
        }

        /// <summary>
        /// Counts only items with ItemStatus 1 in this book and stores the count as the category's
        /// ItemTotal.
        /// </summary>
        public int StatBookItemTotal(long bookID)
        {
            int totalCount = 0;
            MemoCategory cat = GetCategory(bookID);
            totalCount = (from c in database.MemoItem
                          where c.ItemStatus == 1 && c.Book==cat.CategoryID
                          select c).Count();
            // A zero count leaves the stored ItemTotal as it was, though zero is still returned.
            if (totalCount > 0)
            {
                cat.ItemTotal = totalCount;
                SaveCategory(cat);
            }
            return totalCount;
        }

        /// <summary>
        /// Same as GetBookList but for level-2 rows; a parentID of zero or less returns lessons of
        /// all books.
        /// </summary>
        public List<MemoCategory> GetLessonList(long parentID)
        {
            var ms = from c in database.MemoCategory
                     where c.CategoryLevel == 2
                     select c;
            if (parentID > 0)
            {
                ms = from c in ms where c.ParentID == parentID select c;
            }
            return ms.ToList();
        }

        /// <summary>
        /// Matches on CategoryNumber across all books; a null or empty number returns every lesson.
        /// </summary>
        public List<MemoCategory> GetLessonByNumber(string number)
        {
            var ms = from c in database.MemoCategory
                     where c.CategoryLevel == 2
                     select c;
            if (!String.IsNullOrEmpty(number))
            {
                ms = from c in ms where c.CategoryNumber == number select c;
            }
            return ms.ToList();
        }

        /// <summary>
        /// Runs a count query and then a fetch; returns null when no category has this ID, whatever
        /// its level.
        /// </summary>
        public MemoCategory GetLesson(long categoryID)
        {
            var ms = from c in database.MemoCategory
                     where c.CategoryID == categoryID
                     select c;
            if (ms.Count() > 0)
            {
                return ms.First();
            }
            return null;
        }

        public MemoCategory GetCategory(long categoryID)
        {
            var ms = from c in database.MemoCategory
                     where c.CategoryID == categoryID
                     select c;
            if (ms.Count() > 0)
            {
                return ms.First();
            }
            return null;
        }

        /// <summary>
        /// Returns the number of entries SaveChanges wrote, or 0 for a null category.
        /// </summary>
        public int SaveCategory(MemoCategory category)
        {
            int result = 0;
            if (category == null)
                return result;

            MemoCategory dbObj = null;
            // An ID of zero or less always inserts; a positive ID that is not found also inserts.
            if (category.CategoryID > 0)
            {
                dbObj =
                         (from c in database.MemoCategory
                          where c.CategoryID == category.CategoryID select c).FirstOrDefault();
            }

            if (dbObj == null)
            {
                // Only new rows get a default number, taken from the name.
                if (category.CategoryNumber == null)
                {
                    category.CategoryNumber = category.CategoryName;
                }
                database.AddToMemoCategory(category);
            }
            else
            {
                // Only these fields are copied from a detached object; when the caller passed an
                // entity loaded through this context, the lookup returns that same tracked object,
                // so any other property it changed, such as ItemTotal, is saved too.
                dbObj.CategoryID = category.CategoryID;
                dbObj.CategoryDesc = category.CategoryDesc;
                dbObj.CategoryName = category.CategoryName;
                dbObj.CategoryIndex = category.CategoryIndex;
                dbObj.CategoryLevel = category.CategoryLevel;
                dbObj.CategorySound = category.CategorySound;
                dbObj.ParentID = category.ParentID;
            }

            
            result = database.SaveChanges();

            return result;
        }

        /// <summary>
        /// Uses its own context, so the deletion is not reflected in entities already loaded by the
        /// shared instance's context; returns 0 when the ID is not found.
        /// </summary>
        public static int RemoveCategory(int categoryID)
        {
            int result=0;
            EZMemoEntities db = new EZMemoEntities();
            MemoCategory dbObj =
                     (from c in db.MemoCategory
                      where c.CategoryID == categoryID
                      select c).FirstOrDefault();
            if (dbObj != null)
            {
                db.MemoCategory.DeleteObject(dbObj);
                result = db.SaveChanges();
            }

            return result;
        }

        /// <summary>
        /// Returns the number of .lrc files imported: a file whose import fails is not counted, though
        /// the items saved before the failure stay.
        /// </summary>
        public int ImportFromLrc(long bookID, string sourceFolder)
        {
            int result = 0;

            var directory = new DirectoryInfo(sourceFolder);
            var lrcFiles = directory.GetFiles("*.lrc");
            result = lrcFiles.Length;

            foreach (FileInfo info in lrcFiles)
            {
                try
                {
                    // The leading token becomes the lesson number; for "12 Greetings.lrc"
                    // catNumber is "12" and catName is "12 Greetings".
                    var nameParts = info.Name.Split(new char[]{' ', '.', '－'});
                    string catNumber = "";
                    string catName = "";
                    string catText;
                    long categoryID = 0;
                    long lessonID = 0;
                    if (nameParts != null && nameParts.Length>0)
                    {
                        catNumber = nameParts[0];
                        catName = info.Name.Substring(0, info.Name.Length-info.Extension.Length);

                        catText = File.ReadAllText(info.FullName);

                        // A file name not starting with a positive number creates no lesson, and
                        // its items are still imported with Category 0.
                        long.TryParse(catNumber, out categoryID);
                        if (categoryID>0)
                        {
                            MemoCategory cat = new MemoCategory()
                            {
                                ParentID = bookID,
                                CategoryName = catName,
                                CategoryNumber = catNumber,
                                CategoryLevel = 2,
                                CategoryStatus = 1,
                                CategoryText = catText,
                                CategoryDesc = catName,
                                ItemTotal = 0,
                                ItemDone = 0,
                                ItemDrill = 0,
                                ItemPlan = 10,
                                CategoryIndex = Array.IndexOf(lrcFiles, info) + 1,
                                FrequentlyIndex = 0
                            };

                            SaveCategory(cat);

                            // The lesson just saved, not one of the same number in another book.
                            lessonID = cat.CategoryID;
                        }
                    }

                    #region Import file
                    Player player = Player.Instance("", bookID);
                    // Opens the file a second time to read it line by line.
                    using (StreamReader reader = info.OpenText())
                    {
                        int itemOrder = 1;
                        string line = reader.ReadLine();
                        List<MemoItem> questionList = new List<MemoItem>();
                        // Each line is parsed together with the line after it, and that next line
                        // becomes line1 on the following pass; lines A, B, C give the pairs (A, B),
                        // (B, C) and (C, empty).
                        while (line != null)
                        {
                            string line1 = line;
                            string line2 = String.Empty;
                            line = reader.ReadLine();
                            if (!string.IsNullOrEmpty(line))
                            {
                                line2 = line;
                            }
                            VoicePart voicePart = Player.ParseVoicePartLrc(line1, line2);
                            if (voicePart != null)
                            {
                                // A part starting at zero milliseconds creates no item.
                                if (voicePart.PartStart.TotalMilliseconds > 0)
                                {
                                    // The parsed FileMark text becomes the question and answer, and
                                    // FileMark is then replaced before the sound reference is built
                                    // from the part.
                                    catText = voicePart.FileMark;
                                    voicePart.FileMark = "L";
                                    MemoItem item = new MemoItem()
                                    {
                                        Book = bookID,
                                        Category = lessonID,
                                        ItemQuestion = catText,
                                        ItemAnswer = catText,
                                        ItemSound = Player.BuildVoicePart(voicePart),
                                        ItemOrder = itemOrder,
                                        ItemName = "" + itemOrder,
                                        ItemStatus = 1
                                    };

                                    player.SaveItem(item);
                                    // Numbering counts only saved items, so ItemName runs "1", "2",
                                    // "3" with no gaps.
                                    itemOrder++;
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch
                {
                    result--;
                }

            }

            return result;
        }

        /// <summary>
        /// Copies every .mp3 in the source folder into the book folder under its leading token, so
        /// "03 Song.mp3" becomes "03.mp3" there.
        /// </summary>
        public int ImportMp3Files(long bookID, string sourceFolder)
        {
            int result = 0;
            string destFolder = Context.FileFolderBook(bookID);

            var directory = new DirectoryInfo(sourceFolder);
            var mp3Files = directory.GetFiles("*.mp3");

            foreach (FileInfo info in mp3Files)
            {
                try
                {
                    string fileName = info.Name;
                    var nameParts = info.Name.Split(new char[] { ' ', '.', '－' });
                    if (nameParts != null && nameParts.Length > 0)
                    {
                        fileName = nameParts[0];
                    }
                    // Files with the same leading token map to the same destination name.
                    string dstFile = String.Format("{0}\\{1}.mp3", destFolder, fileName);
                    FileOp.CopyFile(info.FullName, dstFile, true);
                    result++;
                }
                catch
                { }

            }

            return result;
        }

        /// <summary>
        /// Casts the ID to int for MemoLib, and each item is saved with its own SaveChanges call.
        /// </summary>
        public void ImportFromBook(long bookID)
        {
            var itemList = MemoBook.GetItemListAll((int)bookID);

            foreach (MemoLib.MemoItem item in itemList)
            {
                ImportItem(item);
            }
        }

        /// <summary>
        /// Returns SaveChanges' count, or 0 for a null item.
        /// </summary>
        public int ImportItem(MemoLib.MemoItem item)
        {
            int result = 0;
            if (item == null)
                return result;

            // Matches on ItemID, so an item whose ID already exists here is overwritten rather
            // than duplicated.
            MemoItem dbObj =
                         (from c in database.MemoItem
                          where c.ItemID == item.ItemID
                          select c).FirstOrDefault();
            if (dbObj == null)
            {
                // A new row takes every field except ItemID from the source.
                dbObj = new MemoItem();
                dbObj.Category = item.Category;
                dbObj.Book = item.Book;
                dbObj.ItemAnswer = item.ItemAnswer;
                dbObj.ItemDesc = item.ItemDesc;
                dbObj.ItemStatus = item.ItemStatus;
                dbObj.ItemFlow = item.ItemFlow;
                dbObj.ItemName = item.ItemName;
                dbObj.ItemOrder = item.ItemOrder;
                dbObj.ItemPicture = item.ItemPicture;
                dbObj.ItemQuestion = item.ItemQuestion;
                dbObj.ItemRelation = item.ItemRelation;
                dbObj.ItemSound = item.ItemSound;
                dbObj.ItemSource = item.ItemSource;
                dbObj.ItemType = item.ItemType;
                dbObj.ItemVideo = item.ItemVideo;
                database.AddToMemoItem(dbObj);
            }
            else
            {
                dbObj.ItemID = item.ItemID;
                dbObj.Category = item.Category;
                dbObj.Book = item.Book;
                dbObj.ItemAnswer = item.ItemAnswer;
                dbObj.ItemDesc = item.ItemDesc;
                dbObj.ItemStatus = item.ItemStatus;
                dbObj.ItemFlow = item.ItemFlow;
                dbObj.ItemName = item.ItemName;
                dbObj.ItemOrder = item.ItemOrder;
                dbObj.ItemPicture = item.ItemPicture;
                dbObj.ItemQuestion = item.ItemQuestion;
                dbObj.ItemRelation = item.ItemRelation;
                dbObj.ItemSound = item.ItemSound;
                dbObj.ItemSource = item.ItemSource;
                dbObj.ItemType = item.ItemType;
                dbObj.ItemVideo = item.ItemVideo;
            }

            result = database.SaveChanges();

            return result;
        }
    }

}
