/*
 * Declares a disposable context that creates, reads, updates and deletes records held as
 * string-keyed dictionaries, each addressed by a numeric file id. Most operations report their
 * outcome as a MistCodes status.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public interface IDataContainerContext : IDisposable
    {
        MistCodes Create(long fileId, IDictionary<string, object> values);
        /// <summary>
        /// The record comes back as the return value, and the status comes back through the out
        /// parameter.
        /// </summary>
        IDictionary<string, object> Read(long fileId, IDictionary<string, object> keys, out MistCodes mistCode);
        IEnumerable<IDictionary<string, object>> ReadMany(long fileId, IDictionary<string, object> partialKeys);
        /// <summary>
        /// Reports success as a bool rather than a status code and passes the record out through
        /// the out parameter.
        /// </summary>
        bool TryRead(long firmennummer, IDictionary<string, object> keys, out IDictionary<string, object> values);
        IList<IDictionary<string, object>> ReadAll(long fileId);
        MistCodes Update(long fileId, IDictionary<string, object> values);
        /// <summary>
        /// Takes two dictionaries and returns one, without a file id.
        /// </summary>
        IDictionary<string, object> MergeValues(IDictionary<string, object> originalValues, IDictionary<string, object> updatedValues);
        MistCodes Delete(long fileId, IDictionary<string, object> keys);
        MistCodes Open(long fileId);
        MistCodes CreateNewOrFlatten(long fileId);
        MistCodes Positioning(long fileId, IDictionary<string, object> keys, bool positioningOnEnd, SortingModes sortMode);
        /// <summary>
        /// Takes no keys; a backwards flag sets the direction of the read.
        /// </summary>
        MistCodes ReadSequential(out IDictionary<string, object> values, long finr, bool backwards);
    }
}
