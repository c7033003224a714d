/*
 * Declares a keyed store of values with notes (hinweise): entries can be added, have their value
 * or notes updated, be read with or without a password, have just their value cleared or be
 * removed entirely, and the key file behind them can be repaired.
 */
namespace DALTETEC.OneClick.Cryptography.Contracts
{
    /// <summary>
    /// IDaltetecKeyManagerService.
    /// </summary>
    public interface IDaltetecKeyManagerService
    {
        /// <summary>
        /// Unlike AddValueByKey, no key is passed in; the result is a string.
        /// </summary>
        string Add(string value, string hinweise);

        bool UpdateKey(string key, string value);

        bool UpdateHinweis(string key, string hinweise);

        /// <summary>
        /// Add value by key if key is not exist.
        /// </summary>
        /// <returns> Key. </returns>
        string AddValueByKey(string key, string value, string hinweise);

        /// <summary>
        /// Gets value by key.
        /// </summary>
        /// <returns> Value. </returns>
        string GetValueByKey(string key);

        /// <summary>
        /// Gets value by key.
        /// </summary>
        /// <returns> Value. </returns>
        string GetValueByKey(string key, string passwort);


        /// <summary>
        /// Repair key file and update file.
        /// </summary>
        bool RepairAndUpdate();

        /// <summary>
        /// Repair key file and update file.
        /// </summary>
        bool RepairAndUpdate(string fileName);

        /// <summary>
        /// Clear the value from key. Let the Key be usable.
        /// </summary>
        bool DeleteValueByKey(string key);

        /// <summary>
        /// Delete key and value.
        /// </summary>
        bool Delete(string key);
    }
}
