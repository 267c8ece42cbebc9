/*
 * Lists a user's memo books and records a user's choice of a category as a book, both through one
 * entity context held by a lazily shared instance. GetMyBookList joins the user's MyBook rows to
 * their MemoCategory rows when a login ID is present, and otherwise offers the active top-level
 * categories with zeroed progress. SaveMyBook looks up the row for the given category and login,
 * inserting it on first use or only updating its status afterwards, then saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EZMemoLib
{
    public class MyBookList
    {
        private static MyBookList _MyBookList = null;
        private EZMemoEntities context = new EZMemoEntities();
        public MyBookList()
        { }

        public static MyBookList Instance()
        {
            // The first call creates the instance; later calls return that same object and so
            // share its context.
            if (_MyBookList == null)
            {
                _MyBookList = new MyBookList();
            }

            return _MyBookList;
        }

        public List<MyBookModel> GetMyBookList()
        {
            List<MyBookModel> list = null;
            string loginID = Context.Login.LoginID; 
            if (!string.IsNullOrEmpty(loginID))
            {
                // Inner join: a MyBook row with no matching MemoCategory is dropped, and the login
                // filter applies after the projection, on the model's LoginID.
                var query = context.MyBook.Join(context.MemoCategory, p => p.CategoryID, c => c.CategoryID,
                    (b, c) => new MyBookModel
                    {
                        LoginID = b.LoginID,
                        CategoryID = c.CategoryID,
                        CategoryName = c.CategoryName,
                        CategoryDesc = c.CategoryDesc,
                        ItemTotal = (c.ItemTotal == null) ? 0 : c.ItemTotal.Value,
                        ItemDone = b.ItemDone,
                        ItemDrill = b.ItemDrill,
                        ItemPlan = b.PlanTotal,
                        Status = b.Status
                    }).Where(c => c.LoginID == loginID);

                list = query.ToList();
            }
            else
            {
                // With no login, only categories at level 1 with status 1 are listed, each with an
                // empty LoginID and zero counts.
                list = context.MemoCategory.Where(c => c.CategoryLevel == 1 && c.CategoryStatus==1).Select(c => new MyBookModel
                {
                    LoginID = "",
                    CategoryID = c.CategoryID,
                    CategoryName = c.CategoryName,
                    CategoryDesc = c.CategoryDesc,
                    ItemTotal = (c.ItemTotal == null) ? 0 : c.ItemTotal.Value,
                    ItemDone = 0,
                    ItemDrill = 0,
                    ItemPlan = 0,
                    Status = 0
                }).ToList();
            }

            return list;
        }

        public void SaveMyBook(MemoCategory category, int status)
        {
            if (category == null) return;

            string loginID = Context.Login.LoginID;

            var query = context.MyBook.Where(c => c.CategoryID == category.CategoryID && c.LoginID == loginID);
            var book = query.FirstOrDefault();
            // No row yet for this category and login, so a new book starts with zero progress,
            // order 1 and both dates set to now.
            if (book == null)
            {
                book = new MyBook
                {
                    MyBookID = Guid.NewGuid(),
                    CategoryID = category.CategoryID,
                    LoginID = loginID,
                    StartDate = DateTime.Now,
                    ItemDone = 0,
                    ItemDrill = 0,
                    PlanTotal = 0,
                    Status = status,
                    PlanUnit = 0,
                    TodayFlow = "",
                    TodayStatus = 0,
                    OrderNumber = 1,
                    LastDate = DateTime.Now,
                };
                context.AddToMyBook(book);
            }
            else
            {
                book.Status = status;
            }

            // Nothing is written until SaveChanges, which commits either the insert or the status
            // change.
            context.SaveChanges();
        }
    }

}
