/*
 * Extends Collection<T> so that every insert, replace, remove and clear raises CollectionChanged.
 * Add, Insert, indexer set, Remove, RemoveAt and Clear all route through these overrides. The
 * event carries EventArgs.Empty, so listeners learn only that the collection changed, not what
 * changed.
 */
using System;
using System.Collections.ObjectModel;

using System.Windows.Forms;

namespace CalviMex
{
    class ScriptErrorNotifyCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;

        protected virtual void OnCollectionChanged(EventArgs e)
        {
            if (this.CollectionChanged != null)
            {
                this.CollectionChanged(this, e);
            }
        }
        protected override void ClearItems()
        {
            // The base change runs first, so handlers already see the updated contents.
            base.ClearItems();
            this.OnCollectionChanged(EventArgs.Empty);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.OnCollectionChanged(EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.OnCollectionChanged(EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            this.OnCollectionChanged(EventArgs.Empty);
        }
    }
}
