/*
 * Reads a two-character record part whose first character is a single digit exposed as a
 * Sperrkennzeichen value; the second character is filler.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    using System.Collections.Generic;

    using Enums;

    using CobolElements;

    internal sealed class OutSatzFeldSperreStruct : CobolStruct
    {
        #region Fields

        private readonly PicX _filler1 = new PicX(1);

        private readonly Pic9 _sperrKennzeichen = new Pic9(1);

        #endregion

        #region Attributes

        /// <summary>
        /// The digit is cast straight to the enum, so any value from 0 to 9 passes without a check
        /// against the enum's defined members.
        /// </summary>
        public Sperrkennzeichen Sperrkennzeichen => (Sperrkennzeichen)(int)_sperrKennzeichen;

        #endregion

        #region Methods

        protected override IEnumerable<CobolElementBase> GetChildren()
        {
            yield return _sperrKennzeichen;
            yield return _filler1;
        }

        #endregion
    }
}
