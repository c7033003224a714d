/*
 * Declares typed record access for records of type T, where every call names its file through
 * fiNr. Read, Create, Update and Delete return a MistCodes status, and reads hand the record back
 * through an out parameter. Positioning sets a start point by keys, at the start or at the end,
 * and ReadNext or ReadPrevious then walk from there.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    using DALTETEC.OneClick.Contracts;

    internal interface IGeneralAccessWithFileId<T>
    {
        MistCodes Open(long fiNr);

        MistCodes CreateNewOrFlatten(long fiNr);

        MistCodes Read(IsamKeys keys, long fiNr, out T obj);

        MistCodes Create(T obj, long fiNr);

        MistCodes Update(T obj, long fiNr);

        MistCodes Delete(IsamKeys keys, long fiNr);

        MistCodes Delete(T obj, long fiNr);

        MistCodes Positioning(IsamKeys keys, long fiNr, SortingModes sortMode = SortingModes.Default);

        MistCodes PositioningOnStart(long fiNr, SortingModes sortMode = SortingModes.Default);

        MistCodes PositioningOnEnd(long fiNr, SortingModes sortMode = SortingModes.Default);

        MistCodes ReadNext(long fiNr, out T obj);

        MistCodes ReadPrevious(long fiNr, out T obj);

        bool IsFileExisting(long fiNr);

        bool HasRecords(long fiNr);
    }
}
