using System;
using System.Collections.ObjectModel;

namespace PelviVan.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An observable collection that can run an action on each of its items.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public void ForEachExt(Action<T> action)
        {
            foreach (T item in this)
            {
                action(item);
            }
        }
    }
}
