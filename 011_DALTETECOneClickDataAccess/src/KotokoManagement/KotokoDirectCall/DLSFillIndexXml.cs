/*
 * Loads an XML file from the source folder, fills in its version comment and five data-supplier
 * fields, and saves it under the same file name in the target folder. StartProcedur runs load,
 * edit and save as three guarded stages, and the first stage that throws records its error code
 * and ends the run. SetKotokoErrorReturnValue then copies that code into the Kotoko object, so it
 * should be called after StartProcedur.
 */
using DALTETEC.OneClick.Contracts;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    /// <summary>
    /// Direktkotoko-Klasse für den Setup-Step "DLS_FillIndexXml"
    /// </summary>
    class DLSFillIndexXml : KotokoDirectCallBase
    {
        /// <summary>
        /// The numeric values are what AB_GUT receives: 0 means success, 1 the load failed, 2 the
        /// save failed, 3 the comment or an element was not found.
        /// </summary>
        private enum Errors
        {
            None,
            ReadFileError,
            CreateFileError,
            FormatError
        }

        /// <summary>
        /// Starts at None, so a run with no exception reports 0.
        /// </summary>
        private Errors error;

        #region private Felder

        private readonly string sourcePath;
        private readonly string targetPath;
        private readonly string xmlFileName;
        private readonly string dlsVersion;
        private readonly string lohnAusliefVersion;
        private readonly string supplName;
        private readonly string supplLocation;        
        private readonly string supplComment;
        private readonly string mediaName;
        private long versJahr;

        #endregion

        /// <summary>
        /// Konstruktor der DLS_FillIndexXml-Klasse
        /// </summary>
        /// <param name="ktk">Kotoko-Objekt</param>
        public DLSFillIndexXml(LegacyKotoko ktk)
        {
            Ktk = ktk;
            sourcePath = ktk.AB_PFAD_KONFIG;
            targetPath = ktk.AB_ZUSATZ_MASKE;
            xmlFileName = ktk.AB_AA_1;
            dlsVersion = ktk.AB_AA_2;
            lohnAusliefVersion = ktk.AB_AA_3;
            // Convert.ToInt64 runs in the constructor, so a non-numeric AB_NN_4 throws here,
            // before StartProcedur can record any error code.
            versJahr = Convert.ToInt64(ktk.AB_NN_4);
            supplName = ktk.AB_AA_5;
            supplLocation = ktk.AB_AA_6;
            supplComment = ktk.AB_AA_7;
            mediaName = ktk.AB_AA_8;
        }

        /// <summary>
        /// Startmethode des Direktkotokos
        /// Parameters := d lohnAusliefVersion, jahr, supplName, supplLocation, supplComment, dlName, zielPfad, quellPfad, xmlBsp
        /// kommentar = "<!--Meldungsspezifikation des GKV-Datenaustausches im Meldeverfahren der Sozialversicherung JJJJ.N.XX-->"
        /// kommentar = kommentar.replace("JJJJ.N.XX", lohnAusliefVersion)
        /// result = DLS_FillIndexXml(kommentar, lohnAusliefVersion, jahr, supplName, supplLocation, supplComment, dlName, zielPfad, quellPfad, xmlBsp)
        /// </summary>
        public override void StartProcedur()
        {
            XDocument doc = new XDocument();
            try
            {
                doc = XDocument.Load(System.IO.Path.Combine(sourcePath, xmlFileName));
                // A null internal subset tells the writer there is none, which keeps an empty one
                // from being written back on save.
                if (doc.DocumentType != null && doc.DocumentType.InternalSubset == string.Empty)
                {
                    doc.DocumentType.InternalSubset = null;
                }
            }
            catch
            {
                error = Errors.ReadFileError;
                return;
            }

            try
            {
                // Only top-level nodes are searched; if there is no comment, oldComment is null,
                // the next line throws and the catch reports FormatError.
                XNode oldComment = doc.Nodes().FirstOrDefault(x => x is XComment);

                // ToString returns the comment with its delimiters, which are stripped off before
                // the new comment is built. The long placeholder must be replaced first: "JJJJ.N"
                // is a prefix of "JJJJ.N.XX", so the reverse order would leave ".XX" behind.
                XNode comment = new XComment(oldComment.ToString().Replace("<!--", "").Replace("-->", "").Replace("JJJJ.N.XX", lohnAusliefVersion).Replace("JJJJ.N", dlsVersion));
                oldComment.ReplaceWith(comment);

                // XPathSelectElement returns null for a missing element, so a missing element
                // throws and is reported as FormatError; nothing is saved then.
                doc.XPathSelectElement("/DataSet/Version").Value = versJahr.ToString();
                doc.XPathSelectElement("/DataSet/DataSupplier/Name").Value = supplName;
                doc.XPathSelectElement("/DataSet/DataSupplier/Location").Value = supplLocation;
                doc.XPathSelectElement("/DataSet/DataSupplier/Comment").Value = supplComment;
                doc.XPathSelectElement("/DataSet/Media/Name").Value = mediaName;
            }
            catch
            {
                error = Errors.FormatError;
                return;
            }

            try
            {
                // The output keeps the input file name, and an existing file of that name in the
                // target folder is overwritten.
                string xmlFilePath = System.IO.Path.Combine(targetPath, xmlFileName);
                doc.Save(xmlFilePath);
            }
            catch
            {
                error = Errors.CreateFileError;
                return;
            }
        }

        /// <summary>
        /// Ktk returnValue setzen
        /// </summary>
        public override void SetKotokoErrorReturnValue()
        {
            Ktk.AB_GUT = (int)error;
        }
    }
}
