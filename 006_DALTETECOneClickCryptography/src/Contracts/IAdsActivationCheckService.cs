/*
 * Declares two checks that take a customer number and report, as the integer 1 or 0 rather than a
 * bool, whether ADS activation checks apply to it: one for Sv and one for Elster.
 */
namespace DALTETEC.OneClick.Cryptography.Contracts
{
    public interface IAdsActivationCheckService
    {
        /// <summary>
        /// Checks, if the customer number is affected by ADS-Activation-Checks.
        /// </summary>
        /// <param name="customerNo">Customer no.</param>
        /// <returns>1 if affected, otherwise 0.</returns>
        int IsCustomerNumberForSvAffected(int customerNo);

        /// <summary>
        /// Checks, if the customer number is affected by ADS-Activation-Checks.
        /// </summary>
        /// <param name="customerNo">Customer no.</param>
        /// <returns>1 if affected, otherwise 0.</returns>
        int IsCustomerNumberForElsterAffected(int customerNo);
    }
}
