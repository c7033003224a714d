/*
 * Builds and exposes the protobuf file descriptor for frame.proto, which describes the Frame and
 * FramesUpdate messages. A static constructor decodes the embedded serialized descriptor and links
 * it to three dependency descriptors. As a result, Descriptor returns a built object from its
 * first read onward.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace eldetec.cpm.api.proto3 {

  /// <summary>Holder for reflection information generated from frame.proto</summary>
  public static class FrameReflection {

    #region Descriptor
    /// <summary>File descriptor for frame.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below, which runs before any member of the class is
    /// first used.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FrameReflection() {
      // The serialized descriptor is stored as Base64 split across string literals and is decoded
      // once, when the class is first touched.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtmcmFtZS5wcm90bxIXd2suY3BtLmFwaS5wcm90bzMuZnJhbWUaDWZyYW1l",
            "ZGUucHJvdG8aDWZyYW1lbmwucHJvdG8aEWN1c3RvbXR5cGVzLnByb3RvIqkC",
            "CgVGcmFtZRIvCgJpZBgBIAEoCzIjLndrLmNwbS5hcGkucHJvdG8zLmN1c3Rv",
            "bXR5cGVzLlVVSUQSNwoFc3RhcnQYAiABKAsyKC53ay5jcG0uYXBpLnByb3Rv",
            "My5jdXN0b210eXBlcy5Mb2NhbERhdGUSNQoDZW5kGAMgASgLMigud2suY3Bt",
            "LmFwaS5wcm90bzMuY3VzdG9tdHlwZXMuTG9jYWxEYXRlEjYKCGZyYW1lX2Rl",
            "GAQgASgLMiIud2suY3BtLmFwaS5wcm90bzMuZnJhbWVEZS5GcmFtZURlSAAS",
            "NgoIZnJhbWVfbmwYBSABKAsyIi53ay5jcG0uYXBpLnByb3RvMy5mcmFtZW5s",
            "LkZyYW1lTmxIAEIPCg1mcmFtZV9jb3VudHJ5IpEBCgxGcmFtZXNVcGRhdGUS",
            "PQoQZnJhbWVzX3RvX2RlbGV0ZRgBIAMoCzIjLndrLmNwbS5hcGkucHJvdG8z",
            "LmN1c3RvbXR5cGVzLlVVSUQSQgoaZnJhbWVzX3RvX2NyZWF0ZV9vcl91cGRh",
            "dGUYAiADKAsyHi53ay5jcG0uYXBpLnByb3RvMy5mcmFtZS5GcmFtZUInChF3",
            "ay5jcG0uYXBpLnByb3RvM6oCEXdrLmNwbS5hcGkucHJvdG8zYgZwcm90bzM="));
      // The dependency descriptors must be passed so this file's type references can be resolved.
      // Reading their Descriptor properties runs their static constructors first. The type info
      // binds each message to its CLR class, parser and property names, and names Frame's single
      // oneof, FrameCountry.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::eldetec.cpm.api.proto3.frameDe.FramedeReflection.Descriptor, global::eldetec.cpm.api.proto3.frameNl.FramenlReflection.Descriptor, global::eldetec.cpm.api.proto3.CustomtypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.Frame), global::eldetec.cpm.api.proto3.Frame.Parser, new[]{ "Id", "Start", "End", "FrameDe", "FrameNl" }, new[]{ "FrameCountry" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.FramesUpdate), global::eldetec.cpm.api.proto3.FramesUpdate.Parser, new[]{ "FramesToDelete", "FramesToCreateOrUpdate" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
