/*
 * Entity for one row of the MemoItem table. MemoBook filters rows by the Book and Category
 * columns, matching a lesson number against Category, and orders pages by ItemID. SaveItem copies
 * every property field by field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;


namespace MemoLib
{
    /// <summary>
    /// Memo Item Object
    /// </summary>
    [Table("MemoItem")]
    public class MemoItem
    {
        /// <summary>
        /// Sets only the ID, status, order, question and answer. Book and Category stay 0 and the
        /// other strings stay null, so book and lesson queries find the item only for ID 0 until
        /// those fields are set.
        /// </summary>
        public static MemoItem CreateMemoItem(long itemID, long itemStatus, long itemOrder, String itemQuestion, String itemAnswer)
        {
            MemoItem memoItem = new MemoItem();
            memoItem.ItemID = itemID;
            memoItem.ItemStatus = itemStatus;
            memoItem.ItemOrder = itemOrder;
            memoItem.ItemQuestion = itemQuestion;
            memoItem.ItemAnswer = itemAnswer;

            return memoItem;
        }

        public long ItemID { get; set; }
        public long Book { get; set; }
        public long Category { get; set; }
        public long ItemStatus { get; set; }
        public long ItemOrder { get; set; }
        public String ItemName { get; set; }
        public String ItemType { get; set; }
        public String ItemQuestion { get; set; }
        public String ItemAnswer { get; set; }
        public String ItemPicture { get; set; }
        public String ItemSound { get; set; }
        public String ItemVideo { get; set; }
        public String ItemDesc { get; set; }
        public String ItemRelation { get; set; }
        public String ItemSource { get; set; }
        public String ItemFlow { get; set; }
    }
}
