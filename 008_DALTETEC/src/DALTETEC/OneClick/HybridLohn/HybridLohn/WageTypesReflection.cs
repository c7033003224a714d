/*
 * Exposes the protobuf file descriptor for wage_types.proto, built once when WageTypesReflection
 * is first used. The static constructor decodes a Base64 blob holding the serialized descriptor
 * and passes it to FileDescriptor.FromGeneratedCode. It also passes the descriptors this file
 * depends on and the CLR types that its enums and messages map to. Descriptor then returns that
 * cached object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DALTETEC.OneClick.HybridLohn.HybridLohn {

  /// <summary>Holder for reflection information generated from wage_types.proto</summary>
  public static partial class WageTypesReflection {
    #region Descriptor
    /// <summary>File descriptor for wage_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The field has already been set by the static constructor, which the runtime runs before
      // this getter is first reached.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor and only read afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, on first access to the class, so the Base64 decoding and
    /// descriptor building happen a single time.
    /// </summary>
    static WageTypesReflection() {
      // The concatenated pieces form one Base64 string; Convert.FromBase64String throws
      // FormatException if that text is not valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChB3YWdlX3R5cGVzLnByb3RvGhJjdXN0b21fdHlwZXMucHJvdG8aHmdvb2ds",
            "ZS9wcm90b2J1Zi93cmFwcGVycy5wcm90byIlCglXYWdlVHlwZXMSGAoFaXRl",
            "bXMYASADKAsyCS5XYWdlVHlwZSL/AwoIV2FnZVR5cGUSIAoRdW5pcXVlX2lk",
            "ZW50aWZpZXIYASABKAsyBS5VVUlEEiwKBm51bWJlchgCIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIqCgRuYW1lGAMgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlN0cmluZ1ZhbHVlEioKEHJlY29yZGluZ19mb3JtYXQYBCAB",
            "KA4yEC5SZWNvcmRpbmdGb3JtYXQSLgoScHJvZHVjdGl2aXR5X2luZGV4GAUg",
            "ASgOMhIuUHJvZHVjdGl2aXR5SW5kZXgSGAoJdmFsaWRGcm9tGAYgASgLMgUu",
            "RGF0ZRIsCghpbmFjdGl2ZRgHIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29s",
            "VmFsdWUSLQoHY29tbWVudBgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJp",
            "bmdWYWx1ZRI1ChFiYXNlX3dhZ2V0eXBlcGxhbhgJIAEoCzIaLmdvb2dsZS5w",
            "cm90b2J1Zi5Cb29sVmFsdWUSOQoTd2FnZXR5cGVwbGFuX251bWJlchgKIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIyCgxleHRlcm5hbF9r",
            "ZXkYCyABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUqjwEKD1Jl",
            "Y29yZGluZ0Zvcm1hdBIOCgpSRl9OT1RfU0VUEAASEwoPUkZfSE9VUlNfQU1P",
            "VU5UEAESEwoPUkZfTU9ORVlfQU1PVU5UEAISEgoOUkZfREFZU19BTU9VTlQQ",
            "AxIVChFSRl9EQVlTX0FORF9IT1VSUxAEEhcKE1JGX0hPVVJTX0FORF9BTU9V",
            "TlQQBSpFChFQcm9kdWN0aXZpdHlJbmRleBIOCgpQSV9OT1RfU0VUEAASDgoK",
            "UFJPRFVDVElWRRABEhAKDFVOUFJPRFVDVElWRRACQiWqAiJTQlMuT25lQ2xp",
            "Y2suSHlicmlkTG9obi5IeWJyaWRMb2huYgZwcm90bzM="));
      // The dependency array must contain the custom-types and wrapper-types descriptors, since
      // the wage type messages refer to them. The type info maps the enums RecordingFormat and
      // ProductivityIndex, the message WageTypes with its Items property, and WageType with eleven
      // properties whose order must match the field order in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::DALTETEC.OneClick.HybridLohn.HybridLohn.CustomTypesReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.RecordingFormat), typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.ProductivityIndex), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.WageTypes), global::DALTETEC.OneClick.HybridLohn.HybridLohn.WageTypes.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.WageType), global::DALTETEC.OneClick.HybridLohn.HybridLohn.WageType.Parser, new[]{ "UniqueIdentifier", "Number", "Name", "RecordingFormat", "ProductivityIndex", "ValidFrom", "Inactive", "Comment", "BaseWagetypeplan", "WagetypeplanNumber", "ExternalKey" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
