/*
 * Holds a notification as a protobuf message and handles cloning, comparing, hashing, sizing,
 * writing to and reading from the protobuf wire format. The fields are plain ints, nullable
 * wrapper ints and strings, a timestamp, and two repeated lists. WriteTo and CalculateSize walk
 * the fields in the same order and use the same presence tests: nonzero for plain ints, non-null
 * for wrappers and the timestamp. Because of this, the count CalculateSize returns matches the
 * bytes WriteTo emits. Parsing goes through MergeFrom(CodedInputStream), which dispatches on each
 * wire tag and keeps unrecognized tags in _unknownFields so they are written back out. Both
 * MergeFrom overloads overwrite scalars, append to the repeated lists and merge into the existing
 * timestamp.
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
  /// Field state lives only in the private fields below; the public properties read and assign them
  /// with no validation, so any int or string, including null for the nullable ones, is accepted.
  /// </summary>
  public sealed class Notification : pb::IMessage<Notification> {
    /// <summary>
    /// The parser builds each message through the parameterless constructor and then fills it
    /// through MergeFrom(CodedInputStream); it is shared by all callers.
    /// </summary>
    private static readonly pb::MessageParser<Notification> _parser = new pb::MessageParser<Notification>(() => new Notification());
    /// <summary>
    /// Stays null until a tag with no matching case is read or another message's unknown fields are
    /// merged in. WriteTo and CalculateSize then include these bytes, so fields this type does not
    /// know survive a read-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Notification> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The message descriptor comes from the first message type registered in the
      // NotificationReflection file descriptor.
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.NotificationReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Notification() {
    }

    /// <summary>
    /// Copies every field of other. Strings and ints can be shared because they are immutable, but
    /// the repeated lists and the timestamp get their own instances, so later changes to the copy
    /// do not alter other through them.
    /// </summary>
    public Notification(Notification other) : this() {
      id_ = other.id_;
      templateId_ = other.templateId_;
      usersId_ = other.usersId_.Clone();
      // A null timestamp stays null, so the copy keeps the difference between an absent timestamp
      // and one set to the epoch.
      situationTime_ = other.situationTime_ != null ? other.situationTime_.Clone() : null;
      priority_ = other.priority_;
      senderTypeId_ = other.senderTypeId_;
      senderId_ = other.senderId_;
      notificationSubTypeCode_ = other.notificationSubTypeCode_;
      // The wrapper fields are assigned through their properties; null is kept, so an unset value
      // stays unset in the copy.
      OmniaAreaId = other.OmniaAreaId;
      ObjectTypeId = other.ObjectTypeId;
      ObjectId = other.ObjectId;
      IconBase64 = other.IconBase64;
      Title = other.Title;
      Body = other.Body;
      Footer = other.Footer;
      acknowledgeRules_ = other.acknowledgeRules_;
      SoundBase64 = other.SoundBase64;
      balloonDuration_ = other.balloonDuration_;
      messageId_ = other.messageId_;
      actionLinks_ = other.actionLinks_.Clone();
      DeduplicationKey = other.DeduplicationKey;
      // Unknown fields are cloned too, so the copy writes the same unrecognized bytes as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new instance built with the copy constructor above.
    /// </summary>
    public Notification Clone() {
      return new Notification(this);
    }

    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 1;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "TemplateId" field.</summary>
    public const int TemplateIdFieldNumber = 2;
    private int templateId_;
    public int TemplateId {
      get { return templateId_; }
      set {
        templateId_ = value;
      }
    }

    /// <summary>Field number for the "UsersId" field.</summary>
    public const int UsersIdFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), the packed form, which is what
    /// WriteTo emits for this list.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_usersId_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// The list is readonly with no setter; callers add or remove entries in place, and merging
    /// appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<int> usersId_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> UsersId {
      get { return usersId_; }
    }

    /// <summary>Field number for the "SituationTime" field.</summary>
    public const int SituationTimeFieldNumber = 4;
    /// <summary>
    /// Null means the field is absent, and WriteTo then writes nothing for it; a Timestamp holding
    /// zero is still present and is written.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp situationTime_;
    public global::Google.Protobuf.WellKnownTypes.Timestamp SituationTime {
      get { return situationTime_; }
      set {
        situationTime_ = value;
      }
    }

    /// <summary>Field number for the "Priority" field.</summary>
    public const int PriorityFieldNumber = 5;
    private int priority_;
    public int Priority {
      get { return priority_; }
      set {
        priority_ = value;
      }
    }

    /// <summary>Field number for the "SenderTypeId" field.</summary>
    public const int SenderTypeIdFieldNumber = 6;
    private int senderTypeId_;
    public int SenderTypeId {
      get { return senderTypeId_; }
      set {
        senderTypeId_ = value;
      }
    }

    /// <summary>Field number for the "SenderId" field.</summary>
    public const int SenderIdFieldNumber = 7;
    private int senderId_;
    public int SenderId {
      get { return senderId_; }
      set {
        senderId_ = value;
      }
    }

    /// <summary>Field number for the "NotificationSubTypeCode" field.</summary>
    public const int NotificationSubTypeCodeFieldNumber = 8;
    private int notificationSubTypeCode_;
    public int NotificationSubTypeCode {
      get { return notificationSubTypeCode_; }
      set {
        notificationSubTypeCode_ = value;
      }
    }

    /// <summary>Field number for the "OmniaAreaId" field.</summary>
    public const int OmniaAreaIdFieldNumber = 9;
    /// <summary>
    /// A wrapper codec makes the int optional: null means absent, while 0 is a present value. Tag
    /// 74 is field 9 with wire type 2 (9 &lt;&lt; 3 | 2), since the value travels inside a nested
    /// wrapper message.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_omniaAreaId_codec = pb::FieldCodec.ForStructWrapper<int>(74);
    private int? omniaAreaId_;
    public int? OmniaAreaId {
      get { return omniaAreaId_; }
      set {
        omniaAreaId_ = value;
      }
    }

    /// <summary>Field number for the "ObjectTypeId" field.</summary>
    public const int ObjectTypeIdFieldNumber = 10;
    private static readonly pb::FieldCodec<int?> _single_objectTypeId_codec = pb::FieldCodec.ForStructWrapper<int>(82);
    private int? objectTypeId_;
    public int? ObjectTypeId {
      get { return objectTypeId_; }
      set {
        objectTypeId_ = value;
      }
    }

    /// <summary>Field number for the "ObjectId" field.</summary>
    public const int ObjectIdFieldNumber = 11;
    /// <summary>
    /// The string wrappers work like the int ones: null is absent and an empty string is a present
    /// value. Here the tag is 90, which is field 11 with wire type 2.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_objectId_codec = pb::FieldCodec.ForClassWrapper<string>(90);
    private string objectId_;
    public string ObjectId {
      get { return objectId_; }
      set {
        objectId_ = value;
      }
    }

    /// <summary>Field number for the "IconBase64" field.</summary>
    public const int IconBase64FieldNumber = 12;
    private static readonly pb::FieldCodec<string> _single_iconBase64_codec = pb::FieldCodec.ForClassWrapper<string>(98);
    private string iconBase64_;
    public string IconBase64 {
      get { return iconBase64_; }
      set {
        iconBase64_ = value;
      }
    }

    /// <summary>Field number for the "Title" field.</summary>
    public const int TitleFieldNumber = 13;
    private static readonly pb::FieldCodec<string> _single_title_codec = pb::FieldCodec.ForClassWrapper<string>(106);
    private string title_;
    public string Title {
      get { return title_; }
      set {
        title_ = value;
      }
    }

    /// <summary>Field number for the "Body" field.</summary>
    public const int BodyFieldNumber = 14;
    private static readonly pb::FieldCodec<string> _single_body_codec = pb::FieldCodec.ForClassWrapper<string>(114);
    private string body_;
    public string Body {
      get { return body_; }
      set {
        body_ = value;
      }
    }

    /// <summary>Field number for the "Footer" field.</summary>
    public const int FooterFieldNumber = 15;
    private static readonly pb::FieldCodec<string> _single_footer_codec = pb::FieldCodec.ForClassWrapper<string>(122);
    private string footer_;
    public string Footer {
      get { return footer_; }
      set {
        footer_ = value;
      }
    }

    /// <summary>Field number for the "AcknowledgeRules" field.</summary>
    public const int AcknowledgeRulesFieldNumber = 16;
    /// <summary>
    /// Field numbers from 16 up need a two-byte tag, which is why WriteTo and CalculateSize treat
    /// this field and the ones after it differently from fields 1 to 15.
    /// </summary>
    private int acknowledgeRules_;
    public int AcknowledgeRules {
      get { return acknowledgeRules_; }
      set {
        acknowledgeRules_ = value;
      }
    }

    /// <summary>Field number for the "SoundBase64" field.</summary>
    public const int SoundBase64FieldNumber = 17;
    private static readonly pb::FieldCodec<string> _single_soundBase64_codec = pb::FieldCodec.ForClassWrapper<string>(138);
    private string soundBase64_;
    public string SoundBase64 {
      get { return soundBase64_; }
      set {
        soundBase64_ = value;
      }
    }

    /// <summary>Field number for the "BalloonDuration" field.</summary>
    public const int BalloonDurationFieldNumber = 18;
    private int balloonDuration_;
    public int BalloonDuration {
      get { return balloonDuration_; }
      set {
        balloonDuration_ = value;
      }
    }

    /// <summary>Field number for the "MessageId" field.</summary>
    public const int MessageIdFieldNumber = 19;
    private int messageId_;
    public int MessageId {
      get { return messageId_; }
      set {
        messageId_ = value;
      }
    }

    /// <summary>Field number for the "ActionLinks" field.</summary>
    public const int ActionLinksFieldNumber = 20;
    /// <summary>
    /// Each ActionInstance is written as a length-delimited entry with tag 162 (20 &lt;&lt; 3 | 2)
    /// and read back through ActionInstance.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance> _repeated_actionLinks_codec
        = pb::FieldCodec.ForMessage(162, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance.Parser);
    private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance> actionLinks_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance>();
    public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance> ActionLinks {
      get { return actionLinks_; }
    }

    /// <summary>Field number for the "DeduplicationKey" field.</summary>
    public const int DeduplicationKeyFieldNumber = 21;
    private static readonly pb::FieldCodec<string> _single_deduplicationKey_codec = pb::FieldCodec.ForClassWrapper<string>(170);
    private string deduplicationKey_;
    public string DeduplicationKey {
      get { return deduplicationKey_; }
      set {
        deduplicationKey_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Notification);
    }

    /// <summary>
    /// Returns true for the same reference, false for null, and otherwise compares every field in
    /// turn, stopping at the first difference.
    /// </summary>
    public bool Equals(Notification other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (TemplateId != other.TemplateId) return false;
      // RepeatedField equality compares counts and then elements in order, so the same ids in a
      // different order are not equal.
      if(!usersId_.Equals(other.usersId_)) return false;
      // object.Equals treats two null timestamps as equal and a null against a non-null one as
      // different.
      if (!object.Equals(SituationTime, other.SituationTime)) return false;
      if (Priority != other.Priority) return false;
      if (SenderTypeId != other.SenderTypeId) return false;
      if (SenderId != other.SenderId) return false;
      if (NotificationSubTypeCode != other.NotificationSubTypeCode) return false;
      // Comparing nullable ints this way treats null and 0 as different, which matches how the
      // wrappers keep presence.
      if (OmniaAreaId != other.OmniaAreaId) return false;
      if (ObjectTypeId != other.ObjectTypeId) return false;
      if (ObjectId != other.ObjectId) return false;
      if (IconBase64 != other.IconBase64) return false;
      if (Title != other.Title) return false;
      if (Body != other.Body) return false;
      if (Footer != other.Footer) return false;
      if (AcknowledgeRules != other.AcknowledgeRules) return false;
      if (SoundBase64 != other.SoundBase64) return false;
      if (BalloonDuration != other.BalloonDuration) return false;
      if (MessageId != other.MessageId) return false;
      if(!actionLinks_.Equals(other.actionLinks_)) return false;
      if (DeduplicationKey != other.DeduplicationKey) return false;
      // The unknown-field check comes last, so two messages with identical known fields can still
      // differ by what they carried but did not recognize.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hashes of non-default fields into a seed of 1. Zero ints and null references
    /// contribute nothing, so a message with all fields unset hashes to 1 XOR the hashes of its two
    /// empty lists.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (TemplateId != 0) hash ^= TemplateId.GetHashCode();
      hash ^= usersId_.GetHashCode();
      if (situationTime_ != null) hash ^= SituationTime.GetHashCode();
      if (Priority != 0) hash ^= Priority.GetHashCode();
      if (SenderTypeId != 0) hash ^= SenderTypeId.GetHashCode();
      if (SenderId != 0) hash ^= SenderId.GetHashCode();
      if (NotificationSubTypeCode != 0) hash ^= NotificationSubTypeCode.GetHashCode();
      if (omniaAreaId_ != null) hash ^= OmniaAreaId.GetHashCode();
      if (objectTypeId_ != null) hash ^= ObjectTypeId.GetHashCode();
      if (objectId_ != null) hash ^= ObjectId.GetHashCode();
      if (iconBase64_ != null) hash ^= IconBase64.GetHashCode();
      if (title_ != null) hash ^= Title.GetHashCode();
      if (body_ != null) hash ^= Body.GetHashCode();
      if (footer_ != null) hash ^= Footer.GetHashCode();
      if (AcknowledgeRules != 0) hash ^= AcknowledgeRules.GetHashCode();
      if (soundBase64_ != null) hash ^= SoundBase64.GetHashCode();
      if (BalloonDuration != 0) hash ^= BalloonDuration.GetHashCode();
      if (MessageId != 0) hash ^= MessageId.GetHashCode();
      hash ^= actionLinks_.GetHashCode();
      if (deduplicationKey_ != null) hash ^= DeduplicationKey.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as diagnostic JSON for logging or debugging.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields in ascending field-number order; each scalar is preceded by its precomputed
    /// tag. For example, Id = 5 writes tag byte 8 (1 &lt;&lt; 3 | 0) followed by varint 5.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (TemplateId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TemplateId);
      }
      // An empty list writes nothing, so no special check is needed here.
      usersId_.WriteTo(output, _repeated_usersId_codec);
      if (situationTime_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(SituationTime);
      }
      if (Priority != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Priority);
      }
      if (SenderTypeId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(SenderTypeId);
      }
      if (SenderId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SenderId);
      }
      if (NotificationSubTypeCode != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(NotificationSubTypeCode);
      }
      if (omniaAreaId_ != null) {
        // The codec writes both the tag and the nested wrapper message; the presence test above
        // uses the backing field, not the property.
        _single_omniaAreaId_codec.WriteTagAndValue(output, OmniaAreaId);
      }
      if (objectTypeId_ != null) {
        _single_objectTypeId_codec.WriteTagAndValue(output, ObjectTypeId);
      }
      if (objectId_ != null) {
        _single_objectId_codec.WriteTagAndValue(output, ObjectId);
      }
      if (iconBase64_ != null) {
        _single_iconBase64_codec.WriteTagAndValue(output, IconBase64);
      }
      if (title_ != null) {
        _single_title_codec.WriteTagAndValue(output, Title);
      }
      if (body_ != null) {
        _single_body_codec.WriteTagAndValue(output, Body);
      }
      if (footer_ != null) {
        _single_footer_codec.WriteTagAndValue(output, Footer);
      }
      if (AcknowledgeRules != 0) {
        // Tag 128 (16 << 3 | 0) does not fit in one varint byte, so it is written as the two bytes
        // 128, 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(AcknowledgeRules);
      }
      if (soundBase64_ != null) {
        _single_soundBase64_codec.WriteTagAndValue(output, SoundBase64);
      }
      if (BalloonDuration != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(BalloonDuration);
      }
      if (MessageId != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(MessageId);
      }
      // Each element is written with its own tag 162 and a length prefix.
      actionLinks_.WriteTo(output, _repeated_actionLinks_codec);
      if (deduplicationKey_ != null) {
        _single_deduplicationKey_codec.WriteTagAndValue(output, DeduplicationKey);
      }
      // Unknown fields go last, after all the known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo writes, because the result is used to size output buffers
    /// and length prefixes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // One byte for the tag plus the varint size of the value. For example, Id = 300 needs 2
        // varint bytes, for 3 bytes in all, while a negative int takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (TemplateId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      // The codec counts the tag, the length prefix and the packed varints, or zero for an empty
      // list.
      size += usersId_.CalculateSize(_repeated_usersId_codec);
      if (situationTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SituationTime);
      }
      if (Priority != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Priority);
      }
      if (SenderTypeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SenderTypeId);
      }
      if (SenderId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SenderId);
      }
      if (NotificationSubTypeCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NotificationSubTypeCode);
      }
      if (omniaAreaId_ != null) {
        size += _single_omniaAreaId_codec.CalculateSizeWithTag(OmniaAreaId);
      }
      if (objectTypeId_ != null) {
        size += _single_objectTypeId_codec.CalculateSizeWithTag(ObjectTypeId);
      }
      if (objectId_ != null) {
        size += _single_objectId_codec.CalculateSizeWithTag(ObjectId);
      }
      if (iconBase64_ != null) {
        size += _single_iconBase64_codec.CalculateSizeWithTag(IconBase64);
      }
      if (title_ != null) {
        size += _single_title_codec.CalculateSizeWithTag(Title);
      }
      if (body_ != null) {
        size += _single_body_codec.CalculateSizeWithTag(Body);
      }
      if (footer_ != null) {
        size += _single_footer_codec.CalculateSizeWithTag(Footer);
      }
      if (AcknowledgeRules != 0) {
        // Fields 16, 18 and 19 add 2 here, matching the two-byte tags WriteTo uses for them.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AcknowledgeRules);
      }
      if (soundBase64_ != null) {
        size += _single_soundBase64_codec.CalculateSizeWithTag(SoundBase64);
      }
      if (BalloonDuration != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BalloonDuration);
      }
      if (MessageId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MessageId);
      }
      // Each element adds its tag, its length prefix and its own CalculateSize result.
      size += actionLinks_.CalculateSize(_repeated_actionLinks_codec);
      if (deduplicationKey_ != null) {
        size += _single_deduplicationKey_codec.CalculateSizeWithTag(DeduplicationKey);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null argument leaves this message unchanged. Otherwise nonzero ints from other overwrite
    /// this message's values, and zero ones never clear them.
    /// </summary>
    public void MergeFrom(Notification other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.TemplateId != 0) {
        TemplateId = other.TemplateId;
      }
      // Repeated fields are appended, not replaced: merging [1,2] into [3] gives [3,1,2].
      usersId_.Add(other.usersId_);
      if (other.situationTime_ != null) {
        // A missing timestamp is created empty first, then merged field by field, so parts of the
        // existing timestamp can survive if other leaves them unset.
        if (situationTime_ == null) {
          situationTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        SituationTime.MergeFrom(other.SituationTime);
      }
      if (other.Priority != 0) {
        Priority = other.Priority;
      }
      if (other.SenderTypeId != 0) {
        SenderTypeId = other.SenderTypeId;
      }
      if (other.SenderId != 0) {
        SenderId = other.SenderId;
      }
      if (other.NotificationSubTypeCode != 0) {
        NotificationSubTypeCode = other.NotificationSubTypeCode;
      }
      if (other.omniaAreaId_ != null) {
        // An existing wrapper value is replaced only by a nonzero one. For example, with
        // OmniaAreaId = 7 here and 0 in other, the 7 stays; if this side were null, it would
        // become 0.
        if (omniaAreaId_ == null || other.OmniaAreaId != 0) {
          OmniaAreaId = other.OmniaAreaId;
        }
      }
      if (other.objectTypeId_ != null) {
        if (objectTypeId_ == null || other.ObjectTypeId != 0) {
          ObjectTypeId = other.ObjectTypeId;
        }
      }
      if (other.objectId_ != null) {
        // The same rule holds for strings: an existing value is replaced only by a non-empty one,
        // while a null one accepts an empty string.
        if (objectId_ == null || other.ObjectId != "") {
          ObjectId = other.ObjectId;
        }
      }
      if (other.iconBase64_ != null) {
        if (iconBase64_ == null || other.IconBase64 != "") {
          IconBase64 = other.IconBase64;
        }
      }
      if (other.title_ != null) {
        if (title_ == null || other.Title != "") {
          Title = other.Title;
        }
      }
      if (other.body_ != null) {
        if (body_ == null || other.Body != "") {
          Body = other.Body;
        }
      }
      if (other.footer_ != null) {
        if (footer_ == null || other.Footer != "") {
          Footer = other.Footer;
        }
      }
      if (other.AcknowledgeRules != 0) {
        AcknowledgeRules = other.AcknowledgeRules;
      }
      if (other.soundBase64_ != null) {
        if (soundBase64_ == null || other.SoundBase64 != "") {
          SoundBase64 = other.SoundBase64;
        }
      }
      if (other.BalloonDuration != 0) {
        BalloonDuration = other.BalloonDuration;
      }
      if (other.MessageId != 0) {
        MessageId = other.MessageId;
      }
      // Appends other's ActionInstance entries after the current ones.
      actionLinks_.Add(other.actionLinks_);
      if (other.deduplicationKey_ != null) {
        if (deduplicationKey_ == null || other.DeduplicationKey != "") {
          DeduplicationKey = other.DeduplicationKey;
        }
      }
      // Joins other's unknown fields into this message's set, creating the set if it is null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Each known tag sets or merges one
    /// field, so when a scalar appears twice the later value wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognized tag has its whole field read and stored, so parsing continues past
            // it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            TemplateId = input.ReadInt32();
            break;
          }
          // Both the packed form (26, wire type 2) and the unpacked form (24, wire type 0) of
          // field 3 are accepted, and both append to the list.
          case 26:
          case 24: {
            usersId_.AddEntriesFrom(input, _repeated_usersId_codec);
            break;
          }
          case 34: {
            // A repeated timestamp field merges into the timestamp already read instead of
            // replacing it.
            if (situationTime_ == null) {
              situationTime_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(situationTime_);
            break;
          }
          case 40: {
            Priority = input.ReadInt32();
            break;
          }
          case 48: {
            SenderTypeId = input.ReadInt32();
            break;
          }
          case 56: {
            SenderId = input.ReadInt32();
            break;
          }
          case 64: {
            NotificationSubTypeCode = input.ReadInt32();
            break;
          }
          case 74: {
            int? value = _single_omniaAreaId_codec.Read(input);
            // For wrapper tags, the same rule as MergeFrom(Notification) applies: a later 0 does
            // not overwrite a value already set.
            if (omniaAreaId_ == null || value != 0) {
              OmniaAreaId = value;
            }
            break;
          }
          case 82: {
            int? value = _single_objectTypeId_codec.Read(input);
            if (objectTypeId_ == null || value != 0) {
              ObjectTypeId = value;
            }
            break;
          }
          case 90: {
            string value = _single_objectId_codec.Read(input);
            // An empty string read after a non-empty one is ignored; one read while the field is
            // null sets it to empty, which marks it present.
            if (objectId_ == null || value != "") {
              ObjectId = value;
            }
            break;
          }
          case 98: {
            string value = _single_iconBase64_codec.Read(input);
            if (iconBase64_ == null || value != "") {
              IconBase64 = value;
            }
            break;
          }
          case 106: {
            string value = _single_title_codec.Read(input);
            if (title_ == null || value != "") {
              Title = value;
            }
            break;
          }
          case 114: {
            string value = _single_body_codec.Read(input);
            if (body_ == null || value != "") {
              Body = value;
            }
            break;
          }
          case 122: {
            string value = _single_footer_codec.Read(input);
            if (footer_ == null || value != "") {
              Footer = value;
            }
            break;
          }
          // ReadTag returns the whole decoded tag, so the two bytes 128, 1 written by WriteTo
          // arrive here as 128.
          case 128: {
            AcknowledgeRules = input.ReadInt32();
            break;
          }
          case 138: {
            string value = _single_soundBase64_codec.Read(input);
            if (soundBase64_ == null || value != "") {
              SoundBase64 = value;
            }
            break;
          }
          case 144: {
            BalloonDuration = input.ReadInt32();
            break;
          }
          case 152: {
            MessageId = input.ReadInt32();
            break;
          }
          case 162: {
            // Appends each ActionInstance read with ActionInstance.Parser; repeated occurrences of
            // tag 162 keep adding to the list.
            actionLinks_.AddEntriesFrom(input, _repeated_actionLinks_codec);
            break;
          }
          case 170: {
            string value = _single_deduplicationKey_codec.Read(input);
            if (deduplicationKey_ == null || value != "") {
              DeduplicationKey = value;
            }
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
