/*
 * Call parameter made of a field number, file-level data and one output record struct, laid out in
 * that order in the buffer. The single OutSatzStructur is read repeatedly. GetFieldDef decodes
 * whatever it currently holds and advances its position counter, which ResetOutSatzStructur sets
 * back to zero.
 */
using System.Collections.Generic;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
  /// <summary>
  /// Representiert den SBT-AufrufParameter in technischer Direktheit aus dem Cobol-Source.
  /// </summary>
  internal sealed class SbtAufrufParameter : CobolManuallyDefinedParameter
  {
    private readonly Pic9 _aufrufFeldNr = new Pic9(6, false);
    private readonly OutDateiStruct _outDateiStruct = new OutDateiStruct();

    public int AufrufFeldNr
    {
      get { return _aufrufFeldNr; }
      // The setter goes through SetValue on the element, while the getter converts the element to
      // int.
      set { _aufrufFeldNr.SetValue(value); }
    }

    public OutSatzStruct OutSatzStructur { get; } = new OutSatzStruct();

    public int OutDateiFeldAnzahl
    {
      get { return _outDateiStruct.FeldAnzahl; }
    }

    public void ResetOutSatzStructur() => OutSatzStructur.Reset();

    public IsamFieldDefinition GetFieldDef() => OutSatzStructur.GetFieldDef();

    public SbtTableMetaData GetTableMetadata()
    {
      return _outDateiStruct.GetTableMetadata();
    }

    protected override IEnumerable<CobolElementBase> GetChildren()
    {
      yield return _aufrufFeldNr;
      yield return _outDateiStruct;
      yield return OutSatzStructur;
    }
  }
}
