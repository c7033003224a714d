/*
 * Gives typed access to a table that has no file number: every call to Context passes the fixed
 * NoFileId. The flow matches the per-file repository otherwise. IsamKeys are converted by
 * IsamKeyConverter against TableDefinition, objects pass through MapFromObject and MapToObject,
 * and Context's MistCodes come back unchanged, except where a method returns a bool. ReadNext and
 * ReadPrevious give Context no key, so they depend on the state that the Positioning methods and
 * HasRecords act on. The last object read or written is kept in _obj for GetDaltetecEntity.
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
    public abstract class IsamRepositoryWithoutFileId<T> :
        IsamRepository<T>,
        IGeneralAccessWithoutFileId<T>
        where T : class, new()
    {
        /// <summary>
        /// Passed as the file number on every Context call in this class, so all calls work on the
        /// same single file.
        /// </summary>
        private const long NoFileId = 0;

        /// <summary>
        /// Set by Read, ReadNext, ReadPrevious, Create, Update(T), Delete(T) and a successful
        /// TryRead. Delete(keys), the Positioning methods, ReadAll and Update(dictionary) do not
        /// change it.
        /// </summary>
        private T _obj;
        #region ctors

        protected IsamRepositoryWithoutFileId(string dataDirectory)
            : base(dataDirectory)
        {
        }

        protected IsamRepositoryWithoutFileId(string dataDirectory, IsamTableDefinition isamTableDefinition)
            : base(dataDirectory, isamTableDefinition)
        {
        }

        protected IsamRepositoryWithoutFileId(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }

        #endregion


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
            // Opening is the test, so the file stays opened. Every status but Ok, not only
            // FileNotExist, gives false.
            switch (Open())
            {
                case MistCodes.Ok: return true;
                case MistCodes.FileNotExist: return false;
                default: return false;
            }
        }//IsFileExisting




        public bool HasRecords()
        {
            // Moves the position to the lowest default-order key as a side effect. Ok is the only
            // code that gives true.
            switch (PositioningOnStart())
            {
                case MistCodes.Ok: return true;
                case MistCodes.KeyNotExists: return false;
                default: return false;
            }
        }//HasRecords




        public MistCodes Read(IsamKeys keys, out T obj)
        {
            #region Parameters checking

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }
            #endregion Parameters checking

            // The key layout is always built for SortingModes.Default here.
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, SortingModes.Default);

            var result = Context.Read(NoFileId, keysDictionary, out var mist);

            // Mapped and stored even when mist is not Ok, so callers check mist before using obj.
            obj = MapToObject(result);
            _obj = obj;
            return mist;
        }//Read




        public MistCodes Create(T obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            _obj = obj;

            // Every field of the object is mapped, not only the key fields.
            var mappedValue = MapFromObject(_obj);

            return Context.Create(NoFileId, mappedValue);
        }//Create



        public MistCodes Update(T obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            _obj = obj;

            var mappedValue = MapFromObject(obj);

            return Context.Update(NoFileId, mappedValue);
        }  //Update



        public MistCodes Delete(T obj)
        {
            #region Parameters checking

            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            #endregion Parameters checking

            _obj = obj;

            // The whole mapped record serves as the key dictionary for the delete.
            var dictKeys = MapFromObject(obj);

            return Context.Delete(NoFileId, dictKeys);
        }//Delete



        public MistCodes Delete(IsamKeys keys)
        {
            #region Parameters checking

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }
            #endregion Parameters checking

            // This overload does not touch _obj.
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, SortingModes.Default);

            return Context.Delete(NoFileId, keysDictionary);
        }



        public MistCodes Positioning(
            IsamKeys keys,
            SortingModes sortMode = SortingModes.Default
            )
        {
            #region Parameters checking

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }
            #endregion Parameters checking

            // sortMode drives both the key dictionary and the Context call, so both follow the
            // same order.
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);
            return Context.Positioning(NoFileId, keysDictionary, false, sortMode);
        }




        public MistCodes PositioningOnStart(
            SortingModes sortMode = SortingModes.Default
        )
        {
            var keys = IsamKeyConverter.GetLowestIsamKey(TableDefinition, sortMode);
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);
            return Context.Positioning(NoFileId, keysDictionary, false, sortMode);
        }




        public MistCodes PositioningOnEnd(
            SortingModes sortMode = SortingModes.Default
        )
        {
            // The highest key for the sort order, sent with true where PositioningOnStart and
            // Positioning send false.
            var keys = IsamKeyConverter.GetHighestIsamKey(TableDefinition, sortMode);
            var keysDictionary = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);

            return Context.Positioning(NoFileId, keysDictionary, true, sortMode);
        }




        public MistCodes ReadNext(out T obj)
        {
            // No key is passed; ReadPrevious differs only by sending true instead of false.
            var result = Context.ReadSequential(out var values, NoFileId, false);

            obj = MapToObject(values);
            _obj = obj;

            return result;
        }

        public MistCodes ReadPrevious(out T obj)
        {
            var result = Context.ReadSequential(out var values, NoFileId, true);

            obj = MapToObject(values);
            _obj = obj;

            return result;
        }

        public IList<T> ReadAll()
        {
            var result = Context.ReadAll(NoFileId);

            return result.Select(MapToObject).ToList();
        }

        protected override T GetDaltetecEntity()
        {
            return _obj;
        }

        protected bool TryRead(IDictionary<string, object> keys, out T obj)
        {
            if (keys == null) throw new ArgumentNullException(nameof(keys));

            // A failed read leaves obj null and _obj as it was.
            obj = null;

            if (!Context.TryRead(NoFileId, keys, out var result))
            {
                return false;
            }

            obj = MapToObject(result);
            _obj = obj;

            return true;
        }

        public IList<IDictionary<string, object>> ReadAllAsDictionary()
        {
            // Unmapped field dictionaries; _obj is not changed.
            return Context.ReadAll(NoFileId);
        }

        public bool Update(IDictionary<string, object> keys)
        {
            // Unlike Update(T), this returns only whether the status was Ok, skips the null check
            // and leaves _obj alone.
            return Context.Update(NoFileId, keys) == MistCodes.Ok;
        }

    }
}
