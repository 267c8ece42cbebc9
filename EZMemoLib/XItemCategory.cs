/*
 * An Entity Framework entity of the EZMemoModel model with three non-nullable long values, of
 * which ItemCategoryLinkID is the entity key. The factory fills all three. Every setter wraps its
 * assignment in ReportPropertyChanging and ReportPropertyChanged, so an object context holding the
 * entity can track the change.
 */
using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Entity.Core.EntityClient;

namespace EZMemoLib
{
    #region Entities

    #region XItemCategory
    /// <summary>
    /// Serializable and DataContract with IsReference let the entity be copied by binary or
    /// data-contract serialization, and references to the same instance stay shared in the
    /// data-contract graph.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "EZMemoModel", Name = "XItemCategory")]
    [DataContract(IsReference = true)]
    public class XItemCategory : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with all three required values set through their property
        /// setters, so the change notifications fire on the new object.
        /// </summary>
        public static XItemCategory CreateXItemCategory(long itemCategoryLinkID, long itemID, long categoryID)
        {
            XItemCategory xItemCategory = new XItemCategory();
            xItemCategory.ItemCategoryLinkID = itemCategoryLinkID;
            xItemCategory.ItemID = itemID;
            xItemCategory.CategoryID = categoryID;
            return xItemCategory;
        }

        #region Primitive Properties
        ///<summary>
        /// There are no comments for Property ItemCategoryLinkID in the schema.
        ///</summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long ItemCategoryLinkID
        {
            get
            {
                return _itemCategoryLinkID;
            }
            set
            {
                // The key setter reports a change only when the value differs. Setting the key to
                // its current value therefore raises no notification.
                if (_itemCategoryLinkID != value)
                {
                    ReportPropertyChanging("ItemCategoryLinkID");
                    _itemCategoryLinkID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ItemCategoryLinkID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key.
        /// </summary>
        private long _itemCategoryLinkID;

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
                // Unlike the key, this setter reports a change even when the new value equals the
                // old one.
                ReportPropertyChanging("ItemID");
                _itemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemID");
            }
        }
        private long _itemID;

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
                // Like ItemID, this setter always reports a change and does not compare the values
                // first.
                ReportPropertyChanging("CategoryID");
                _categoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
            }
        }
        private long _categoryID;
        #endregion
    }
    #endregion

    #endregion
}
