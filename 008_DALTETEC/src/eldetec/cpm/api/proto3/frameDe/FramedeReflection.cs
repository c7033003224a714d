#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace eldetec.cpm.api.proto3.frameDe {

/// <summary>
/// Static holder with no instances whose only job is to own the file-level descriptor. Message and
/// enum descriptors for this schema are reached through it. Because FromGeneratedCode pairs classes
/// with messages by position, Descriptor.MessageTypes lists FrameDe, CalendarYear and FiscalYear in
/// the same order as the type records below.
/// </summary>
public static class FramedeReflection {

  #region Descriptor
  /// <summary>
  /// Assigned once, in the static constructor, and written nowhere else in this class. The runtime
  /// runs that constructor before any read of this field can happen, so readers never see it unset.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  /// <summary>
  /// The first read of this property, directly or through a message class, triggers the static
  /// constructor. The caller therefore always receives a fully built descriptor, or an exception if
  /// building it failed.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    // If the static constructor threw, every access here throws TypeInitializationException
    // wrapping the first error, and the class cannot be retried in the same process.
    get { return descriptor; }
  }
  
  /// <summary>
  /// Runs at most once, before the first use of any static member. The runtime makes concurrent
  /// first callers wait, so only one thread builds the descriptor. The bytes must be decoded before
  /// FromGeneratedCode is called, and the dependency descriptor must already exist, which the
  /// argument list below guarantees.
  /// </summary>
  static FramedeReflection() {
    // The base64 text is split into many literal chunks and joined with string.Concat before
    // decoding. Only the joined text has to be valid base64. If it is not,
    // Convert.FromBase64String throws FormatException and the class fails to initialize. The
    // decoded bytes are a serialized file descriptor that has to stay in step with the type
    // records passed below, so they must not be edited by hand.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
					"Cg1mcmFtZWRlLnByb3RvEhl3ay5jcG0uYXBpLnByb3RvMy5mcmFtZURlGhFj",
					"dXN0b210eXBlcy5wcm90byK2AQoHRnJhbWVEZRIdChVtaXNzaW5nX2luX29u",
					"X3ByZW1pc2UYASABKAgSQAoNY2FsZW5kYXJfeWVhchgEIAEoCzInLndrLmNw",
					"bS5hcGkucHJvdG8zLmZyYW1lRGUuQ2FsZW5kYXJZZWFySAASPAoLZmlzY2Fs",
					"X3llYXIYBSABKAsyJS53ay5jcG0uYXBpLnByb3RvMy5mcmFtZURlLkZpc2Nh",
					"bFllYXJIAEIMCgpmcmFtZV90eXBlIt0aCgxDYWxlbmRhclllYXISWAoUcGF5",
					"cm9sbF90YXhfc2V0dGluZ3MYBCABKAsyOi53ay5jcG0uYXBpLnByb3RvMy5m",
					"cmFtZURlLkNhbGVuZGFyWWVhci5QYXlyb2xsVGF4U2V0dGluZ3MSYgoZc29j",
					"aWFsX2luc3VyYW5jZV9zZXR0aW5ncxgFIAEoCzI/LndrLmNwbS5hcGkucHJv",
					"dG8zLmZyYW1lRGUuQ2FsZW5kYXJZZWFyLlNvY2lhbEluc3VyYW5jZVNldHRp",
					"bmdzEnEKIXJlY3VycmluZ190YXhfY29uc3VsdGluZ19zZXR0aW5ncxgGIAEo",
					"CzJGLndrLmNwbS5hcGkucHJvdG8zLmZyYW1lRGUuQ2FsZW5kYXJZZWFyLlJl",
					"Y3VycmluZ1RheENvbnN1bHRpbmdTZXR0aW5ncxJ7CiZyZWN1cnJpbmdfYnVz",
					"aW5lc3NfY29uc3VsdGluZ19zZXR0aW5ncxgHIAEoCzJLLndrLmNwbS5hcGku",
					"cHJvdG8zLmZyYW1lRGUuQ2FsZW5kYXJZZWFyLlJlY3VycmluZ0J1c2luZXNz",
					"Q29uc3VsdGluZ1NldHRpbmdzEkwKDmFfdmF0X3NldHRpbmdzGAggASgLMjQu",
					"d2suY3BtLmFwaS5wcm90bzMuZnJhbWVEZS5DYWxlbmRhclllYXIuQVZhdFNl",
					"dHRpbmdzEkgKC2ljcFNldHRpbmdzGAkgASgLMjMud2suY3BtLmFwaS5wcm90",
					"bzMuZnJhbWVEZS5DYWxlbmRhclllYXIuSWNwU2V0dGluZ3MSWAoUY29tcGFu",
					"eV90YXhfc2V0dGluZ3MYCiABKAsyOi53ay5jcG0uYXBpLnByb3RvMy5mcmFt",
					"ZURlLkNhbGVuZGFyWWVhci5Db21wYW55VGF4U2V0dGluZ3MSZQobcHJpdmF0",
					"ZV9pbmNvbWVfdGF4X3NldHRpbmdzGAsgASgLMkAud2suY3BtLmFwaS5wcm90",
					"bzMuZnJhbWVEZS5DYWxlbmRhclllYXIuUHJpdmF0ZUluY29tZVRheFNldHRp",
					"bmdzGtYDChJQYXlyb2xsVGF4U2V0dGluZ3MScQoXcGF5cm9sbF90YXhfcGVy",
					"aW9kX2xpc3QYASADKAsyUC53ay5jcG0uYXBpLnByb3RvMy5mcmFtZURlLkNh",
					"bGVuZGFyWWVhci5QYXlyb2xsVGF4U2V0dGluZ3MuUGF5cm9sbFRheFBlcmlv",
					"ZEVudHJ5EikKH2hhc19kZWxheWVkX3BheXJvbGxfdGF4X3NldHRpbmcYAiAB",
					"KAhIABqXAgoVUGF5cm9sbFRheFBlcmlvZEVudHJ5EjYKBGZyb20YASABKAsy",
					"KC53ay5jcG0uYXBpLnByb3RvMy5jdXN0b210eXBlcy5Mb2NhbERhdGUSfQoS",
					"cGF5cm9sbF90YXhfcGVyaW9kGAIgASgOMmEud2suY3BtLmFwaS5wcm90bzMu",
					"ZnJhbWVEZS5DYWxlbmRhclllYXIuUGF5cm9sbFRheFNldHRpbmdzLlBheXJv",
					"bGxUYXhQZXJpb2RFbnRyeS5QYXlyb2xsVGF4UGVyaW9kIkcKEFBheXJvbGxU",
					"YXhQZXJpb2QSCwoHTk9UX1NFVBAAEgsKB01PTlRITFkQARINCglRVUFSVEVS",
					"TFkQAhIKCgZZRUFSTFkQA0IICgZvcHRpb24a0AEKF1NvY2lhbEluc3VyYW5j",
					"ZVNldHRpbmdzEngKF3NvY2lhbF9pbnN1cmFuY2VfcGVyaW9kGAEgASgOMlUu",
					"d2suY3BtLmFwaS5wcm90bzMuZnJhbWVEZS5DYWxlbmRhclllYXIuU29jaWFs",
					"SW5zdXJhbmNlU2V0dGluZ3MuU29jaWFsSW5zdXJhbmNlUGVyaW9kSAAiMQoV",
					"U29jaWFsSW5zdXJhbmNlUGVyaW9kEgsKB05PVF9TRVQQABILCgdNT05USExZ",
					"EAFCCAoGb3B0aW9uGtwDCh5SZWN1cnJpbmdUYXhDb25zdWx0aW5nU2V0dGlu",
					"Z3MSgwEKGnRheF9jb25zdWx0aW5nX3BlcmlvZF9saXN0GAEgAygLMl8ud2su",
					"Y3BtLmFwaS5wcm90bzMuZnJhbWVEZS5DYWxlbmRhclllYXIuUmVjdXJyaW5n",
					"VGF4Q29uc3VsdGluZ1NldHRpbmdzLlRheENvbnN1bHRpbmdQZXJpb2RFbnRy",
					"eRqzAgoYVGF4Q29uc3VsdGluZ1BlcmlvZEVudHJ5EjYKBGZyb20YASABKAsy",
					"KC53ay5jcG0uYXBpLnByb3RvMy5jdXN0b210eXBlcy5Mb2NhbERhdGUSkgEK",
					"FXRheF9jb25zdWx0aW5nX3BlcmlvZBgCIAEoDjJzLndrLmNwbS5hcGkucHJv",
					"dG8zLmZyYW1lRGUuQ2FsZW5kYXJZZWFyLlJlY3VycmluZ1RheENvbnN1bHRp",
					"bmdTZXR0aW5ncy5UYXhDb25zdWx0aW5nUGVyaW9kRW50cnkuVGF4Q29uc3Vs",
					"dGluZ1BlcmlvZCJKChNUYXhDb25zdWx0aW5nUGVyaW9kEgsKB05PVF9TRVQQ",
					"ABILCgdNT05USExZEAESDQoJUVVBUlRFUkxZEAISCgoGWUVBUkxZEAMajQQK",
					"I1JlY3VycmluZ0J1c2luZXNzQ29uc3VsdGluZ1NldHRpbmdzEpIBCh9idXNp",
					"bmVzc19jb25zdWx0aW5nX3BlcmlvZF9saXN0GAEgAygLMmkud2suY3BtLmFw",
					"aS5wcm90bzMuZnJhbWVEZS5DYWxlbmRhclllYXIuUmVjdXJyaW5nQnVzaW5l",
					"c3NDb25zdWx0aW5nU2V0dGluZ3MuQnVzaW5lc3NDb25zdWx0aW5nUGVyaW9k",
					"RW50cnka0AIKHUJ1c2luZXNzQ29uc3VsdGluZ1BlcmlvZEVudHJ5EjYKBGZy",
					"b20YASABKAsyKC53ay5jcG0uYXBpLnByb3RvMy5jdXN0b210eXBlcy5Mb2Nh",
					"bERhdGUSpQEKGGJ1c2luZXNzQ29uc3VsdGluZ1BlcmlvZBgCIAEoDjKCAS53",
					"ay5jcG0uYXBpLnByb3RvMy5mcmFtZURlLkNhbGVuZGFyWWVhci5SZWN1cnJp",
					"bmdCdXNpbmVzc0NvbnN1bHRpbmdTZXR0aW5ncy5CdXNpbmVzc0NvbnN1bHRp",
					"bmdQZXJpb2RFbnRyeS5CdXNpbmVzc0NvbnN1bHRpbmdQZXJpb2QiTwoYQnVz",
					"aW5lc3NDb25zdWx0aW5nUGVyaW9kEgsKB05PVF9TRVQQABILCgdNT05USExZ",
					"EAESDQoJUVVBUlRFUkxZEAISCgoGWUVBUkxZEAMaiAMKDEFWYXRTZXR0aW5n",
					"cxJfChFhX3ZhdF9wZXJpb2RfbGlzdBgBIAMoCzJELndrLmNwbS5hcGkucHJv",
					"dG8zLmZyYW1lRGUuQ2FsZW5kYXJZZWFyLkFWYXRTZXR0aW5ncy5BVmF0UGVy",
					"aW9kRW50cnkSIwoZcGVybWFuZW50X2FfdmF0X2V4dGVuc2lvbhgCIAEoCEgA",
					"GucBCg9BVmF0UGVyaW9kRW50cnkSNgoEZnJvbRgBIAEoCzIoLndrLmNwbS5h",
					"cGkucHJvdG8zLmN1c3RvbXR5cGVzLkxvY2FsRGF0ZRJlCgxhX3ZhdF9wZXJp",
					"b2QYAiABKA4yTy53ay5jcG0uYXBpLnByb3RvMy5mcmFtZURlLkNhbGVuZGFy",
					"WWVhci5BVmF0U2V0dGluZ3MuQVZhdFBlcmlvZEVudHJ5LkFWYXRQZXJpb2Qi",
					"NQoKQVZhdFBlcmlvZBILCgdOT1RfU0VUEAASCwoHTU9OVEhMWRABEg0KCVFV",
					"QVJURVJMWRACQggKBm9wdGlvbhrUAgoLSWNwU2V0dGluZ3MSVgoKaWNwX3Bl",
					"cmlvZBgBIAMoCzJCLndrLmNwbS5hcGkucHJvdG8zLmZyYW1lRGUuQ2FsZW5k",
					"YXJZZWFyLkljcFNldHRpbmdzLkljcFBlcmlvZEVudHJ5GuwBCg5JY3BQZXJp",
					"b2RFbnRyeRI2CgRmcm9tGAEgASgLMigud2suY3BtLmFwaS5wcm90bzMuY3Vz",
					"dG9tdHlwZXMuTG9jYWxEYXRlEmAKCmljcF9wZXJpb2QYAiABKA4yTC53ay5j",
					"cG0uYXBpLnByb3RvMy5mcmFtZURlLkNhbGVuZGFyWWVhci5JY3BTZXR0aW5n",
					"cy5JY3BQZXJpb2RFbnRyeS5JY3BQZXJpb2QiQAoJSWNwUGVyaW9kEgsKB05P",
					"VF9TRVQQABILCgdNT05USExZEAESDQoJUVVBUlRFUkxZEAISCgoGWUVBUkxZ",
					"EAMaYAoSQ29tcGFueVRheFNldHRpbmdzEkoKGGluZGl2aWR1YWxfZXh0ZW5z",
					"aW9uX3N0ZRgBIAEoCzIoLndrLmNwbS5hcGkucHJvdG8zLmN1c3RvbXR5cGVz",
					"LkxvY2FsRGF0ZRpnChhQcml2YXRlSW5jb21lVGF4U2V0dGluZ3MSSwoZaW5k",
					"aXZpZHVhbF9leHRlbnNpb25fZXN0ZRgBIAEoCzIoLndrLmNwbS5hcGkucHJv",
					"dG8zLmN1c3RvbXR5cGVzLkxvY2FsRGF0ZSKGCQoKRmlzY2FsWWVhchJXChRi",
					"b29ra2VlcGluZ19zZXR0aW5ncxgEIAEoCzI5LndrLmNwbS5hcGkucHJvdG8z",
					"LmZyYW1lRGUuRmlzY2FsWWVhci5Cb29ra2VlcGluZ1NldHRpbmdzEl4KGGFu",
					"bnVhbF9hY2NvdW50c19zZXR0aW5ncxgFIAEoCzI8LndrLmNwbS5hcGkucHJv",
					"dG8zLmZyYW1lRGUuRmlzY2FsWWVhci5Bbm51YWxBY2NvdW50c1NldHRpbmdz",
					"Gp8DChNCb29ra2VlcGluZ1NldHRpbmdzEmwKEmJvb2trZWVwaW5nX3Blcmlv",
					"ZBgBIAMoCzJQLndrLmNwbS5hcGkucHJvdG8zLmZyYW1lRGUuRmlzY2FsWWVh",
					"ci5Cb29ra2VlcGluZ1NldHRpbmdzLkJvb2trZWVwaW5nUGVyaW9kRW50cnka",
					"mQIKFkJvb2trZWVwaW5nUGVyaW9kRW50cnkSNgoEZnJvbRgBIAEoCzIoLndr",
					"LmNwbS5hcGkucHJvdG8zLmN1c3RvbXR5cGVzLkxvY2FsRGF0ZRJ9ChFib29r",
					"a2VlcGluZ1BlcmlvZBgCIAEoDjJiLndrLmNwbS5hcGkucHJvdG8zLmZyYW1l",
					"RGUuRmlzY2FsWWVhci5Cb29ra2VlcGluZ1NldHRpbmdzLkJvb2trZWVwaW5n",
					"UGVyaW9kRW50cnkuQm9va2tlZXBpbmdQZXJpb2QiSAoRQm9va2tlZXBpbmdQ",
					"ZXJpb2QSCwoHTk9UX1NFVBAAEgsKB01PTlRITFkQARINCglRVUFSVEVSTFkQ",
					"AhIKCgZZRUFSTFkQAxqCAwoWQW5udWFsQWNjb3VudHNTZXR0aW5ncxJ1Chhh",
					"bm51YWxfYWNjb3VudHNfZGVhZGxpbmUYASABKA4yUy53ay5jcG0uYXBpLnBy",
					"b3RvMy5mcmFtZURlLkZpc2NhbFllYXIuQW5udWFsQWNjb3VudHNTZXR0aW5n",
					"cy5Bbm51YWxBY2NvdW50c0RlYWRsaW5lElkKF3R5cGVfb2ZfYW5udWFsX2Fj",
					"Y291bnRzGAIgASgOMjgud2suY3BtLmFwaS5wcm90bzMuZnJhbWVEZS5GaXNj",
					"YWxZZWFyLkFubnVhbEFjY291bnRzVHlwZSKVAQoWQW5udWFsQWNjb3VudHNE",
					"ZWFkbGluZRILCgdOT1RfU0VUEAASIwofQUZURVJfRU5EX09GX0ZJU0NBTF9Z",
					"RUFSXzNNT05USBABEiMKH0FGVEVSX0VORF9PRl9GSVNDQUxfWUVBUl82TU9O",
					"VEgQAhIkCiBBRlRFUl9FTkRfT0ZfRklTQ0FMX1lFQVJfMTJNT05USBADIpcB",
					"ChJBbm51YWxBY2NvdW50c1R5cGUSCwoHTk9UX1NFVBAAEisKJ0FOTlVBTF9B",
					"Q0NPVU5UX1RZUEVfVFJBREVfTl9UQVhfQkFMQU5DRRABEiMKH0FOTlVBTF9B",
					"Q0NPVU5UX1RZUEVfVEFYX0JBTEFOQ0UQAhIiCh5BTk5VQUxfQUNDT1VOVF9U",
					"WVBFX0NBU0hfQkFTSVMQA0IvChF3ay5jcG0uYXBpLnByb3RvM6oCGXdrLmNw",
					"bS5hcGkucHJvdG8zLmZyYW1lRGViBnByb3RvMw=="));
    // Parses the descriptor bytes and resolves type references that point into another file
    // through the dependency array. Reading CustomtypesReflection.Descriptor runs that class's
    // static constructor first, so the dependency is complete before this one is linked. The root
    // record has no file-level enums or extensions and lists the three top-level messages. Each
    // nested record gives the class, its parser, property names in field order, oneof names,
    // nested enums, extensions and nested messages. These are matched to the descriptor by
    // position, and a mismatch throws during construction.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { CustomtypesReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.FrameDe), global::eldetec.cpm.api.proto3.frameDe.FrameDe.Parser, new[]{ "MissingInOnPremise", "CalendarYear", "FiscalYear" }, new[]{ "FrameType" }, null, null, null),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Parser, new[]{ "PayrollTaxSettings", "SocialInsuranceSettings", "RecurringTaxConsultingSettings", "RecurringBusinessConsultingSettings", "AVatSettings", "IcpSettings", "CompanyTaxSettings", "PrivateIncomeTaxSettings" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PayrollTaxSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PayrollTaxSettings.Parser, new[]{ "PayrollTaxPeriodList", "HasDelayedPayrollTaxSetting" }, new[]{ "Option" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PayrollTaxSettings.Types.PayrollTaxPeriodEntry), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PayrollTaxSettings.Types.PayrollTaxPeriodEntry.Parser, new[]{ "From", "PayrollTaxPeriod" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PayrollTaxSettings.Types.PayrollTaxPeriodEntry.Types.PayrollTaxPeriod) }, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.SocialInsuranceSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.SocialInsuranceSettings.Parser, new[]{ "SocialInsurancePeriod" }, new[]{ "Option" }, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.SocialInsuranceSettings.Types.SocialInsurancePeriod) }, null, null),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringTaxConsultingSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringTaxConsultingSettings.Parser, new[]{ "TaxConsultingPeriodList" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringTaxConsultingSettings.Types.TaxConsultingPeriodEntry), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringTaxConsultingSettings.Types.TaxConsultingPeriodEntry.Parser, new[]{ "From", "TaxConsultingPeriod" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringTaxConsultingSettings.Types.TaxConsultingPeriodEntry.Types.TaxConsultingPeriod) }, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringBusinessConsultingSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringBusinessConsultingSettings.Parser, new[]{ "BusinessConsultingPeriodList" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringBusinessConsultingSettings.Types.BusinessConsultingPeriodEntry), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringBusinessConsultingSettings.Types.BusinessConsultingPeriodEntry.Parser, new[]{ "From", "BusinessConsultingPeriod" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.RecurringBusinessConsultingSettings.Types.BusinessConsultingPeriodEntry.Types.BusinessConsultingPeriod) }, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.AVatSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.AVatSettings.Parser, new[]{ "AVatPeriodList", "PermanentAVatExtension" }, new[]{ "Option" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.AVatSettings.Types.AVatPeriodEntry), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.AVatSettings.Types.AVatPeriodEntry.Parser, new[]{ "From", "AVatPeriod" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.AVatSettings.Types.AVatPeriodEntry.Types.AVatPeriod) }, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.IcpSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.IcpSettings.Parser, new[]{ "IcpPeriod" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.IcpSettings.Types.IcpPeriodEntry), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.IcpSettings.Types.IcpPeriodEntry.Parser, new[]{ "From", "IcpPeriod" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.IcpSettings.Types.IcpPeriodEntry.Types.IcpPeriod) }, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.CompanyTaxSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.CompanyTaxSettings.Parser, new[]{ "IndividualExtensionSte" }, null, null, null, null),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PrivateIncomeTaxSettings), global::eldetec.cpm.api.proto3.frameDe.CalendarYear.Types.PrivateIncomeTaxSettings.Parser, new[]{ "IndividualExtensionEste" }, null, null, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear), global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Parser, new[]{ "BookkeepingSettings", "AnnualAccountsSettings" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings), global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Parser, new[]{ "BookkeepingPeriod" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry), global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Parser, new[]{ "From", "BookkeepingPeriod" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod) }, null, null)}),
						new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings), global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Parser, new[]{ "AnnualAccountsDeadline", "TypeOfAnnualAccounts" }, null, new[]{ typeof(global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline) }, null, null)})
        }));
  }
  #endregion
}
}

#endregion Designer generated code
