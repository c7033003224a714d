/*
 * Provides the same typed repository operations over the ISAM Context as the file-id variant, but
 * for a table with no file id: every Context call receives the constant NoFileId. Keys are
 * converted with IsamKeyConverter against TableDefinition, records are mapped to and from
 * dictionaries with MapToObject and MapFromObject, and single-object operations store the object
 * in _obj for GetDaltetecEntity. The Positioning methods supply a starting key, while ReadNext and
 * ReadPrevious take no key and return whatever record Context yields next in the requested
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>Base for OneClick ISAM repositories without a file Id.</summary>
    public abstract class IsamRepositoryWithoutFileId<T> : IsamRepository<T>, IGeneralAccessWithoutFileId<T>
         where T : class, new()
    {
        /// <summary>
        /// Passed as the file id on every Context call in this class, so no method here can address
        /// any other id.
        /// </summary>
        private const long NoFileId = 0;
        /// <summary>
        /// Last object handled; returned by GetDaltetecEntity and replaced by every read, create,
        /// update and delete that takes or yields an object.
        /// </summary>
        private T _obj;

        protected IsamRepositoryWithoutFileId(string dataDirectory) : base(dataDirectory)
        {
        }


        protected IsamRepositoryWithoutFileId(string dataDirectory, IsamTableDefinition isamTableDefinition)
            : base(dataDirectory, isamTableDefinition)
        {   
        }

        protected IsamRepositoryWithoutFileId(SqlConnectionData connectionData) : base(connectionData)
        {
        }

        public MistCodes Open()
        {
            return Context.Open(NoFileId);
        }

        public MistCodes CreateNewOrFlatten()
        {
            return Context.CreateNewOrFlatten(NoFileId);
        }

        public bool IsFileExisting()
        {
            // Existence is tested by opening; any code but Ok, not only FileNotExist, is reported
            // as false.
            var mistCode = Open();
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
        public bool HasRecords()
        {
            // Positions at the lowest primary key as a side effect; only Ok means true, and every
            // other code gives false.
            var mistCode = PositioningOnStart();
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
        public MistCodes Read(IsamKeys keys, out T obj)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));

            // No sort mode is passed, so the converter's default order applies.
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition);

            var daltetecEntityAsDictionary = Context.Read(NoFileId, isamKeys, out var result);
            // Mapped whatever result says, so obj is only meaningful when the returned code is Ok.
            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;
            return result;
        }

        public MistCodes Create(T obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            // Stored before the write, so GetDaltetecEntity sees this object even when Context
            // rejects it.
            _obj = obj;

            var daltetecEntityAsDictionary = MapFromObject(_obj);

            var result = Context.Create(NoFileId, daltetecEntityAsDictionary);

            return result;
        }

        public MistCodes Update(T obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            _obj = obj;
            var daltetecEntityAsDictionary = MapFromObject(obj);
            var result = Context.Update(NoFileId, daltetecEntityAsDictionary);

            return result;
        }

        public MistCodes Delete(T obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            _obj = obj;
            var daltetecEntityAsDictionary = MapFromObject(obj);
            var result = Context.Delete(NoFileId, daltetecEntityAsDictionary);

            return result;
        }

        public MistCodes Delete(IsamKeys keys)
        {
            // Deletes by converted key only; _obj keeps whatever object was handled last.
            if (keys == null) throw new ArgumentNullException(nameof(keys));
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition);

            var result = Context.Delete(NoFileId, isamKeys);
            return result;
        }

        public MistCodes Positioning(IsamKeys keys, SortingModes sortMode = SortingModes.Primary)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);

            // Passes sortMode to both the converter and Context so key and order stay consistent.
            var result = Context.Positioning(NoFileId, isamKeys, isEndBound: false, sortMode: sortMode);
            return result;
        }


        public MistCodes PositioningOnStart(SortingModes sortMode = SortingModes.Primary)
        {
            // Lowest key with isEndBound false; PositioningOnEnd uses the highest key with
            // isEndBound true.
            var isamKeys = IsamKeyConverter.ConvertKeyFields(IsamKeyConverter.GetLowestIsamKey(TableDefinition, sortMode), TableDefinition, sortMode);
            var result = Context.Positioning(NoFileId, isamKeys, isEndBound: false, sortMode: sortMode);
            return result;
        }

        public MistCodes PositioningOnEnd(SortingModes sortMode = SortingModes.Primary)
        {
            var isamKeys = IsamKeyConverter.ConvertKeyFields(IsamKeyConverter.GetHighestIsamKey(TableDefinition, sortMode), TableDefinition, sortMode);
            var result = Context.Positioning(NoFileId, isamKeys, isEndBound: true, sortMode: sortMode);
            return result;
        }

        public MistCodes ReadNext(out T obj)
        {
            // Passing false here and true in ReadPrevious is the only difference between the two
            // reads.
            var result = Context.ReadSequential(out var daltetecEntityAsDictionary, NoFileId, false);

            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;
            return result;
        }

        public MistCodes ReadPrevious(out T obj)
        {
            var result = Context.ReadSequential(out var daltetecEntityAsDictionary, NoFileId, true);

            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;
            return result;
        }

        public IList<T> ReadAll()
        {
            // Maps every record to T but leaves _obj unchanged.
            return Context.ReadAll(NoFileId)
                .Select(MapToObject)
                .ToList();
        }
    
        protected override T GetDaltetecEntity()
        {
            return _obj;
        }

        protected bool TryRead(IDictionary<string, object> keys, out T obj)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));

            // Reset first so a miss returns false with obj null while _obj keeps its previous
            // value.
            obj = default(T);

            var found = Context.TryRead(NoFileId, keys, out var daltetecEntityAsDictionary);

            if (!found)
            {
                return false;
            }

            obj = MapToObject(daltetecEntityAsDictionary);
            _obj = obj;

            return true;
        }

        public IList<IDictionary<string, object>> ReadAllAsDictionary()
        {
            // Raw rows from Context, not mapped to T.
            return Context.ReadAll(NoFileId);
        }

        public bool Update(IDictionary<string, object> keys)
        {
            // Only Ok gives true; the dictionary is written as given and _obj is not changed.
            var result = Context.Update(NoFileId, keys);
            return result == MistCodes.Ok;
        }

    }

}
