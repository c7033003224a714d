/*
 * Exposes typed read, write and positioning operations over the ISAM Context for records addressed
 * by a numeric file id, which every method passes straight through to Context. Key-based calls
 * first convert IsamKeys with IsamKeyConverter against TableDefinition. Records cross the Context
 * boundary as dictionaries: MapToObject turns them into T, and MapFromObject turns T back into a
 * dictionary. ReadNext and ReadPrevious take only the file id, so the record they return is chosen
 * inside Context; the Positioning methods are the calls here that supply a starting key.
 * Operations that take or yield a single object store it in _obj so the base class can fetch it
 * through GetDaltetecEntity, while list reads and key-only writes leave it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>Base for OneClick ISAM repositories with a file Id.</summary>
    public abstract class IsamRepositoryWithFileId<T> : IsamRepository<T>, IGeneralAccessWithFileId<T>
        where T : class, new()
    {
        /// <summary>
        /// Last object read, created, updated or deleted; GetDaltetecEntity returns it, so every
        /// operation that takes or yields an object must set it before the base class may ask for
        /// it.
        /// </summary>
        private T _obj;

        protected IsamRepositoryWithFileId(string dataDirectory) : base(dataDirectory)
        {
        }

        protected IsamRepositoryWithFileId(string dataDirectory, IsamTableDefinition ismaDef)
            :base(dataDirectory, ismaDef)
        {
        }

        protected IsamRepositoryWithFileId(SqlConnectionData connectionData) : base(connectionData)
        {
        }

        /// <summary>
        /// Returns Context's code unchanged; nothing here throws on a failed open, so callers must
        /// check the result themselves.
        /// </summary>
        public MistCodes Open(long fiNr)
        {
            return Context.Open(fiNr);
        }

        public MistCodes CreateNewOrFlatten(long fiNr)
        {
            return Context.CreateNewOrFlatten(fiNr);
        }

        public bool IsFileExisting(long fiNr)
        {
            // Goes through Open, so checking existence is the same call as opening the file; any
            // code other than Ok, including errors besides FileNotExist, yields false.
            var mistCode = Open(fiNr);
            switch (mistCode)
            {
                case MistCodes.Ok:
                    return true;
                case MistCodes.FileNotExist:
                    return false;
                default:
                    return false;
            }
        }

        public bool HasRecords(long fiNr)
        {
            // Positions at the lowest key in primary order, so calling this also moves the
            // position exactly as PositioningOnStart would; only Ok counts as having records, and
            // any other code, not just KeyNotExists, gives false.
            var mistCode = PositioningOnStart(fiNr);
            switch (mistCode)
            {
                case MistCodes.Ok:
                    return true;
                case MistCodes.KeyNotExists:
                    return false;
                default:
                    return false;
            }
        }

        public MistCodes Read(IsamKeys keys, long fiNr, out T obj)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));
            // Converted without a sort mode, so the converter's default applies, unlike
            // Positioning, which passes one.
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition);

            var daltetecEntityAsDictionary = Context.Read(fiNr, isamKeys, out var result);
            // Mapped even when result is not Ok, so obj and _obj hold whatever MapToObject makes
            // of Context's reply; check the returned code before trusting obj.
            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;
            return result;
        }

        public MistCodes Create(T obj, long fiNr)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            // Stored before mapping and writing, so GetDaltetecEntity returns this object even if
            // the create fails.
            _obj = obj;

            var daltetecEntityAsDictionary = MapFromObject(_obj);
            var result = Context.Create(fiNr, daltetecEntityAsDictionary);
            return result;
        }

        public MistCodes Update(T obj, long fiNr)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            _obj = obj;

            var daltetecEntityAsDictionary = MapFromObject(obj);
            var result = Context.Update(fiNr, daltetecEntityAsDictionary);

            return result;
        }

        public MistCodes Delete(T obj, long fiNr)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            _obj = obj;

            var daltetecEntityAsDictionary = MapFromObject(obj);
            var result = Context.Delete(fiNr, daltetecEntityAsDictionary);

            return result;
        }

        /// <summary>
        /// Deletes by key alone and leaves _obj as it was.
        /// </summary>
        public MistCodes Delete(IsamKeys keys, long fiNr)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition);

            var result = Context.Delete(fiNr, isamKeys);
            return result;
        }

        public MistCodes Positioning(IsamKeys keys, long fiNr, SortingModes sortMode = SortingModes.Primary)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);

            // The same sortMode goes to both the converter and Context, so the converted key and
            // the positioning use the same order.
            var result = Context.Positioning(fiNr, isamKeys, isEndBound:false, sortMode: sortMode);
            return result;
        }

        public MistCodes PositioningOnStart(long fiNr, SortingModes sortMode = SortingModes.Primary)
        {
            // Starts from the lowest key the converter gives for the sort mode and passes
            // isEndBound false; PositioningOnEnd mirrors this with the highest key and true.
            var isamKeys = IsamKeyConverter.ConvertKeyFields(IsamKeyConverter.GetLowestIsamKey(TableDefinition, sortMode), TableDefinition, sortMode);
            var result = Context.Positioning(fiNr, isamKeys, isEndBound: false, sortMode: sortMode);
            return result;
        }

        public MistCodes PositioningOnEnd(long fiNr, SortingModes sortMode = SortingModes.Primary)
        {
            var isamKeys = IsamKeyConverter.ConvertKeyFields(IsamKeyConverter.GetHighestIsamKey(TableDefinition, sortMode), TableDefinition, sortMode);
            var result = Context.Positioning(fiNr, isamKeys, isEndBound: true, sortMode: sortMode);
            return result;
        }

        public MistCodes ReadNext(long fiNr, out T obj)
        {
            // The third argument is the only difference from ReadPrevious, which passes true.
            var result = Context.ReadSequential(out var daltetecEntityAsDictionary, fiNr, false);

            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;
            return result;
        }

        public MistCodes ReadPrevious(long fiNr, out T obj)
        {
            var result = Context.ReadSequential(out var daltetecEntityAsDictionary, fiNr, true);
            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;
            return result;
        }

        protected bool TryRead(long fileId, IDictionary<string, object> keys, out T obj)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));

            // Cleared first so that a miss returns false with obj null and _obj untouched.
            obj = default(T);

            var found = Context.TryRead(fileId, keys, out var daltetecEntityAsDictionary);

            if (!found)
            {
                return false;
            }

            _obj = MapToObject(daltetecEntityAsDictionary);
            obj = _obj;
            return true;
        }

        protected IList<T> ReadMany(long fileId, IDictionary<string, object> partialKeys)
        {
            if (partialKeys == null) throw new ArgumentNullException(nameof(partialKeys));

            // Maps each matching dictionary to T but, unlike the single-object reads, does not set
            // _obj.
            return Context.ReadMany(fileId, partialKeys)
                .Select(MapToObject)
                .ToList();
        }

        public IList<T> ReadAll(long fileId)
        {
            return Context.ReadAll(fileId)
                .Select(MapToObject)
                .ToList();
        }

        protected override T GetDaltetecEntity()
        {
            return _obj;
        }

        public IList<IDictionary<string, object>> ReadAllAsDictionary(long fileId)
        {
            // Returns Context's rows as they are, with no mapping to T and no change to _obj.
            return Context.ReadAll(fileId);
        }

        public MistCodes Update(IDictionary<string, object> keyValues, long fiNr)
        {
            // Writes the dictionary as given, with no mapping and no change to _obj.
            var result = Context.Update(fiNr, keyValues);

            return result;
        }

        /// <summary>
        /// Only the keys dictionary is written; obj is just remembered for GetDaltetecEntity and is
        /// not mapped.
        /// </summary>
        public bool Update(long fileId, T obj, IDictionary<string, object> keys)
        {

            if (obj == null) throw new ArgumentNullException(nameof(obj));
            _obj = obj;
            var result = Context.Update(fileId, keys);
            // Every code other than Ok becomes false, so the specific failure code is lost to the
            // caller.
            return result == MistCodes.Ok;
        }
    }
}
