/*
 * Builds the protobuf file descriptor for company.proto once and exposes it through the Descriptor
 * property. The static constructor decodes an embedded serialized descriptor and resolves it
 * against two other descriptors: the wrappers well-known types and the CustomTypes file. It then
 * binds the result to this namespace's CLR types: three enums and eleven message classes, from
 * CompanyMasterData and CompanyMasterDataList down to the address, cost item, health insurance,
 * contact person and service provider types. No method has to be called first. The first access to
 * any static member of this class runs the whole build, and later accesses reuse the same
 * descriptor object.
 */
using CustomTypes;
using Google.Protobuf.Reflection;
using pbr = Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn {

  /// <summary>Holder for reflection information generated from company.proto</summary>
  public static class CompanyReflection {

    #region Descriptor
    /// <summary>File descriptor for company.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor. The runtime finishes that constructor
      // before any static member is used, so callers never see the field unassigned. If building
      // the descriptor throws, this and every later access to the class raises
      // TypeInitializationException, which wraps the original error.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and read only through Descriptor. It holds the
    /// single descriptor instance shared by every caller in the application domain, so reflection
    /// lookups made at different times return the same object.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor exactly once, before the first use of any static member,
    /// and makes concurrent first accesses wait for it, so no explicit locking is needed. Reading
    /// WrappersReflection.Descriptor and CustomTypesReflection.Descriptor in the call below runs
    /// their own static initialisation first. This means the dependency descriptors already exist
    /// when this file's descriptor is linked to them.
    /// </summary>
    static CompanyReflection() {
      // The serialized descriptor is stored as Base64 text split across many string literals.
      // string.Concat joins the pieces in the order written, and FromBase64String turns the joined
      // text back into bytes. The pieces must stay complete and in sequence. A dropped, edited or
      // reordered chunk either makes FromBase64String throw FormatException or yields bytes that
      // fail to parse as a descriptor in the next step. Either failure stops the static
      // constructor and makes the class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1jb21wYW55LnByb3RvGh5nb29nbGUvcHJvdG9idWYvd3JhcHBlcnMucHJv",
            "dG8aEmN1c3RvbV90eXBlcy5wcm90byKACgoRQ29tcGFueU1hc3RlckRhdGES",
            "IAoRdW5pcXVlX2lkZW50aWZpZXIYASABKAsyBS5VVUlEEjYKEG9wZXJhdGlv",
            "bl9udW1iZXIYAiABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUS",
            "KgoEbmFtZRgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIs",
            "CgZuYW1lXzIYBCABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUS",
            "LAoGbmFtZV8zGAUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVl",
            "EhoKBnBlcmlvZBgGIAEoCzIKLlllYXJNb250aBIxChR3YWdlX3RheF9wZXJp",
            "b2RpY2l0eRgHIAEoDjITLldhZ2VUYXhQZXJpb2RpY2l0eRIkCg1mZWRlcmFs",
            "X3N0YXRlGAggASgOMg0uRmVkZXJhbFN0YXRlEhkKB2FkZHJlc3MYCSABKAsy",
            "CC5BZGRyZXNzEjwKGnNpY2tfbm90ZV9vcGVyYXRpbmdfcGVyaW9kGAogASgO",
            "MhguU2lja05vdGVPcGVyYXRpbmdQZXJpb2QSNgoQY291bnRyeV9pc29fY29k",
            "ZRgLIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIuChJvcmln",
            "aW5fYXBwbGljYXRpb24YDCABKA4yEi5PcmlnaW5BcHBsaWNhdGlvbhIoCg9i",
            "dXNpbmVzc19zZWN0b3IYDSABKA4yDy5CdXNpbmVzc1NlY3RvchI6ChR0YXhf",
            "YXV0aG9yaXR5X251bWJlchgUIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJp",
            "bmdWYWx1ZRI9Chdjb21wYW55X2xlZ2FsX2Zvcm1fa2V5MRgVIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI9Chdjb21wYW55X2xlZ2FsX2Zv",
            "cm1fa2V5MhgWIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI3",
            "ChdhZGRpdGlvbmFsX2FkZHJlc3NfZGF0YRgXIAEoCzIWLkFkZGl0aW9uYWxB",
            "ZGRyZXNzRGF0YRImCg5jb250YWN0X3BlcnNvbhgYIAEoCzIOLkNvbnRhY3RQ",
            "ZXJzb24SKgoQc2VydmljZV9wcm92aWRlchgZIAEoCzIQLlNlcnZpY2VQcm92",
            "aWRlchJJCiNvcGVyYXRpb25fbnVtYmVyX3BheXJvbGxfcHJvY2Vzc2luZxga",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRJECh5vcGVyYXRp",
            "b25fbnVtYmVyX3BlbnNpb25fYWRtaW4YGyABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuU3RyaW5nVmFsdWUSHgoPdGVjaG5pY2FsX2VudHJ5GBwgASgLMgUuRGF0",
            "ZRIeCg90ZWNobmljYWxfbGVhdmUYHSABKAsyBS5EYXRlEi8KE2NvbW11bmlj",
            "YXRpb25faXRlbXMYZCADKAsyEi5Db21tdW5pY2F0aW9uSXRlbRImCg5lc3Rh",
            "Ymxpc2htZW50cxhuIAMoCzIOLkVzdGFibGlzaG1lbnQSOAoYYWN0aXZlX2hl",
            "YWx0aF9pbnN1cmFuY2VzGHggAygLMhYuQWN0aXZlSGVhbHRoSW5zdXJhbmNl",
            "InoKFUNvbXBhbnlNYXN0ZXJEYXRhTGlzdBIgChF1bmlxdWVfaWRlbnRpZmll",
            "chgBIAEoCzIFLlVVSUQSIQoFaXRlbXMYAiADKAsyEi5Db21wYW55TWFzdGVy",
            "RGF0YRIcCgljb3N0SXRlbXMYAyADKAsyCS5Db3N0SXRlbSKYAwoNRXN0YWJs",
            "aXNobWVudBIgChF1bmlxdWVfaWRlbnRpZmllchgBIAEoCzIFLlVVSUQSNgoQ",
            "b3BlcmF0aW9uX251bWJlchgCIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJp",
            "bmdWYWx1ZRIqCgRuYW1lGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmlu",
            "Z1ZhbHVlEiwKBm5hbWVfMhgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJp",
            "bmdWYWx1ZRIsCgZuYW1lXzMYBSABKAsyHC5nb29nbGUucHJvdG9idWYuU3Ry",
            "aW5nVmFsdWUSGAoJdmFsaWRGcm9tGAYgASgLMgUuRGF0ZRIWCgd2YWxpZFRv",
            "GAcgASgLMgUuRGF0ZRIZCgdhZGRyZXNzGAogASgLMgguQWRkcmVzcxIkCg1m",
            "ZWRlcmFsX3N0YXRlGAsgASgOMg0uRmVkZXJhbFN0YXRlEjIKDGV4dGVybmFs",
            "X2tleRgMIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZSLQAQoV",
            "QWRkaXRpb25hbEFkZHJlc3NEYXRhEiYKDnBvc3RhbF9hZGRyZXNzGAEgASgL",
            "Mg4uUG9zdGFsQWRkcmVzcxIvChNwb3N0X29mZmljZV9hZGRyZXNzGAIgASgL",
            "MhIuUG9zdE9mZmljZUFkZHJlc3MSNQoWbGFyZ2VfcmVjZWl2ZXJfYWRkcmVz",
            "cxgDIAEoCzIVLkxhcmdlUmVjZWl2ZXJBZGRyZXNzEicKD2FkZHJlc3Nfb3B0",
            "aW9ucxgEIAEoDjIOLkFkcmVzc09wdGlvbnMixgMKDVBvc3RhbEFkZHJlc3MS",
            "KgoEbmFtZRgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIr",
            "CgVuYW1lMhgCIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIr",
            "CgVuYW1lMxgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIs",
            "CgZzdHJlZXQYBCABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUS",
            "MgoMaG91c2VfbnVtYmVyGAUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmlu",
            "Z1ZhbHVlEjEKC3Bvc3RhbF9jb2RlGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlEioKBGNpdHkYByABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "U3RyaW5nVmFsdWUSNgoQY291bnRyeV9pc29fY29kZRgIIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI2ChZjb3VudHJ5X25hdGlvbmFsaXR5",
            "X2lkGAkgASgLMhYuTmF0aW9uYWxpdHlJZGVudGlmaWVyIpYDChFQb3N0T2Zm",
            "aWNlQWRkcmVzcxIqCgRuYW1lGAEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0",
            "cmluZ1ZhbHVlEisKBW5hbWUyGAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0",
            "cmluZ1ZhbHVlEisKBW5hbWUzGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0",
            "cmluZ1ZhbHVlEiwKBk51bWJlchgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRIxCgtwb3N0YWxfY29kZRgGIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIqCgRjaXR5GAcgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlN0cmluZ1ZhbHVlEjYKEGNvdW50cnlfaXNvX2NvZGUYCCABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSNgoWY291bnRyeV9uYXRpb25h",
            "bGl0eV9pZBgJIAEoCzIWLk5hdGlvbmFsaXR5SWRlbnRpZmllciLrAgoUTGFy",
            "Z2VSZWNlaXZlckFkZHJlc3MSKgoEbmFtZRgBIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIrCgVuYW1lMhgCIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIrCgVuYW1lMxgDIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIxCgtwb3N0YWxfY29kZRgGIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIqCgRjaXR5GAcgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlN0cmluZ1ZhbHVlEjYKEGNvdW50cnlfaXNvX2NvZGUYCCAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSNgoWY291bnRyeV9u",
            "YXRpb25hbGl0eV9pZBgJIAEoCzIWLk5hdGlvbmFsaXR5SWRlbnRpZmllciLI",
            "AQoIQ29zdEl0ZW0SLAoGbnVtYmVyGAEgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlEioKBG5hbWUYAiABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "U3RyaW5nVmFsdWUSMQoLZGVzY3JpcHRpb24YAyABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuU3RyaW5nVmFsdWUSLwoLY29zdF9jZW50ZXIYBCABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuQm9vbFZhbHVlIpYBChVBY3RpdmVIZWFsdGhJbnN1cmFu",
            "Y2USOwoVbWFpbl9vcGVyYXRpb25fbnVtYmVyGAEgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlN0cmluZ1ZhbHVlEkAKGm9wZXJhdGlvbl9udW1iZXJfaW5zdXJh",
            "bmNlGAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlIv4BCg1D",
            "b250YWN0UGVyc29uEjAKCnNhbHV0YXRpb24YASABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuU3RyaW5nVmFsdWUSMAoKZmlyc3RfbmFtZRgCIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIvCglsYXN0X05hbWUYAyABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSKwoFcGhvbmUYBCABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSKwoFZW1haWwYBSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUi7gIKD1NlcnZpY2VQcm92aWRl",
            "chI7ChVuYW1lX3NlcnZpY2VfcHJvdmlkZXIYASABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuU3RyaW5nVmFsdWUSLAoGc3RyZWV0GAIgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlN0cmluZ1ZhbHVlEjIKDGhvdXNlX251bWJlchgDIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI1Cg9wb3N0X29mZmljZV9ib3gY",
            "BCABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSMQoLcG9zdGFs",
            "X2NvZGUYBSABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSKgoE",
            "Y2l0eRgGIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRImCg5j",
            "b250YWN0X3BlcnNvbhgHIAEoCzIOLkNvbnRhY3RQZXJzb24qbAoSV2FnZVRh",
            "eFBlcmlvZGljaXR5Eg8KC1dUUF9OT1RfU0VUEAASDwoLV1RQX01PTlRITFkQ",
            "ARIRCg1XVFBfUVVBUlRFUkxZEAISDgoKV1RQX1lFQVJMWRADEhEKDVdUUF9E",
            "RVZJQVRJTkcQBCo/ChFPcmlnaW5BcHBsaWNhdGlvbhIOCgpPQV9OT1RfU0VU",
            "EAASDgoKT0FfQURESVNPThABEgoKBk9BX1NCUxACKsECCg5CdXNpbmVzc1Nl",
            "Y3RvchILCgdCU19OT05FEAASEwoPQlNfQ09OU1RSVUNUSU9OEAESGwoXQlNf",
            "Q0FURVJJTkdfSE9TUElUQUxJVFkQAhIlCiFCU19DT01NRVJDSUFMX1BBU1NF",
            "TkdFUl9UUkFOU1BPUlQQAxIlCiFCU19UUkFOU1BPUlRfQUdFTkNZX0FORF9M",
            "T0dJU1RJQ1MQBBIRCg1CU19GQUlSR1JPVU5EEAUSDwoLQlNfRk9SRVNUUlkQ",
            "BhIYChRCU19CVUlMRElOR19DTEVBTklORxAHEh8KG0JTX0NPTlNUUlVDVElP",
            "Tl9FWEhJQklUSU9OUxAIEgsKB0JTX01FQVQQCRIcChhCU19QUk9TVElUVVRJ",
            "T05fSU5EVVNUUlkQChIYChRCU19TRUNVUklUWV9JTkRVU1RSWRALQiWqAiJT",
            "QlMuT25lQ2xpY2suSHlicmlkTG9obi5IeWJyaWRMb2huYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and resolves the file's type references against the two
      // dependency descriptors passed in the array. It then attaches CLR types through the outer
      // GeneratedClrTypeInfo. That object's first argument lists the three top-level enum types,
      // the null means no file-level extensions, and the array holds one entry per message type.
      // Google.Protobuf pairs these entries with the descriptor's messages by position, so their
      // order must follow the message order in the serialized data.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::CustomTypes.CustomTypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.WageTaxPeriodicity), typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.OriginApplication), typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.BusinessSector), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.CompanyMasterData), global::DALTETEC.OneClick.HybridLohn.HybridLohn.CompanyMasterData.Parser, new[]{ "UniqueIdentifier", "OperationNumber", "Name", "Name2", "Name3", "Period", "WageTaxPeriodicity", "FederalState", "Address", "SickNoteOperatingPeriod", "CountryIsoCode", "OriginApplication", "BusinessSector", "TaxAuthorityNumber", "CompanyLegalFormKey1", "CompanyLegalFormKey2", "AdditionalAddressData", "ContactPerson", "ServiceProvider", "OperationNumberPayrollProcessing", "OperationNumberPensionAdmin", "TechnicalEntry", "TechnicalLeave", "CommunicationItems", "Establishments", "ActiveHealthInsurances" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.CompanyMasterDataList), global::DALTETEC.OneClick.HybridLohn.HybridLohn.CompanyMasterDataList.Parser, new[]{ "UniqueIdentifier", "Items", "CostItems" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.Establishment), global::DALTETEC.OneClick.HybridLohn.HybridLohn.Establishment.Parser, new[]{ "UniqueIdentifier", "OperationNumber", "Name", "Name2", "Name3", "ValidFrom", "ValidTo", "Address", "FederalState", "ExternalKey" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.AdditionalAddressData), global::DALTETEC.OneClick.HybridLohn.HybridLohn.AdditionalAddressData.Parser, new[]{ "PostalAddress", "PostOfficeAddress", "LargeReceiverAddress", "AddressOptions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.PostalAddress), global::DALTETEC.OneClick.HybridLohn.HybridLohn.PostalAddress.Parser, new[]{ "Name", "Name2", "Name3", "Street", "HouseNumber", "PostalCode", "City", "CountryIsoCode", "CountryNationalityId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.PostOfficeAddress), global::DALTETEC.OneClick.HybridLohn.HybridLohn.PostOfficeAddress.Parser, new[]{ "Name", "Name2", "Name3", "Number", "PostalCode", "City", "CountryIsoCode", "CountryNationalityId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.LargeReceiverAddress), global::DALTETEC.OneClick.HybridLohn.HybridLohn.LargeReceiverAddress.Parser, new[]{ "Name", "Name2", "Name3", "PostalCode", "City", "CountryIsoCode", "CountryNationalityId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.CostItem), global::DALTETEC.OneClick.HybridLohn.HybridLohn.CostItem.Parser, new[]{ "Number", "Name", "Description", "CostCenter" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.ActiveHealthInsurance), global::DALTETEC.OneClick.HybridLohn.HybridLohn.ActiveHealthInsurance.Parser, new[]{ "MainOperationNumber", "OperationNumberInsurance" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.ContactPerson), global::DALTETEC.OneClick.HybridLohn.HybridLohn.ContactPerson.Parser, new[]{ "Salutation", "FirstName", "LastName", "Phone", "Email" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DALTETEC.OneClick.HybridLohn.HybridLohn.ServiceProvider), global::DALTETEC.OneClick.HybridLohn.HybridLohn.ServiceProvider.Parser, new[]{ "NameServiceProvider", "Street", "HouseNumber", "PostOfficeBox", "PostalCode", "City", "ContactPerson" }, null, null, null, null)
          }));
    }
    #endregion

  }
}
