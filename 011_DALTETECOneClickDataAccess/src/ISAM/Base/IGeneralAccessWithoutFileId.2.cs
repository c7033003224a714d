/*
 * Declares the same typed record operations as the file-id variant, but no member takes a file
 * number. The target file must therefore be fixed by the implementing object itself. Positioning
 * with an optional sort mode is followed by ReadNext or ReadPrevious.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    using DALTETEC.OneClick.Contracts;

    internal interface IGeneralAccessWithoutFileId<T>
    {
        MistCodes Open();

        MistCodes CreateNewOrFlatten();

        MistCodes Read(IsamKeys keys, out T obj);

        MistCodes Create(T obj);

        MistCodes Update(T obj);

        MistCodes Delete(IsamKeys keys);

        MistCodes Delete(T obj);

        MistCodes Positioning(IsamKeys keys, SortingModes sortMode = SortingModes.Default);

        MistCodes PositioningOnStart(SortingModes sortMode = SortingModes.Default);

        MistCodes PositioningOnEnd(SortingModes sortMode = SortingModes.Default);

        MistCodes ReadNext(out T obj);

        MistCodes ReadPrevious(out T obj);

        bool IsFileExisting();

        bool HasRecords();
    }
}
