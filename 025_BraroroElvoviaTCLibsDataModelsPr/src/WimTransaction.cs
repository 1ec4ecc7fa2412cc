/*
 * Holds one transaction record: identifiers, a plate reading with its confidence, two timestamps,
 * vehicle dimensions, weights, temperature, speed, class codes, lists of axles, images and
 * legal-status values, and a direction. It converts that record to and from the protocol buffers
 * binary format. The nullable properties travel as wrapper messages, so null means "absent" and a
 * zero or empty value still counts as present; WIMID, TransactionId and Direction use plain proto3
 * defaults instead. Parser fills a new instance through MergeFrom(CodedInputStream), while WriteTo
 * and CalculateSize walk the same fields in the same order and must be changed together. Tags this
 * class does not recognise are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {
#region Messages
/// <summary>
/// The type holds mutable state with no locking. Apart from the null checks on WIMID and
/// TransactionId, nothing here checks ranges, so negative weights or speeds are stored and sent as
/// given.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class WimTransaction : pb::IMessage<WimTransaction> {
  /// <summary>
  /// A single parser is shared by all callers. Its factory gives each parse a fresh empty instance,
  /// which is then filled by MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<WimTransaction> _parser = new pb::MessageParser<WimTransaction>(() => new WimTransaction());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<WimTransaction> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in the file descriptor that
    // WimTransactionReflection holds. Reflection-based tools such as the JSON formatter read field
    // names and numbers from that descriptor.
    get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// This stays null until a parse meets a tag that MergeFrom does not handle. Those raw fields are
  /// kept here and written again after the known fields, so the data they carry survives a parse
  /// and write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WimTransaction() {
  }

  /// <summary>
  /// Builds an independent copy. Strings and nullable values are immutable and can be shared, but
  /// the Timestamps and lists are copied so later edits to one instance do not show in the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WimTransaction(WimTransaction other) : this() {
    SystemUid = other.SystemUid;
    // This assigns the backing field directly and skips the null check. The source value cannot be
    // null, because its setter rejects null and the default is "".
    wIMID_ = other.wIMID_;
    PlateNumber = other.PlateNumber;
    LaneId = other.LaneId;
    PlateNumberConfidence = other.PlateNumberConfidence;
    // A null Timestamp stays null, so the copy keeps the "absent" state instead of gaining an
    // empty timestamp that would be serialised.
    transactionDateTime_ = other.transactionDateTime_ != null ? other.transactionDateTime_.Clone() : null;
    detectionDateTime_ = other.detectionDateTime_ != null ? other.detectionDateTime_.Clone() : null;
    transactionId_ = other.transactionId_;
    Length = other.Length;
    Width = other.Width;
    Height = other.Height;
    TotalAxleSpan = other.TotalAxleSpan;
    FrontBumberSpace = other.FrontBumberSpace;
    RearBumberSpace = other.RearBumberSpace;
    GrossWeight = other.GrossWeight;
    MaxGrossWeight = other.MaxGrossWeight;
    Temperature = other.Temperature;
    Speed = other.Speed;
    VehicleClass = other.VehicleClass;
    VehicleSubClass = other.VehicleSubClass;
    // RepeatedField.Clone copies the list. It also deep-clones message elements, so the Axles and
    // Images entries in the copy are separate objects.
    axles_ = other.axles_.Clone();
    images_ = other.images_.Clone();
    legalStatus_ = other.legalStatus_.Clone();
    direction_ = other.direction_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WimTransaction Clone() {
    return new WimTransaction(this);
  }

  /// <summary>Field number for the "SystemUid" field.</summary>
  public const int SystemUidFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent, and then nothing is written. An empty string is a present
  /// value and is still encoded through the wrapper codec under tag 10.
  /// </summary>
  private string systemUid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SystemUid {
    get { return systemUid_; }
    set {
      systemUid_ = value;
    }
  }

  /// <summary>Field number for the "WIMID" field.</summary>
  public const int WIMIDFieldNumber = 2;
  /// <summary>
  /// Defaults to "" rather than null. The setter throws ArgumentNullException on null, and an empty
  /// value is treated as unset: it is not written, hashed or merged.
  /// </summary>
  private string wIMID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string WIMID {
    get { return wIMID_; }
    set {
      wIMID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "PlateNumber" field.</summary>
  public const int PlateNumberFieldNumber = 3;
  private string plateNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PlateNumber {
    get { return plateNumber_; }
    set {
      plateNumber_ = value;
    }
  }

  /// <summary>Field number for the "LaneId" field.</summary>
  public const int LaneIdFieldNumber = 4;
  private string laneId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LaneId {
    get { return laneId_; }
    set {
      laneId_ = value;
    }
  }

  /// <summary>Field number for the "PlateNumberConfidence" field.</summary>
  public const int PlateNumberConfidenceFieldNumber = 5;
  /// <summary>
  /// Null means absent. Because the value travels inside a wrapper message, 0 is sent and read back
  /// as 0, not as null, so callers can tell "no confidence" from "zero confidence".
  /// </summary>
  private float? plateNumberConfidence_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? PlateNumberConfidence {
    get { return plateNumberConfidence_; }
    set {
      plateNumberConfidence_ = value;
    }
  }

  /// <summary>Field number for the "TransactionDateTime" field.</summary>
  public const int TransactionDateTimeFieldNumber = 6;
  /// <summary>
  /// The setter stores the given instance without copying it, so later changes to that Timestamp
  /// show through this property. Null means the field is not written.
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
  public const int DetectionDateTimeFieldNumber = 7;
  private global::Google.Protobuf.WellKnownTypes.Timestamp detectionDateTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Google.Protobuf.WellKnownTypes.Timestamp DetectionDateTime {
    get { return detectionDateTime_; }
    set {
      detectionDateTime_ = value;
    }
  }

  /// <summary>Field number for the "TransactionId" field.</summary>
  public const int TransactionIdFieldNumber = 8;
  /// <summary>
  /// Follows the same rules as WIMID: "" is the default, null is rejected by the setter, and an
  /// empty value is never written.
  /// </summary>
  private string transactionId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string TransactionId {
    get { return transactionId_; }
    set {
      transactionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Length" field.</summary>
  public const int LengthFieldNumber = 9;
  private float? length_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? Length {
    get { return length_; }
    set {
      length_ = value;
    }
  }

  /// <summary>Field number for the "Width" field.</summary>
  public const int WidthFieldNumber = 10;
  private float? width_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? Width {
    get { return width_; }
    set {
      width_ = value;
    }
  }

  /// <summary>Field number for the "Height" field.</summary>
  public const int HeightFieldNumber = 11;
  private float? height_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? Height {
    get { return height_; }
    set {
      height_ = value;
    }
  }

  /// <summary>Field number for the "TotalAxleSpan" field.</summary>
  public const int TotalAxleSpanFieldNumber = 12;
  private float? totalAxleSpan_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? TotalAxleSpan {
    get { return totalAxleSpan_; }
    set {
      totalAxleSpan_ = value;
    }
  }

  /// <summary>Field number for the "FrontBumberSpace" field.</summary>
  public const int FrontBumberSpaceFieldNumber = 13;
  private float? frontBumberSpace_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? FrontBumberSpace {
    get { return frontBumberSpace_; }
    set {
      frontBumberSpace_ = value;
    }
  }

  /// <summary>Field number for the "RearBumberSpace" field.</summary>
  public const int RearBumberSpaceFieldNumber = 14;
  private float? rearBumberSpace_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? RearBumberSpace {
    get { return rearBumberSpace_; }
    set {
      rearBumberSpace_ = value;
    }
  }

  /// <summary>Field number for the "GrossWeight" field.</summary>
  public const int GrossWeightFieldNumber = 15;
  private float? grossWeight_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? GrossWeight {
    get { return grossWeight_; }
    set {
      grossWeight_ = value;
    }
  }

  /// <summary>Field number for the "MaxGrossWeight" field.</summary>
  public const int MaxGrossWeightFieldNumber = 16;
  private float? maxGrossWeight_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? MaxGrossWeight {
    get { return maxGrossWeight_; }
    set {
      maxGrossWeight_ = value;
    }
  }

  /// <summary>Field number for the "Temperature" field.</summary>
  public const int TemperatureFieldNumber = 17;
  private float? temperature_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? Temperature {
    get { return temperature_; }
    set {
      temperature_ = value;
    }
  }

  /// <summary>Field number for the "Speed" field.</summary>
  public const int SpeedFieldNumber = 18;
  private float? speed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float? Speed {
    get { return speed_; }
    set {
      speed_ = value;
    }
  }

  /// <summary>Field number for the "VehicleClass" field.</summary>
  public const int VehicleClassFieldNumber = 19;
  /// <summary>
  /// The class codes are nullable ints sent as wrapper messages. Null is absent, and 0 is a real,
  /// transmitted value.
  /// </summary>
  private int? vehicleClass_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int? VehicleClass {
    get { return vehicleClass_; }
    set {
      vehicleClass_ = value;
    }
  }

  /// <summary>Field number for the "VehicleSubClass" field.</summary>
  public const int VehicleSubClassFieldNumber = 20;
  private int? vehicleSubClass_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int? VehicleSubClass {
    get { return vehicleSubClass_; }
    set {
      vehicleSubClass_ = value;
    }
  }

  /// <summary>Field number for the "Axles" field.</summary>
  public const int AxlesFieldNumber = 21;
  /// <summary>
  /// 170 is the outer tag: field 21 times 8 plus wire type 2 (length-delimited). Each axle is
  /// written as its own tagged nested message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle> _repeated_axles_codec
      = pb::FieldCodec.ForMessage(170, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle.Parser);
  private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle> axles_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle> Axles {
    get { return axles_; }
  }

  /// <summary>Field number for the "Images" field.</summary>
  public const int ImagesFieldNumber = 22;
  /// <summary>
  /// Tag 178 is field 22 times 8 plus 2. Each image is framed as a separate length-delimited
  /// message, like the axles.
  /// </summary>
  private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage> _repeated_images_codec
      = pb::FieldCodec.ForMessage(178, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage.Parser);
  private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage> images_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage> Images {
    get { return images_; }
  }

  /// <summary>Field number for the "LegalStatus" field.</summary>
  public const int LegalStatusFieldNumber = 23;
  /// <summary>
  /// Tag 186 (field 23, wire type 2) means the values are written packed in one length-delimited
  /// block. The casts map each value to and from its int number, so a number with no named enum
  /// member is still kept.
  /// </summary>
  private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionLegalStatuses> _repeated_legalStatus_codec
      = pb::FieldCodec.ForEnum(186, x => (int) x, x => (global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionLegalStatuses) x);
  private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionLegalStatuses> legalStatus_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionLegalStatuses>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionLegalStatuses> LegalStatus {
    get { return legalStatus_; }
  }

  /// <summary>Field number for the "Direction" field.</summary>
  public const int DirectionFieldNumber = 24;
  /// <summary>
  /// A plain int with proto3 semantics. 0 is never written and is not merged, so a Direction of 0
  /// reads back the same as one never set.
  /// </summary>
  private int direction_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Direction {
    get { return direction_; }
    set {
      direction_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The "as" cast turns any object that is not a WimTransaction into null, and the typed
    // overload returns false for null.
    return Equals(other as WimTransaction);
  }

  /// <summary>
  /// Compares every field in field-number order and returns at the first difference. The strings
  /// are compared by value, and a null wrapper string differs from an empty one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(WimTransaction other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SystemUid != other.SystemUid) return false;
    if (WIMID != other.WIMID) return false;
    if (PlateNumber != other.PlateNumber) return false;
    if (LaneId != other.LaneId) return false;
    // The bitwise comparer compares raw float bits. So NaN equals NaN, 0 and -0 differ, and null
    // equals only null.
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(PlateNumberConfidence, other.PlateNumberConfidence)) return false;
    // object.Equals treats two null Timestamps as equal. A null Timestamp and an empty instance
    // differ, which matches the fact that only the instance is written.
    if (!object.Equals(TransactionDateTime, other.TransactionDateTime)) return false;
    if (!object.Equals(DetectionDateTime, other.DetectionDateTime)) return false;
    if (TransactionId != other.TransactionId) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(Length, other.Length)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(Width, other.Width)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(Height, other.Height)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(TotalAxleSpan, other.TotalAxleSpan)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(FrontBumberSpace, other.FrontBumberSpace)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(RearBumberSpace, other.RearBumberSpace)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(GrossWeight, other.GrossWeight)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(MaxGrossWeight, other.MaxGrossWeight)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(Temperature, other.Temperature)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.Equals(Speed, other.Speed)) return false;
    if (VehicleClass != other.VehicleClass) return false;
    if (VehicleSubClass != other.VehicleSubClass) return false;
    // RepeatedField.Equals needs the same count and equal elements in the same order. The same
    // axles in a different order make the messages unequal.
    if(!axles_.Equals(other.axles_)) return false;
    if(!images_.Equals(other.images_)) return false;
    if(!legalStatus_.Equals(other.legalStatus_)) return false;
    if (Direction != other.Direction) return false;
    // Unknown fields are compared as well, so two records that differ only in unrecognised data
    // are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in a hash for each present field, using the same presence tests and the
  /// bitwise float hash as Equals. Equal messages therefore always hash alike.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (systemUid_ != null) hash ^= SystemUid.GetHashCode();
    // An empty WIMID adds nothing to the hash. That matches Equals, where all empty values compare
    // equal.
    if (WIMID.Length != 0) hash ^= WIMID.GetHashCode();
    if (plateNumber_ != null) hash ^= PlateNumber.GetHashCode();
    if (laneId_ != null) hash ^= LaneId.GetHashCode();
    if (plateNumberConfidence_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(PlateNumberConfidence);
    if (transactionDateTime_ != null) hash ^= TransactionDateTime.GetHashCode();
    if (detectionDateTime_ != null) hash ^= DetectionDateTime.GetHashCode();
    if (TransactionId.Length != 0) hash ^= TransactionId.GetHashCode();
    if (length_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(Length);
    if (width_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(Width);
    if (height_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(Height);
    if (totalAxleSpan_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(TotalAxleSpan);
    if (frontBumberSpace_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(FrontBumberSpace);
    if (rearBumberSpace_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(RearBumberSpace);
    if (grossWeight_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(GrossWeight);
    if (maxGrossWeight_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(MaxGrossWeight);
    if (temperature_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(Temperature);
    if (speed_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableSingleEqualityComparer.GetHashCode(Speed);
    if (vehicleClass_ != null) hash ^= VehicleClass.GetHashCode();
    if (vehicleSubClass_ != null) hash ^= VehicleSubClass.GetHashCode();
    // Lists are always mixed in. An empty list still gives a hash of its own, and an equal empty
    // list in another message gives the same one.
    hash ^= axles_.GetHashCode();
    hash ^= images_.GetHashCode();
    hash ^= legalStatus_.GetHashCode();
    if (Direction != 0) hash ^= Direction.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON through the descriptor, for logs and debugging, not as a stable
    // exchange format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes the fields in ascending field-number order, each guarded by the same presence test that
  /// CalculateSize uses. If one side changes without the other, the sizes computed for nested or
  /// length-prefixed output no longer match the bytes written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (systemUid_ != null) {
      // The wrapper codec writes tag 10, a length, and then a nested message that holds the string
      // as its own field 1. Because presence is a null test, an empty string is still written.
      _single_systemUid_codec.WriteTagAndValue(output, SystemUid);
    }
    if (WIMID.Length != 0) {
      // 18 is field 2 times 8 plus 2. The string follows as a length prefix and its UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(WIMID);
    }
    if (plateNumber_ != null) {
      _single_plateNumber_codec.WriteTagAndValue(output, PlateNumber);
    }
    if (laneId_ != null) {
      _single_laneId_codec.WriteTagAndValue(output, LaneId);
    }
    if (plateNumberConfidence_ != null) {
      _single_plateNumberConfidence_codec.WriteTagAndValue(output, PlateNumberConfidence);
    }
    if (transactionDateTime_ != null) {
      // 50 is field 6 times 8 plus 2. WriteMessage writes the Timestamp's length before its bytes.
      output.WriteRawTag(50);
      output.WriteMessage(TransactionDateTime);
    }
    if (detectionDateTime_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(DetectionDateTime);
    }
    if (TransactionId.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(TransactionId);
    }
    if (length_ != null) {
      _single_length_codec.WriteTagAndValue(output, Length);
    }
    if (width_ != null) {
      _single_width_codec.WriteTagAndValue(output, Width);
    }
    if (height_ != null) {
      _single_height_codec.WriteTagAndValue(output, Height);
    }
    if (totalAxleSpan_ != null) {
      _single_totalAxleSpan_codec.WriteTagAndValue(output, TotalAxleSpan);
    }
    if (frontBumberSpace_ != null) {
      _single_frontBumberSpace_codec.WriteTagAndValue(output, FrontBumberSpace);
    }
    if (rearBumberSpace_ != null) {
      _single_rearBumberSpace_codec.WriteTagAndValue(output, RearBumberSpace);
    }
    if (grossWeight_ != null) {
      _single_grossWeight_codec.WriteTagAndValue(output, GrossWeight);
    }
    if (maxGrossWeight_ != null) {
      _single_maxGrossWeight_codec.WriteTagAndValue(output, MaxGrossWeight);
    }
    if (temperature_ != null) {
      _single_temperature_codec.WriteTagAndValue(output, Temperature);
    }
    if (speed_ != null) {
      _single_speed_codec.WriteTagAndValue(output, Speed);
    }
    if (vehicleClass_ != null) {
      _single_vehicleClass_codec.WriteTagAndValue(output, VehicleClass);
    }
    if (vehicleSubClass_ != null) {
      _single_vehicleSubClass_codec.WriteTagAndValue(output, VehicleSubClass);
    }
    // An empty list writes nothing. Axles and images are written one tagged message per element,
    // and the legal statuses as a single packed block under tag 186.
    axles_.WriteTo(output, _repeated_axles_codec);
    images_.WriteTo(output, _repeated_images_codec);
    legalStatus_.WriteTo(output, _repeated_legalStatus_codec);
    if (Direction != 0) {
      // Field 24 with wire type 0 gives 24 times 8 = 192. As a varint, 192 needs two bytes, 0xC0
      // then 0x01, which are passed here as 192 and 1.
      output.WriteRawTag(192, 1);
      output.WriteInt32(Direction);
    }
    if (_unknownFields != null) {
      // Unknown fields go last, in the raw form in which they were read.
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Returns the exact byte count WriteTo will produce, adding up the same fields under the same
  /// conditions. Callers use it to size buffers and to write length prefixes for this message when
  /// it is nested.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (systemUid_ != null) {
      size += _single_systemUid_codec.CalculateSizeWithTag(SystemUid);
    }
    if (WIMID.Length != 0) {
      // One byte of tag, then the length varint and the UTF-8 bytes. For example, "AB" takes 1 + 1
      // + 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(WIMID);
    }
    if (plateNumber_ != null) {
      size += _single_plateNumber_codec.CalculateSizeWithTag(PlateNumber);
    }
    if (laneId_ != null) {
      size += _single_laneId_codec.CalculateSizeWithTag(LaneId);
    }
    if (plateNumberConfidence_ != null) {
      size += _single_plateNumberConfidence_codec.CalculateSizeWithTag(PlateNumberConfidence);
    }
    if (transactionDateTime_ != null) {
      // One tag byte plus ComputeMessageSize, which covers both the Timestamp's length prefix and
      // its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TransactionDateTime);
    }
    if (detectionDateTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetectionDateTime);
    }
    if (TransactionId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TransactionId);
    }
    if (length_ != null) {
      size += _single_length_codec.CalculateSizeWithTag(Length);
    }
    if (width_ != null) {
      size += _single_width_codec.CalculateSizeWithTag(Width);
    }
    if (height_ != null) {
      size += _single_height_codec.CalculateSizeWithTag(Height);
    }
    if (totalAxleSpan_ != null) {
      size += _single_totalAxleSpan_codec.CalculateSizeWithTag(TotalAxleSpan);
    }
    if (frontBumberSpace_ != null) {
      size += _single_frontBumberSpace_codec.CalculateSizeWithTag(FrontBumberSpace);
    }
    if (rearBumberSpace_ != null) {
      size += _single_rearBumberSpace_codec.CalculateSizeWithTag(RearBumberSpace);
    }
    if (grossWeight_ != null) {
      size += _single_grossWeight_codec.CalculateSizeWithTag(GrossWeight);
    }
    if (maxGrossWeight_ != null) {
      size += _single_maxGrossWeight_codec.CalculateSizeWithTag(MaxGrossWeight);
    }
    if (temperature_ != null) {
      size += _single_temperature_codec.CalculateSizeWithTag(Temperature);
    }
    if (speed_ != null) {
      size += _single_speed_codec.CalculateSizeWithTag(Speed);
    }
    if (vehicleClass_ != null) {
      size += _single_vehicleClass_codec.CalculateSizeWithTag(VehicleClass);
    }
    if (vehicleSubClass_ != null) {
      size += _single_vehicleSubClass_codec.CalculateSizeWithTag(VehicleSubClass);
    }
    size += axles_.CalculateSize(_repeated_axles_codec);
    size += images_.CalculateSize(_repeated_images_codec);
    size += legalStatus_.CalculateSize(_repeated_legalStatus_codec);
    if (Direction != 0) {
      // The tag takes two bytes here, matching WriteRawTag(192, 1). For example, Direction 1 costs
      // 2 + 1 = 3 bytes, while any negative value is sign-extended to a 10-byte varint, for 12
      // bytes in total.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Direction);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges another record into this one. A null argument does nothing. Present scalar fields
  /// overwrite, Timestamps merge field by field, and lists are appended, not replaced.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(WimTransaction other) {
    if (other == null) {
      return;
    }
    if (other.systemUid_ != null) {
      // An incoming value always fills a field that is null. Over an existing value, an empty
      // string is ignored. For example, "X" merged with "" stays "X", but null merged with ""
      // becomes "".
      if (systemUid_ == null || other.SystemUid != "") {
        SystemUid = other.SystemUid;
      }
    }
    if (other.WIMID.Length != 0) {
      // An empty WIMID in the other record counts as unset and never clears this one.
      WIMID = other.WIMID;
    }
    if (other.plateNumber_ != null) {
      if (plateNumber_ == null || other.PlateNumber != "") {
        PlateNumber = other.PlateNumber;
      }
    }
    if (other.laneId_ != null) {
      if (laneId_ == null || other.LaneId != "") {
        LaneId = other.LaneId;
      }
    }
    if (other.plateNumberConfidence_ != null) {
      // This is the string rule applied to floats. If this field holds 2.5, an incoming 0 is
      // ignored, and it is taken only when this field is null.
      if (plateNumberConfidence_ == null || other.PlateNumberConfidence != 0F) {
        PlateNumberConfidence = other.PlateNumberConfidence;
      }
    }
    if (other.transactionDateTime_ != null) {
      if (transactionDateTime_ == null) {
        // An empty Timestamp is created first so the incoming one can be merged into it. The merge
        // combines seconds and nanos instead of sharing the other instance.
        transactionDateTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      TransactionDateTime.MergeFrom(other.TransactionDateTime);
    }
    if (other.detectionDateTime_ != null) {
      if (detectionDateTime_ == null) {
        detectionDateTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      DetectionDateTime.MergeFrom(other.DetectionDateTime);
    }
    if (other.TransactionId.Length != 0) {
      TransactionId = other.TransactionId;
    }
    if (other.length_ != null) {
      if (length_ == null || other.Length != 0F) {
        Length = other.Length;
      }
    }
    if (other.width_ != null) {
      if (width_ == null || other.Width != 0F) {
        Width = other.Width;
      }
    }
    if (other.height_ != null) {
      if (height_ == null || other.Height != 0F) {
        Height = other.Height;
      }
    }
    if (other.totalAxleSpan_ != null) {
      if (totalAxleSpan_ == null || other.TotalAxleSpan != 0F) {
        TotalAxleSpan = other.TotalAxleSpan;
      }
    }
    if (other.frontBumberSpace_ != null) {
      if (frontBumberSpace_ == null || other.FrontBumberSpace != 0F) {
        FrontBumberSpace = other.FrontBumberSpace;
      }
    }
    if (other.rearBumberSpace_ != null) {
      if (rearBumberSpace_ == null || other.RearBumberSpace != 0F) {
        RearBumberSpace = other.RearBumberSpace;
      }
    }
    if (other.grossWeight_ != null) {
      if (grossWeight_ == null || other.GrossWeight != 0F) {
        GrossWeight = other.GrossWeight;
      }
    }
    if (other.maxGrossWeight_ != null) {
      if (maxGrossWeight_ == null || other.MaxGrossWeight != 0F) {
        MaxGrossWeight = other.MaxGrossWeight;
      }
    }
    if (other.temperature_ != null) {
      if (temperature_ == null || other.Temperature != 0F) {
        Temperature = other.Temperature;
      }
    }
    if (other.speed_ != null) {
      if (speed_ == null || other.Speed != 0F) {
        Speed = other.Speed;
      }
    }
    if (other.vehicleClass_ != null) {
      // Here 0 plays the role that "" plays for the strings: it replaces only a null class code.
      if (vehicleClass_ == null || other.VehicleClass != 0) {
        VehicleClass = other.VehicleClass;
      }
    }
    if (other.vehicleSubClass_ != null) {
      if (vehicleSubClass_ == null || other.VehicleSubClass != 0) {
        VehicleSubClass = other.VehicleSubClass;
      }
    }
    // The other record's list entries are added after the existing ones. Merging the same record
    // twice therefore duplicates its axles, images and statuses.
    axles_.Add(other.axles_);
    images_.Add(other.images_);
    legalStatus_.Add(other.legalStatus_);
    // Because 0 is skipped, merging cannot reset Direction to 0.
    if (other.Direction != 0) {
      Direction = other.Direction;
    }
    // Combines both sets of unknown fields. The result stays null only if both are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0, which it does at the end of the input or of the current
  /// length limit. Each case consumes exactly its own field. A field that appears more than once
  /// takes its last value, under the same empty and zero rules as MergeFrom(WimTransaction).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not listed below is handed to the unknown-field set with its value, so the
          // stream stays aligned and the data is kept.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          string value = _single_systemUid_codec.Read(input);
          // A decoded empty string replaces the field only when it is still null. That matches the
          // merge rule above.
          if (systemUid_ == null || value != "") {
            SystemUid = value;
          }
          break;
        }
        case 18: {
          // Unlike the wrapper fields, the last WIMID read wins even when it is empty. The codec
          // never returns null, so the setter's check always passes.
          WIMID = input.ReadString();
          break;
        }
        case 26: {
          string value = _single_plateNumber_codec.Read(input);
          if (plateNumber_ == null || value != "") {
            PlateNumber = value;
          }
          break;
        }
        case 34: {
          string value = _single_laneId_codec.Read(input);
          if (laneId_ == null || value != "") {
            LaneId = value;
          }
          break;
        }
        case 42: {
          float? value = _single_plateNumberConfidence_codec.Read(input);
          if (plateNumberConfidence_ == null || value != 0F) {
            PlateNumberConfidence = value;
          }
          break;
        }
        case 50: {
          if (transactionDateTime_ == null) {
            transactionDateTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          // If field 6 appears again, its contents are merged into the same Timestamp instead of
          // replacing it.
          input.ReadMessage(transactionDateTime_);
          break;
        }
        case 58: {
          if (detectionDateTime_ == null) {
            detectionDateTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(detectionDateTime_);
          break;
        }
        case 66: {
          // The last TransactionId read wins, even when it is empty.
          TransactionId = input.ReadString();
          break;
        }
        case 74: {
          float? value = _single_length_codec.Read(input);
          if (length_ == null || value != 0F) {
            Length = value;
          }
          break;
        }
        case 82: {
          float? value = _single_width_codec.Read(input);
          if (width_ == null || value != 0F) {
            Width = value;
          }
          break;
        }
        case 90: {
          float? value = _single_height_codec.Read(input);
          if (height_ == null || value != 0F) {
            Height = value;
          }
          break;
        }
        case 98: {
          float? value = _single_totalAxleSpan_codec.Read(input);
          if (totalAxleSpan_ == null || value != 0F) {
            TotalAxleSpan = value;
          }
          break;
        }
        case 106: {
          float? value = _single_frontBumberSpace_codec.Read(input);
          if (frontBumberSpace_ == null || value != 0F) {
            FrontBumberSpace = value;
          }
          break;
        }
        case 114: {
          float? value = _single_rearBumberSpace_codec.Read(input);
          if (rearBumberSpace_ == null || value != 0F) {
            RearBumberSpace = value;
          }
          break;
        }
        case 122: {
          float? value = _single_grossWeight_codec.Read(input);
          if (grossWeight_ == null || value != 0F) {
            GrossWeight = value;
          }
          break;
        }
        case 130: {
          float? value = _single_maxGrossWeight_codec.Read(input);
          if (maxGrossWeight_ == null || value != 0F) {
            MaxGrossWeight = value;
          }
          break;
        }
        case 138: {
          float? value = _single_temperature_codec.Read(input);
          if (temperature_ == null || value != 0F) {
            Temperature = value;
          }
          break;
        }
        case 146: {
          float? value = _single_speed_codec.Read(input);
          if (speed_ == null || value != 0F) {
            Speed = value;
          }
          break;
        }
        case 154: {
          int? value = _single_vehicleClass_codec.Read(input);
          if (vehicleClass_ == null || value != 0) {
            VehicleClass = value;
          }
          break;
        }
        case 162: {
          int? value = _single_vehicleSubClass_codec.Read(input);
          if (vehicleSubClass_ == null || value != 0) {
            VehicleSubClass = value;
          }
          break;
        }
        case 170: {
          // Each occurrence of tag 170 holds one axle message, which is appended in the order
          // read.
          axles_.AddEntriesFrom(input, _repeated_axles_codec);
          break;
        }
        case 178: {
          images_.AddEntriesFrom(input, _repeated_images_codec);
          break;
        }
        // Tag 186 is the packed form of field 23 and tag 184 is the unpacked form, one varint per
        // value. Both are accepted, so either kind of writer can be read.
        case 186:
        case 184: {
          legalStatus_.AddEntriesFrom(input, _repeated_legalStatus_codec);
          break;
        }
        case 192: {
          // The last Direction read wins. A value of 0 read here is stored, even though WriteTo
          // never sends 0.
          Direction = input.ReadInt32();
          break;
        }
      }
    }
  }

  /// <summary>
  /// Each codec writes the outer tag given and wraps the value in a message that holds it as field
  /// 1. A null value is absent and is never written. These static fields are set when the type is
  /// initialised, before any instance method runs.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_systemUid_codec = pb::FieldCodec.ForClassWrapper<string>(10);
  private static readonly pb::FieldCodec<string> _single_plateNumber_codec = pb::FieldCodec.ForClassWrapper<string>(26);
  private static readonly pb::FieldCodec<string> _single_laneId_codec = pb::FieldCodec.ForClassWrapper<string>(34);
  /// <summary>
  /// Tag 42 is field 5 times 8 plus 2, so even the float travels length-delimited inside its
  /// wrapper message, not as a bare 32-bit value.
  /// </summary>
  private static readonly pb::FieldCodec<float?> _single_plateNumberConfidence_codec = pb::FieldCodec.ForStructWrapper<float>(42);
  private static readonly pb::FieldCodec<float?> _single_length_codec = pb::FieldCodec.ForStructWrapper<float>(74);
  private static readonly pb::FieldCodec<float?> _single_width_codec = pb::FieldCodec.ForStructWrapper<float>(82);
  private static readonly pb::FieldCodec<float?> _single_height_codec = pb::FieldCodec.ForStructWrapper<float>(90);
  private static readonly pb::FieldCodec<float?> _single_totalAxleSpan_codec = pb::FieldCodec.ForStructWrapper<float>(98);
  private static readonly pb::FieldCodec<float?> _single_frontBumberSpace_codec = pb::FieldCodec.ForStructWrapper<float>(106);
  private static readonly pb::FieldCodec<float?> _single_rearBumberSpace_codec = pb::FieldCodec.ForStructWrapper<float>(114);
  private static readonly pb::FieldCodec<float?> _single_grossWeight_codec = pb::FieldCodec.ForStructWrapper<float>(122);
  private static readonly pb::FieldCodec<float?> _single_maxGrossWeight_codec = pb::FieldCodec.ForStructWrapper<float>(130);
  private static readonly pb::FieldCodec<float?> _single_temperature_codec = pb::FieldCodec.ForStructWrapper<float>(138);
  private static readonly pb::FieldCodec<float?> _single_speed_codec = pb::FieldCodec.ForStructWrapper<float>(146);
  /// <summary>
  /// For the class codes, the int sits inside the wrapper message as a varint. A negative code
  /// therefore takes ten bytes within the wrapper.
  /// </summary>
  private static readonly pb::FieldCodec<int?> _single_vehicleClass_codec = pb::FieldCodec.ForStructWrapper<int>(154);
  private static readonly pb::FieldCodec<int?> _single_vehicleSubClass_codec = pb::FieldCodec.ForStructWrapper<int>(162);
}

#endregion
}

#endregion Designer generated code
