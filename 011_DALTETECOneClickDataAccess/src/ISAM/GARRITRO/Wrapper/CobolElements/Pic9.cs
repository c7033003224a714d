/*
 * Concrete numeric field; everything is inherited from Pic9Base through the digit count and
 * compression flag.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    public sealed class Pic9 : Pic9Base
    {
        public Pic9(int digits, bool isCompressed = false) : base(digits, isCompressed)
        {
        }
    }
}
