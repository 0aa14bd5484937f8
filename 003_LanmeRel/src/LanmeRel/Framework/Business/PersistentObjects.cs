/*
 * Extends the business collection with database loading and saving, using the table from GetTable
 * and the objects built by GetNewPersistentObject. While IsDictionary is true, every added item is
 * also indexed by its Id, so GetById needs no scan. Clear, Add and GetNewBusinessObjects keep that
 * index in step with the list. Save and Delete each run the base pass inside one transaction and
 * roll it back on any exception.
 */
using System;
using System.Collections.Generic;
using LanmeRel.Core.Resources;
namespace LanmeRel.Core.Business {
    public abstract class PersistentObjects<T> : BusinessObjects<T> where T : PersistentObject {
        protected Dictionary<int, T> innerDictionary = new Dictionary<int, T>();
        private bool isDictionary = true;
        protected PersistentObjects(BusinessApplication application) : base(application) {
        }
        public bool IsDictionary {
            get {
                return this.isDictionary;
            }
            set {
                this.isDictionary = value;
            }
        }
        public override void Clear() {
            base.Clear();
            this.innerDictionary.Clear();
        }
        /// <summary>
        /// With the dictionary on, the item must already have an Id, and adding a second item with
        /// the same Id throws from Dictionary.Add.
        /// </summary>
        public override void Add(T item) {
            base.Add(item);
            if (this.isDictionary) {
                this.innerDictionary.Add(item.Id.Value, item);
            }
        }
        public override bool Remove(T item) {
            if (isDictionary) {
                this.innerDictionary.Remove(item.Id.Value);
            }
            return base.Remove(item);
        }
        public override BusinessObjects<T> GetNewBusinessObjects() {
            PersistentObjects<T> r = (PersistentObjects<T>)this.MemberwiseClone();
            r.innerCollection = new List<T>();
            r.innerDictionary = new Dictionary<int, T>();
            return r;
        }
        protected abstract T GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row);
        protected abstract LanmeRel.Core.Data.MapTable GetTable();
        /// <summary>
        /// Queries the table directly, without looking at loaded items, and returns a new object
        /// for the row, or null. The result is not added to the collection.
        /// </summary>
        public T FindFirst(LanmeRel.Core.Data.IDataFilter filter) {
            LanmeRel.Core.Data.DaoRow row = this.GetTable().GetRowByUniqueKey(this.Application.DataFactory, filter);
            T value = null;
            if (row != null) {
                value = this.GetNewPersistentObject(row);
            }
            return value;
        }
        public virtual void Fill() {
            this.Fill(null);
        }
        /// <summary>
        /// Replaces the contents: each row becomes an object and raises OnItemAdded, then one
        /// Refreshed event follows.
        /// </summary>
        public virtual void Fill(LanmeRel.Core.Data.IDataFilter filter) {
            this.Clear();
            System.Collections.ObjectModel.Collection<LanmeRel.Core.Data.DaoRow> rowCollection = this.GetTable().GetRows(this.Application.DataFactory, filter);
            foreach (LanmeRel.Core.Data.DaoRow row in rowCollection) {
                T businessObject = this.GetNewPersistentObject(row);
                this.Add(businessObject);
            }
            rowCollection = null;
            this.OnRefreshed();
        }
        public override void Save() {
            try {
                // The whole pass shares one transaction. If any row fails, the transaction is
                // rolled back and the exception rethrown unchanged.
                this.Application.DataFactory.BeginTransaction();
                base.Save();
                this.Application.DataFactory.CommitTransaction();
            } catch {
                this.Application.DataFactory.RollbackTransaction();
                throw;
            }
        }
        public override void Delete() {
            try {
                this.Application.DataFactory.BeginTransaction();
                base.Delete();
                this.Application.DataFactory.CommitTransaction();
            } catch {
                this.Application.DataFactory.RollbackTransaction();
                throw;
            }
        }
        /// <summary>
        /// Looks in memory first, by dictionary or list scan depending on the mode. Otherwise it
        /// reads the row by primary key, adds it to the collection and returns it. An unknown id
        /// throws ArgumentException.
        /// </summary>
        public T GetById(int id) {
            int? collectionId;
            if (isDictionary) {
                if (this.innerDictionary.ContainsKey(id)) {
                    return this.innerDictionary[id];
                }
            } else {
                foreach (T item in innerCollection) {
                    collectionId = item.Id;

                    if (collectionId == id) {
                        return item;
                    }
                }
            }
            LanmeRel.Core.Data.DaoRow row = GetTable().GetRowByPrimaryKey(this.Application.DataFactory, id);
            if (row == null) {
                throw new ArgumentException("id");
            }
            T resultObject = this.GetNewPersistentObject(row);
            this.Add(resultObject);
            return resultObject;
        }
        /// <summary>
        /// True as soon as one item is modified, added or marked for delete; an empty collection
        /// gives false.
        /// </summary>
        public bool HasModifiedRows() {
            foreach (T item in this) {
                if (item.State == LanmeRel.Core.Data.RowState.ModifiedRow || item.State == LanmeRel.Core.Data.RowState.AddedRow || item.IsForDelete) {
                    return true;
                }
            }
            return false;
        }
    }
}
