namespace EZMemoLib
{
    #region Contexts
    
    public class EZMemoEntities : global::System.Data.Entity.Core.Objects.ObjectContext
    {
        #region 构造函数
        /// <summary>
        /// 使用“EZMemoEntities”容器初始化 EZMemoEntities 类的新实例。
        /// </summary>
        public EZMemoEntities() : 
                base("name=EZMemoEntities", "EZMemoEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// 初始化 EZMemoEntities 类的新实例。
        /// </summary>
        public EZMemoEntities(string connectionString) : 
                base(connectionString, "EZMemoEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// 初始化 EZMemoEntities 类的新实例。
        /// </summary>
        public EZMemoEntities(global::System.Data.Entity.Core.EntityClient.EntityConnection connection) : 
                base(connection, "EZMemoEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet 属性
        public global::System.Data.Entity.Core.Objects.ObjectSet<MemoCategory> MemoCategory
        {
            get
            {
                if ((this._MemoCategory == null))
                {
                    this._MemoCategory = base.CreateObjectSet<MemoCategory>("MemoCategory");
                }
                return this._MemoCategory;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MemoCategory> _MemoCategory;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<MemoConfig> MemoConfig
        {
            get
            {
                if ((this._MemoConfig == null))
                {
                    this._MemoConfig = base.CreateObjectSet<MemoConfig>("MemoConfig");
                }
                return this._MemoConfig;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MemoConfig> _MemoConfig;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<MemoHistory> MemoHistory
        {
            get
            {
                if ((this._MemoHistory == null))
                {
                    this._MemoHistory = base.CreateObjectSet<MemoHistory>("MemoHistory");
                }
                return this._MemoHistory;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MemoHistory> _MemoHistory;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<MemoItem> MemoItem
        {
            get
            {
                if ((this._MemoItem == null))
                {
                    this._MemoItem = base.CreateObjectSet<MemoItem>("MemoItem");
                }
                return this._MemoItem;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MemoItem> _MemoItem;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<MyBook> MyBook
        {
            get
            {
                if ((this._MyBook == null))
                {
                    this._MyBook = base.CreateObjectSet<MyBook>("MyBook");
                }
                return this._MyBook;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MyBook> _MyBook;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<XItemCategory> XItemCategory
        {
            get
            {
                if ((this._XItemCategory == null))
                {
                    this._XItemCategory = base.CreateObjectSet<XItemCategory>("XItemCategory");
                }
                return this._XItemCategory;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<XItemCategory> _XItemCategory;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<MemoLogin> MemoLogin
        {
            get
            {
                if ((this._MemoLogin == null))
                {
                    this._MemoLogin = base.CreateObjectSet<MemoLogin>("MemoLogin");
                }
                return this._MemoLogin;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MemoLogin> _MemoLogin;
    
        public global::System.Data.Entity.Core.Objects.ObjectSet<MemoToday> MemoToday
        {
            get
            {
                if ((this._MemoToday == null))
                {
                    this._MemoToday = base.CreateObjectSet<MemoToday>("MemoToday");
                }
                return this._MemoToday;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MemoToday> _MemoToday;
        #endregion
        #region AddTo 方法
        /// <summary>
        /// 弃用 AddToMemoCategory。请改用 MemoCategory.Add。
        /// </summary>
        public void AddToMemoCategory(MemoCategory memoCategory)
        {
            base.AddObject("MemoCategory", memoCategory);
        }
        /// <summary>
        /// 弃用 AddToMemoConfig。请改用 MemoConfig.Add。
        /// </summary>
        public void AddToMemoConfig(MemoConfig memoConfig)
        {
            base.AddObject("MemoConfig", memoConfig);
        }
        /// <summary>
        /// 弃用 AddToMemoHistory。请改用 MemoHistory.Add。
        /// </summary>
        public void AddToMemoHistory(MemoHistory memoHistory)
        {
            base.AddObject("MemoHistory", memoHistory);
        }
        /// <summary>
        /// 弃用 AddToMemoItem。请改用 MemoItem.Add。
        /// </summary>
        public void AddToMemoItem(MemoItem memoItem)
        {
            base.AddObject("MemoItem", memoItem);
        }
        /// <summary>
        /// 弃用 AddToMyBook。请改用 MyBook.Add。
        /// </summary>
        public void AddToMyBook(MyBook myBook)
        {
            base.AddObject("MyBook", myBook);
        }
        /// <summary>
        /// 弃用 AddToXItemCategory。请改用 XItemCategory.Add。
        /// </summary>
        public void AddToXItemCategory(XItemCategory xItemCategory)
        {
            base.AddObject("XItemCategory", xItemCategory);
        }
        /// <summary>
        /// 弃用 AddToMemoLogin。请改用 MemoLogin.Add。
        /// </summary>
        public void AddToMemoLogin(MemoLogin memoLogin)
        {
            base.AddObject("MemoLogin", memoLogin);
        }
        /// <summary>
        /// 弃用 AddToMemoToday。请改用 MemoToday.Add。
        /// </summary>
        public void AddToMemoToday(MemoToday memoToday)
        {
            base.AddObject("MemoToday", memoToday);
        }
        #endregion
    }
    #endregion
}
