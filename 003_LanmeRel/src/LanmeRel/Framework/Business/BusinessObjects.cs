/*
 * Keeps business objects in an ordered list and exposes them as both a generic and a non-generic
 * collection. Add, Remove and RemoveAt raise OnItemAdded and OnItemRemoved. Filter and Clone build
 * empty copies through GetNewBusinessObjects, which subclasses override so their extra storage is
 * reset too. Save and Delete walk the items and call each object's own Save or Delete, and
 * subclasses wrap these in a transaction. By default, sorting orders items by UniqueText.
 */
using ItemEventArgs = LanmeRel.Framework.Business.ItemEventArgs;
using ItemAddedEventHandler = LanmeRel.Core.Business.ObjectEventHandler;
using ItemRemovedEventHandler = LanmeRel.Core.Business.ObjectEventHandler;
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanmeRel.Core.Business {
    public abstract class BusinessObjects<T> : ICollection, IEnumerable<T>, ICollection<T> where T : BusinessObject {
        private BusinessApplication application;
        /// <summary>
        /// Protected so subclasses can read or replace entries directly; changes made this way
        /// raise no item events.
        /// </summary>
        protected List<T> innerCollection = new List<T>();
        public event ItemAddedEventHandler OnItemAdded;
        public event ItemRemovedEventHandler OnItemRemoved;
        public event EventHandler Refreshed;
        protected BusinessObjects(BusinessApplication application) {
            this.application = application;
        }
        public BusinessApplication Application {
            get {
                return this.application;
            }
        }
        public int Count {
            get {
                return innerCollection.Count;
            }
        }
        public T this[int index] {
            get {
                return innerCollection[index];
            }
        }
        /// <summary>
        /// Sorts in place. The list sort is not stable, so items that compare equal may change
        /// order.
        /// </summary>
        public void Sort(IComparer<T> comparer) {
            innerCollection.Sort(comparer);
        }
        public void Sort() {
            Sort(new Sorter());
        }
        #region IEnumerable Members
        IEnumerator IEnumerable.GetEnumerator() {
            return innerCollection.GetEnumerator();
        }
        IEnumerator<T> IEnumerable<T>.GetEnumerator() {
            return innerCollection.GetEnumerator();
        }
        #endregion
        /// <summary>
        /// MemberwiseClone copies every field, so the new collection shares the application and the
        /// current event subscribers; only the item list is replaced by an empty one.
        /// </summary>
        public virtual BusinessObjects<T> GetNewBusinessObjects() {
            BusinessObjects<T> r = (BusinessObjects<T>)this.MemberwiseClone();
            r.innerCollection = new List<T>();
            return r;
        }
        /// <summary>
        /// Each item is copied through its own Clone and then added, so the copy raises OnItemAdded
        /// to the shared subscribers.
        /// </summary>
        public BusinessObjects<T> Clone() {
            BusinessObjects<T> r = GetNewBusinessObjects();
            foreach (T item in this) {
                T clone = (T)item.Clone();
                r.Add(clone);
            }
            return r;
        }
        /// <summary>
        /// Matching items are shared with this collection, not copied, so edits to them show in
        /// both.
        /// </summary>
        public BusinessObjects<T> Filter(IBusinessFilter<T> businessFilter) {
            BusinessObjects<T> r = GetNewBusinessObjects();
            foreach (T item in this) {
                if (businessFilter.MatchWith(item)) {
                    r.Add(item);
                }
            }
            return r;
        }
        /// <summary>
        /// Returns the first match in list order, or null when nothing matches or the collection is
        /// empty.
        /// </summary>
        public T FindFirst(IBusinessFilter<T> businessFilter) {
            foreach (T item in this) {
                if (businessFilter.MatchWith(item)) {
                    return item;
                }
            }
            return null;
        }
        #region ICollection<T> Members
        /// <summary>
        /// Clear raises no OnItemRemoved; Delete tells listeners through Refreshed instead.
        /// </summary>
        public virtual void Clear() {
            innerCollection.Clear();
        }
        public virtual void Add(T item) {
            innerCollection.Add(item);
            if (OnItemAdded != null) {
                OnItemAdded(this, new ItemEventArgs(item));
            }
        }
        public virtual bool Remove(T item) {
            if (innerCollection.Remove(item)) {
                if (OnItemRemoved != null) {
                    OnItemRemoved(this, new ItemEventArgs(item));
                }
                return true;
            } else {
                return false;
            }
        }
        protected void RemoveAt(int index) {
            T item = this[index];
            innerCollection.RemoveAt(index);
            if (OnItemRemoved != null) {
                OnItemRemoved(this, new ItemEventArgs(item));
            }
        }
        public bool Contains(T item) {
            return innerCollection.Contains(item);
        }
        /// <summary>
        /// Replaces the current content: the collection is cleared first, then each item of the
        /// argument is added, raising OnItemAdded.
        /// </summary>
        public void Append(BusinessObjects<T> businessObjects) {
            Clear();
            foreach (T item in businessObjects) {
                Add(item);
            }
        }
        public void CopyTo(T[] array, int arrayIndex) {
            innerCollection.CopyTo(array, arrayIndex);
        }
        public bool IsReadOnly {
            get {
                return false;
            }
        }
        /// <summary>
        /// Deleted rows are dropped only after every row has been processed. The backward loop
        /// keeps indexes valid while Remove shifts the later items down.
        /// </summary>
        public virtual void Save() {
            // Removing items inside this foreach would change the list and make its enumerator
            // throw, which is why removal is a separate second pass.
            foreach (T row in this) {
                if (row.IsForDelete) {
                    row.Delete();
                } else {
                    row.Save();
                }
            }
            for (int i = (Count - 1); i >= 0; i--) {
                T row = this[i];
                if (row.IsForDelete) {
                    Remove(row);
                }
            }
        }
        /// <summary>
        /// Every item is deleted and the list cleared. Listeners get one Refreshed event instead of
        /// one OnItemRemoved per item.
        /// </summary>
        public virtual void Delete() {
            foreach (T row in this) {
                row.Delete();
            }
            Clear();
            OnRefreshed();
        }
        #endregion
        protected void OnRefreshed() {
            if (Refreshed != null) {
                Refreshed(this, new EventArgs());
            }
        }
        public BusinessObjects<T>.Sorter GetSorter() {
            return new Sorter();
        }
        #region ICollection Members
        public void CopyTo(Array array, int index) {
            throw new Exception("The method or operation is not implemented.");
        }
        public bool IsSynchronized {
            get {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        public object SyncRoot {
            get {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        #endregion
        public class Sorter : IComparer<T> {
            public Sorter() {
            }
            #region IComparer<T> Members
            /// <summary>
            /// Culture-sensitive comparison of UniqueText. A null text sorts before any other, and
            /// equal texts give 0.
            /// </summary>
            public int Compare(T x, T y) {
                return String.Compare(x.UniqueText, y.UniqueText);
            }
            #endregion
        }
    }
}
