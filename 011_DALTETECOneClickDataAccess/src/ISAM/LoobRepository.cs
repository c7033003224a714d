using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Repository for the stored record of a network member, backed either by an ISAM file in a
    /// data directory or by a SQL table.
    /// </summary>
    public class LoobRepository
        : IsamRepositoryWithoutFileId<LegacyLoobRecord>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoobRepository"/> class.
        /// </summary>
        /// <param name="dataDirectory">Directory where the ISAM file is stored</param>
        public LoobRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoobRepository"/> class.
        /// </summary>
        /// <param name="connectionData">Connection data such as table name and connection string</param>
        public LoobRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }

        /// <summary>
        /// Liest den Satz zum angegebenen Netzwerkmitglied aus.
        /// Wirft keine Exception, falls der Satz nicht gefunden werden kann.
        /// Stattdessen wird "false" zurückgeliefert und der Parameter
        /// "record" ist "null"-pointer.
        /// </summary>
        /// <param name="memberId">Id des Netzwerkmitglieds</param>
        /// <param name="record">Parameter, der nach Aufruf dieser Methode den gefundenen Satz enthält; undefiniert, falls der Satz mit den angegebenen Schlüsseln nicht gefunden wurde</param>
        /// <returns><see langword="true"/> - falls der Satz gefunden wurde, <see langword="false"/> - falls der Satz mit den angegebenen Schlüsseln nicht gefunden wurde</returns>
        public bool TryRead(System.Guid memberId, out LegacyLoobRecord record)
        {
            // Reads every record and filters in memory, so each lookup costs a full read of the
            // file or table.
            IList<LegacyLoobRecord> allRecords = ReadAll();

            try
            {
                // SingleOrDefault throws when more than one record has the same member id; that
                // case lands in the catch and is reported as not found.
                record = allRecords?.SingleOrDefault(r => r.NetworkMemberId == memberId);
                return record != null;
            }
            catch
            {
                // The out parameter must be assigned on every path, so a failed lookup always
                // leaves record null.
                record = null;
                return false;
            }
        }
    }
}
