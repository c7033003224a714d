using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    /// <summary>
    /// Datenstruktur für Statusrückmeldungen.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DorrinexProtStatusDataset
    {
        #region fields

        /// <summary>
        /// Liefert oder setzt die Benutzer-ID.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Pid;

        /// <summary>
        /// Liefert oder setzt die Meldung-ID.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string MeldungID;

        /// <summary>
        /// Liefert oder setzt den Status für das Autoren-DEE-Protokoll.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Status;

        /// <summary>
        /// Liefert oder setzt das Datum.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double Datum;

        /// <summary>
        /// Liefert oder setzt ein hinterlegten Infotext.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Infotext;

        #endregion

        #region constructors

        /// <summary>
        /// A null or empty meldungId throws ArgumentNullException naming "meldungID"; infoText may
        /// be null. Field order and Pack = 1 fix the native layout, so reordering or inserting
        /// fields changes what the unmanaged side reads. default(...) bypasses this check and
        /// leaves MeldungID null.
        /// </summary>
        public DorrinexProtStatusDataset(int pid, string meldungId, int status, double date, string infoText)
        {
            if (string.IsNullOrEmpty(meldungId))
            {
                throw new System.ArgumentNullException("meldungID");
            }

            this.Pid = pid;
            this.MeldungID = meldungId;
            this.Status = status;
            this.Datum = date;
            this.Infotext = infoText;
        }

        #endregion
    }
}
