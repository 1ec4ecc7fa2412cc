/*
 * Holds one plate-recognition transaction as a proto3 message with eleven fields, and reads and
 * writes it in the protobuf binary wire format through Google.Protobuf. The property setters keep
 * every string and the byte field non-null, and the Length checks in hashing, sizing, writing and
 * merging rely on that. The two Timestamps use null to mean absent. A field at its default (empty,
 * zero, false or null) is skipped by WriteTo, CalculateSize, GetHashCode and MergeFrom, so it
 * never appears on the wire. Tags the class does not recognise are kept in _unknownFields and
 * written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  public sealed class LprTransactionLite : pb::IMessage<LprTransactionLite> {
    /// <summary>
    /// Collects fields read by MergeFrom(CodedInputStream) whose tag matches no case. It stays null
    /// until one is seen, and is cloned, compared, hashed, sized and written along with the known
    /// fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "CameraId" field.</summary>
    public const int CameraIdFieldNumber = 1;

    /// <summary>Field number for the "PlateNumber" field.</summary>
    public const int PlateNumberFieldNumber = 2;

    /// <summary>Field number for the "PlateType" field.</summary>
    public const int PlateTypeFieldNumber = 3;

    /// <summary>Field number for the "PlateCountry" field.</summary>
    public const int PlateCountryFieldNumber = 4;

    /// <summary>Field number for the "TransactionDateTime" field.</summary>
    public const int TransactionDateTimeFieldNumber = 5;
    /// <summary>
    /// Null means the timestamp is absent. Unlike the string fields it has no empty default, and
    /// its setter accepts null.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp transactionDateTime_;

    /// <summary>Field number for the "DetectionDateTime" field.</summary>
    public const int DetectionDateTimeFieldNumber = 6;
    private global::Google.Protobuf.WellKnownTypes.Timestamp detectionDateTime_;

    /// <summary>Field number for the "Confidence" field.</summary>
    public const int ConfidenceFieldNumber = 7;
    private int confidence_;

    /// <summary>Field number for the "PlateRecognition" field.</summary>
    public const int PlateRecognitionFieldNumber = 8;
    private bool plateRecognition_;

    /// <summary>Field number for the "TransactionId" field.</summary>
    public const int TransactionIdFieldNumber = 9;
    /// <summary>
    /// Strings start empty rather than null because the setters reject null and the rest of the
    /// class calls Length on them without a null check.
    /// </summary>
    private string cameraId_ = "";
    private string plateNumber_ = "";
    private string plateType_ = "";
    private string plateCountry_ = "";
    private string transactionId_ = "";

    /// <summary>Field number for the "PlateImage" field.</summary>
    public const int PlateImageFieldNumber = 10;
    /// <summary>
    /// Starts as an empty ByteString for the same reason, and a zero Length means the field is not
    /// written.
    /// </summary>
    private pb::ByteString plateImage_ = pb::ByteString.Empty;

    /// <summary>Field number for the "PlateCoordinates" field.</summary>
    public const int PlateCoordinatesFieldNumber = 11;
    private string plateCoordinates_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LprTransactionLite> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The message is the first entry, index 0, among the message types of its file descriptor.
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionLiteReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LprTransactionLite() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LprTransactionLite(LprTransactionLite other) : this() {
      // Strings and the ByteString are immutable, so copying the reference is enough. The
      // Timestamps are mutable messages and are cloned, so changes to the copy do not reach the
      // source.
      cameraId_ = other.cameraId_;
      plateNumber_ = other.plateNumber_;
      plateType_ = other.plateType_;
      plateCountry_ = other.plateCountry_;
      transactionDateTime_ = other.transactionDateTime_ != null ? other.transactionDateTime_.Clone() : null;
      detectionDateTime_ = other.detectionDateTime_ != null ? other.detectionDateTime_.Clone() : null;
      confidence_ = other.confidence_;
      plateRecognition_ = other.plateRecognition_;
      transactionId_ = other.transactionId_;
      plateImage_ = other.plateImage_;
      plateCoordinates_ = other.plateCoordinates_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LprTransactionLite Clone() {
      return new LprTransactionLite(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CameraId {
      get { return cameraId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so a null assignment fails here
        // instead of later in WriteTo or GetHashCode.
        cameraId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateNumber {
      get { return plateNumber_; }
      set {
        plateNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateType {
      get { return plateType_; }
      set {
        plateType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateCountry {
      get { return plateCountry_; }
      set {
        plateCountry_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp TransactionDateTime {
      get { return transactionDateTime_; }
      set {
        // Assigning null clears the timestamp. The instance is stored rather than cloned, so the
        // caller's later changes to it show up in this message.
        transactionDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp DetectionDateTime {
      get { return detectionDateTime_; }
      set {
        detectionDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Confidence {
      get { return confidence_; }
      set {
        // Any int is accepted, including negatives, and 0 is treated as unset and not serialized.
        confidence_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PlateRecognition {
      get { return plateRecognition_; }
      set {
        plateRecognition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TransactionId {
      get { return transactionId_; }
      set {
        transactionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString PlateImage {
      get { return plateImage_; }
      set {
        plateImage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlateCoordinates {
      get { return plateCoordinates_; }
      set {
        plateCoordinates_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LprTransactionLite);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LprTransactionLite other) {
      // Compares field by field and returns false at the first difference. For the timestamps,
      // object.Equals treats two nulls as equal and a null against a set value as unequal. The
      // unknown fields must match as well.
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
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field not at its default, so default fields add
      // nothing. Because XOR ignores order, two equal field hashes can cancel; that only adds
      // collisions and does not affect correctness.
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
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is the field number shifted left three bits, OR the wire type. CameraId is
      // field 1 and length-delimited (2), giving 1<<3|2 = 10. Confidence is field 7 and a varint
      // (0), giving 7<<3 = 56.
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
      // A timestamp is written as a length-delimited nested message (tag 5<<3|2 = 42) whenever it
      // is set, even if it holds zero seconds and nanos.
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
      // Unknown fields are appended after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Uses the same conditions as WriteTo, so the total matches what WriteTo emits. Every tag is
      // one byte because all field numbers are below 16, so each term is 1 plus the size of the
      // encoded value.
      int size = 0;
      if (CameraId.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. For
        // example, a 5-character ASCII id gives 1 + 5 = 6 bytes, so the field adds 7 in total.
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
        // A negative Confidence encodes as a 10-byte varint, so the size depends on the value and
        // is not a fixed width.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Confidence);
      }
      if (PlateRecognition != false) {
        // One tag byte plus one byte for the bool, which only reaches here when it is true.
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
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LprTransactionLite other) {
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
      // The timestamp is merged into the existing instance, which is created first if absent,
      // rather than replaced. A Timestamp object passed to the setter earlier is therefore
      // modified in place.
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
      // Combines both sets of unknown fields, so none read by either message are lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads tags until ReadTag returns 0 at the end of input. If a field appears twice, scalars
      // keep the last value and a repeated timestamp is merged into the one already read.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognised tag is stored so that WriteTo can emit it again. This includes a
            // known field number arriving with an unexpected wire type, because its tag byte
            // differs.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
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
            // Writes the backing field directly so an existing Timestamp is reused, which means
            // parsing into a message that already has one merges into it.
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
        }
      }
    }

    /// <summary>
    /// The parser creates each message with the parameterless constructor and then fills it from
    /// the input.
    /// </summary>
    private static readonly pb::MessageParser<LprTransactionLite> _parser = new pb::MessageParser<LprTransactionLite>(() => new LprTransactionLite());
  }
}

#endregion Designer generated code
