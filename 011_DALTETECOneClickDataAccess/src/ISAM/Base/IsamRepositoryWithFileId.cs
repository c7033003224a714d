/*
 * Wraps Context behind typed calls. IsamKeys arguments become field dictionaries through
 * IsamKeyConverter, checked against TableDefinition. Objects go out through MapFromObject and come
 * back through MapToObject. The MistCodes status from Context is returned unchanged, except where
 * a method reduces it to a bool. ReadNext and ReadPrevious give Context no key, so what they
 * return depends on state Context keeps for that fiNr, which the Positioning methods and
 * HasRecords act on. The protected TryRead and ReadMany take ready-made dictionaries and skip key
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Daltetec.Lohn.Crosscutting.Logging;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Base for repositories whose records are split into one file per file number (fiNr). Every
    /// call hands fiNr straight to Context. The object of the most recent call is kept so that
    /// GetDaltetecEntity can return it.
    /// </summary>
    public abstract class IsamRepositoryWithFileId<T> :
        IsamRepository<T>,
        IGeneralAccessWithFileId<T>
        where T : class, new()
    {
        /// <summary>
        /// Set by Read, ReadNext, ReadPrevious, Create, Update(T), Delete(T), Update(long, T, keys)
        /// and a successful TryRead. Delete(keys), the Positioning methods, ReadMany, ReadAll and
        /// Update(dictionary) leave it as it was.
        /// </summary>
        private T _obj;
        #region ctors

        protected IsamRepositoryWithFileId(string dataDirectory)
            : base(dataDirectory)
        {
        }

        protected IsamRepositoryWithFileId(string dataDirectory, IsamTableDefinition ismaDef)
            : base(dataDirectory, ismaDef)
        {
        }

        protected IsamRepositoryWithFileId(SqlConnectionData connectionData) : base(connectionData)
        {

        }

        #endregion


        public MistCodes Open(long fiNr)
        { return Context.Open(fiNr); }




        public MistCodes CreateNewOrFlatten(long fiNr)
        { return Context.CreateNewOrFlatten(fiNr); }




        public bool IsFileExisting(long fiNr)
        {
            // Opening is the test itself, so the file is left opened. Every code other than Ok,
            // not only FileNotExist, yields false.
            switch (Open(fiNr))
            {
                case MistCodes.Ok: return true;
                case MistCodes.FileNotExist: return false;
                default: return false;
            }
        }//IsFileExisting




        public bool HasRecords(long fiNr)
        {
            // Moves the position to the lowest key in default sort order as a side effect. Any
            // code other than Ok, including KeyNotExists, yields false.
            switch (PositioningOnStart(fiNr))
            {
                case MistCodes.Ok: return true;
                case MistCodes.KeyNotExists: return false;
                default: return false;
            }
        }//HasRecords




        public MistCodes Read(IsamKeys keys, long fiNr, out T obj)
        {
            #region Parameters checking

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }
            #endregion Parameters checking

            // The key layout always uses SortingModes.Default here, unlike Positioning, which
            // takes a sort mode.
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, SortingModes.Default);

            var result = Context.Read(fiNr, keysDictionary, out var mist);

            // obj is mapped and stored whatever mist says, so callers check the returned code
            // before relying on obj.
            obj = MapToObject(result);
            _obj = obj;
            return mist;
        }//Read




        public MistCodes Create(T obj, long fiNr)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            _obj = obj;

            // The whole object is mapped, so Context receives every field, not only the key
            // fields.
            var mappedValue = MapFromObject(_obj);

            return Context.Create(fiNr, mappedValue);
        }//Create




        public MistCodes Update(T obj, long fiNr)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            _obj = obj;

            var mappedValue = MapFromObject(obj);

            return Context.Update(fiNr, mappedValue);
        }  //Update




        public MistCodes Delete(T obj, long fiNr)
        {
            #region Parameters checking
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            #endregion Parameters checking

            _obj = obj;

            // The full mapped record, not just its key fields, is what Context receives as the
            // keys for the delete.
            var dictKeys = MapFromObject(obj);

            return Context.Delete(fiNr, dictKeys);
        }  //Delete

        public MistCodes Delete(IsamKeys keys, long fiNr)
        {
            #region Parameters checking

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }
            #endregion Parameters checking

            // Unlike Delete(T), this overload leaves _obj untouched.
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, SortingModes.Default);

            return Context.Delete(fiNr, keysDictionary);
        }




        public MistCodes Positioning(
            IsamKeys keys,
            long fiNr,
            SortingModes sortMode = SortingModes.Default
            )
        {
            #region Parameters checking

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }
            #endregion Parameters checking

            // The same sortMode shapes both the key dictionary and the Context call, so the key
            // layout matches the order being positioned in.
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);
            return Context.Positioning(fiNr, keysDictionary, false, sortMode);
        }




        public MistCodes PositioningOnStart(
        long fiNr,
        SortingModes sortMode = SortingModes.Default
        )
        {
            // Lowest key for the chosen sort order; PositioningOnEnd mirrors this with the highest
            // key and passes true where this passes false.
            var keys = IsamKeyConverter.GetLowestIsamKey(TableDefinition, sortMode);
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);
            return Context.Positioning(fiNr, keysDictionary, false, sortMode);
        }




        public MistCodes PositioningOnEnd(
            long fiNr, SortingModes sortMode = SortingModes.Default
        )
        {
            var keys = IsamKeyConverter.GetHighestIsamKey(TableDefinition, sortMode);

            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);

            return Context.Positioning(fiNr, keysDictionary, true, sortMode);
        }




        public MistCodes ReadNext(long fiNr, out T obj)
        {
            // The false flag is the only difference from ReadPrevious, which passes true.
            var result = Context.ReadSequential(out var values, fiNr, false);

            obj = MapToObject(values);
            _obj = obj;

            return result;
        }

        public MistCodes ReadPrevious(long fiNr, out T obj)
        {
            var result = Context.ReadSequential(out var values, fiNr, true);

            obj = MapToObject(values);
            _obj = obj;

            return result;
        }

        protected bool TryRead(
            long fileId,
            IDictionary<string, object> keys,
            out T obj)
        {
            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }

            // On a failed read, obj is null and _obj keeps its earlier value.
            obj = null;

            if (!Context.TryRead(fileId, keys, out var result))
            {
                return false;
            }

            _obj = MapToObject(result);
            obj = _obj;

            return true;
        }//TryRead

        protected IList<T> ReadMany(
            long fileId,
            IDictionary<string, object> partialKeys)
        {
            #region Parameters checking

            if (partialKeys == null)
            {
                throw new ArgumentNullException(nameof(partialKeys));
            }

            #endregion Parameters checking

            // partialKeys go to Context as given, with no IsamKeyConverter step, and _obj is not
            // changed.
            var result = Context.ReadMany(fileId, partialKeys);

            // Each returned dictionary is mapped separately; an empty result gives an empty list.
            return result.Select(MapToObject).ToList();
        }  //ReadMany

        public IList<T> ReadAll(long fileId)
        {
            var result = Context.ReadAll(fileId);

            return result.Select(MapToObject).ToList();
        }  //ReadAll

        protected override T GetDaltetecEntity()
        {
            return _obj;
        }

        public IList<IDictionary<string, object>> ReadAllAsDictionary(long fileId)
        {
            // Raw field dictionaries, with no MapToObject step and no change to _obj.
            return Context.ReadAll(fileId);
        }

        public MistCodes Update(IDictionary<string, object> keyValues, long fiNr)
        {
            // No null check and no change to _obj; keyValues go to Context as given.
            return Context.Update(fiNr, keyValues);
        }

        /// <summary>
        /// obj is only stored for GetDaltetecEntity. The written values come from keys alone. Only Ok
        /// yields true.
        /// </summary>
        public bool Update(long fileId, T obj, IDictionary<string, object> keys)
        {
            // Although obj is never written, a null obj is still rejected, before anything reaches
            // Context.
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            _obj = obj;
            return Context.Update(fileId, keys) == MistCodes.Ok;
        }//Update
    }
}
