/*
 * Builds the protobuf file descriptor for the Notification message once per process and exposes it
 * through a static property. The static constructor decodes an embedded Base64 descriptor and
 * links it to the descriptors of the ActionInstance, Timestamp and wrapper files it imports. It
 * then binds the Notification CLR type, with its parser and the names of its 21 properties, to
 * that descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from Notification.proto</summary>
  public static class NotificationReflection {

    #region Descriptor
    /// <summary>File descriptor for Notification.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // This is never null to a caller, because the static constructor finishes before the getter
      // can run.
      get { return descriptor; }
    }
    /// <summary>
    /// This is assigned only in the static constructor. The runtime runs that constructor once, so
    /// every reader sees the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static NotificationReflection() {
      // The pieces are concatenated into one Base64 text before decoding. If that text were
      // malformed, FromBase64String would throw, and the first access to Descriptor would fail
      // with a TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJOb3RpZmljYXRpb24ucHJvdG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRh",
            "dGFNb2RlbHMuUHJvdG9idWYaFEFjdGlvbkluc3RhbmNlLnByb3RvGh9nb29n",
            "bGUvcHJvdG9idWYvdGltZXN0YW1wLnByb3RvGh5nb29nbGUvcHJvdG9idWYv",
            "d3JhcHBlcnMucHJvdG8imwYKDE5vdGlmaWNhdGlvbhIKCgJJZBgBIAEoBRIS",
            "CgpUZW1wbGF0ZUlkGAIgASgFEg8KB1VzZXJzSWQYAyADKAUSMQoNU2l0dWF0",
            "aW9uVGltZRgEIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASEAoI",
            "UHJpb3JpdHkYBSABKAUSFAoMU2VuZGVyVHlwZUlkGAYgASgFEhAKCFNlbmRl",
            "cklkGAcgASgFEh8KF05vdGlmaWNhdGlvblN1YlR5cGVDb2RlGAggASgFEjAK",
            "C09tbmlhQXJlYUlkGAkgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFs",
            "dWUSMQoMT2JqZWN0VHlwZUlkGAogASgLMhsuZ29vZ2xlLnByb3RvYnVmLklu",
            "dDMyVmFsdWUSLgoIT2JqZWN0SWQYCyABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "U3RyaW5nVmFsdWUSMAoKSWNvbkJhc2U2NBgMIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIrCgVUaXRsZRgNIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIqCgRCb2R5GA4gASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlN0cmluZ1ZhbHVlEiwKBkZvb3RlchgPIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRIYChBBY2tub3dsZWRnZVJ1bGVzGBAgASgFEjEK",
            "C1NvdW5kQmFzZTY0GBEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1Zh",
            "bHVlEhcKD0JhbGxvb25EdXJhdGlvbhgSIAEoBRIRCglNZXNzYWdlSWQYEyAB",
            "KAUSTQoLQWN0aW9uTGlua3MYFCADKAsyOC5Td2FyY28uTWl6YXIuVEMuTGli",
            "cy5EYXRhTW9kZWxzLlByb3RvYnVmLkFjdGlvbkluc3RhbmNlEjYKEERlZHVw",
            "bGljYXRpb25LZXkYFSABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFs",
            "dWViBnByb3RvMw=="));
      // Reading each dependency's Descriptor property initializes that holder class first. The
      // property names are matched to the message's fields in order, so their order cannot change
      // on its own. The trailing nulls mean the message registers no oneofs, enums or nested
      // types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstanceReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Notification), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Notification.Parser, new[]{ "Id", "TemplateId", "UsersId", "SituationTime", "Priority", "SenderTypeId", "SenderId", "NotificationSubTypeCode", "OmniaAreaId", "ObjectTypeId", "ObjectId", "IconBase64", "Title", "Body", "Footer", "AcknowledgeRules", "SoundBase64", "BalloonDuration", "MessageId", "ActionLinks", "DeduplicationKey" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
