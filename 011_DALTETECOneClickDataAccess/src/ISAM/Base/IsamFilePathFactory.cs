using System;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    internal sealed class IsamFilePathFactory
    {
        private const string Lojj = "LOJJ";
        private const int MaximumTableNameLength = 4;
        private const int FirmennrOderLarahmenMax = 99999;
        private const int FirmennrOderLarahmenMin = 0;
        private const double AllowedMinutesInterval = 10;

        private readonly string _dataDirectory;

        /// <summary>
        /// Erklärung TableDefinition.FileType
        /// <para>Generaldateien, für die es von der die Tabelle verwaltenden Komponente nur Einzeldateien gibt.Das sind im wesentlichen die Tabellen für die Zeitraumbezogenen Abgabenkennzeichen.</para>
        /// <para>Die von zwei unterschiedlichen Programmen verwendeten Generaldateien auf das jeweils gleiche Tabellenlayout und den gleichen Schlüsselaufbau haben.Im Regelfall werden diese Dateien als Generaldateien von der Datenhaltungskomponente Cosmos verwaltet, wobei dann durch das Neuere das ältere konvertiert wird(z.B.: die veralteten PATAGE und PASTZ aus PATGE bzw.PASTV erzeugen); im Ausnahmefall siehe auch GENERAL_DIR können einzelne Generaldateien auch von einer anderen Komponente verwaltet werden – dann muss im entsprechenden Komponentenumfeld explizit eine GENERAL_DIR – Datei angelegt werden.</para>
        /// <para>Firmenindividuelle Dateien, die von der Datenhaltungskomponente angelegt und verwaltet werden.</para>
        /// <para>Generaldateien, die jedoch von den Prozessen primärt mit ihren Firmennummer – geöffnet werden.</para>
        /// <para>Firmenindividuelle Dateien, die durch die Datenhaltungskomponente nicht angelegt und gepflegt werden, die jedoch von den Prozessen primärt mit 0 geöffnet werden.</para>
        /// <para>Den Pfad für eine GENERAL_DIR-Datei liefert der Prozess der den 'anderen' User darstellt.</para>
        /// </summary>
        public IsamFilePathFactory(string dataDirectory)
        {
            if (string.IsNullOrWhiteSpace(dataDirectory))
            {
                throw new ArgumentException(nameof(dataDirectory));
            }

            _dataDirectory = dataDirectory;
        }

        private static FirmenpfadeRepository FiPfadRep { get; set; }

        public string GetPath(IsamTableDefinition tableDefinition, long fileId = 0)
        {
            if (tableDefinition == null)
            {
                throw new ArgumentNullException(nameof(tableDefinition));
            }

            // The LOJJ table never gets a path from here, whatever fileId is given.
            if (tableDefinition.TableName.ToUpper() == Lojj)
            {
                throw new ArgumentOutOfRangeException("'0' nicht als Parameter erlaubt.", Lojj);
            }

            if (fileId < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(fileId));
            }

            switch (tableDefinition.FileType)
            {
                case SbtFileTypes.General:
                    // General files exist once, so only fileId 0 is accepted.
                    if (fileId != 0)
                    {
                        throw new ArgumentException("Tabelle '" + tableDefinition.TableName + "' ist eine Generaldatei");
                    }

                    return GetPathForFileInGeneralverzeichnis(tableDefinition);
                case SbtFileTypes.CompanyIndiviudal:
                    if (fileId == 0)
                    {
                        throw new ArgumentOutOfRangeException("'0' ist unzulässige fileId: Tabelle '" + tableDefinition.TableName + "' ist firmenindividuell");
                    }

                    return GetPathForFirmenindividuelle(tableDefinition, fileId);
                case SbtFileTypes.Both:
                    return GetPathForFileInGeneralverzeichnisOrFirmenverzeichnis(tableDefinition, fileId);
                case SbtFileTypes.IndividualInGeneralDir:
                    // Company-specific name, but the file lies in the general data directory.
                    return GetPathForFileInGeneralverzeichnis(tableDefinition, fileId);
                default:
                    throw new NotImplementedException(tableDefinition.FileType.ToString());
            }
        }

        private string GetPathForFileInGeneralverzeichnis(IsamTableDefinition tableDefinition, long fileId = 0)
        {
            return System.IO.Path.Combine(_dataDirectory, BuildIsamFileName(tableDefinition, fileId));
        }

        private string GetPathForFirmenindividuelle(IsamTableDefinition tableDefinition, long fileId)
        {
            string fileName = BuildIsamFileName(tableDefinition, fileId);
            // The company path is cached in a static field shared by all instances and reread on a
            // change of directory or company, or after ten minutes.
            if (IsReadingFirmenpfadNecessary(fileId))
            {
                FiPfadRep = new FirmenpfadeRepository(_dataDirectory, fileId);
            }
            // The path is data directory, then company subfolder, then file name.
            return System.IO.Path.Combine(_dataDirectory, FiPfadRep.FiIndivPath, fileName);
        }

        private bool IsReadingFirmenpfadNecessary(long fileId)
        {
            // Only one company's path is cached, so switching back and forth between companies
            // rereads it each time.
            if (FiPfadRep == null || FiPfadRep.FiIndivPath == null || FiPfadRep.DataDirectory != _dataDirectory || FiPfadRep.FileId != fileId)
            {
                return true;
            }

            if ((DateTime.Now - FiPfadRep.ReadingDate).TotalMinutes > AllowedMinutesInterval)
            {
                return true;
            }
            return false;
        }

        private string GetPathForFileInGeneralverzeichnisOrFirmenverzeichnis(IsamTableDefinition tableDefinition, long fileId)
        {
            if (fileId == 0)
            {
                return GetPathForFileInGeneralverzeichnis(tableDefinition);
            }

            return GetPathForFirmenindividuelle(tableDefinition, fileId);
        }

        private string BuildIsamFileName(IsamTableDefinition tableDefinition, long firmenNrOderLohnartenrahmen = 0)
        {
            if (tableDefinition == null)
            {
                throw new ArgumentNullException(nameof(tableDefinition));
            }

            return BuildIsamFileName(tableDefinition.TableName, firmenNrOderLohnartenrahmen);
        }

        private string BuildIsamFileName(string tableName, long firmenNrOderLohnartenrahmen)
        {
            // Names must be exactly four characters, which the short form below depends on.
            if (tableName.Length != MaximumTableNameLength)
            {
                throw new NotSupportedException("isamTable");
            }

            if (firmenNrOderLohnartenrahmen < FirmennrOderLarahmenMin || firmenNrOderLohnartenrahmen > FirmennrOderLarahmenMax)
            {
                throw new ArgumentOutOfRangeException(nameof(tableName));
            }

            // Example: table ABCD with 0 gives "ABCD-000", with 42 gives "ABCD-042".
            if (firmenNrOderLohnartenrahmen == 0)
            {
                return tableName + "-000";
            }

            if (firmenNrOderLohnartenrahmen < 1000)
            {
                return tableName + "-" + firmenNrOderLohnartenrahmen.ToString("000");
            }
            
            // From 1000 the second letter is dropped to fit five digits: ABCD with 12345 gives
            // "ACD12345".
            return
                $"{tableName[0]}{tableName.Substring(2, 2)}{firmenNrOderLohnartenrahmen.ToString("00000")}";
        }
    }
}
