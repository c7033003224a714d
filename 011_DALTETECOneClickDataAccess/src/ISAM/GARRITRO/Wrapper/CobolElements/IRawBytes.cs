/*
 * Implementers expose their content as a byte array through a getter-only property.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    public interface IRawBytes
    {
        byte[] RawBytes { get; }
    }
}
