namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    using Common.Foundation.Global.ConnectSDN;

    /// <summary>
    /// Holds the client data, message details, proto file directory and export file name for one
    /// conversion run.
    /// </summary>
    public class DaltetecLohnProtoBufContext
    {
        /// <summary>
        /// Contextdata der Mandantendaten
        /// </summary>
        public MasterData MasterData { get; set; }
        public MessageDescription MessageDescription { get; set; }

        public string DirectoryToProtoFiles { get; set; }

        /// <summary>
        /// Name of the desired LP Export File
        /// </summary>
        public string LpExportFileName { get; set; }

        /// <summary>
        /// Betriebsnummer des Mandanten
        /// </summary>
        public string BetriebsNummer { get; set; }
    }
}
