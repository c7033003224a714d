/*
 * Builds the protobuf file descriptor from an embedded Base64 blob inside a static constructor and
 * exposes it through a read-only property. The descriptor depends on the custom-types descriptor
 * and registers two message types, Addresses and Address, together with the CLR property names the
 * runtime maps their fields onto.
 */
using System;
using System.Linq;
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3 {
  /// <summary>Holder for reflection information generated from address.proto</summary>
  public static class AddressReflection {

    #region Descriptor
    /// <summary>File descriptor for address.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this constructor once, before the first access to Descriptor, so the getter returns
    /// the built descriptor.
    /// </summary>
    static AddressReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1hZGRyZXNzLnByb3RvEhl3ay5jcG0uYXBpLnByb3RvMy5hZGRyZXNzGhFj",
            "dXN0b210eXBlcy5wcm90byJCCglBZGRyZXNzZXMSNQoJYWRkcmVzc2VzGAEg",
            "AygLMiIud2suY3BtLmFwaS5wcm90bzMuYWRkcmVzcy5BZGRyZXNzIooCCgdB",
            "ZGRyZXNzEi8KAmlkGAEgASgLMiMud2suY3BtLmFwaS5wcm90bzMuY3VzdG9t",
            "dHlwZXMuVVVJRBIwCgN0YWcYAiABKAsyIy53ay5jcG0uYXBpLnByb3RvMy5j",
            "dXN0b210eXBlcy5VVUlEEhYKDmFkZHJlc3NfbGluZV8xGAMgASgJEhYKDmFk",
            "ZHJlc3NfbGluZV8yGAQgASgJEhYKDmFkZHJlc3NfbGluZV8zGAUgASgJEhMK",
            "C3Bvc3RhbF9jb2RlGAYgASgJEgwKBGNpdHkYByABKAkSDwoHY291bnRyeRgI",
            "IAEoCRINCgVzdGF0ZRgJIAEoCRIRCglhdHRlbnRpb24YCiABKAlCJwoRd2su",
            "Y3BtLmFwaS5wcm90bzOqAhF3ay5jcG0uYXBpLnByb3RvM2IGcHJvdG8z"));
      // The dependency array must list the descriptor of every imported file, and reading
      // CustomtypesReflection.Descriptor here initializes that class first. The property-name
      // arrays follow each message's field order: one name for Addresses and ten for Address.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::eldetec.cpm.api.proto3.CustomtypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.Addresses), global::eldetec.cpm.api.proto3.Addresses.Parser, new[]{ "Addresses_" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.Address), global::eldetec.cpm.api.proto3.Address.Parser, new[]{ "Id", "Tag", "AddressLine1", "AddressLine2", "AddressLine3", "PostalCode", "City", "Country", "State", "Attention" }, null, null, null, null)
          }));
    }
    #endregion

  }
}
