namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    /// <summary>
    /// A parameter struct that owns its buffer: RawBytes is what goes to the COBOL call.
    /// </summary>
    public abstract class CobolManuallyDefinedParameter : CobolStruct
    {
        protected CobolManuallyDefinedParameter()
        {
            Initialize(new byte[ByteCount], 0);
        }
    }
}
