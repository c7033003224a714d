/*
 * Default 0 means the ID is assigned, so an unset field claims one exists.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum SteuerIdStatuses
    {
        [Description("Steuer-ID zugeteilt / liegt vor")]
        ZugeteiltOderLiegtVor = 0,
        [Description("Steuer-ID noch nicht zugeteilt / liegt nicht vor")]
        NichtZugeteiltOderLiegtNichtVor = 1
    }
}
