namespace SybeNix.Runtime.Code.BusinessLogic.OrderPositions
{
    using System;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using ZetaAsync;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// A business object that stands in a tree: it keeps its [OrderPosition] among its siblings,
    /// the path of its parents ([ParentHierarchyIDs]), their order positions
    /// ([ParentHierarchyOrderPositions]) and its [HeadingNumber]. A derived class names its
    /// parent, children and root siblings, and reads and writes its own fields.
    /// </summary>
    public abstract class OrderPositionExtendedDBObjectBase : DBObjectBase, IOrderPositionExtended, IAutoNumbering, IComparable
    {
        public int OrderPosition { get; set; }

        public string ParentHierarchyIDs { get; private set; }

        public string ParentHierarchyOrderPositions { get; set; }

        public string HeadingNumber { get; set; }

        public string FullOwnHierarchyOrderPositions =>
            ParentHierarchyOrderPositions + OrderPositionHelper.FormatOrderPosition(OrderPosition);

        public int SiblingIndex => OrderPositionHelper.GetSiblingIndex(this);

        /// <summary>
        /// Siblings sort by their order positions, as moving them up or down sets these.
        /// </summary>
        public int CompareTo(object obj) => OrderPosition.CompareTo(((IOrderPosition)obj).OrderPosition);

        public abstract IOrderPositionExtended ParentOrderPositionItem { get; }

        public abstract IOrderPositionExtended[] ChildOrderPositionItems { get; }

        /// <summary>
        /// The items beside this one when it has no parent.
        /// </summary>
        protected abstract IOrderPositionExtended[] RootOrderPositionItems { get; }

        public IOrderPositionExtended[] SiblingOrderPositionItems =>
            ParentOrderPositionItem?.ChildOrderPositionItems ?? RootOrderPositionItems;

        public abstract int ParentHierarchyItemID { get; }

        public abstract HierarchyRootType RootType { get; }

        public virtual bool DoParticipateInResultCumulation => true;

        public int OrderPositionExtendedItemID => ID;

        public string OrderPositionExtendedItemTypeName => GetType().Name;

        string IOrderPositionExtended.OrderPositionExtendedItemTableName => TableName;

        public int HierarchyItemID => ID;

        public string HierarchyItemTypeName => GetType().Name;

        public IHierarchy ParentHierarchyItem => ParentOrderPositionItem;

        public IHierarchy[] ChildHierarchyItems => ChildOrderPositionItems.Cast<IHierarchy>().ToArray();

        /// <summary>
        /// Takes the given item as the new parent; one that can't be a parent of this item makes
        /// it a root item, where the type allows that.
        /// </summary>
        protected abstract void SetParent(IHierarchy parent);

        public void RecalculateParentHierarchyIDs()
        {
            ParentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this);
        }

        /// <summary>
        /// Stores the new parent, and so the new paths of everything below.
        /// </summary>
        public void SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            SetParent(parent);
            Store();
        }

        public void StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            OrderPositionHelper.StoreOrderPosition(this);
        }

        public void RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.RecalculateParentHierarchyOrderPositions(this);
        }

        public void RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.RecalculateAndStoreChildHierarchyOrderPositions(this);
        }

        public void RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
        {
            OrderPositionHelper.RecalculateAndStoreHeadingNumbers(this);
            successfullyFinished?.Invoke();
        }

        public void StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.StoreParentHierarchyOrderPositionsAndHeadingNumber(this);
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
            ParentHierarchyIDs = DBHelper.ReadFieldString(row["ParentHierarchyIDs"]);
            ParentHierarchyOrderPositions = DBHelper.ReadFieldString(row["ParentHierarchyOrderPositions"]);
            HeadingNumber = DBHelper.ReadFieldString(row["HeadingNumber"]);
        }

        /// <summary>
        /// Writes the object's row, adding it when the object is new; when its path changed (it
        /// was moved), the items below are stored again with their new paths.
        /// </summary>
        public override void Store()
        {
            var parentHierarchyIDs = ParentHierarchyIDs;
            StoreRow();

            base.Store();
            if (parentHierarchyIDs != null && parentHierarchyIDs != ParentHierarchyIDs)
            {
                foreach (var child in ChildHierarchyItems)
                {
                    ((DBObjectBase)child).Store();
                }
            }
        }

        private bool _keepDateModified;

        /// <summary>
        /// Writes the object as Store() does; the modification date is stamped unless the options
        /// say otherwise (then the object's own is written).
        /// </summary>
        public void Store(DBObjectStoreOptions options)
        {
            _keepDateModified = !(options?.SetModifyUserAndDate ?? true);
            try
            {
                Store();
            }
            finally
            {
                _keepDateModified = false;
            }
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            RecalculateParentHierarchyIDs();
            OrderPositionHelper.RecalculateParentHierarchyOrderPositions(this);
            row["OrderPosition"] = DBHelper.WriteField(OrderPosition);
            row["ParentHierarchyIDs"] = DBHelper.WriteField(ParentHierarchyIDs);
            row["ParentHierarchyOrderPositions"] = DBHelper.WriteField(ParentHierarchyOrderPositions);
            row["HeadingNumber"] = DBHelper.WriteField(HeadingNumber);
            if (!_keepDateModified)
            {
                DateModified = DateTime.Now;
            }

            row["DateModified"] = DBHelper.WriteField(DateModified);
        }
    }
}
