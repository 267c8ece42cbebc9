using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace EZMemoLib
{
    #region Entities

    #region MemoItem
    [Serializable]
    [EdmEntityType(NamespaceName = "EZMemoModel", Name = "MemoItem")]
    [DataContract(IsReference = true)]
    public class MemoItem : EntityObject
    {
        public static MemoItem CreateMemoItem(long itemID, long itemStatus, long itemOrder, string itemQuestion, string itemAnswer)
        {
            MemoItem memoItem = new MemoItem();
            memoItem.ItemID = itemID;
            memoItem.ItemStatus = itemStatus;
            memoItem.ItemOrder = itemOrder;
            memoItem.ItemQuestion = itemQuestion;
            memoItem.ItemAnswer = itemAnswer;
            return memoItem;
        }

        #region Primitive Properties
        ///<summary>
        /// There are no comments for Property ItemID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long ItemID
        {
            get
            {
                return _itemID;
            }
            set
            {
                if (_itemID != value)
                {
                    ReportPropertyChanging("ItemID");
                    _itemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ItemID");
                }
            }
        }
        private long _itemID;

        ///<summary>
        /// There are no comments for Property Book in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<long> Book
        {
            get
            {
                return _book;
            }
            set
            {
                ReportPropertyChanging("Book");
                _book = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Book");
            }
        }
        private global::System.Nullable<long> _book;

        ///<summary>
        /// There are no comments for Property Category in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<long> Category
        {
            get
            {
                return _category;
            }
            set
            {
                ReportPropertyChanging("Category");
                _category = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Category");
            }
        }
        private global::System.Nullable<long> _category;

        ///<summary>
        /// There are no comments for Property ItemStatus in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long ItemStatus
        {
            get
            {
                return _itemStatus;
            }
            set
            {
                ReportPropertyChanging("ItemStatus");
                _itemStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemStatus");
            }
        }
        private long _itemStatus;

        ///<summary>
        /// There are no comments for Property ItemOrder in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long ItemOrder
        {
            get
            {
                return _itemOrder;
            }
            set
            {
                ReportPropertyChanging("ItemOrder");
                _itemOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemOrder");
            }
        }
        private long _itemOrder;

        ///<summary>
        /// There are no comments for Property ItemName in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                ReportPropertyChanging("ItemName");
                _itemName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemName");
            }
        }
        private string _itemName;

        ///<summary>
        /// There are no comments for Property ItemType in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemType
        {
            get
            {
                return _itemType;
            }
            set
            {
                ReportPropertyChanging("ItemType");
                _itemType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemType");
            }
        }
        private string _itemType;

        ///<summary>
        /// There are no comments for Property ItemQuestion in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ItemQuestion
        {
            get
            {
                return _itemQuestion;
            }
            set
            {
                ReportPropertyChanging("ItemQuestion");
                _itemQuestion = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ItemQuestion");
            }
        }
        private string _itemQuestion;

        ///<summary>
        /// There are no comments for Property ItemAnswer in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ItemAnswer
        {
            get
            {
                return _itemAnswer;
            }
            set
            {
                ReportPropertyChanging("ItemAnswer");
                _itemAnswer = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ItemAnswer");
            }
        }
        private string _itemAnswer;

        ///<summary>
        /// There are no comments for Property ItemPicture in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemPicture
        {
            get
            {
                return _itemPicture;
            }
            set
            {
                ReportPropertyChanging("ItemPicture");
                _itemPicture = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemPicture");
            }
        }
        private string _itemPicture;

        ///<summary>
        /// There are no comments for Property ItemSound in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemSound
        {
            get
            {
                return _itemSound;
            }
            set
            {
                ReportPropertyChanging("ItemSound");
                _itemSound = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemSound");
            }
        }
        private string _itemSound;

        ///<summary>
        /// There are no comments for Property ItemVideo in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemVideo
        {
            get
            {
                return _itemVideo;
            }
            set
            {
                ReportPropertyChanging("ItemVideo");
                _itemVideo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemVideo");
            }
        }
        private string _itemVideo;

        ///<summary>
        /// There are no comments for Property ItemDesc in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemDesc
        {
            get
            {
                return _itemDesc;
            }
            set
            {
                ReportPropertyChanging("ItemDesc");
                _itemDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemDesc");
            }
        }
        private string _itemDesc;

        ///<summary>
        /// There are no comments for Property ItemRelation in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemRelation
        {
            get
            {
                return _itemRelation;
            }
            set
            {
                ReportPropertyChanging("ItemRelation");
                _itemRelation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemRelation");
            }
        }
        private string _itemRelation;

        ///<summary>
        /// There are no comments for Property ItemSource in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemSource
        {
            get
            {
                return _itemSource;
            }
            set
            {
                ReportPropertyChanging("ItemSource");
                _itemSource = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemSource");
            }
        }
        private string _itemSource;

        ///<summary>
        /// There are no comments for Property ItemFlow in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ItemFlow
        {
            get
            {
                return _itemFlow;
            }
            set
            {
                ReportPropertyChanging("ItemFlow");
                _itemFlow = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemFlow");
            }
        }
        private string _itemFlow;
        #endregion
    }
    #endregion

    #region MemoLogin
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "EZMemoModel", Name = "MemoLogin")]
    public class MemoLogin : EntityObject
    {
        public static MemoLogin CreateMemoLogin(string loginID, long number, string loginName, string loginPassword, long rememberMe, long status)
        {
            MemoLogin memoLogin = new MemoLogin();
            memoLogin.LoginID = loginID;
            memoLogin.Number = number;
            memoLogin.LoginName = loginName;
            memoLogin.LoginPassword = loginPassword;
            memoLogin.RememberMe = rememberMe;
            memoLogin.Status = status;
            return memoLogin;
        }

        #region Primitive Properties
        ///<summary>
        /// There are no comments for Property LoginID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public string LoginID
        {
            get
            {
                return _loginID;
            }
            set
            {
                if (_loginID != value)
                {
                    ReportPropertyChanging("LoginID");
                    _loginID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("LoginID");
                }
            }
        }
        private string _loginID;

        ///<summary>
        /// There are no comments for Property Number in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long Number
        {
            get
            {
                return _number;
            }
            set
            {
                ReportPropertyChanging("Number");
                _number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
            }
        }
        private long _number;

        ///<summary>
        /// There are no comments for Property LoginName in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string LoginName
        {
            get
            {
                return _loginName;
            }
            set
            {
                ReportPropertyChanging("LoginName");
                _loginName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LoginName");
            }
        }
        private string _loginName;

        ///<summary>
        /// There are no comments for Property LoginPassword in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string LoginPassword
        {
            get
            {
                return _loginPassword;
            }
            set
            {
                ReportPropertyChanging("LoginPassword");
                _loginPassword = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LoginPassword");
            }
        }
        private string _loginPassword;

        ///<summary>
        /// There are no comments for Property RememberMe in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long RememberMe
        {
            get
            {
                return _rememberMe;
            }
            set
            {
                ReportPropertyChanging("RememberMe");
                _rememberMe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RememberMe");
            }
        }
        private long _rememberMe;

        ///<summary>
        /// There are no comments for Property RegisterDate in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<global::System.DateTime> RegisterDate
        {
            get
            {
                return _registerDate;
            }
            set
            {
                ReportPropertyChanging("RegisterDate");
                _registerDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RegisterDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _registerDate;

        ///<summary>
        /// There are no comments for Property LastLoginDate in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<global::System.DateTime> LastLoginDate
        {
            get
            {
                return _lastLoginDate;
            }
            set
            {
                ReportPropertyChanging("LastLoginDate");
                _lastLoginDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastLoginDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _lastLoginDate;

        ///<summary>
        /// There are no comments for Property Status in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long Status
        {
            get
            {
                return _status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private long _status;

        ///<summary>
        /// There are no comments for Property LoginDesc in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LoginDesc
        {
            get
            {
                return _loginDesc;
            }
            set
            {
                ReportPropertyChanging("LoginDesc");
                _loginDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoginDesc");
            }
        }
        private string _loginDesc;

        ///<summary>
        /// There are no comments for Property LoingParent in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LoingParent
        {
            get
            {
                return _loingParent;
            }
            set
            {
                ReportPropertyChanging("LoingParent");
                _loingParent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoingParent");
            }
        }
        private string _loingParent;
        #endregion
    }
    #endregion

    #region MemoToday
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "EZMemoModel", Name = "MemoToday")]
    public class MemoToday : EntityObject
    {
        public static MemoToday CreateMemoToday(long todayID, long itemID, global::System.DateTime todayDate, long boolkID)
        {
            MemoToday memoToday = new MemoToday();
            memoToday.TodayID = todayID;
            memoToday.ItemID = itemID;
            memoToday.TodayDate = todayDate;
            memoToday.BoolkID = boolkID;
            return memoToday;
        }

        #region Primitive Properties
        ///<summary>
        /// There are no comments for Property TodayID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long TodayID
        {
            get
            {
                return _todayID;
            }
            set
            {
                if (_todayID != value)
                {
                    ReportPropertyChanging("TodayID");
                    _todayID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TodayID");
                }
            }
        }
        private long _todayID;

        ///<summary>
        /// There are no comments for Property ItemID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long ItemID
        {
            get
            {
                return _itemID;
            }
            set
            {
                ReportPropertyChanging("ItemID");
                _itemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemID");
            }
        }
        private long _itemID;

        ///<summary>
        /// There are no comments for Property TodayDate in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.DateTime TodayDate
        {
            get
            {
                return _todayDate;
            }
            set
            {
                ReportPropertyChanging("TodayDate");
                _todayDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TodayDate");
            }
        }
        private global::System.DateTime _todayDate;

        ///<summary>
        /// There are no comments for Property CheckResult in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<long> CheckResult
        {
            get
            {
                return _checkResult;
            }
            set
            {
                ReportPropertyChanging("CheckResult");
                _checkResult = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CheckResult");
            }
        }
        private global::System.Nullable<long> _checkResult;

        ///<summary>
        /// There are no comments for Property LoginID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LoginID
        {
            get
            {
                return _loginID;
            }
            set
            {
                ReportPropertyChanging("LoginID");
                _loginID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoginID");
            }
        }
        private string _loginID;

        ///<summary>
        /// There are no comments for Property CheckType in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string CheckType
        {
            get
            {
                return _checkType;
            }
            set
            {
                ReportPropertyChanging("CheckType");
                _checkType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CheckType");
            }
        }
        private string _checkType;

        ///<summary>
        /// There are no comments for Property BoolkID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long BoolkID
        {
            get
            {
                return _boolkID;
            }
            set
            {
                ReportPropertyChanging("BoolkID");
                _boolkID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BoolkID");
            }
        }
        private long _boolkID;
        #endregion
    }
    #endregion

    #region MyBook
    [Serializable]
    [EdmEntityType(NamespaceName = "EZMemoModel", Name = "MyBook")]
    [DataContract(IsReference = true)]
    public class MyBook : EntityObject
    {
        public static MyBook CreateMyBook(global::System.Guid myBookID, long categoryID, long itemDone, long itemDrill, long planUnit, long planTotal, string loginID, long status, long todayStatus, string todayFlow, long orderNumber)
        {
            MyBook myBook = new MyBook();
            myBook.MyBookID = myBookID;
            myBook.CategoryID = categoryID;
            myBook.ItemDone = itemDone;
            myBook.ItemDrill = itemDrill;
            myBook.PlanUnit = planUnit;
            myBook.PlanTotal = planTotal;
            myBook.LoginID = loginID;
            myBook.Status = status;
            myBook.TodayStatus = todayStatus;
            myBook.TodayFlow = todayFlow;
            myBook.OrderNumber = orderNumber;
            return myBook;
        }

        #region Primitive Properties
        ///<summary>
        /// There are no comments for Property MyBookID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.Guid MyBookID
        {
            get
            {
                return _myBookID;
            }
            set
            {
                if (_myBookID != value)
                {
                    ReportPropertyChanging("MyBookID");
                    _myBookID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MyBookID");
                }
            }
        }
        private global::System.Guid _myBookID;

        ///<summary>
        /// There are no comments for Property CategoryID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long CategoryID
        {
            get
            {
                return _categoryID;
            }
            set
            {
                ReportPropertyChanging("CategoryID");
                _categoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
            }
        }
        private long _categoryID;

        ///<summary>
        /// There are no comments for Property ItemDone in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long ItemDone
        {
            get
            {
                return _itemDone;
            }
            set
            {
                ReportPropertyChanging("ItemDone");
                _itemDone = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemDone");
            }
        }
        private long _itemDone;

        ///<summary>
        /// There are no comments for Property ItemDrill in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long ItemDrill
        {
            get
            {
                return _itemDrill;
            }
            set
            {
                ReportPropertyChanging("ItemDrill");
                _itemDrill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemDrill");
            }
        }
        private long _itemDrill;

        ///<summary>
        /// There are no comments for Property PlanUnit in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long PlanUnit
        {
            get
            {
                return _planUnit;
            }
            set
            {
                ReportPropertyChanging("PlanUnit");
                _planUnit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanUnit");
            }
        }
        private long _planUnit;

        ///<summary>
        /// There are no comments for Property PlanTotal in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long PlanTotal
        {
            get
            {
                return _planTotal;
            }
            set
            {
                ReportPropertyChanging("PlanTotal");
                _planTotal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanTotal");
            }
        }
        private long _planTotal;

        ///<summary>
        /// There are no comments for Property LoginID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string LoginID
        {
            get
            {
                return _loginID;
            }
            set
            {
                ReportPropertyChanging("LoginID");
                _loginID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LoginID");
            }
        }
        private string _loginID;

        ///<summary>
        /// There are no comments for Property Status in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long Status
        {
            get
            {
                return _status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private long _status;

        ///<summary>
        /// There are no comments for Property StartDate in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                ReportPropertyChanging("StartDate");
                _startDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _startDate;

        ///<summary>
        /// There are no comments for Property LastDate in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<global::System.DateTime> LastDate
        {
            get
            {
                return _lastDate;
            }
            set
            {
                ReportPropertyChanging("LastDate");
                _lastDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _lastDate;

        ///<summary>
        /// There are no comments for Property TodayStatus in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long TodayStatus
        {
            get
            {
                return _todayStatus;
            }
            set
            {
                ReportPropertyChanging("TodayStatus");
                _todayStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TodayStatus");
            }
        }
        private long _todayStatus;

        ///<summary>
        /// There are no comments for Property TodayFlow in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string TodayFlow
        {
            get
            {
                return _todayFlow;
            }
            set
            {
                ReportPropertyChanging("TodayFlow");
                _todayFlow = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TodayFlow");
            }
        }
        private string _todayFlow;

        ///<summary>
        /// There are no comments for Property PrevCategory in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<long> PrevCategory
        {
            get
            {
                return _prevCategory;
            }
            set
            {
                ReportPropertyChanging("PrevCategory");
                _prevCategory = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrevCategory");
            }
        }
        private global::System.Nullable<long> _prevCategory;

        ///<summary>
        /// There are no comments for Property NextCategory in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<long> NextCategory
        {
            get
            {
                return _nextCategory;
            }
            set
            {
                ReportPropertyChanging("NextCategory");
                _nextCategory = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextCategory");
            }
        }
        private global::System.Nullable<long> _nextCategory;

        ///<summary>
        /// There are no comments for Property OrderNumber in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long OrderNumber
        {
            get
            {
                return _orderNumber;
            }
            set
            {
                ReportPropertyChanging("OrderNumber");
                _orderNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderNumber");
            }
        }
        private long _orderNumber;
        #endregion
    }
    #endregion

    #endregion
}
