using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    ///<summary>
    /// Abstraktion für ein der ISAM-Funktionen, wenn die FiNr
    /// direkt fest vorgegeben wird.
    ///</summary>
    internal interface IGeneralAccessWithoutFileId<T>
    {
        /// <summary>
        /// Is the file existing?
        /// </summary>
        /// <returns></returns>
        bool IsFileExisting();

        /// <summary>
        /// Open the File
        /// </summary>
        MistCodes Open();

        /// <summary>
        /// Create New or Flatten
        /// </summary>
        MistCodes CreateNewOrFlatten();

        ///<summary>
        /// Read a record
        ///</summary>
        ///<param name="keys">Key of the record</param>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes Read(IsamKeys keys, out T obj);

        ///<summary>
        /// Create the Record
        ///</summary>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes Create(T obj);

        ///<summary>
        /// Update the Record
        ///</summary>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes Update(T obj);

        /// <summary>
        /// Delete the Record
        /// </summary>
        /// <param name="keys">Key of the Record</param>
        /// <returns>MistCode</returns>
        MistCodes Delete(IsamKeys keys);

        /// <summary>
        /// Delete the Record
        /// </summary>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes Delete(T obj);

        /// <summary>
        /// Find the key or the next Record.
        /// Call ReadNext to get the Record
        /// </summary>
        ///<param name="keys">Key of the Record</param>
        /// <param name="sortMode"></param>
        ///<returns>MistCode</returns>
        MistCodes Positioning(IsamKeys keys, SortingModes sortMode = SortingModes.None);

        /// <summary>
        /// Find the first Record or nothing
        /// Call ReadNext to get the Record
        /// </summary>
        /// <param name="sortMode"></param>
        ///<returns>MistCode</returns>
        MistCodes PositioningOnStart(SortingModes sortMode = SortingModes.None);

        /// <summary>
        /// Find the last Record or nothing
        /// Call ReadPrevious to get the Record
        /// </summary>
        /// <param name="sortMode"></param>
        ///<returns>MistCode</returns>
        MistCodes PositioningOnEnd(SortingModes sortMode = SortingModes.None);
        
        ///<summary>
        /// Read the next record
        ///</summary>
        ///<param name="obj">Record Inhalte</param>
        ///<returns>MistCode</returns>
        MistCodes ReadNext(out T obj);

        /// <summary>
        /// Read the previous Record
        /// </summary>
        /// <param name="obj">Record Inhalte</param>
        /// <returns>MistCode</returns>
        MistCodes ReadPrevious(out T obj);

        /// <summary>
        /// Has the file any Records?
        /// </summary>
        /// <returns></returns>
        bool HasRecords();
    }
}
