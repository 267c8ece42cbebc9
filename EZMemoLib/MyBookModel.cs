namespace EZMemoLib
{
    public class MyBookModel
    {
        /// <summary>
        /// LoginID
        /// </summary>
        public string LoginID { get; set; }
        /// <summary>
        /// 分类ID
        /// </summary>
        public long CategoryID { get; set; }
        /// <summary>
        /// 分类名
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 分类描述
        /// </summary>
        public string CategoryDesc { get; set; }
        /// <summary>
        /// 条目总数
        /// </summary>
        public long ItemTotal { get; set; }
        /// <summary>
        /// 完成条目
        /// </summary>
        public long ItemDone { get; set; }
        /// <summary>
        /// 下钻条目
        /// </summary>
        public long ItemDrill { get; set; }
        /// <summary>
        /// 规划条目数
        /// </summary>
        public long ItemPlan { get; set; }
        /// <summary>
        /// 分类状态
        /// </summary>
        public long Status { get; set; }
    }
}
