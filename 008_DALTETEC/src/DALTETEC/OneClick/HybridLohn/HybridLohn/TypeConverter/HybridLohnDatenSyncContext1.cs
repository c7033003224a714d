namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    using Common.Foundation.Global.ConnectSDN;

    /// <summary>
    /// Has the same members as DaltetecLohnProtoBufContext, so a change to one should be mirrored in
    /// the other.
    /// </summary>
    public class HybridLohnDatenSyncContext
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
