/*
 * Lays out one fixed-width entry, held three times inside OutDateiStruct. It starts with a run of
 * one-character flags, followed by _isamName, _dateiNr, _schluesselAbweichung, the _schluesselVon
 * and _schluesselBis pair, two search strings and a 50-character description. The class has no
 * public members, so it only fixes the layout through GetChildren, and code here reads none of its
 * values.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    using System.Collections.Generic;

    using CobolElements;

    internal sealed class OutLodatStruct : CobolStruct
    {
        #region Fields

        /// <summary>
        /// At 50 characters this is the last element yielded and closes the entry without a
        /// trailing filler.
        /// </summary>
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

        /// <summary>
        /// Five-digit numeric fields, so _schluesselVon and _schluesselBis each hold 0 through
        /// 99999.
        /// </summary>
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

        #endregion

        #region Methods

        /// <summary>
        /// Every field except the final _dateibezeichnung is followed by its own one-character
        /// filler, so fifteen fillers interleave with sixteen data fields. The widths sum to 112
        /// characters: 16 for the eight flag and filler pairs and 96 for the rest.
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

        #endregion
    }
}
