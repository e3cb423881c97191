/*
 * Provides an ICollection that has only a size: each GetEnumerator call returns a new
 * ItemEnumerator that yields null Count times, so code that iterates or copies it sees that many
 * items without any data.
 */
using System;
using System.Collections;

/// <summary>
/// Generic ICollection. When we need collection, but without actual data. e.g. Grid inside grid.
/// </summary>
internal sealed class DataItemCollection : ICollection
{
    private class ItemEnumerator : IEnumerator
    {
        private int count; // count
        private int position; // current position
        public ItemEnumerator(int count)
        {
            this.count = count;
            position = -1;
        }
        public object Current
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Position starts at -1, so for a count of 3 this returns true three times and then false;
        /// a count of zero or less yields nothing.
        /// </summary>
        public bool MoveNext()
        {
            position++;
            return position < count;
        }
        public void Reset()
        {
            position = -1;
        }
    }

    private int itemCount;
    public DataItemCollection(int dataItemCount)
    {
        itemCount = dataItemCount;
    }

    #region ICollection Members
    /// <summary>
    /// Writes one null per item from index on; the array needs that many slots or SetValue throws.
    /// </summary>
    public void CopyTo(Array array, int index)
    {
        foreach (object o in this)		
            array.SetValue(o, index++);
    }

    public int Count
    {
        get
        {
            return itemCount;
        }
    }

    public bool IsReadOnly
    {
        get
        {
            return false;
        }
    }

    public bool IsSynchronized
    {
        get
        {
            return false;
        }
    }

    public object SyncRoot
    {
        get
        {
            return this;
        }
    }

    #endregion

    #region IEnumerable Members

    public IEnumerator GetEnumerator() // the only point of it all
    {
        return new ItemEnumerator(itemCount);
    }

    #endregion
}
