/*
 * Fixed-length array of identical structs. Count instances are created up front and their sizes
 * are summed. On initialization, each instance is placed right after the previous one.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
  public sealed class CobolStructList<T> : CobolElementBase, IEnumerable<T>
    where T : CobolStruct, new()
  {
    private readonly ReadOnlyCollection<T> _children;

    /// <summary>
    /// A count of zero or less creates no entries and a ByteCount of 0.
    /// </summary>
    public CobolStructList(int count)
    {
      var children = new List<T>();

      for (int i = 0; i < count; i++)
        children.Add(new T());

      _children = new ReadOnlyCollection<T>(children);
      var byteCount = _children.Sum(child => child.ByteCount);
      ByteCount = byteCount;
    }

    public override int ByteCount { get; }

    public IEnumerator<T> GetEnumerator()
    {
      return _children.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _children.GetEnumerator();
    }

    /// <summary>
    /// For count 3 of a 5-byte struct at offset 20, the entries start at 20, 25 and 30.
    /// </summary>
    internal override void InternalOnInitialized(byte[] rawBytes, int offset)
    {
      var currentOffset = offset;
      foreach (var child in _children)
      {
        child.Initialize(rawBytes, currentOffset);
        currentOffset += child.ByteCount;
      }
    }
  }
}
