using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO
{
    /// <summary>
    /// Table definitions (SBT) of the ISAM files, fetched once per table from the native access
    /// DLL: field number 0 gives the file header, 1..FeldAnzahl one field each, in record order.
    /// </summary>
    public sealed class Sbt
    {
        private static readonly Lazy<Sbt> Instance = new Lazy<Sbt>(() => new Sbt());
        private readonly ConcurrentDictionary<string, IsamTableDefinition> _definitions =
            new ConcurrentDictionary<string, IsamTableDefinition>(StringComparer.OrdinalIgnoreCase);

        [DllImport("DALTETEC760CW.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "SBT")]
        private static extern uint SbtCall(string tableName, [In, Out] byte[] parameter);

        private Sbt()
        {
        }

        public static Sbt GetSbtInstance => Instance.Value;

        public IsamTableDefinition GetTableDefinition(string tableName)
        {
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentException(nameof(tableName));
            }
            return _definitions.GetOrAdd(tableName, ReadTableDefinition);
        }

        private static IsamTableDefinition ReadTableDefinition(string tableName)
        {
            var parameter = new SbtAufrufParameter { AufrufFeldNr = 0 };
            Call(tableName, parameter);
            SbtTableMetaData metaData = parameter.GetTableMetadata();
            var fieldDefs = new List<IsamFieldDefinition>();
            parameter.ResetOutSatzStructur();
            for (int fieldNo = 1; fieldNo <= metaData.FeldAnzahl; fieldNo++)
            {
                parameter.AufrufFeldNr = fieldNo;
                Call(tableName, parameter);
                fieldDefs.Add(parameter.GetFieldDef());
            }
            return new IsamTableDefinition(metaData.TableName, metaData.Bezeichnung1, fieldDefs.ToArray(), metaData.FileType, new IsamFieldDefinition[0]);
        }

        private static void Call(string tableName, SbtAufrufParameter parameter)
        {
            uint status = SbtCall(tableName, parameter.RawBytes);
            if (status != (uint)MistCodes.Ok)
            {
                throw new ArgumentException($"Keine Tabellendefinition für '{tableName}' ({(MistCodes)status})");
            }
        }
    }
}
