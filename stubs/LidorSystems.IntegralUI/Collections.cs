// Stand-in for LidorSystems.IntegralUI.Collections: the column, item, node and sub-item
// collections of the IntegralUI lists. Each tells its owner when an entry joins or leaves, so
// parents, selection and drawing follow the contents.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LidorSystems.IntegralUI.Collections
{
    public class ObjectCollection<T> : Collection<T> where T : class
    {
        internal Action<T> Attached;
        internal Action<T> Detached;

        public void AddRange(object[] items)
        {
            foreach (object o in items)
                Add((T)o);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Attached != null) Attached(item);
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            if (Detached != null) Detached(old);
            if (Attached != null) Attached(item);
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            if (Detached != null) Detached(old);
        }

        protected override void ClearItems()
        {
            List<T> old = new List<T>(this);
            base.ClearItems();
            if (Detached != null)
                foreach (T item in old)
                    Detached(item);
        }
    }
}
