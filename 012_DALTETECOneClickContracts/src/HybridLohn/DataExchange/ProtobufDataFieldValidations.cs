/*
 * Flags that can be combined per field: ExistenceCheck | DoubletCheck gives 3, and None clears all
 * flags.
 */
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange
{
    [Flags]
    public enum ProtobufDataFieldValidations
    {
        None = 0,
        ExistenceCheck = 0x1,
        DoubletCheck = 0x2,
        CondionalExistenceCheck = 0x04
    }
}
