/*
 * Describes fixed-width COBOL records as CobolStruct subclasses, each listing its elements through
 * GetChildren, and the order yielded there differs from the field declaration order and is the
 * sequence that counts. OutDateiStruct holds a file's settings plus a nested list of
 * OutLodatStruct entries, and GetTableMetadata turns its fields into a GarritroTableMetaData,
 * mapping the one-character file type code through GetFileType. OutSatzFeldSperreStruct exposes a
 * single digit as a Sperrkennzeichen value.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    #region OUT.Struct

    internal sealed class OutDateiStruct : CobolStruct
    {
        /// <summary>
        /// Casts the five-digit numeric element to int each time it is read, giving the same number
        /// GetTableMetadata puts into FeldAnzahl.
        /// </summary>
        public int FeldAnzahl => (int)_feldAnzahl;


        /// <summary>
        /// The widths passed to the constructors of these elements add up to 164 outside the
        /// OutLodatStruct list: 1+4+5+5+5+30+50+50+14. Reordering these yields shifts every later
        /// element, so the order must follow the record layout.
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

        private readonly PicX _bez1 = new PicX(50);
        private readonly PicX _bez2 = new PicX(50);
        private readonly PicX _dateiArt = new PicX(1);
        private readonly Pic9 _dateiGroesse = new Pic9(5);
        private readonly Pic9 _dateiGroesseSql = new Pic9(5);
        private readonly PicX _dateischluessel = new PicX(30);
        private readonly Pic9 _feldAnzahl = new Pic9(5);
        private readonly PicX _filler1 = new PicX(14);
        private readonly PicX _isamName = new PicX(4);
        private readonly CobolStructList<OutLodatStruct> _outLodat = new CobolStructList<OutLodatStruct>(3);

        /// <summary>
        /// Reads each element at call time, so the result reflects the record's current contents.
        /// _outLodat and _filler1 are not carried over. GetFileType is called first in the
        /// initializer, and an unknown type code throws before any object is returned.
        /// </summary>
        public GarritroTableMetaData GetTableMetadata()
            => new GarritroTableMetaData
               {
                   FileType = GetFileType(),
                   TableName = (string)_isamName,
                   FeldAnzahl = (int)_feldAnzahl,
                   Dateigroesse = (int)_dateiGroesse,
                   DateigroesseSql = (int)_dateiGroesseSql,
                   RebuildFileKeys = (string)_dateischluessel,
                   Bezeichnung1 = (string)_bez1,
                   Bezeichnung2 = (string)_bez2
               };


        private GarritroFileTypes GetFileType()
        {
            // The string switch compares exactly and is case-sensitive. For example "G" gives
            // General and "H" gives IndividualInGeneralDir, while "g", a space or any other
            // character reaches the default branch and throws NotSupportedException with the code
            // in its message.
            switch ((string)_dateiArt)
            {
                case "F":
                    return GarritroFileTypes.CompanyIndiviudal;

                case "G":
                    return GarritroFileTypes.General;

                case "E":
                    return GarritroFileTypes.Both;

                case "H":
                    return GarritroFileTypes.IndividualInGeneralDir;

                default:
                    throw new NotSupportedException($"Dateiart {(string)_dateiArt} nicht unterstützt.");
            }
        }
    }


    internal sealed class OutLodatStruct : CobolStruct
    {
        /// <summary>
        /// Each one-character flag or key element is followed by a one-character filler. The widths
        /// given here add up to 112: 16 for the eight flag and filler pairs, 46 for the number, key
        /// and search elements with their fillers, and 50 for _dateibezeichnung.
        /// </summary>
        protected override IEnumerable<CobolElementBase> GetChildren()
        {
            yield return _useWinKonvert;
            yield return _filler1;
            yield return _useRebuild;
            yield return _filler2;
            yield return _useMandantenErstEinrichtung;
            yield return _filler3;
            yield return _useMandantenImUExport;
            yield return _filler4;
            yield return _firmenorganisiationKopierenUndLoeschen;
            yield return _filler5;
            yield return _externerDatenExport;
            yield return _filler6;
            yield return _useLohnportal;
            yield return _filler7;
            yield return _zielverzeichniss;
            yield return _filler8;
            yield return _isamName;
            yield return _filler9;
            yield return _dateiNr;
            yield return _filler10;
            yield return _schluesselAbweichung;
            yield return _filler11;
            yield return _schluesselVon;
            yield return _filler12;
            yield return _schluesselBis;
            yield return _filler13;
            yield return _suchzeichenfolgeFirma3Stellig;
            yield return _filler14;
            yield return _suchzeichenfolgeFirma4Stellig;
            yield return _filler15;
            yield return _dateibezeichnung;
        }


        private readonly PicX _dateibezeichnung = new PicX(50);
        private readonly Pic9 _dateiNr = new Pic9(5);
        private readonly PicX _externerDatenExport = new PicX(1);
        private readonly PicX _filler1 = new PicX(1);
        private readonly PicX _filler10 = new PicX(1);
        private readonly PicX _filler11 = new PicX(1);
        private readonly PicX _filler12 = new PicX(1);
        private readonly PicX _filler13 = new PicX(1);
        private readonly PicX _filler14 = new PicX(1);
        private readonly PicX _filler15 = new PicX(1);
        private readonly PicX _filler2 = new PicX(1);
        private readonly PicX _filler3 = new PicX(1);
        private readonly PicX _filler4 = new PicX(1);
        private readonly PicX _filler5 = new PicX(1);
        private readonly PicX _filler6 = new PicX(1);
        private readonly PicX _filler7 = new PicX(1);
        private readonly PicX _filler8 = new PicX(1);
        private readonly PicX _filler9 = new PicX(1);
        private readonly PicX _firmenorganisiationKopierenUndLoeschen = new PicX(1);
        private readonly PicX _isamName = new PicX(4);
        private readonly PicX _schluesselAbweichung = new PicX(4);
        private readonly Pic9 _schluesselBis = new Pic9(5);
        private readonly Pic9 _schluesselVon = new Pic9(5);
        private readonly PicX _suchzeichenfolgeFirma3Stellig = new PicX(8);
        private readonly PicX _suchzeichenfolgeFirma4Stellig = new PicX(8);
        private readonly PicX _useLohnportal = new PicX(1);
        private readonly PicX _useMandantenErstEinrichtung = new PicX(1);
        private readonly PicX _useMandantenImUExport = new PicX(1);
        private readonly PicX _useRebuild = new PicX(1);
        private readonly PicX _useWinKonvert = new PicX(1);
        private readonly PicX _zielverzeichniss = new PicX(1);
    }

    #endregion

    #region AENDER.Struct
    internal sealed class OutSatzFeldSperreStruct : CobolStruct
    {
        /// <summary>
        /// The digit is cast to int and then to the enum. Because a C# enum cast does not check for
        /// a defined member, any digit from 0 to 9 converts without error, even one that no
        /// Sperrkennzeichen member names.
        /// </summary>
        public Sperrkennzeichen Sperrkennzeichen => (Sperrkennzeichen)(int)_sperrKennzeichen;

        /// <summary>
        /// The lock digit comes first, followed by a one-character filler, so the sizes passed to
        /// the two constructors add up to 2.
        /// </summary>
        protected override IEnumerable<CobolElementBase> GetChildren()
        {
            yield return _sperrKennzeichen;
            yield return _filler1;
        }


        private readonly Pic9 _sperrKennzeichen = new Pic9(1);
        private readonly PicX _filler1          = new PicX(1);
    }
    #endregion
}
