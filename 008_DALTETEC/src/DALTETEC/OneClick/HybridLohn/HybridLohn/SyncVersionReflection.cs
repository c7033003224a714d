/*
 * Builds the file descriptor for sync_version.proto once, in the static constructor, from an
 * embedded serialized descriptor. It links that descriptor to the well-known wrappers descriptor
 * and the CustomTypesReflection descriptor it depends on. It also registers SyncVersion with its
 * parser and the CLR property names of its two fields, which lets SyncVersion.Descriptor return
 * MessageTypes[0].
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DALTETEC.OneClick.HybridLohn.HybridLohn {

  /// <summary>Holder for reflection information generated from sync_version.proto</summary>
  public static class SyncVersionReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only by the static constructor, so it is never null once the class is initialised.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SyncVersionReflection() {
      // The serialized descriptor is stored as Base64 split across string pieces; they are joined
      // and then decoded into bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJzeW5jX3ZlcnNpb24ucHJvdG8aHmdvb2dsZS9wcm90b2J1Zi93cmFwcGVy",
            "cy5wcm90bxoSY3VzdG9tX3R5cGVzLnByb3RvInQKC1N5bmNWZXJzaW9uEjUK",
            "D3JlbGVhc2VfdmVyc2lvbhgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJp",
            "bmdWYWx1ZRIuChJvcmlnaW5fYXBwbGljYXRpb24YAiABKA4yEi5PcmlnaW5B",
            "cHBsaWNhdGlvbkIlqgIiU0JTLk9uZUNsaWNrLkh5YnJpZExvaG4uSHlicmlk",
            "TG9obmIGcHJvdG8z"));
      // Dependency descriptors are passed in the order the serialized descriptor imports them. The
      // property names "ReleaseVersion" and "OriginApplication" must follow the message's field
      // order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::DALTETEC.OneClick.HybridLohn.HybridLohn.CustomTypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.SyncVersion), global::DALTETEC.OneClick.HybridLohn.HybridLohn.SyncVersion.Parser, new[]{ "ReleaseVersion", "OriginApplication" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
