// Stand-in for the DSkin skin library (commercial, not available): DSkin.Common collection types.
using System;
using System.Collections.Generic;

namespace DSkin.Common
{
    /// <summary>Event data for an item added to or removed from a Collection.</summary>
    public partial class CollectionEventArgs<T> : EventArgs
    {
        public CollectionEventArgs(T item, int index) { Item = item; Index = index; }
        public T Item { get; private set; }
        public int Index { get; private set; }
    }

    /// <summary>A list that reports additions and removals.</summary>
    public partial class Collection<T> : System.Collections.ObjectModel.Collection<T>
    {
        public event EventHandler<CollectionEventArgs<T>> ItemAdded;
        public event EventHandler<CollectionEventArgs<T>> ItemRemoved;

        public Collection() : base(new List<T>()) { }

        protected List<T> List { get { return (List<T>)Items; } }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnItemAdded(new CollectionEventArgs<T>(item, index));
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            OnItemRemoved(new CollectionEventArgs<T>(item, index));
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected virtual void OnItemAdded(CollectionEventArgs<T> e)
        {
            var h = ItemAdded; if (h != null) h(this, e);
        }

        protected virtual void OnItemRemoved(CollectionEventArgs<T> e)
        {
            var h = ItemRemoved; if (h != null) h(this, e);
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in new List<T>(items)) Add(item);
        }

        public int FindIndex(Predicate<T> match) { return List.FindIndex(match); }
        public T Find(Predicate<T> match) { return List.Find(match); }
        public List<T> FindAll(Predicate<T> match) { return List.FindAll(match); }
        public T[] ToArray() { return List.ToArray(); }
    }
}
