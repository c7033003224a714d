using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    ///<summary>
    /// Abstraktion für ein der ISAM-Funktionen, wenn die FiNr
    /// vom aufrufenden Code gesetzt wird.
    ///</summary>
    internal interface IGeneralAccessWithFileId<T>
    {
        /// <summary>
        /// Is the file existing?
        /// </summary>
        /// <param name="fiNr"></param>
        /// <returns></returns>
        bool IsFileExisting(long fiNr);

        ///<summary>
        /// Open the File
        ///</summary>
        ///<param name="fiNr">Filenummer</param>
        ///<returns>Mistcode</returns>
        MistCodes Open(long fiNr);

        /// <summary>
        /// Create New or Flatten
        /// </summary>
        /// <param name="fiNr"></param>
        /// <returns></returns>
        MistCodes CreateNewOrFlatten(long fiNr);

        ///<summary>
        /// Read a record
        ///</summary>
        ///<param name="keys">Key of the record</param>
        ///<param name="fiNr">Filenummer</param>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes Read(IsamKeys keys, long fiNr, out T obj);

        ///<summary>
        /// Create the record
        ///</summary>
        ///<param name="obj">Record Inhalte</param>
        ///<param name="fiNr">Filenummer</param>
        ///<returns>MistCode</returns>
        MistCodes Create(T obj, long fiNr);

        ///<summary>
        /// Update the record
        ///</summary>
        ///<param name="obj">Record Inhalte</param>
        ///<param name="fiNr">Filenummer</param>
        ///<returns>MistCode</returns>
        MistCodes Update(T obj, long fiNr);

        /// <summary>
        /// Delete the record
        /// </summary>
        /// <param name="keys">Key of the record</param>
        ///<param name="fiNr">Filenummer</param>
        /// <returns>MistCode</returns>
        MistCodes Delete(IsamKeys keys, long fiNr);

        /// <summary>
        /// Delete the record
        /// </summary>
        ///<param name="obj">Record Inhalte</param>
        ///<param name="fiNr">Filenummer</param>
        ///<returns>MistCode</returns>
        MistCodes Delete(T obj, long fiNr);

        /// <summary>
        /// Find the key or the next record.
        /// Call ReadNext to get the record
        /// </summary>
        ///<param name="keys">Key of the record</param>
        ///<param name="fiNr">Filenummer</param>
        /// <param name="sortMode"></param>
        /// <returns>MistCode</returns>
        MistCodes Positioning(IsamKeys keys, long fiNr, SortingModes sortMode = SortingModes.None);

        
        /// <summary>
        /// Find the first record or nothing
        /// Call ReadNext to get the record
        /// </summary>
        ///<param name="fiNr">Filenummer</param>
        /// <param name="sortMode"></param>
        /// <returns>MistCode</returns>
        MistCodes PositioningOnStart(long fiNr, SortingModes sortMode = SortingModes.None);

        /// <summary>
        /// Find the last record or nothing
        /// Call ReadPrevious to get the record
        /// </summary>
        ///<param name="fiNr">Filenummer</param>
        /// <param name="sortMode"></param>
        /// <returns>MistCode</returns>
        MistCodes PositioningOnEnd(long fiNr, SortingModes sortMode = SortingModes.None);

        ///<summary>
        /// Read the next record
        ///</summary>
        ///<param name="fiNr">Filenummer</param>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes ReadNext(long fiNr, out T obj);

        /// <summary>
        /// Read the previous record
        /// </summary>
        ///<param name="fiNr">Filenummer</param>
        /// <param name="obj">Record Inhalte</param>
        /// <returns>MistCode</returns>
        MistCodes ReadPrevious(long fiNr, out T obj);

        /// <summary>
        /// Has the file any records?
        /// </summary>
        /// <param name="fiNr"></param>
        /// <returns></returns>
        bool HasRecords(long fiNr);
    }
}
