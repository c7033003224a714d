/*
 * Declares two repositories: one takes an untyped table definition, the other reads
 * LegacyLoxyRecord by member Guid or by four numeric keys.
 */
using System;

namespace DALTETEC.OneClick.Contracts.LegacyRepositories;

public interface ICommonTableRecordsRepository
{
    void SetTableDefinition(object tableDef);
}

public interface ILegacyLoxyRepository
{
    LegacyLoxyRecord Read(Guid memberId);
    bool TryRead(long datei, long schluessel1, long schluessel2, long schluessel3, out LegacyLoxyRecord access);
}
