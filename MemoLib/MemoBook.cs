/*
 * Builds Entity Framework connection strings for SQLite database files and reads and writes memo
 * items and configuration through DBContext. MemoBookConfig maps a book ID to Data/[ID].db3 beside
 * the assembly, wraps that path in an EF metadata connection string, and GetDBContext turns it
 * into a context. The config helpers use the parameterless DBContext rather than a per-book file.
 * The static list methods each open and dispose their own context. A MemoBook instance keeps one
 * context for its whole lifetime, shared by its lookup, paging and save methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using System.IO;

using System.ComponentModel.DataAnnotations;

namespace MemoLib
{
    /// <summary>
    /// 词库的配置信息
    /// </summary>
    public class MemoBookConfig
    {
        //全局流程配置项
        public const string CONFIGNAME_GlobalFlow = "GlobalFlow";

        //数据库的connectionstring
        public const string ConnectionStringFormat = @"metadata=""res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl"";provider=System.Data.SQLite;provider connection string=""data source={1}""";
        //EF所映射的数据库SQLite文件
        private const string BookMetadataName = "MemoBook";

        //数据库文件的目录结构
        //[EXEPATH]/Data/[bookID].db3
        private const string DBFileFolder = "Data";
        private const string DBFileName = "MemoBook";
        private const string DBFileExt = ".db3";

        /// <summary>
        /// 获取数据库的connection string
        /// </summary>
        /// <param name="bookID">字库的ID</param>
        /// <returns>EF使用的Connection String</returns>
        public static string GetEFConnectionStringForBook(int bookID)
        {
            //返回 EF 所需的 connection string
            string metadataName = BookMetadataName;
            // Example: bookID 7 gives "7.db3", which GetEFConnectionString then places in the Data
            // folder beside the assembly.
            string dbFileName = string.Format("{0}{1}", bookID,DBFileExt);
            return GetEFConnectionString(metadataName, dbFileName);
        }

        /// <summary>
        /// 新的数据库使用的是同一个数据库
        /// </summary>
        /// <returns></returns>
        public static string GetEFConnectionString()
        {
            //返回 EF 所需的 connection string
            string metadataName = BookMetadataName;
            // Unlike the per-book overload, every call points at the same shared file,
            // MemoBook.db3, in the Data folder.
            string dbFileName = string.Format("{0}{1}", DBFileName, DBFileExt);
            return GetEFConnectionString(metadataName, dbFileName);
        }

        /// <summary>
        /// 获取数据库的connection string
        /// </summary>
        /// <param name="metadataName">应用程序中的数据库定义名称，用于指定CSDL,SSDL,MSL的文件名称</param>
        /// <param name="dbFileName">映射的数据库文件名称</param>
        /// <returns></returns>
        public static string GetEFConnectionString(string metadataName, string dbFileName)
        {
            // Only the metadata name has a fallback; dbFileName is handed to Path.Combine exactly
            // as given.
            if (string.IsNullOrEmpty(metadataName)) { metadataName = BookMetadataName; }
            //EXE文件的路径
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            //数据库文件的完整路径
            string dbFile = Path.Combine(exePath, DBFileFolder, dbFileName);
            //返回 EF 所需的 connection string
            string connectionString = string.Format(ConnectionStringFormat, metadataName, dbFile);
            return connectionString;
        }

        /// <summary>
        /// Returns a new context on the book's file that has not been disposed; the caller owns it
        /// and must dispose it, as the static list methods do with using.
        /// </summary>
        public static DBContext GetDBContext(int bookID)
        {
            string connString = GetEFConnectionStringForBook(bookID);
            DBContext entities = new DBContext(connString);
            return entities;
        }
        /// <summary>
        /// Save the config value
        /// </summary>
        /// <param name="name">config name</param>
        /// <param name="value">config value</param>
        /// <returns>affected records count</returns>
        public static int SaveConfig(string name, string value)
        {
            // The parameterless constructor is used, so settings live in whatever database EF
            // resolves by default, not in a per-book file from GetEFConnectionString.
            using (DBContext db = new DBContext())
            {
                // Names are not enforced unique here; if several rows share a name, only the first
                // one returned is read or updated.
                MemoConfig configEntity = db.MemoConfig.Where(c => c.ConfigName == name).FirstOrDefault();
                if (configEntity == null) {
                    configEntity = new MemoConfig();
                    configEntity.ConfigName = name;
                    configEntity.ConfigValue = value;
                    // value is a string, so this records the string type's name; an existing row
                    // keeps its stored type, because the else branch updates only the value.
                    configEntity.ConfigValueType = value.GetType().ToString();
                    db.MemoConfig.Add(configEntity);
                }
                else
                {
                    configEntity.ConfigValue = value;
                }

                // Returns the number of rows written: 1 for a new name or a changed value, and 0
                // when the stored value already equals value, because EF then detects no change.
                int result = db.SaveChanges();
                return result;
            }
        }

        /// <summary>
        /// Load config value
        /// </summary>
        /// <param name="name">config name</param>
        /// <returns></returns>
        public static string LoadConfig(string name)
        {
            using (DBContext db = new DBContext())
            {
                MemoConfig configEntity = db.MemoConfig.Where(c => c.ConfigName == name).FirstOrDefault();
                // Stays null when no row has this name, so a missing setting and one stored as
                // null look the same to callers.
                string value = null;
                if (configEntity != null)
                    value = configEntity.ConfigValue;
                return value;
            }
        }


    }
    /// <summary>
    /// 词库的访问接口,通过EF进行访问
    /// </summary>
    public class MemoBook
    {


        #region Instance Methods
        /// <summary>
        /// 词库名称
        /// </summary>
        public string BookName { get; set; }
        /// <summary>
        /// 词库ID，对应的数据文件名为[BookID].db3
        /// </summary>
        public Int32 BookID { get; set; }
        /// <summary>
        /// 词库导入的时候所使用的唯一标识，用于避免重复导入
        /// </summary>
        public string BookUID { get; set; }
        public string BookPublisher { get; set; }
        public string BookPublishDate { get; set; }
        public Int32 LessonTotal;
        public Int32 ItemTotal;

        //数据库实例
        private DBContext database ;

        /// <summary>
        /// The context opened here lives as long as the instance and is shared by all instance
        /// methods. Entities they return stay tracked, so a later SaveItem also writes any edits
        /// made to them.
        /// </summary>
        public MemoBook(int bookID)
        {            
            database = MemoBookConfig.GetDBContext(bookID);
        }

        /// <summary>
        /// Creates a new MemoBook, with its own new context, on every call; nothing is cached.
        /// </summary>
        public static MemoBook Instance(int bookID)
        {
            return new MemoBook(bookID);
        }

        //根据ID获取一个词条
        public MemoItem GetItemByID(int itemID)
        {
            // SingleOrDefault returns null when no row matches and throws if more than one row has
            // this ItemID.
            MemoItem item = (from c in database.MemoItem
                             where c.ItemID == itemID
                             select c).SingleOrDefault();
            return item;
        }
        /// <summary>
        /// 根据课程号获取词条（课程信息保存在category里面）
        /// </summary>
        /// <param name="bookID"></param>
        /// <param name="lessonID"></param>
        /// <returns></returns>
        public static List<MemoItem> GetItemListByLesson(int bookID,int lessonID)
        {
            List<MemoItem> result = new List<MemoItem>() ;
            // The loop below must run inside this using block, because the query only executes
            // when it is enumerated. After disposal, the returned items are no longer tracked.
            using (DBContext db = MemoBookConfig.GetDBContext(bookID))
            {
                // Filters on Book as well as Category, so rows in this file that carry another
                // Book value are left out.
                IQueryable<MemoItem> itemList = (from c in db.MemoItem
                                                 where c.Book == bookID && c.Category == lessonID
                                                 select c);
                foreach (MemoItem item in itemList)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取名词库的所有item
        /// </summary>
        /// <param name="bookID"></param>
        /// <returns></returns>
        public static List<MemoItem> GetItemListAll(int bookID )
        {
            List<MemoItem> result = new List<MemoItem>();
            using (DBContext db = MemoBookConfig.GetDBContext(bookID))
            {
                // Every row in the book's file whose Book equals bookID; an empty list if none
                // match.
                IQueryable<MemoItem> itemList = (from c in db.MemoItem
                                                 where c.Book == bookID
                                                 select c);
                foreach (MemoItem item in itemList)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据课程号获取词条（课程信息保存在category里面）
        /// </summary>
        /// <param name="lessonID"></param>
        /// <returns></returns>
        public List<MemoItem> GetItemListByLesson(int lessonID)
        {
            List<MemoItem> result = new List<MemoItem>();
            // Unlike the static overload, this does not filter on Book: it returns every row in
            // this instance's file with the given Category, and those items stay tracked by the
            // shared context.
            IQueryable<MemoItem> itemList = (from c in database.MemoItem
                                             where c.Category == lessonID
                                             select c);
            foreach (MemoItem item in itemList)
            {
                result.Add(item);
            }
            return result;
        }


        /// <summary>
        /// 获取从start开始的end个条目
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<MemoItem> GetItemList(int start, int end)
        {
          // end is a count, not an index: start 10, end 5 skips the first ten rows by ItemID and
          // returns the next five. LINQ to Entities needs the orderby before Skip.
          List<MemoItem> result = (from c in database.MemoItem orderby c.ItemID select c).Skip(start).Take(end).ToList();
          return result;
        }

        /// <summary>
        /// 保存Item，如果已经存在则修改，如果不存在就新增
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int SaveItem(MemoItem item)
        {
            int result = 0;
            // A null item saves nothing and reports 0 rows.
            if (item == null) return result;

            //检查id是否已经存在，如果存在就修改
            MemoItem itemEntity = (from c in database.MemoItem
                                   where c.ItemID == item.ItemID
                                   select c).FirstOrDefault();
            // An ItemID with no matching row is inserted as a new row. ItemID is not copied onto
            // it, so the new entity keeps the default ItemID instead of item's.
            if (itemEntity == null)
            {
                itemEntity = new MemoItem();
                itemEntity.Category = item.Category;
                itemEntity.Book = item.Book;
                itemEntity.ItemAnswer = item.ItemAnswer;
                itemEntity.ItemDesc = item.ItemDesc;
                itemEntity.ItemStatus = item.ItemStatus;
                itemEntity.ItemFlow = item.ItemFlow;
                itemEntity.ItemName = item.ItemName;
                itemEntity.ItemOrder = item.ItemOrder;
                itemEntity.ItemPicture = item.ItemPicture;
                itemEntity.ItemQuestion = item.ItemQuestion;
                itemEntity.ItemRelation = item.ItemRelation;
                itemEntity.ItemSound = item.ItemSound;
                itemEntity.ItemSource = item.ItemSource;
                itemEntity.ItemType = item.ItemType;
                itemEntity.ItemVideo = item.ItemVideo;
                database.MemoItem.Add(itemEntity);
            }
            else
            {
                // Copies every field onto the tracked row; ItemID already equals item.ItemID
                // because of the lookup above.
                itemEntity.ItemID = item.ItemID;
                itemEntity.Category = item.Category;
                itemEntity.Book = item.Book;
                itemEntity.ItemAnswer = item.ItemAnswer;
                itemEntity.ItemDesc = item.ItemDesc;
                itemEntity.ItemStatus = item.ItemStatus;
                itemEntity.ItemFlow = item.ItemFlow;
                itemEntity.ItemName = item.ItemName;
                itemEntity.ItemOrder = item.ItemOrder;
                itemEntity.ItemPicture = item.ItemPicture;
                itemEntity.ItemQuestion = item.ItemQuestion;
                itemEntity.ItemRelation = item.ItemRelation;
                itemEntity.ItemSound = item.ItemSound;
                itemEntity.ItemSource = item.ItemSource;
                itemEntity.ItemType = item.ItemType;
                itemEntity.ItemVideo = item.ItemVideo;
            }

            // SaveChanges flushes the whole shared context, so the count can include other pending
            // changes made through this instance, not just this item.
            result = database.SaveChanges();
            return result;
        }
        #endregion Instance Methods

    }

}
