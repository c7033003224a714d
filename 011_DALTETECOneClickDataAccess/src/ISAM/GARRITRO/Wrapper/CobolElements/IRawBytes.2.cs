/*
 * Lets an element hand out its content as bytes through a get-only property.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    public interface IRawBytes
    {
        byte[] RawBytes { get; }
    }
}
