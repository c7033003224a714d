namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Die Persistenzzugriffe nutzen das ResultContext für Rückgabewerte von DALResult.
    /// </summary>
    public class ResultContext
    {
        /// <summary>
        /// Die Methode zum Zugriff auf DAL übernimmt das ResultContext-Objekt bei der Rückgabe.
        /// </summary>
        public ResultContext()
        {
            // Without an explicit length the payload gets a fixed size of 9800 bytes.
            Payload = new byte[9800];
            Success = true;
        }

        public ResultContext(int arrayLength)
        {
            Payload = new byte[arrayLength];
            Success = true;
        }

        /// <summary>
        /// Das ResultContext besitzt eine Payload, die von den DAL-Zugriffs-Methoden befüllt wird und
        /// der Attribut Success mit TRUE.
        /// </summary>
        public byte[] Payload { get; set; }

        /// <summary>
        /// Bei einem Fehler wird der Attribut success mit FALSE befüllt.
        /// </summary>
        public bool Success { get; set; }
    }
}
