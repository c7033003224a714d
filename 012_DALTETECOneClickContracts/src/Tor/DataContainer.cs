/*
 * List-backed container of distinct objects, compared with Equals through List.Contains. The list
 * is created lazily on first access, and Count reads the field directly, so an untouched or
 * disposed container reports 0 without allocating. Remove and Clear call DisposeHelper.UnMarshal
 * on each object they drop; RemoveAt and Dispose remove objects without it.
 */
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.BuisnessObjects;

namespace DALTETEC.OneClick.Contracts.Tor
{
    public sealed class DataContainer : IDataContainerInf{
        private List<object> _internalData;
        private List<object> InternalData
        {
            get { return _internalData ?? (_internalData = new List<object>()); }
        }
        private IReadOnlyList<object> ListData
        {
            get { return InternalData; }
        }
        
        /// <summary>
        /// Returns the new index, or -1 when an equal object is already present, in which case
        /// nothing is added.
        /// </summary>
        public int Add(object value)
        {
            if (InternalData.Contains(value))
            {
                return -1;
            }
            InternalData.Add(value);
            return Count - 1;
        }

        public object GetAtIndex(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new System.ArgumentOutOfRangeException("index");
            }
            return InternalData[index];
        }

        /// <summary>
        /// Absent values are ignored.
        /// </summary>
        public void Remove(object value)
        {
            if (InternalData.Contains(value))
            {
                DisposeHelper.UnMarshal(value);
                InternalData.Remove(value);
            }
        }

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new System.ArgumentOutOfRangeException("index");
            }
            InternalData.RemoveAt(index);
        }

        public void Clear()
        {
            foreach (object obj in InternalData)
            {
                DisposeHelper.UnMarshal(obj);
            }
            InternalData.Clear();
        }

        public object GetAllElementsAsObject()
        {
            return GetAllElements();
        }

        /// <summary>
        /// Returns a fresh array copy, so later changes to the container don't affect it.
        /// </summary>
        public object[] GetAllElements()
        {
            return InternalData.ToArray();
        }

        public int Count
        {
            get
            {
                if (_internalData == null)
                {
                    return 0;
                }
                return _internalData.Count;
            }
        }

        /// <summary>
        /// Nulls the list after clearing it. A later Add starts a new empty list through
        /// InternalData.
        /// </summary>
        public void Dispose()
        {
            if (_internalData != null)
            {
                _internalData.Clear();
            }
            _internalData = null;
        }

        ~DataContainer()
        {
            DisposeHelper.LogDestroy(this, null);
        }
    }
}
