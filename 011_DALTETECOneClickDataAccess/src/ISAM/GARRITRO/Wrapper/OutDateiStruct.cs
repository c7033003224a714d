/*
 * Describes a fixed-width COBOL record for one file definition and turns it into SbtTableMetaData.
 * GetChildren hands the fields to the base class in record order. GetTableMetadata reads the name,
 * counts, sizes, key string and both descriptions, and translates the one-character file kind
 * through GetFileType.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    using System;
    using System.Collections.Generic;

    using ISAM.GARRITRO.Enums;

    using CobolElements;

    internal sealed class OutDateiStruct : CobolStruct
    {
        #region Fields

        private readonly PicX _bez1 = new PicX(50);

        private readonly PicX _bez2 = new PicX(50);

        private readonly PicX _dateiArt = new PicX(1);

        private readonly Pic9 _dateiGroesse = new Pic9(5);

        private readonly Pic9 _dateiGroesseSql = new Pic9(5);

        private readonly PicX _dateischluessel = new PicX(30);

        private readonly Pic9 _feldAnzahl = new Pic9(5);

        private readonly PicX _filler1 = new PicX(14);

        private readonly PicX _isamName = new PicX(4);

        /// <summary>
        /// Three OutLodatStruct entries of 112 characters each by their widths. Together with the
        /// other fields and the 14-character filler, the widths in this record add up to 500
        /// characters.
        /// </summary>
        private readonly CobolStructList<OutLodatStruct> _outLodat = new CobolStructList<OutLodatStruct>(3);

        #endregion

        #region Attributes

        public int FeldAnzahl => _feldAnzahl;

        #endregion

        #region Methods

        /// <summary>
        /// This yielded sequence is what the base class receives, and it differs from the
        /// alphabetical declaration order above.
        /// </summary>
        protected override IEnumerable<CobolElementBase> GetChildren()
        {
            yield return _dateiArt;
            yield return _isamName;
            yield return _feldAnzahl;
            yield return _dateiGroesse;
            yield return _dateiGroesseSql;
            yield return _dateischluessel;
            yield return _bez1;
            yield return _bez2;
            yield return _outLodat;
            yield return _filler1;
        }

        /// <summary>
        /// The PicX and Pic9 fields are assigned through their conversions to string and int, so
        /// every call reads the current field contents.
        /// </summary>
        public SbtTableMetaData GetTableMetadata()
        {
            return new SbtTableMetaData
            {
                FileType = GetFileType(),
                TableName = _isamName,
                FeldAnzahl = _feldAnzahl,
                Dateigroesse = _dateiGroesse,
                DateigroesseSql = _dateiGroesseSql,
                RebuildFileKeys = _dateischluessel,
                Bezeichnung1 = _bez1,
                Bezeichnung2 = _bez2
            };
        }

        /// <summary>
        /// Maps the code F, G, E or H to a file type. Any other value, including a blank, throws
        /// NotSupportedException, which also aborts GetTableMetadata.
        /// </summary>
        private SbtFileTypes GetFileType()
        {
            var result = (string)_dateiArt;

            switch (result)
            {
                case "F":
                    return SbtFileTypes.CompanyIndiviudal;
                case "G":
                    return SbtFileTypes.General;
                case "E":
                    return SbtFileTypes.Both;
                case "H":
                    return SbtFileTypes.IndividualInGeneralDir;
                default:
                    throw new NotSupportedException($"Dateiart {result} nicht unterstützt.");
            }
        }

        #endregion
    }
}
