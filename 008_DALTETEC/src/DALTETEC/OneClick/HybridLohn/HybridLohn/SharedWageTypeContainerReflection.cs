#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn {

  /// <summary>Holder for reflection information of the shared wage type container messages</summary>
  public static class SharedWageTypeContainerReflection {

    #region Descriptor
    /// <summary>File descriptor of the shared wage type container messages</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor. The runtime runs that constructor before
      // the first access, so callers always receive the built descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used. If it throws, for example on text that is not
    /// valid Base64, this access and every later access to the class fail with
    /// TypeInitializationException.
    /// </summary>
    static SharedWageTypeContainerReflection() {
      // The string fragments are joined and decoded into the serialized descriptor bytes.
      // Convert.FromBase64String throws FormatException if the joined text is not valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBzaGFyZWRfd2FnZV90eXBlX2NvbnRhaW5lci5wcm90bxoeZ29vZ2xlL3By",
            "b3RvYnVmL3dyYXBwZXJzLnByb3RvGhJjdXN0b21fdHlwZXMucHJvdG8inAEK",
            "F1NoYXJlZFdhZ2VUeXBlQ29udGFpbmVyEkQKH3NoYXJlZF93YWdlX3R5cGVf",
            "cGxhbl9jb250cmF0Y3MYASADKAsyGy5TaGFyZWRXYWdlVHlwZVBsYW5Db250",
            "cmFjdBI7ChpzaGFyZWRfd2FnZV90eXBlX2NvbnRyYXRjcxgCIAMoCzIXLlNo",
            "YXJlZFdhZ2VUeXBlQ29udHJhY3QiwgMKFlNoYXJlZFdhZ2VUeXBlQ29udHJh",
            "Y3QSLAoGbnVtbWVyGAEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1Zh",
            "bHVlEioKBG5hbWUYAiABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFs",
            "dWUSQgocZXJmYXNzdW5nc3NjaGx1ZXNzZWxfYW5sZWdlbhgFIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI0Cg5hZW5kZXJ1bmdzemVpdBgG",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIrCgVhbGlhcxgH",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIrCgVpbmRleBgI",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIrCgdpbmFrdGl2",
            "GAkgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRIqCgZ1cmxhdWIY",
            "CiABKAsyGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlEiEKEnN0YWZmX2Fu",
            "ZF90aW1lc19pZBgLIAEoCzIFLlVVSUQi5wEKGlNoYXJlZFdhZ2VUeXBlUGxh",
            "bkNvbnRyYWN0EiwKBm51bW1lchgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRIqCgRuYW1lGAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0",
            "cmluZ1ZhbHVlEjQKDnZvcmdhYmV2ZXJzaW9uGAMgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlN0cmluZ1ZhbHVlEjkKE2FlbmRlcnVuZ3N6ZWl0cHVua3QYBCAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWVCJaoCIlNCUy5PbmVD",
            "bGljay5IeWJyaWRMb2huLkh5YnJpZExvaG5iBnByb3RvMw=="));
      // Reading the two dependency Descriptor properties here makes sure those descriptors are
      // initialized first. The three GeneratedClrTypeInfo entries and their property-name arrays
      // are matched by position to the messages and fields in the descriptor, so their order
      // matters.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::DALTETEC.OneClick.HybridLohn.HybridLohn.CustomTypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.SharedWageTypeContainer), global::DALTETEC.OneClick.HybridLohn.HybridLohn.SharedWageTypeContainer.Parser, new[]{ "SharedWageTypePlanContratcs", "SharedWageTypeContratcs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.SharedWageTypeContract), global::DALTETEC.OneClick.HybridLohn.HybridLohn.SharedWageTypeContract.Parser, new[]{ "Nummer", "Name", "ErfassungsschluesselAnlegen", "Aenderungszeit", "Alias", "Index", "Inaktiv", "Urlaub", "StaffAndTimesId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.SharedWageTypePlanContract), global::DALTETEC.OneClick.HybridLohn.HybridLohn.SharedWageTypePlanContract.Parser, new[]{ "Nummer", "Name", "Vorgabeversion", "Aenderungszeitpunkt" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
