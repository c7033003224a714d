/*
 * Composite element whose size is the sum of its children's sizes, and which places each child
 * directly after the previous one in the shared buffer.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
  public abstract class CobolStruct : CobolElementBase
  {
    protected abstract IEnumerable<CobolElementBase> GetChildren();

    /// <summary>
    /// GetChildren runs from this base constructor, before the derived constructor body, so
    /// children must come from field or property initializers. A null sequence gives an empty
    /// struct.
    /// </summary>
    protected CobolStruct()
    {
      var children = this.GetChildren() ?? Enumerable.Empty<CobolElementBase>();
      this.Children = new ReadOnlyCollection<CobolElementBase>(children.ToList());
      ByteCount = GetByteCount(Children);
    }

    protected ReadOnlyCollection<CobolElementBase> Children { get; }

    public sealed override int ByteCount { get; }

    private int GetByteCount(IEnumerable<CobolElementBase> elements)
    {
      return elements.Sum(element => element.ByteCount);
    }

    /// <summary>
    /// Example: at offset 10 with children of 4 and 1 bytes, they start at 10 and 14.
    /// </summary>
    internal sealed override void InternalOnInitialized(byte[] rawBytes, int offset)
    {
      var currentOffset = offset;
      foreach (var child in this.Children)
      {
        child.Initialize(rawBytes, currentOffset);
        currentOffset += child.ByteCount;
      }
    }
  }
}
