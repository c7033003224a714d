namespace DALTETEC.OneClick.Contracts.SVVersionValidator
{
    public enum SvVersionValidationResult
    {
        VersionValid,
        VersionFailure,
        VersionNotSupported
    }
}
