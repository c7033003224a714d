using System;
using System.Collections.Generic;
using System.Data;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    /// <summary>
    /// Base of the marketplace app definitions. MarketPlaceAppFactory sets Task, ConfiguredApps and
    /// the [MarketPlaceMetadata] settings below from the message's configuration items.
    /// </summary>
    public abstract class MarketplaceAppDefinition
    {
        public abstract string AppName { get; }

        public virtual List<string> AlternativeNames => new List<string>();

        public MarketPlaceTask Task { get; set; }

        /// <summary>
        /// The app bits whose setting the configuration carried.
        /// </summary>
        public MarketplaceAppType ConfiguredApps { get; set; }

        /// <summary>
        /// "true", "3" or "5" mean booked; "", "0" or "false" mean not booked.
        /// </summary>
        [MarketPlaceMetadata("banking", DbType.String)]
        public string Banking { get; set; }

        [MarketPlaceMetadata("de_sdn_lohnag", DbType.Boolean)]
        public bool LohnAg { get; set; }

        [MarketPlaceMetadata("de_sdn_lohnan", DbType.Boolean)]
        public bool LohnAn { get; set; }

        /// <summary>
        /// Setting key of the hybrid payroll app.
        /// </summary>
        [MarketPlaceMetadata("de_sdn_hybridpayroll", DbType.Boolean)]
        public bool IslHybridPayrolActivated { get; set; }

        /// <summary>
        /// The app bits that the configuration switches on.
        /// </summary>
        public MarketplaceAppType AppType
        {
            get
            {
                var result = MarketplaceAppType.None;
                if (Banking == "3" || Banking == "5" || string.Equals(Banking, bool.TrueString, StringComparison.OrdinalIgnoreCase))
                    result |= MarketplaceAppType.OnlineBanking;
                if (LohnAg)
                    result |= MarketplaceAppType.OnlineAG;
                if (LohnAn)
                    result |= MarketplaceAppType.OnlineAN;
                return result;
            }
        }
    }
}
