/*
 * Builds the protobuf file descriptor for a file that defines one message, Measurement, from
 * embedded serialized descriptor bytes and the descriptors of the files it imports, and exposes it
 * through Descriptor for reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from Measurement.proto</summary>
  public static class MeasurementReflection {

    #region Descriptor
    /// <summary>File descriptor for Measurement.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before the first access, so
    /// Descriptor never returns it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static MeasurementReflection() {
      // The Base64 text is decoded into the serialized descriptor bytes that FromGeneratedCode
      // parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFNZWFzdXJlbWVudC5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0",
            "YU1vZGVscy5Qcm90b2J1ZhoZTWVhc3VyZW1lbnREYXRhVHlwZS5wcm90bxoj",
            "TWVhc3VyZW1lbnRDbGFzc2lmaWNhdGlvbkRhdGEucHJvdG8aFU1lYXN1cmVt",
            "ZW50VHlwZS5wcm90bxoMU2FtcGxlLnByb3RvGh9nb29nbGUvcHJvdG9idWYv",
            "dGltZXN0YW1wLnByb3RvIrEDCgtNZWFzdXJlbWVudBIXCg9Bc3NvY2lhdGVk",
            "QXNzZXQYASABKAkSRwoEVHlwZRgCIAEoDjI5LlN3YXJjby5NaXphci5UQy5M",
            "aWJzLkRhdGFNb2RlbHMuUHJvdG9idWYuTWVhc3VyZW1lbnRUeXBlEk8KCERh",
            "dGFUeXBlGAMgASgOMj0uU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0YU1vZGVs",
            "cy5Qcm90b2J1Zi5NZWFzdXJlbWVudERhdGFUeXBlEjMKD01lYXN1cmVtZW50",
            "VGltZRgEIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASQQoHU2Ft",
            "cGxlcxgFIAMoCzIwLlN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMu",
            "UHJvdG9idWYuU2FtcGxlEmAKD0NsYXNzaWZpY2F0aW9ucxgGIAMoCzJHLlN3",
            "YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMuUHJvdG9idWYuTWVhc3Vy",
            "ZW1lbnRDbGFzc2lmaWNhdGlvbkRhdGESFQoNTWF0Y2hlZEFzc2V0cxgHIAMo",
            "CWIGcHJvdG8z"));
      // Reading each dependency's Descriptor runs that class's static constructor first, so the
      // imported files are built before this one. The type info maps message index 0 to the
      // Measurement class and its Parser and names its seven properties. The three nulls mean no
      // oneofs, nested enums or nested types, and the outer null means the file declares no
      // top-level enums.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.MeasurementDataTypeReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.MeasurementClassificationDataReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.MeasurementTypeReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Measurement), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Measurement.Parser, new[]{ "AssociatedAsset", "Type", "DataType", "MeasurementTime", "Samples", "Classifications", "MatchedAssets" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
