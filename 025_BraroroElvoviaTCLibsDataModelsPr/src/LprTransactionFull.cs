/*
 * Defines a message type holding one transaction record (camera and plate text fields, two
 * Timestamps, an integer confidence, a flag, an id, coordinates text and two byte blobs) together
 * with the static holder that builds its descriptor. The message's Descriptor property reads the
 * first message type from that holder, and Parser creates empty instances that
 * MergeFrom(CodedInputStream) fills. CalculateSize and WriteTo walk the fields in the same
 * ascending order and both skip any field at its default (empty string, zero, false, null
 * Timestamp, empty ByteString), so default values never reach the wire. Tags that are not
 * recognised on input are kept in _unknownFields and written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from LprTransactionFull.proto</summary>
  public static class LprTransactionFullReflection {
    #region Descriptor
    /// <summary>File descriptor for LprTransactionFull.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor runs once, before the first use of Descriptor. It decodes the
    /// embedded Base64 text into serialized descriptor bytes and builds the FileDescriptor with the
    /// Timestamp file as a dependency, because fields 5 and 6 refer to that type. The property-name
    /// array must list the message's properties in the same order as the fields in the descriptor.
    /// </summary>
    static LprTransactionFullReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhMcHJUcmFuc2FjdGlvbkZ1bGwucHJvdG8SKFN3YXJjby5NaXphci5UQy5M",
            "aWJzLkRhdGFNb2RlbHMuUHJvdG9idWYaH2dvb2dsZS9wcm90b2J1Zi90aW1l",
            "c3RhbXAucHJvdG8i3gIKEkxwclRyYW5zYWN0aW9uRnVsbBIQCghDYW1lcmFJ",
            "ZBgBIAEoCRITCgtQbGF0ZU51bWJlchgCIAEoCRIRCglQbGF0ZVR5cGUYAyAB",
            "KAkSFAoMUGxhdGVDb3VudHJ5GAQgASgJEjcKE1RyYW5zYWN0aW9uRGF0ZVRp",
            "bWUYBSABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEjUKEURldGVj",
            "dGlvbkRhdGVUaW1lGAYgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFt",
            "cBISCgpDb25maWRlbmNlGAcgASgFEhgKEFBsYXRlUmVjb2duaXRpb24YCCAB",
            "KAgSFQoNVHJhbnNhY3Rpb25JZBgJIAEoCRISCgpQbGF0ZUltYWdlGAogASgM",
            "EhgKEFBsYXRlQ29vcmRpbmF0ZXMYCyABKAkSFQoNT3ZlcnZpZXdJbWFnZRgM",
            "IAEoDGIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionFull), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionFull.Parser, new[]{ "CameraId", "PlateNumber", "PlateType", "PlateCountry", "TransactionDateTime", "DetectionDateTime", "Confidence", "PlateRecognition", "TransactionId", "PlateImage", "PlateCoordinates", "OverviewImage" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class LprTransactionFull : pb::IMessage<LprTransactionFull> {
    /// <summary>
    /// The factory makes an empty instance, which the parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<LprTransactionFull> _parser = new pb::MessageParser<LprTransactionFull>(() => new LprTransactionFull());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so the null checks in Equals,
    /// GetHashCode, WriteTo and CalculateSize treat "no unknown fields" as the common case.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LprTransactionFull> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is correct because the reflection holder registers exactly one message type for
      // this file.
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionFullReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LprTransactionFull() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LprTransactionFull(LprTransactionFull other) : this() {
      cameraId_ = other.cameraId_;
      plateNumber_ = other.plateNumber_;
      plateType_ = other.plateType_;
      plateCountry_ = other.plateCountry_;
      TransactionDateTime = other.transactionDateTime_ != null ? other.TransactionDateTime.Clone() : null;
      DetectionDateTime = other.detectionDateTime_ != null ? other.DetectionDateTime.Clone() : null;
      confidence_ = other.confidence_;
      plateRecognition_ = other.plateRecognition_;
      transactionId_ = other.transactionId_;
      plateImage_ = other.plateImage_;
      plateCoordinates_ = other.plateCoordinates_;
      overviewImage_ = other.overviewImage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LprTransactionFull Clone() {
      return new LprTransactionFull(this);
    }

    /// <summary>Field number for the "CameraId" field.</summary>
    public const int CameraIdFieldNumber = 1;
    private string cameraId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CameraId {
      get { return cameraId_; }
      set {
        // Rejecting null here, together with the "" initial value, means every string property is
        // never null, which lets Length be read without a null check elsewhere.
        cameraId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PlateNumber" field.</summary>
    public const int PlateNumberFieldNumber = 2;
    private string plateNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateNumber {
      get { return plateNumber_; }
      set {
        plateNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PlateType" field.</summary>
    public const int PlateTypeFieldNumber = 3;
    private string plateType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateType {
      get { return plateType_; }
      set {
        plateType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PlateCountry" field.</summary>
    public const int PlateCountryFieldNumber = 4;
    private string plateCountry_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateCountry {
      get { return plateCountry_; }
      set {
        plateCountry_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TransactionDateTime" field.</summary>
    public const int TransactionDateTimeFieldNumber = 5;
    /// <summary>
    /// Unlike the string fields, the Timestamp fields accept null. Null means "unset", and WriteTo
    /// and CalculateSize leave an unset Timestamp off the wire.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp transactionDateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp TransactionDateTime {
      get { return transactionDateTime_; }
      set {
        transactionDateTime_ = value;
      }
    }

    /// <summary>Field number for the "DetectionDateTime" field.</summary>
    public const int DetectionDateTimeFieldNumber = 6;
    private global::Google.Protobuf.WellKnownTypes.Timestamp detectionDateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp DetectionDateTime {
      get { return detectionDateTime_; }
      set {
        detectionDateTime_ = value;
      }
    }

    /// <summary>Field number for the "Confidence" field.</summary>
    public const int ConfidenceFieldNumber = 7;
    /// <summary>
    /// Written as a varint, so larger or negative values take more bytes; CalculateSize asks the
    /// library for the exact length.
    /// </summary>
    private int confidence_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Confidence {
      get { return confidence_; }
      set {
        confidence_ = value;
      }
    }

    /// <summary>Field number for the "PlateRecognition" field.</summary>
    public const int PlateRecognitionFieldNumber = 8;
    private bool plateRecognition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PlateRecognition {
      get { return plateRecognition_; }
      set {
        plateRecognition_ = value;
      }
    }

    /// <summary>Field number for the "TransactionId" field.</summary>
    public const int TransactionIdFieldNumber = 9;
    private string transactionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TransactionId {
      get { return transactionId_; }
      set {
        transactionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PlateImage" field.</summary>
    public const int PlateImageFieldNumber = 10;
    /// <summary>
    /// Starts as the shared empty ByteString, so an image that was never set reports Length 0 and
    /// is not serialized.
    /// </summary>
    private pb::ByteString plateImage_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString PlateImage {
      get { return plateImage_; }
      set {
        plateImage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PlateCoordinates" field.</summary>
    public const int PlateCoordinatesFieldNumber = 11;
    private string plateCoordinates_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateCoordinates {
      get { return plateCoordinates_; }
      set {
        plateCoordinates_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OverviewImage" field.</summary>
    public const int OverviewImageFieldNumber = 12;
    private pb::ByteString overviewImage_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString OverviewImage {
      get { return overviewImage_; }
      set {
        overviewImage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LprTransactionFull);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LprTransactionFull other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CameraId != other.CameraId) return false;
      if (PlateNumber != other.PlateNumber) return false;
      if (PlateType != other.PlateType) return false;
      if (PlateCountry != other.PlateCountry) return false;
      if (!object.Equals(TransactionDateTime, other.TransactionDateTime)) return false;
      if (!object.Equals(DetectionDateTime, other.DetectionDateTime)) return false;
      if (Confidence != other.Confidence) return false;
      if (PlateRecognition != other.PlateRecognition) return false;
      if (TransactionId != other.TransactionId) return false;
      if (PlateImage != other.PlateImage) return false;
      if (PlateCoordinates != other.PlateCoordinates) return false;
      if (OverviewImage != other.OverviewImage) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Fields at their
      // default add nothing, so two messages that Equals reports as equal get the same hash.
      int hash = 1;
      if (CameraId.Length != 0) hash ^= CameraId.GetHashCode();
      if (PlateNumber.Length != 0) hash ^= PlateNumber.GetHashCode();
      if (PlateType.Length != 0) hash ^= PlateType.GetHashCode();
      if (PlateCountry.Length != 0) hash ^= PlateCountry.GetHashCode();
      if (transactionDateTime_ != null) hash ^= TransactionDateTime.GetHashCode();
      if (detectionDateTime_ != null) hash ^= DetectionDateTime.GetHashCode();
      if (Confidence != 0) hash ^= Confidence.GetHashCode();
      if (PlateRecognition != false) hash ^= PlateRecognition.GetHashCode();
      if (TransactionId.Length != 0) hash ^= TransactionId.GetHashCode();
      if (PlateImage.Length != 0) hash ^= PlateImage.GetHashCode();
      if (PlateCoordinates.Length != 0) hash ^= PlateCoordinates.GetHashCode();
      if (OverviewImage.Length != 0) hash ^= OverviewImage.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Builds a JSON-style text of the message for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is (field number << 3) | wire type. CameraId is field 1 with
      // length-delimited type 2, giving 10. Confidence is field 7 with varint type 0, giving 56.
      // Every field written here must also be counted by CalculateSize, or length prefixes
      // computed from the size would not match the bytes.
      if (CameraId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(CameraId);
      }
      if (PlateNumber.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PlateNumber);
      }
      if (PlateType.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(PlateType);
      }
      if (PlateCountry.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(PlateCountry);
      }
      if (transactionDateTime_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(TransactionDateTime);
      }
      if (detectionDateTime_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(DetectionDateTime);
      }
      if (Confidence != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Confidence);
      }
      if (PlateRecognition != false) {
        output.WriteRawTag(64);
        output.WriteBool(PlateRecognition);
      }
      if (TransactionId.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(TransactionId);
      }
      if (PlateImage.Length != 0) {
        output.WriteRawTag(82);
        output.WriteBytes(PlateImage);
      }
      if (PlateCoordinates.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(PlateCoordinates);
      }
      if (OverviewImage.Length != 0) {
        output.WriteRawTag(98);
        output.WriteBytes(OverviewImage);
      }
      // Unknown fields are written after all known ones, so data from fields this type does not
      // define survives a read-then-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The leading 1 is the tag byte; field numbers 1 to 12 all fit in one tag byte.
      // ComputeStringSize adds the length prefix to the UTF-8 byte count, so CameraId "ab" costs 1
      // + (1 + 2) = 4 bytes.
      if (CameraId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CameraId);
      }
      if (PlateNumber.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlateNumber);
      }
      if (PlateType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlateType);
      }
      if (PlateCountry.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlateCountry);
      }
      if (transactionDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TransactionDateTime);
      }
      if (detectionDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetectionDateTime);
      }
      if (Confidence != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Confidence);
      }
      if (PlateRecognition != false) {
        // One tag byte plus one byte for the encoded true value.
        size += 1 + 1;
      }
      if (TransactionId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TransactionId);
      }
      if (PlateImage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(PlateImage);
      }
      if (PlateCoordinates.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlateCoordinates);
      }
      if (OverviewImage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(OverviewImage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LprTransactionFull other) {
      // A null source is ignored. Scalar fields are copied only when the source holds a
      // non-default value, so a merge can never reset a field: if this Confidence is 80 and the
      // source's is 0, it stays 80.
      if (other == null) {
        return;
      }
      if (other.CameraId.Length != 0) {
        CameraId = other.CameraId;
      }
      if (other.PlateNumber.Length != 0) {
        PlateNumber = other.PlateNumber;
      }
      if (other.PlateType.Length != 0) {
        PlateType = other.PlateType;
      }
      if (other.PlateCountry.Length != 0) {
        PlateCountry = other.PlateCountry;
      }
      // The Timestamp is merged into this message's own instance rather than replaced by the
      // source's. A fresh instance is created first if none exists, so the two messages never
      // share one Timestamp object.
      if (other.transactionDateTime_ != null) {
        if (transactionDateTime_ == null) {
          TransactionDateTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        TransactionDateTime.MergeFrom(other.TransactionDateTime);
      }
      if (other.detectionDateTime_ != null) {
        if (detectionDateTime_ == null) {
          DetectionDateTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        DetectionDateTime.MergeFrom(other.DetectionDateTime);
      }
      if (other.Confidence != 0) {
        Confidence = other.Confidence;
      }
      if (other.PlateRecognition != false) {
        PlateRecognition = other.PlateRecognition;
      }
      if (other.TransactionId.Length != 0) {
        TransactionId = other.TransactionId;
      }
      if (other.PlateImage.Length != 0) {
        PlateImage = other.PlateImage;
      }
      if (other.PlateCoordinates.Length != 0) {
        PlateCoordinates = other.PlateCoordinates;
      }
      if (other.OverviewImage.Length != 0) {
        OverviewImage = other.OverviewImage;
      }
      // Combines both sets of unknown fields; the result stays null when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below, including a known field number arriving with a different
            // wire type, is stored as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If a tag appears more than once in the input, each read overwrites the previous
            // value, so the last occurrence wins for scalar, string and bytes fields.
            CameraId = input.ReadString();
            break;
          }
          case 18: {
            PlateNumber = input.ReadString();
            break;
          }
          case 26: {
            PlateType = input.ReadString();
            break;
          }
          case 34: {
            PlateCountry = input.ReadString();
            break;
          }
          case 42: {
            // Repeated occurrences of a Timestamp field are merged into the same instance instead
            // of replacing it. The backing field is assigned directly because the value is known
            // to be non-null.
            if (transactionDateTime_ == null) {
              transactionDateTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(transactionDateTime_);
            break;
          }
          case 50: {
            if (detectionDateTime_ == null) {
              detectionDateTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(detectionDateTime_);
            break;
          }
          case 56: {
            Confidence = input.ReadInt32();
            break;
          }
          case 64: {
            PlateRecognition = input.ReadBool();
            break;
          }
          case 74: {
            TransactionId = input.ReadString();
            break;
          }
          case 82: {
            PlateImage = input.ReadBytes();
            break;
          }
          case 90: {
            PlateCoordinates = input.ReadString();
            break;
          }
          case 98: {
            OverviewImage = input.ReadBytes();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
