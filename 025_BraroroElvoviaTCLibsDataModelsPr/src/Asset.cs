/*
 * Holds the Asset protobuf message, a mutable record of identifiers, descriptive strings, three
 * enum fields, an optional DeviceType and DeviceTypeId, a timestamp, a geometry and three repeated
 * lists. WriteTo and CalculateSize skip the same default values (empty string, zero, false, null
 * and empty lists), so the size computed first matches the bytes written.
 * MergeFrom(CodedInputStream) reads tags until the input ends and sends each tag to the field it
 * encodes, and keeps any tag it does not recognise in _unknownFields so that WriteTo emits it
 * again. MergeFrom(Asset) applies the same overwrite-or-append rules to a message already in
 * memory. Descriptor reads its metadata from AssetReflection's file descriptor.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using pbwkt = global::Google.Protobuf.WellKnownTypes;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>
  /// Asset structure
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Asset : pb::IMessage<Asset> {
    /// <summary>
    /// Each parse starts from a fresh Asset with every field at its default, then merges the input
    /// into it.
    /// </summary>
    private static readonly pb::MessageParser<Asset> _parser = new pb::MessageParser<Asset>(() => new Asset());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; Equals, GetHashCode, WriteTo and
    /// CalculateSize all treat null as having no unknown data.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "Uid" field.</summary>
    public const int UidFieldNumber = 1;
    /// <summary>
    /// Starts as "" and the setter rejects null, so the plain string fields are never null and the
    /// Length checks in WriteTo, CalculateSize and GetHashCode cannot throw.
    /// </summary>
    private string uid_ = "";

    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 2;
    private int id_;

    /// <summary>Field number for the "ExternalId" field.</summary>
    public const int ExternalIdFieldNumber = 3;
    private string externalId_ = "";

    /// <summary>Field number for the "SystemUid" field.</summary>
    public const int SystemUidFieldNumber = 4;
    private string systemUid_ = "";

    /// <summary>Field number for the "Code" field.</summary>
    public const int CodeFieldNumber = 5;
    private string code_ = "";

    /// <summary>Field number for the "Description" field.</summary>
    public const int DescriptionFieldNumber = 6;
    private string description_ = "";

    /// <summary>Field number for the "Category" field.</summary>
    public const int CategoryFieldNumber = 7;
    /// <summary>
    /// An enum value of 0 counts as unset: it is neither written nor merged over an existing value.
    /// </summary>
    private global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetCategoryType category_ = 0;

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 8;
    private global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetType type_ = 0;

    /// <summary>Field number for the "DeviceType" field.</summary>
    public const int DeviceTypeFieldNumber = 9;
    /// <summary>
    /// The codec carries its own tag, 74 = 9 &lt;&lt; 3 | 2 (length-delimited), and wraps the
    /// string so that null can mean absent while "" can still be sent as a present value.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_deviceType_codec = pb::FieldCodec.ForClassWrapper<string>(74);
    /// <summary>
    /// Null means the field is absent; unlike the other strings, its setter accepts null, which
    /// clears it.
    /// </summary>
    private string deviceType_;

    /// <summary>Field number for the "DeviceTypeId" field.</summary>
    public const int DeviceTypeIdFieldNumber = 10;
    /// <summary>
    /// Tag 82 = 10 &lt;&lt; 3 | 2; the int? lets a present 0 be told apart from an absent value.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_deviceTypeId_codec = pb::FieldCodec.ForStructWrapper<int>(82);
    private int? deviceTypeId_;

    /// <summary>Field number for the "LastUpdate" field.</summary>
    public const int LastUpdateFieldNumber = 11;
    /// <summary>
    /// Null means absent; when set, incoming data is merged into this instance instead of replacing
    /// it.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp lastUpdate_;

    /// <summary>Field number for the "AssociatedAssets" field.</summary>
    public const int AssociatedAssetsFieldNumber = 12;
    /// <summary>
    /// Tag 98 = 12 &lt;&lt; 3 | 2, and each list element is written as a length-delimited
    /// AssociatedAsset.
    /// </summary>
    private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssociatedAsset> _repeated_associatedAssets_codec
        = pb::FieldCodec.ForMessage(98, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssociatedAsset.Parser);
    /// <summary>
    /// The field is readonly and the property has no setter, so callers change the list in place
    /// rather than swap it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssociatedAsset> associatedAssets_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssociatedAsset>();

    /// <summary>Field number for the "Geometry" field.</summary>
    public const int GeometryFieldNumber = 13;
    private global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.GeoInfo geometry_;

    /// <summary>Field number for the "Parameters" field.</summary>
    public const int ParametersFieldNumber = 14;
    /// <summary>
    /// Tag 114 = 14 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetParameter> _repeated_parameters_codec
        = pb::FieldCodec.ForMessage(114, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetParameter.Parser);
    private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetParameter> parameters_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetParameter>();

    /// <summary>Field number for the "Classification" field.</summary>
    public const int ClassificationFieldNumber = 15;
    private global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetClassificationType classification_ = 0;

    /// <summary>Field number for the "MeasurementClassifications" field.</summary>
    public const int MeasurementClassificationsFieldNumber = 16;
    /// <summary>
    /// Tag 130 = 16 &lt;&lt; 3 | 2; because it is above 127, its varint tag takes two bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_measurementClassifications_codec
        = pb::FieldCodec.ForString(130);
    private readonly pbc::RepeatedField<string> measurementClassifications_ = new pbc::RepeatedField<string>();

    /// <summary>Field number for the "Disabled" field.</summary>
    public const int DisabledFieldNumber = 17;
    /// <summary>
    /// Field 17 gives tag 136 = 17 &lt;&lt; 3 | 0, which is why WriteTo emits the two bytes 136 and
    /// 1.
    /// </summary>
    private bool disabled_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Asset> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Asset is entry 0 in the message types of AssetReflection's file descriptor.
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Asset() {
    }

    /// <summary>
    /// Copies deeply: nested messages and lists are cloned so that changing the copy leaves the
    /// original alone, while strings are shared because they cannot be changed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Asset(Asset other) : this() {
      uid_ = other.uid_;
      id_ = other.id_;
      externalId_ = other.externalId_;
      systemUid_ = other.systemUid_;
      code_ = other.code_;
      description_ = other.description_;
      category_ = other.category_;
      type_ = other.type_;
      deviceType_ = other.deviceType_;
      deviceTypeId_ = other.deviceTypeId_;
      // A null timestamp stays null, so the copy keeps the same presence as the source.
      lastUpdate_ = other.lastUpdate_ != null ? other.lastUpdate_.Clone() : null;
      associatedAssets_ = other.associatedAssets_.Clone();
      geometry_ = other.geometry_ != null ? other.geometry_.Clone() : null;
      parameters_ = other.parameters_.Clone();
      classification_ = other.classification_;
      measurementClassifications_ = other.measurementClassifications_.Clone();
      disabled_ = other.disabled_;
      // Unknown fields are cloned so that they round-trip from the copy too.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Asset Clone() {
      return new Asset(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Uid {
      get { return uid_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the invariant that this
        // field is never null.
        uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ExternalId {
      get { return externalId_; }
      set {
        externalId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string SystemUid {
      get { return systemUid_; }
      set {
        systemUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Code {
      get { return code_; }
      set {
        code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetCategoryType Category {
      get { return category_; }
      set {
        category_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string DeviceType {
      get { return deviceType_; }
      set {
        // No null check here: assigning null removes DeviceType, so it is no longer written.
        deviceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int? DeviceTypeId {
      get { return deviceTypeId_; }
      set {
        deviceTypeId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Protobuf.WellKnownTypes.Timestamp LastUpdate {
      get { return lastUpdate_; }
      set {
        // The timestamp is stored by reference; assigning null removes it from the output.
        lastUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssociatedAsset> AssociatedAssets {
      // Read-only view of the list; callers edit it with Add or Clear.
      get { return associatedAssets_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.GeoInfo Geometry {
      get { return geometry_; }
      set {
        geometry_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetParameter> Parameters {
      get { return parameters_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetClassificationType Classification {
      get { return classification_; }
      set {
        classification_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<string> MeasurementClassifications {
      get { return measurementClassifications_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Disabled {
      get { return disabled_; }
      set {
        disabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The cast yields null for any other type, so the typed overload below returns false for it.
      return Equals(other as Asset);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Asset other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the method stops at the first difference;
      // strings compare by value, and two null DeviceTypeId values count as equal.
      if (Uid != other.Uid) return false;
      if (Id != other.Id) return false;
      if (ExternalId != other.ExternalId) return false;
      if (SystemUid != other.SystemUid) return false;
      if (Code != other.Code) return false;
      if (Description != other.Description) return false;
      if (Category != other.Category) return false;
      if (Type != other.Type) return false;
      if (DeviceType != other.DeviceType) return false;
      if (DeviceTypeId != other.DeviceTypeId) return false;
      // object.Equals returns true when both sides are null and false when only one is null;
      // otherwise it uses the message's own Equals.
      if (!object.Equals(LastUpdate, other.LastUpdate)) return false;
      // The lists must hold equal elements in the same order.
      if(!associatedAssets_.Equals(other.associatedAssets_)) return false;
      if (!object.Equals(Geometry, other.Geometry)) return false;
      if(!parameters_.Equals(other.parameters_)) return false;
      if (Classification != other.Classification) return false;
      if(!measurementClassifications_.Equals(other.measurementClassifications_)) return false;
      if (Disabled != other.Disabled) return false;
      // Two null unknown-field sets count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // XORs in the hash of each field that is not at its default, so a message holding only
      // defaults hashes from 1 and the repeated fields' hashes.
      int hash = 1;
      if (Uid.Length != 0) hash ^= Uid.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (ExternalId.Length != 0) hash ^= ExternalId.GetHashCode();
      if (SystemUid.Length != 0) hash ^= SystemUid.GetHashCode();
      if (Code.Length != 0) hash ^= Code.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (Category != 0) hash ^= Category.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      // The check uses the backing field because null here means absent and must add nothing to
      // the hash.
      if (deviceType_ != null) hash ^= DeviceType.GetHashCode();
      if (deviceTypeId_ != null) hash ^= DeviceTypeId.GetHashCode();
      if (lastUpdate_ != null) hash ^= LastUpdate.GetHashCode();
      hash ^= associatedAssets_.GetHashCode();
      if (geometry_ != null) hash ^= Geometry.GetHashCode();
      hash ^= parameters_.GetHashCode();
      if (Classification != 0) hash ^= Classification.GetHashCode();
      hash ^= measurementClassifications_.GetHashCode();
      if (Disabled != false) hash ^= Disabled.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces a JSON-style rendering for logs and debugging, not for data exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present field is written as its tag, (field number << 3) | wire type, followed by its
      // value; for example, Uid is 1 << 3 | 2 = 10.
      if (Uid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Uid);
      }
      if (Id != 0) {
        // 16 = 2 << 3 | 0, a varint integer.
        output.WriteRawTag(16);
        output.WriteInt32(Id);
      }
      if (ExternalId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ExternalId);
      }
      if (SystemUid.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(SystemUid);
      }
      if (Code.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Code);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Description);
      }
      if (Category != 0) {
        // 56 = 7 << 3 | 0; the enum is written as its integer value.
        output.WriteRawTag(56);
        output.WriteEnum((int) Category);
      }
      if (Type != 0) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Type);
      }
      if (deviceType_ != null) {
        // The wrapper codec writes tag 74 itself, so no WriteRawTag call comes before it.
        _single_deviceType_codec.WriteTagAndValue(output, DeviceType);
      }
      if (deviceTypeId_ != null) {
        _single_deviceTypeId_codec.WriteTagAndValue(output, DeviceTypeId);
      }
      if (lastUpdate_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(LastUpdate);
      }
      // Writes one tagged entry per element; an empty list writes nothing.
      associatedAssets_.WriteTo(output, _repeated_associatedAssets_codec);
      if (geometry_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Geometry);
      }
      parameters_.WriteTo(output, _repeated_parameters_codec);
      if (Classification != 0) {
        output.WriteRawTag(120);
        output.WriteEnum((int) Classification);
      }
      measurementClassifications_.WriteTo(output, _repeated_measurementClassifications_codec);
      if (Disabled != false) {
        // Tag 136 does not fit in one varint byte, so it is emitted as 136 followed by 1.
        output.WriteRawTag(136, 1);
        output.WriteBool(Disabled);
      }
      // Unknown fields go last, so data read from fields this class does not know survives a
      // read-then-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Each condition here must match the one in WriteTo, or the size reserved for the message
      // will differ from the bytes written.
      int size = 0;
      if (Uid.Length != 0) {
        // One tag byte plus the length prefix and UTF-8 bytes, all counted by ComputeStringSize.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (ExternalId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalId);
      }
      if (SystemUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SystemUid);
      }
      if (Code.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Code);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (Category != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Category);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (deviceType_ != null) {
        // The wrapper codec's size already includes its tag byte.
        size += _single_deviceType_codec.CalculateSizeWithTag(DeviceType);
      }
      if (deviceTypeId_ != null) {
        size += _single_deviceTypeId_codec.CalculateSizeWithTag(DeviceTypeId);
      }
      if (lastUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastUpdate);
      }
      // An empty list adds 0.
      size += associatedAssets_.CalculateSize(_repeated_associatedAssets_codec);
      if (geometry_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Geometry);
      }
      size += parameters_.CalculateSize(_repeated_parameters_codec);
      if (Classification != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Classification);
      }
      size += measurementClassifications_.CalculateSize(_repeated_measurementClassifications_codec);
      if (Disabled != false) {
        // Two bytes for tag 136 plus one byte for the bool value.
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Asset other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Scalars are overwritten only by non-default values, so merging cannot reset a field; for
      // example, if this Id is 5 and other.Id is 0, Id stays 5.
      if (other.Uid.Length != 0) {
        Uid = other.Uid;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.ExternalId.Length != 0) {
        ExternalId = other.ExternalId;
      }
      if (other.SystemUid.Length != 0) {
        SystemUid = other.SystemUid;
      }
      if (other.Code.Length != 0) {
        Code = other.Code;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.Category != 0) {
        Category = other.Category;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.deviceType_ != null) {
        // A present but empty "" from other is applied only when this has no DeviceType; for
        // example, "A" merged with "" stays "A", while null merged with "" becomes "".
        if (deviceType_ == null || other.DeviceType != "") {
          DeviceType = other.DeviceType;
        }
      }
      if (other.deviceTypeId_ != null) {
        // Follows the same rule as DeviceType: a present 0 fills an absent value but does not
        // replace an existing one.
        if (deviceTypeId_ == null || other.DeviceTypeId != 0) {
          DeviceTypeId = other.DeviceTypeId;
        }
      }
      // Nested messages are merged field by field, and an empty instance is created first if this
      // one has none.
      if (other.lastUpdate_ != null) {
        if (lastUpdate_ == null) {
          LastUpdate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        LastUpdate.MergeFrom(other.LastUpdate);
      }
      // Lists are appended, not replaced, and duplicates are kept; two elements merged onto one
      // gives three.
      associatedAssets_.Add(other.associatedAssets_);
      if (other.geometry_ != null) {
        if (geometry_ == null) {
          Geometry = new global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.GeoInfo();
        }
        Geometry.MergeFrom(other.Geometry);
      }
      parameters_.Add(other.parameters_);
      if (other.Classification != 0) {
        Classification = other.Classification;
      }
      measurementClassifications_.Add(other.measurementClassifications_);
      if (other.Disabled != false) {
        Disabled = other.Disabled;
      }
      // Combines both unknown-field sets.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; when a scalar tag appears
      // more than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below, including a known field number with an unexpected wire type,
            // are kept for re-serialisation.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Uid = input.ReadString();
            break;
          }
          case 16: {
            Id = input.ReadInt32();
            break;
          }
          case 26: {
            ExternalId = input.ReadString();
            break;
          }
          case 34: {
            SystemUid = input.ReadString();
            break;
          }
          case 42: {
            Code = input.ReadString();
            break;
          }
          case 50: {
            Description = input.ReadString();
            break;
          }
          case 56: {
            // The raw integer is cast and stored directly, so a number outside the enum's named
            // values is kept as read.
            category_ = (global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetCategoryType) input.ReadEnum();
            break;
          }
          case 64: {
            type_ = (global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetType) input.ReadEnum();
            break;
          }
          case 74: {
            string value = _single_deviceType_codec.Read(input);
            // Applies the same rule as MergeFrom(Asset): an empty value does not replace an
            // existing one.
            if (deviceType_ == null || value != "") {
              DeviceType = value;
            }
            break;
          }
          case 82: {
            int? value = _single_deviceTypeId_codec.Read(input);
            if (deviceTypeId_ == null || value != 0) {
              DeviceTypeId = value;
            }
            break;
          }
          case 90: {
            // Repeated occurrences of tag 90 merge into the same Timestamp instead of replacing
            // it.
            if (lastUpdate_ == null) {
              LastUpdate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(LastUpdate);
            break;
          }
          case 98: {
            // Each occurrence of tag 98 adds one AssociatedAsset to the end of the list.
            associatedAssets_.AddEntriesFrom(input, _repeated_associatedAssets_codec);
            break;
          }
          case 106: {
            if (geometry_ == null) {
              Geometry = new global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.GeoInfo();
            }
            input.ReadMessage(Geometry);
            break;
          }
          case 114: {
            parameters_.AddEntriesFrom(input, _repeated_parameters_codec);
            break;
          }
          case 120: {
            classification_ = (global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetClassificationType) input.ReadEnum();
            break;
          }
          case 130: {
            // Each occurrence of tag 130 appends one string.
            measurementClassifications_.AddEntriesFrom(input, _repeated_measurementClassifications_codec);
            break;
          }
          case 136: {
            // ReadTag has already decoded the two-byte varint tag, so it arrives here as the
            // single value 136.
            Disabled = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
