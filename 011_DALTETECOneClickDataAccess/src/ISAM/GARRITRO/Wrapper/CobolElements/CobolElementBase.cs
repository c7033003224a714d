/*
 * Base for elements that view a slice of a shared byte buffer. Initialize binds the buffer and
 * offset once, and subclasses lay out nested elements in InternalOnInitialized.
 */
using System;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
  public abstract class CobolElementBase : IRawBytes
  {
    private bool _isInitialized;

    internal CobolElementBase()
    {
    }

    public abstract int ByteCount { get; }

    public int Offset { get; private set; }
    public byte[] RawBytes { get; private set; }

    internal void Initialize(byte[] rawBytes, int offset)
    {
      if (_isInitialized) throw new InvalidOperationException("Bereits initialisiert");
      if (rawBytes == null) throw new ArgumentNullException("rawBytes");

      RawBytes = rawBytes;
      Offset = offset;

      // The hook runs before the flag is set, so if it throws, the element stays uninitialized and
      // Initialize can be called again.
      this.InternalOnInitialized(rawBytes, offset);
      _isInitialized = true;
    }

    internal virtual void InternalOnInitialized(byte[] rawBytes, int offset) { }
  }
}
