namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// A licence and whether it is to be activated, as LicenceActivationManager.CreateLicence writes it.
    /// </summary>
    public class LicenseContext
    {
        public int Id { get; set; }
        public bool LicenseActivation { get; set; }
    }
}
