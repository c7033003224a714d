/*
 * Declares a record store addressed by a file id, where each record is a dictionary from field
 * name to value. It covers creating, reading by full or partial keys, reading all records,
 * updating, merging and deleting, plus opening a file and creating or flattening it. Positioning
 * and ReadSequential work as a cursor pair: ReadSequential takes no key, so where it reads depends
 * on state the context keeps between calls. Callers should dispose the context when done, since it
 * is IDisposable.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    using System;
    using System.Collections.Generic;
    using DALTETEC.OneClick.Contracts;

    public interface IDataContainerContext : IDisposable
    {
        MistCodes Create(long fileId, IDictionary<string, object> values);

        IDictionary<string, object> Read(long fileId, IDictionary<string, object> keys, out MistCodes mistCode);

        IEnumerable<IDictionary<string, object>> ReadMany(long fileId, IDictionary<string, object> partialKeys);

        /// <summary>
        /// Reports success as a bool instead of a MistCodes value.
        /// </summary>
        bool TryRead(long firmennummer, IDictionary<string, object> keys, out IDictionary<string, object> values);

        IList<IDictionary<string, object>> ReadAll(long fileId);

        MistCodes Update(long fileId, IDictionary<string, object> values);

        /// <summary>
        /// Takes no file id and works only on the two dictionaries it is given.
        /// </summary>
        IDictionary<string, object> MergeValues(
            IDictionary<string, object> originalValues,
            IDictionary<string, object> updatedValues);

        MistCodes Delete(long fileId, IDictionary<string, object> keys);

        MistCodes Open(long fileId);

        MistCodes CreateNewOrFlatten(long fileId);

        MistCodes Positioning(
            long fileId,
            IDictionary<string, object> keys,
            bool positioningOnEnd,
            SortingModes sortMode);

        MistCodes ReadSequential(out IDictionary<string, object> values, long finr, bool backwards);
    }
}
