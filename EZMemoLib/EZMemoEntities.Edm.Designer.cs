namespace EZMemoLib
{
    #region Entities
    
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EZMemoModel", Name="MemoCategory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MemoCategory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// 创建新的 MemoCategory 对象。
        /// </summary>
        /// <param name="categoryID">CategoryID 属性的初始值。</param>
        /// <param name="categoryStatus">CategoryStatus 属性的初始值。</param>
        /// <param name="categoryNumber">CategoryNumber 属性的初始值。</param>
        /// <param name="categoryName">CategoryName 属性的初始值。</param>
        public static MemoCategory CreateMemoCategory(global::System.Int64 categoryID, global::System.Int64 categoryStatus, global::System.String categoryNumber, global::System.String categoryName)
        {
            MemoCategory memoCategory = new MemoCategory();
            memoCategory.CategoryID = categoryID;
            memoCategory.CategoryStatus = categoryStatus;
            memoCategory.CategoryNumber = categoryNumber;
            memoCategory.CategoryName = categoryName;
            return memoCategory;
        }
        #endregion
        #region 基元属性
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                if (_CategoryID != value)
                {
                    ReportPropertyChanging("CategoryID");
                    _CategoryID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CategoryID");
                }
            }
        }
        private global::System.Int64 _CategoryID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CategoryStatus
        {
            get
            {
                return _CategoryStatus;
            }
            set
            {
                ReportPropertyChanging("CategoryStatus");
                _CategoryStatus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryStatus");
            }
        }
        private global::System.Int64 _CategoryStatus;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategoryNumber
        {
            get
            {
                return _CategoryNumber;
            }
            set
            {
                ReportPropertyChanging("CategoryNumber");
                _CategoryNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CategoryNumber");
            }
        }
        private global::System.String _CategoryNumber;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                ReportPropertyChanging("CategoryName");
                _CategoryName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CategoryName");
            }
        }
        private global::System.String _CategoryName;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategoryDesc
        {
            get
            {
                return _CategoryDesc;
            }
            set
            {
                ReportPropertyChanging("CategoryDesc");
                _CategoryDesc = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CategoryDesc");
            }
        }
        private global::System.String _CategoryDesc;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategoryText
        {
            get
            {
                return _CategoryText;
            }
            set
            {
                ReportPropertyChanging("CategoryText");
                _CategoryText = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CategoryText");
            }
        }
        private global::System.String _CategoryText;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategorySound
        {
            get
            {
                return _CategorySound;
            }
            set
            {
                ReportPropertyChanging("CategorySound");
                _CategorySound = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CategorySound");
            }
        }
        private global::System.String _CategorySound;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                ReportPropertyChanging("ParentID");
                _ParentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentID");
            }
        }
        private global::System.Nullable<global::System.Int64> _ParentID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> CategoryLevel
        {
            get
            {
                return _CategoryLevel;
            }
            set
            {
                ReportPropertyChanging("CategoryLevel");
                _CategoryLevel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryLevel");
            }
        }
        private global::System.Nullable<global::System.Int64> _CategoryLevel;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> CategoryIndex
        {
            get
            {
                return _CategoryIndex;
            }
            set
            {
                ReportPropertyChanging("CategoryIndex");
                _CategoryIndex = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryIndex");
            }
        }
        private global::System.Nullable<global::System.Int64> _CategoryIndex;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ItemTotal
        {
            get
            {
                return _ItemTotal;
            }
            set
            {
                ReportPropertyChanging("ItemTotal");
                _ItemTotal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemTotal");
            }
        }
        private global::System.Nullable<global::System.Int64> _ItemTotal;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ItemDone
        {
            get
            {
                return _ItemDone;
            }
            set
            {
                ReportPropertyChanging("ItemDone");
                _ItemDone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemDone");
            }
        }
        private global::System.Nullable<global::System.Int64> _ItemDone;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ItemPlan
        {
            get
            {
                return _ItemPlan;
            }
            set
            {
                ReportPropertyChanging("ItemPlan");
                _ItemPlan = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemPlan");
            }
        }
        private global::System.Nullable<global::System.Int64> _ItemPlan;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ItemDrill
        {
            get
            {
                return _ItemDrill;
            }
            set
            {
                ReportPropertyChanging("ItemDrill");
                _ItemDrill = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemDrill");
            }
        }
        private global::System.Nullable<global::System.Int64> _ItemDrill;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> FrequentlyIndex
        {
            get
            {
                return _FrequentlyIndex;
            }
            set
            {
                ReportPropertyChanging("FrequentlyIndex");
                _FrequentlyIndex = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FrequentlyIndex");
            }
        }
        private global::System.Nullable<global::System.Int64> _FrequentlyIndex;
        #endregion
    }
    
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EZMemoModel", Name="MemoConfig")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MemoConfig : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// 创建新的 MemoConfig 对象。
        /// </summary>
        /// <param name="configID">ConfigID 属性的初始值。</param>
        /// <param name="configName">ConfigName 属性的初始值。</param>
        /// <param name="configValue">ConfigValue 属性的初始值。</param>
        /// <param name="configValueType">ConfigValueType 属性的初始值。</param>
        public static MemoConfig CreateMemoConfig(global::System.Int64 configID, global::System.String configName, global::System.String configValue, global::System.String configValueType)
        {
            MemoConfig memoConfig = new MemoConfig();
            memoConfig.ConfigID = configID;
            memoConfig.ConfigName = configName;
            memoConfig.ConfigValue = configValue;
            memoConfig.ConfigValueType = configValueType;
            return memoConfig;
        }
        #endregion
        #region 基元属性
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ConfigID
        {
            get
            {
                return _ConfigID;
            }
            set
            {
                if (_ConfigID != value)
                {
                    ReportPropertyChanging("ConfigID");
                    _ConfigID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigID");
                }
            }
        }
        private global::System.Int64 _ConfigID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ConfigName
        {
            get
            {
                return _ConfigName;
            }
            set
            {
                ReportPropertyChanging("ConfigName");
                _ConfigName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConfigName");
            }
        }
        private global::System.String _ConfigName;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ConfigValue
        {
            get
            {
                return _ConfigValue;
            }
            set
            {
                ReportPropertyChanging("ConfigValue");
                _ConfigValue = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConfigValue");
            }
        }
        private global::System.String _ConfigValue;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ConfigValueType
        {
            get
            {
                return _ConfigValueType;
            }
            set
            {
                ReportPropertyChanging("ConfigValueType");
                _ConfigValueType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConfigValueType");
            }
        }
        private global::System.String _ConfigValueType;
        #endregion
    }
    
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EZMemoModel", Name="MemoHistory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MemoHistory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// 创建新的 MemoHistory 对象。
        /// </summary>
        /// <param name="historyID">HistoryID 属性的初始值。</param>
        /// <param name="itemID">ItemID 属性的初始值。</param>
        /// <param name="itemOrder">ItemOrder 属性的初始值。</param>
        /// <param name="difficulty">Difficulty 属性的初始值。</param>
        /// <param name="importance">Importance 属性的初始值。</param>
        /// <param name="startResult">StartResult 属性的初始值。</param>
        /// <param name="lastResult">LastResult 属性的初始值。</param>
        /// <param name="isActivted">IsActivted 属性的初始值。</param>
        /// <param name="curveIndex">CurveIndex 属性的初始值。</param>
        /// <param name="repeatCount">RepeatCount 属性的初始值。</param>
        /// <param name="resultA">ResultA 属性的初始值。</param>
        /// <param name="resultB">ResultB 属性的初始值。</param>
        /// <param name="resultC">ResultC 属性的初始值。</param>
        /// <param name="resultD">ResultD 属性的初始值。</param>
        public static MemoHistory CreateMemoHistory(global::System.Int64 historyID, global::System.Int64 itemID, global::System.Int64 itemOrder, global::System.Int64 difficulty, global::System.Int64 importance, global::System.Int64 startResult, global::System.Int64 lastResult, global::System.Boolean isActivted, global::System.Int64 curveIndex, global::System.Int64 repeatCount, global::System.Int64 resultA, global::System.Int64 resultB, global::System.Int64 resultC, global::System.Int64 resultD)
        {
            MemoHistory memoHistory = new MemoHistory();
            memoHistory.HistoryID = historyID;
            memoHistory.ItemID = itemID;
            memoHistory.ItemOrder = itemOrder;
            memoHistory.Difficulty = difficulty;
            memoHistory.Importance = importance;
            memoHistory.StartResult = startResult;
            memoHistory.LastResult = lastResult;
            memoHistory.IsActivted = isActivted;
            memoHistory.CurveIndex = curveIndex;
            memoHistory.RepeatCount = repeatCount;
            memoHistory.ResultA = resultA;
            memoHistory.ResultB = resultB;
            memoHistory.ResultC = resultC;
            memoHistory.ResultD = resultD;
            return memoHistory;
        }
        #endregion
        #region 基元属性
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 HistoryID
        {
            get
            {
                return _HistoryID;
            }
            set
            {
                if (_HistoryID != value)
                {
                    ReportPropertyChanging("HistoryID");
                    _HistoryID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HistoryID");
                }
            }
        }
        private global::System.Int64 _HistoryID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemID");
            }
        }
        private global::System.Int64 _ItemID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> Book
        {
            get
            {
                return _Book;
            }
            set
            {
                ReportPropertyChanging("Book");
                _Book = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Book");
            }
        }
        private global::System.Nullable<global::System.Int64> _Book;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ItemOrder
        {
            get
            {
                return _ItemOrder;
            }
            set
            {
                ReportPropertyChanging("ItemOrder");
                _ItemOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemOrder");
            }
        }
        private global::System.Int64 _ItemOrder;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Difficulty
        {
            get
            {
                return _Difficulty;
            }
            set
            {
                ReportPropertyChanging("Difficulty");
                _Difficulty = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Difficulty");
            }
        }
        private global::System.Int64 _Difficulty;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Importance
        {
            get
            {
                return _Importance;
            }
            set
            {
                ReportPropertyChanging("Importance");
                _Importance = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Importance");
            }
        }
        private global::System.Int64 _Importance;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShowFlow
        {
            get
            {
                return _ShowFlow;
            }
            set
            {
                ReportPropertyChanging("ShowFlow");
                _ShowFlow = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShowFlow");
            }
        }
        private global::System.String _ShowFlow;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LoginID
        {
            get
            {
                return _LoginID;
            }
            set
            {
                ReportPropertyChanging("LoginID");
                _LoginID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoginID");
            }
        }
        private global::System.String _LoginID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                ReportPropertyChanging("StartDate");
                _StartDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _StartDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 StartResult
        {
            get
            {
                return _StartResult;
            }
            set
            {
                ReportPropertyChanging("StartResult");
                _StartResult = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartResult");
            }
        }
        private global::System.Int64 _StartResult;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> LastDate
        {
            get
            {
                return _LastDate;
            }
            set
            {
                ReportPropertyChanging("LastDate");
                _LastDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _LastDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 LastResult
        {
            get
            {
                return _LastResult;
            }
            set
            {
                ReportPropertyChanging("LastResult");
                _LastResult = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastResult");
            }
        }
        private global::System.Int64 _LastResult;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> NextDate
        {
            get
            {
                return _NextDate;
            }
            set
            {
                ReportPropertyChanging("NextDate");
                _NextDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _NextDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> StopDate
        {
            get
            {
                return _StopDate;
            }
            set
            {
                ReportPropertyChanging("StopDate");
                _StopDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StopDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _StopDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActivted
        {
            get
            {
                return _IsActivted;
            }
            set
            {
                ReportPropertyChanging("IsActivted");
                _IsActivted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActivted");
            }
        }
        private global::System.Boolean _IsActivted;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CurveIndex
        {
            get
            {
                return _CurveIndex;
            }
            set
            {
                ReportPropertyChanging("CurveIndex");
                _CurveIndex = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurveIndex");
            }
        }
        private global::System.Int64 _CurveIndex;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 RepeatCount
        {
            get
            {
                return _RepeatCount;
            }
            set
            {
                ReportPropertyChanging("RepeatCount");
                _RepeatCount = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RepeatCount");
            }
        }
        private global::System.Int64 _RepeatCount;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ResultA
        {
            get
            {
                return _ResultA;
            }
            set
            {
                ReportPropertyChanging("ResultA");
                _ResultA = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResultA");
            }
        }
        private global::System.Int64 _ResultA;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ResultB
        {
            get
            {
                return _ResultB;
            }
            set
            {
                ReportPropertyChanging("ResultB");
                _ResultB = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResultB");
            }
        }
        private global::System.Int64 _ResultB;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ResultC
        {
            get
            {
                return _ResultC;
            }
            set
            {
                ReportPropertyChanging("ResultC");
                _ResultC = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResultC");
            }
        }
        private global::System.Int64 _ResultC;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ResultD
        {
            get
            {
                return _ResultD;
            }
            set
            {
                ReportPropertyChanging("ResultD");
                _ResultD = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResultD");
            }
        }
        private global::System.Int64 _ResultD;
        #endregion
    }
    #endregion
}
