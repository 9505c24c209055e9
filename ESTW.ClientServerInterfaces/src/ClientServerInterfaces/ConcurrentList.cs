/*
 * Wraps a List<T> so that each member takes the same lock on the inner list for the length of one
 * call. A foreach goes through ToArray, so it holds no lock while it runs. Separate calls are not
 * atomic together. Between reading Count and reading this[Count - 1], another thread may remove
 * that item, so such sequences need a lock of the caller's own.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Thread-safe list: every call locks the inner list. Enumeration runs over a copy taken at its
    /// start, so other threads may change the list meanwhile.
    /// </summary>
    [Serializable]
    public sealed class ConcurrentList<T> : IEnumerable<T>
    {
        /// <summary>
        /// Serves both as the storage and as the lock object; because it is private, no outside
        /// code can take this lock.
        /// </summary>
        private readonly List<T> m_list = new List<T>();

        public int Count
        {
            get
            {
                lock (m_list)
                {
                    return m_list.Count;
                }
            }
        }

        /// <summary>
        /// An index outside 0..Count-1 throws from the inner List&lt;T&gt;, just as it would
        /// without the lock.
        /// </summary>
        public T this[int index]
        {
            get
            {
                lock (m_list)
                {
                    return m_list[index];
                }
            }
            set
            {
                lock (m_list)
                {
                    m_list[index] = value;
                }
            }
        }

        public void Add(T item)
        {
            lock (m_list)
            {
                m_list.Add(item);
            }
        }

        public bool Remove(T item)
        {
            lock (m_list)
            {
                return m_list.Remove(item);
            }
        }

        public void RemoveAt(int index)
        {
            lock (m_list)
            {
                m_list.RemoveAt(index);
            }
        }

        public void Clear()
        {
            lock (m_list)
            {
                m_list.Clear();
            }
        }

        public T[] ToArray()
        {
            lock (m_list)
            {
                return m_list.ToArray();
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
