/*
 * Builds the protobuf reflection descriptor for the WimTransaction message and exposes it through
 * Descriptor. The static constructor decodes the embedded serialized file, resolves its five
 * imported descriptors (Timestamp, wrappers, and the axle, image and legal-status files), and
 * binds the result to the generated WimTransaction class, its parser and its property names.
 * Generated message code and reflection-based tools read field metadata from this descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  public static class WimTransactionReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      // Returns the instance built by the static constructor. Reading it forces that constructor
      // to run first, which is how dependent files pull in this descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once, before the first use of Descriptor. That ordering makes
    /// the descriptor ready whenever the WimTransaction type consults it.
    /// </summary>
    static WimTransactionReflection() {
      // The serialized descriptor is stored as Base64 pieces joined back together before decoding.
      // Editing a piece by hand corrupts the whole descriptor, and the failure appears as
      // TypeInitializationException on first use.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRXaW1UcmFuc2FjdGlvbi5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMu",
            "RGF0YU1vZGVscy5Qcm90b2J1ZhofZ29vZ2xlL3Byb3RvYnVmL3RpbWVzdGFt",
            "cC5wcm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvGhhXaW1U",
            "cmFuc2FjdGlvbkF4bGUucHJvdG8aGVdpbVRyYW5zYWN0aW9uSW1hZ2UucHJv",
            "dG8aIVdpbVRyYW5zYWN0aW9uTGVnYWxTdGF0dXNlcy5wcm90byLUCQoOV2lt",
            "VHJhbnNhY3Rpb24SLwoJU3lzdGVtVWlkGAEgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlN0cmluZ1ZhbHVlEg0KBVdJTUlEGAIgASgJEjEKC1BsYXRlTnVtYmVy",
            "GAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEiwKBkxhbmVJ",
            "ZBgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI6ChVQbGF0",
            "ZU51bWJlckNvbmZpZGVuY2UYBSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZRI3ChNUcmFuc2FjdGlvbkRhdGVUaW1lGAYgASgLMhouZ29vZ2xl",
            "LnByb3RvYnVmLlRpbWVzdGFtcBI1ChFEZXRlY3Rpb25EYXRlVGltZRgHIAEo",
            "CzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASFQoNVHJhbnNhY3Rpb25J",
            "ZBgIIAEoCRIrCgZMZW5ndGgYCSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZRIqCgVXaWR0aBgKIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlEisKBkhlaWdodBgLIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlEjIKDVRvdGFsQXhsZVNwYW4YDCABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZRI1ChBGcm9udEJ1bWJlclNwYWNlGA0gASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWUSNAoPUmVhckJ1bWJlclNwYWNlGA4g",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWUSMAoLR3Jvc3NXZWln",
            "aHQYDyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZRIzCg5NYXhH",
            "cm9zc1dlaWdodBgQIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVl",
            "EjAKC1RlbXBlcmF0dXJlGBEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWUSKgoFU3BlZWQYEiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRW",
            "YWx1ZRIxCgxWZWhpY2xlQ2xhc3MYEyABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "SW50MzJWYWx1ZRI0Cg9WZWhpY2xlU3ViQ2xhc3MYFCABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuSW50MzJWYWx1ZRJLCgVBeGxlcxgVIAMoCzI8LlN3YXJjby5N",
            "aXphci5UQy5MaWJzLkRhdGFNb2RlbHMuUHJvdG9idWYuV2ltVHJhbnNhY3Rp",
            "b25BeGxlEk0KBkltYWdlcxgWIAMoCzI9LlN3YXJjby5NaXphci5UQy5MaWJz",
            "LkRhdGFNb2RlbHMuUHJvdG9idWYuV2ltVHJhbnNhY3Rpb25JbWFnZRJaCgtM",
            "ZWdhbFN0YXR1cxgXIAMoDjJFLlN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFN",
            "b2RlbHMuUHJvdG9idWYuV2ltVHJhbnNhY3Rpb25MZWdhbFN0YXR1c2VzEhEK",
            "CURpcmVjdGlvbhgYIAEoBWIGcHJvdG8z"));
      // Reading each dependency's Descriptor property runs that class's static constructor, so the
      // imported descriptors exist before this one is linked. The list has to cover the files the
      // serialized descriptor imports, or building it fails. The first argument of
      // GeneratedClrTypeInfo is null because the file declares no top-level enums. The single
      // nested entry maps WimTransaction to its parser and to 24 property names. These names are
      // paired with the descriptor's fields by position, so "SystemUid" goes with the first field
      // and "Direction" with the last. The trailing nulls state that the message has no oneofs,
      // nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxleReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImageReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionLegalStatusesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransaction), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransaction.Parser, new[]{ "SystemUid", "WIMID", "PlateNumber", "LaneId", "PlateNumberConfidence", "TransactionDateTime", "DetectionDateTime", "TransactionId", "Length", "Width", "Height", "TotalAxleSpan", "FrontBumberSpace", "RearBumberSpace", "GrossWeight", "MaxGrossWeight", "Temperature", "Speed", "VehicleClass", "VehicleSubClass", "Axles", "Images", "LegalStatus", "Direction" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
