/*
 * Converts an incoming message into a one-row CSV import file. The constructor fixes the import
 * folder under the data path and creates it if needed. HandleMessage unpacks the message content,
 * deserializes the first XML file found and writes a header plus one data row to a file named
 * after the request ID. It then deletes the unpacked folder and sets NotificationMsg. Any
 * exception makes it return false.
 */
using Daltetec.Lohn.Crosscutting.Logging;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.EAU;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using System;
using System.IO;
using System.Linq;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class EauMessageHandler : GenericMessageHandlerBase
    {
        private string _eAuImportPath;
        
        public string NotificationMsg { get; private set; }

        public EauMessageHandler(string dataPath) : base(dataPath)
        {
            DataPath = dataPath;
            // The folder is created at construction time, so later writes to it do not fail for
            // lack of a directory.
            _eAuImportPath = Path.Combine(DataPath, Constants.EAU_IMPORT);
            if (!Directory.Exists(_eAuImportPath))
            {
                Directory.CreateDirectory(_eAuImportPath);
            }
        }

        public virtual bool HandleMessage(LmgMessageContext lmgMessage)
        {
            try
            {
                string destinationPath = UnzipMessageContent(lmgMessage);
                DirectoryInfo directoryInfo = new DirectoryInfo(destinationPath);
                // Only the first XML file found is read; any others in the unpacked folder are
                // ignored.
                FileInfo fileInfo = directoryInfo.GetFiles("*.xml").FirstOrDefault();
                if (fileInfo == null || !File.Exists(fileInfo.FullName))
                {
                    NotificationMsg = "Eine neue Krankmeldung wurde empfangen, aber der Inhalt ist leer.";
                    return false;
                }

                EauAbfrage eauAbfrage = GenericXmlSerializer.Deserialize<EauAbfrage>(fileInfo.FullName);

                string eAuHeader = "FNR;PNR;Name;VorName;MsgId;DateFormat;KAAG;ABAM;VKB";

                string eAuString = $"{eauAbfrage.Abfrage.Mandant.Nummer};";
                eAuString += $"{eauAbfrage.Abfrage.Arbeitnehmer.Nummer};";
                // The Name and VorName columns stay empty, and the DateFormat column is always 0.
                eAuString += $";";
                eAuString += $";";
                eAuString += $"{eauAbfrage.Abfrage.ID};";
                eAuString += $"0;";
                // Each date call appends its own trailing semicolon. The final separator is
                // removed by the TrimEnd before the row is written.
                eAuString += GetDateAsString(eauAbfrage.Abfrage.KrankmeldungAb.Date);
                eAuString += GetDateAsString(eauAbfrage.Abfrage.ArztbesuchAm.Date);
                eAuString += GetDateAsString(eauAbfrage.Abfrage.KrankmeldungVoraussichtlichBis.Date);

                // Writing with append set to false means a second message with the same ID
                // replaces the earlier file.
                string path = Path.Combine(_eAuImportPath, $"IEAUA_{eauAbfrage.Abfrage.ID}.csv");

                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    sw.WriteLine(eAuHeader);
                    sw.WriteLine(eAuString.TrimEnd(';'));
                }

                DeleteDirectory(destinationPath);
                NotificationMsg =
                    $"Eine neue Krankmeldung:{eauAbfrage.Abfrage.Mandant.Nummer}, Mitarbeiter: {eauAbfrage.Abfrage.Arbeitnehmer.Nummer}";

                return true;
            }
            catch (Exception)
            {
                // NotificationMsg is not set here, so it keeps whatever value it had before.
                return false;
            }
        }

        private static string GetDateAsString(DateTime dateTime)
        {
            // DateTime.MinValue marks a missing date and is written as 0; other dates become eight
            // digits in yyyyMMdd form.
            if (dateTime == DateTime.MinValue)
            {
                return "0;";
            }

            return $"{dateTime:yyyyMMdd};";
        }
    }
}
