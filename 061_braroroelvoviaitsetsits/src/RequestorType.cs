/*
 * Holds one requestor description: a required role plus five optional parts (subrole, request
 * level, ISO 3833 vehicle type, vehicle type, regional extension), with an open extension slot for
 * unknown trailing data. It converts that record to and from BER, PER, JSON and XML, and prints it
 * as text. Every Decode calls Init first, so any part the input lacks stays null, and every
 * decoder rejects input that has no role. The encoders write role first and each optional part
 * only when it is non-null. The same field order is kept throughout; only the BER encoder works
 * through the fields from last to first.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// Decoders and encoders all follow the same field order: role, subrole, request, iso3883,
    /// hpmsType, regional, then extension data; the Asn1XerDecodeMethod interface is served by
    /// DecodeDocument and Decode(XmlReader, bool).
    /// </summary>
    public class RequestorType : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Required component: every encoder throws or fails when it is null, and every decoder
        /// throws Asn1MissingRequiredException when input lacks it.
        /// </summary>
        public BasicVehicleRole role;
        public RequestSubRole subrole;
        public RequestImportanceLevel request;
        /// <summary>
        /// Field name reads iso3883 while its type reads Iso3833; the names are used as they stand,
        /// and the XML, JSON and BER element names all use "iso3883".
        /// </summary>
        public Iso3833VehicleType iso3883;
        public VehicleType hpmsType;
        public RegionalExtension regional;
        /// <summary>
        /// Collects extension content that none of the six named fields accept; stays null when the
        /// input carries none, and equality and hashing include it.
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// Fixed type name; the XML encoder uses the same text as its default element name.
        /// </summary>
        public string AsnTypeName { get { return @"RequestorType"; } }

        /// <summary>
        /// Runs once before the type is first used, handing two values from _DSRCValues to
        /// base-class setup calls.
        /// </summary>
        static RequestorType ()
        {
            _SetKey2 (_DSRCValues._rtkey);
            _SetLicLocation (_DSRCValues._licLocation);
        }
        // default constructor
        public RequestorType()
        {
            // Init nulls all seven fields, which their default values already do, so a new
            // instance has no role and would fail to encode until role is set.
            Init();
        }

        // constructor with component values
        public RequestorType(
        BasicVehicleRole role_,
        RequestSubRole subrole_,
        RequestImportanceLevel request_,
        Iso3833VehicleType iso3883_,
        VehicleType hpmsType_,
        RegionalExtension regional_
        )
        {
            // This overload and the others skip Init; extElem1 keeps its default null, so an
            // instance built here has no extension data.
            role = role_;
            subrole = subrole_;
            request = request_;
            iso3883 = iso3883_;
            hpmsType = hpmsType_;
            regional = regional_;
        }

        // constructor with mandatory components
        public RequestorType (
        BasicVehicleRole role_ 
        )
        {
            // Only the mandatory part is set; the five optional parts stay null and are then
            // omitted by every encoder.
            role = role_;
        }

        // constructor with component values
        public RequestorType(
        BasicVehicleRole role_,
        RequestSubRole subrole_,
        RequestImportanceLevel request_,
        long iso3883_,
        VehicleType hpmsType_,
        RegionalExtension regional_
        )
        {
            role = role_;
            subrole = subrole_;
            request = request_;
            // Same as the first full constructor, except the raw number is wrapped in a new
            // Iso3833VehicleType rather than passed as an object.
            iso3883 = new Iso3833VehicleType(iso3883_);
            hpmsType = hpmsType_;
            regional = regional_;
        }

        // Initialization
        public void Init()
        {
            // Called at the start of every Decode so a reused instance carries no values over from
            // an earlier decode; fields absent from the new input stay null.
            role = null;
            subrole = null;
            request = null;
            iso3883 = null;
            hpmsType = null;
            regional = null;
            extElem1 = null;
        }

        /// <summary>
        /// Compares all seven fields, extElem1 included, so two records with the same six named
        /// values but different extension data are unequal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (this == obj) {
                return true;
            }
            if (!(obj is RequestorType)) {
                return false;
            }
            // Each field is compared null-safely: both null counts as equal, and one null with one
            // set ends the check with false.
            RequestorType that = (RequestorType) obj;
            if (this.role == null) {
                if (that.role != null) {
                    return false;
                }
            } else if (!this.role.Equals(that.role)) {
                return false;
            }
            if (this.subrole == null) {
                if (that.subrole != null) {
                    return false;
                }
            } else if (!this.subrole.Equals(that.subrole)) {
                return false;
            }
            if (this.request == null) {
                if (that.request != null) {
                    return false;
                }
            } else if (!this.request.Equals(that.request)) {
                return false;
            }
            if (this.iso3883 == null) {
                if (that.iso3883 != null) {
                    return false;
                }
            } else if (!this.iso3883.Equals(that.iso3883)) {
                return false;
            }
            if (this.hpmsType == null) {
                if (that.hpmsType != null) {
                    return false;
                }
            } else if (!this.hpmsType.Equals(that.hpmsType)) {
                return false;
            }
            if (this.regional == null) {
                if (that.regional != null) {
                    return false;
                }
            } else if (!this.regional.Equals(that.regional)) {
                return false;
            }
            if (this.extElem1 == null) {
                if (that.extElem1 != null) {
                    return false;
                }
            } else if (!this.extElem1.Equals(that.extElem1)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Combines the hashes of the non-null fields in declaration order, multiplying by 31 each
        /// step; null fields are skipped rather than mixed in as zero.
        /// </summary>
        public override int GetHashCode()
        {
            // Example: with only role set and role hashing to 5, result is 31 * 1 + 5 = 36; with
            // every field null the method returns 1.
            int result = 1;
            if (role != null) {
                result = 31 * result + role.GetHashCode ();
            }
            if (subrole != null) {
                result = 31 * result + subrole.GetHashCode ();
            }
            if (request != null) {
                result = 31 * result + request.GetHashCode ();
            }
            if (iso3883 != null) {
                result = 31 * result + iso3883.GetHashCode ();
            }
            if (hpmsType != null) {
                result = 31 * result + hpmsType.GetHashCode ();
            }
            if (regional != null) {
                result = 31 * result + regional.GetHashCode ();
            }
            if (extElem1 != null) {
                result = 31 * result + extElem1.GetHashCode ();
            }
            return result;
        }

        /// <summary>
        /// Seven counts the six named fields plus the extension slot; GetElementValue and
        /// GetElementName accept indices 0 to 6.
        /// </summary>
        public override int GetElementCount()
        {
            return 7;
        }

        /// <summary>
        /// Index order matches the field order used by the encoders; any index outside 0 to 6 falls
        /// through to null.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index) {
            case 0 :
                return role;
            case 1 :
                return subrole;
            case 2 :
                return request;
            case 3 :
                return iso3883;
            case 4 :
                return hpmsType;
            case 5 :
                return regional;
            case 6 :
                return extElem1;
            }
            // An unknown index gives null, the same value a set-to-null field gives, so callers
            // cannot tell the two apart.
            return null;
        }

        /// <summary>
        /// Names match the element and key names used by the BER, JSON and XML code paths.
        /// </summary>
        public override string GetElementName(int index)
        {
            switch (index) {
            case 0 :
                return "role";
            case 1 :
                return "subrole";
            case 2 :
                return "request";
            case 3 :
                return "iso3883";
            case 4 :
                return "hpmsType";
            case 5 :
                return "regional";
            case 6 :
                // The extension slot has no element name, so index 6 returns null like an
                // out-of-range index.
                return null;
            }
            return null;
        }


        /// <summary>
        /// Reads a BER sequence whose parts carry context-specific tags [0] to [5] in fixed order;
        /// an unmatched optional tag leaves its field null and moves on to the next, and leftover
        /// bytes become extension data.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            int seqTagLen;
            IntHolder e1 = new IntHolder ();
            // With explicit tagging the SEQUENCE tag is matched here and its length taken;
            // otherwise the caller has already read the tag and passes the length in.
            seqTagLen = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
            // Init must run before the first field is matched, so that optional tags absent from
            // the input leave null rather than old values.
            Init ();
            // The context bounds all element matching to seqTagLen bytes; Expired later reports
            // whether bytes of this sequence remain unread.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, seqTagLen);
            // Tag [0] in primitive form; its content length lands in e1.mValue, which the enum
            // decoder and the later length check use.
            if (context.MatchElemTag (0x80, 0, 0, e1, true)) {
                int enmLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("role", -1);
                int bv1=buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, e1.mValue);
                role = BasicVehicleRole.ValueOf (bv1); 
                buffer.Context.EventDispatcher.EndElement ("role", -1);
                // Bytes consumed must equal the tag's stated length, for example 1 byte read
                // against a length of 1; the check is skipped when e1.mValue is -9999.
                if (buffer.ByteCount - enmLen != e1.mValue && e1.mValue != -9999) {
                    throw new Asn1InvalidLengthException ();
                }
            } else {
                // Role is the one required part, so a missing [0] tag ends decoding here before
                // any optional part is tried.
                throw new Asn1MissingRequiredException (buffer);
            }
            // Optional parts reuse e1 and the same consumed-bytes check; their tags must appear in
            // ascending order, because each is tried only once at this point.
            if (context.MatchElemTag (0x80, 0, 1, e1, true)) {
                int enmLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("subrole", -1);
                int bv1=buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, e1.mValue);
                subrole = RequestSubRole.ValueOf (bv1); 
                buffer.Context.EventDispatcher.EndElement ("subrole", -1);
                if (buffer.ByteCount - enmLen != e1.mValue && e1.mValue != -9999) {
                    throw new Asn1InvalidLengthException ();
                }
            }
            if (context.MatchElemTag (0x80, 0, 2, e1, true)) {
                int enmLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("request", -1);
                int bv1=buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, e1.mValue);
                request = RequestImportanceLevel.ValueOf (bv1); 
                buffer.Context.EventDispatcher.EndElement ("request", -1);
                if (buffer.ByteCount - enmLen != e1.mValue && e1.mValue != -9999) {
                    throw new Asn1InvalidLengthException ();
                }
            }
            // Unlike the enum parts, iso3883 decodes through its own type, receiving the length
            // with implicit tagging.
            if (context.MatchElemTag (0x80, 0, 3, e1, true)) {
                int enmLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("iso3883", -1);
                iso3883 = new Iso3833VehicleType ();
                iso3883.Decode (buffer, false, e1.mValue);
                buffer.Context.EventDispatcher.EndElement ("iso3883", -1);
                if (buffer.ByteCount - enmLen != e1.mValue && e1.mValue != -9999) {
                    throw new Asn1InvalidLengthException ();
                }
            }
            if (context.MatchElemTag (0x80, 0, 4, e1, true)) {
                int enmLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("hpmsType", -1);
                int bv1=buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, e1.mValue);
                hpmsType = VehicleType.ValueOf (bv1); 
                buffer.Context.EventDispatcher.EndElement ("hpmsType", -1);
                if (buffer.ByteCount - enmLen != e1.mValue && e1.mValue != -9999) {
                    throw new Asn1InvalidLengthException ();
                }
            }
            // Regional is matched as constructed ([5] with the 0x20 form bit) because its content
            // is itself structured.
            if (context.MatchElemTag (0x80, 0x20, 5, e1, true)) {
                int enmLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("regional", -1);
                regional = new RegionalExtension ();
                regional.Decode (buffer, false, e1.mValue);
                buffer.Context.EventDispatcher.EndElement ("regional", -1);
                if (buffer.ByteCount - enmLen != e1.mValue && e1.mValue != -9999) {
                    throw new Asn1InvalidLengthException ();
                }
                // For a -9999 length the content ends with an end-of-contents marker rather than a
                // byte count, so that marker must be consumed here.
                if (e1.mValue == -9999) {
                    MatchTag (buffer, Asn1Tag.EOC);
                }
            }
            // Any bytes left in the sequence after tag [5] are read as extension components until
            // the context is used up; with none left, extElem1 stays null.
            if (! context.Expired ()) {
                extElem1 = new Asn1OpenExt ();
                while (! context.Expired ()) {
                    extElem1.DecodeEventComponent (buffer);
                }
            }
            else {
                extElem1 = null;
            }

            // The outer sequence's own end-of-contents marker is read only when this method
            // matched the SEQUENCE tag itself and got -9999 for its length.
            if (explicitTagging && seqTagLen == -9999) {
                MatchTag (buffer, Asn1Tag.EOC);
            }
        }

        /// <summary>
        /// Writes from the last component to the first and places each tag and length after its
        /// content, which suits a buffer filled toward its front; the finished bytes read role
        /// first, and the return value is the total byte count written.
        /// </summary>
        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // seqlen holds each component's content length for its tag header; totlen sums content
            // plus headers, and the SEQUENCE header adds to it at the end.
            int seqlen, totlen=0;
            // Extension bytes are written without an added header, because they are copied as they
            // were captured.
            if (this.extElem1 != null) {
                buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
                seqlen = extElem1.Encode (buffer, false);
                totlen += seqlen;
                buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
            }
            // Regional gets the constructed-form flag in its header, matching the decoder's match
            // for [5].
            if (this.regional != null) {
                buffer.Context.EventDispatcher.StartElement ("regional", -1);
                seqlen = regional.Encode (buffer, false);
                totlen += buffer.EncodeTagAndLength (0x80, 0x20, 5, seqlen);
                totlen += seqlen;
                buffer.Context.EventDispatcher.EndElement ("regional", -1);
            }
            if (this.hpmsType != null) {
                buffer.Context.EventDispatcher.StartElement ("hpmsType", -1);
                seqlen = hpmsType.Encode (buffer, false);
                totlen += buffer.EncodeTagAndLength (0x80, 0, 4, seqlen);
                totlen += seqlen;
                buffer.Context.EventDispatcher.EndElement ("hpmsType", -1);
            }
            if (this.iso3883 != null) {
                buffer.Context.EventDispatcher.StartElement ("iso3883", -1);
                seqlen = iso3883.Encode (buffer, false);
                totlen += buffer.EncodeTagAndLength (0x80, 0, 3, seqlen);
                totlen += seqlen;
                buffer.Context.EventDispatcher.EndElement ("iso3883", -1);
            }
            if (this.request != null) {
                buffer.Context.EventDispatcher.StartElement ("request", -1);
                seqlen = request.Encode (buffer, false);
                totlen += buffer.EncodeTagAndLength (0x80, 0, 2, seqlen);
                totlen += seqlen;
                buffer.Context.EventDispatcher.EndElement ("request", -1);
            }
            if (this.subrole != null) {
                buffer.Context.EventDispatcher.StartElement ("subrole", -1);
                seqlen = subrole.Encode (buffer, false);
                totlen += buffer.EncodeTagAndLength (0x80, 0, 1, seqlen);
                totlen += seqlen;
                buffer.Context.EventDispatcher.EndElement ("subrole", -1);
            }
            // Role has no null check here; it is written last so that it comes first in the
            // output.
            buffer.Context.EventDispatcher.StartElement ("role", -1);
            seqlen = role.Encode (buffer, false);
            totlen += buffer.EncodeTagAndLength (0x80, 0, 0, seqlen);
            totlen += seqlen;
            buffer.Context.EventDispatcher.EndElement ("role", -1);
            // Example: a role of 1 content byte gives 1 plus a 2-byte [0] header, totlen 3, and
            // the SEQUENCE header then adds its own bytes; with implicit tagging the caller writes
            // the outer tag.
            if (explicitTagging) {
                totlen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totlen);
            }
            // Callers building a parent structure use this count as the content length in their
            // own header.
            return totlen;
        }

        /// <summary>
        /// Reads a JSON object in which keys may come in any order; known keys fill their fields,
        /// unknown keys go to extElem1, and role must be present once the closing brace is read.
        /// </summary>
        public override void Decode (Asn1JsonDecodeBuffer buffer) 
        {
            // One flag per named key, in field order, so a key that appears twice raises
            // Asn1SetDuplicateException rather than silently replacing the first value.
            bool[] flags_ = new bool [6];
            Init ();
            buffer.ReadCharacter ('{');
            // An empty object {} skips the loop, leaves role null and fails the required check
            // below.
            if (buffer.NextCharacterIsNot ('}')) {
                for (;;) {
                    String name_ = buffer.ReadString ();
                    buffer.ReadCharacter (':');
                    if (name_.Equals ("role")) {
                        if (flags_[0]) {
                            throw new Asn1SetDuplicateException ("role");
                        }
                        flags_[0] = true;
                        role = BasicVehicleRole.ValueOf (BasicVehicleRole.ParseJSONValue (buffer.ReadString()));
                    }
                    else if (name_.Equals ("subrole")) {
                        if (flags_[1]) {
                            throw new Asn1SetDuplicateException ("subrole");
                        }
                        flags_[1] = true;
                        // An optional key with a JSON null is consumed and its field keeps the
                        // null set by Init, the same result as leaving the key out.
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull ();
                        }
                        else {
                            subrole = RequestSubRole.ValueOf (RequestSubRole.ParseJSONValue (buffer.ReadString()));
                        }
                    }
                    else if (name_.Equals ("request")) {
                        if (flags_[2]) {
                            throw new Asn1SetDuplicateException ("request");
                        }
                        flags_[2] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull ();
                        }
                        else {
                            request = RequestImportanceLevel.ValueOf (RequestImportanceLevel.ParseJSONValue (buffer.ReadString()));
                        }
                    }
                    else if (name_.Equals ("iso3883")) {
                        if (flags_[3]) {
                            throw new Asn1SetDuplicateException ("iso3883");
                        }
                        flags_[3] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull ();
                        }
                        else {
                            iso3883 = new Iso3833VehicleType ();
                            iso3883.Decode (buffer);
                        }
                    }
                    else if (name_.Equals ("hpmsType")) {
                        if (flags_[4]) {
                            throw new Asn1SetDuplicateException ("hpmsType");
                        }
                        flags_[4] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull ();
                        }
                        else {
                            hpmsType = VehicleType.ValueOf (VehicleType.ParseJSONValue (buffer.ReadString()));
                        }
                    }
                    else if (name_.Equals ("regional")) {
                        if (flags_[5]) {
                            throw new Asn1SetDuplicateException ("regional");
                        }
                        flags_[5] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull ();
                        }
                        else {
                            regional = new RegionalExtension ();
                            regional.Decode (buffer);
                        }
                    }
                    else {
                        // Unknown keys are kept under their own names rather than rejected; the
                        // extension holder is created on the first one and reused after that.
                        if (this.extElem1 == null) {
                            this.extElem1 = new Asn1OpenExt ();
                        }
                        extElem1.DecodeExtension (buffer, name_);
                    }
                    // Keys are separated by commas; when the next character is not a comma the
                    // loop ends and the closing brace must follow.
                    if (!buffer.NextCharacterIs (',')) {
                        break;
                    }
                    buffer.ReadCharacter (',');
                }
            }
            buffer.ReadCharacter ('}');
            // The check runs after the whole object is read, so role may appear anywhere among the
            // keys but cannot be left out.
            if (role == null) {
                throw new Asn1MissingRequiredException ("role");
            }

        }

        /// <summary>
        /// Writes role first with no leading comma, and every later key with a comma before it;
        /// this comma scheme relies on role always being written, which the throw below enforces.
        /// </summary>
        public override void Encode (Asn1JsonOutputStream outstream)
        {
            outstream.Write ('{');
            outstream.IncrLevel ();
            outstream.Indent ();
            // A null role stops encoding after the opening brace has been written, so the stream
            // is left holding an unfinished object.
            if (role != null) {
                outstream.Write ('"');
                outstream.Write ("role");
                outstream.Write ("\":");
                role.Encode (outstream);
            }
            else {
                throw new Asn1MissingRequiredException ("role");
            }
            if (subrole != null) {
                // Each optional key is preceded by a comma and a new indented line, and is written
                // only when its field is non-null.
                outstream.Write (',');
                outstream.Indent ();
                outstream.Write ('"');
                outstream.Write ("subrole");
                outstream.Write ("\":");
                subrole.Encode (outstream);
            }
            if (request != null) {
                outstream.Write (',');
                outstream.Indent ();
                outstream.Write ('"');
                outstream.Write ("request");
                outstream.Write ("\":");
                request.Encode (outstream);
            }
            if (iso3883 != null) {
                outstream.Write (',');
                outstream.Indent ();
                outstream.Write ('"');
                outstream.Write ("iso3883");
                outstream.Write ("\":");
                iso3883.Encode (outstream);
            }
            if (hpmsType != null) {
                outstream.Write (',');
                outstream.Indent ();
                outstream.Write ('"');
                outstream.Write ("hpmsType");
                outstream.Write ("\":");
                hpmsType.Encode (outstream);
            }
            if (regional != null) {
                outstream.Write (',');
                outstream.Indent ();
                outstream.Write ('"');
                outstream.Write ("regional");
                outstream.Write ("\":");
                regional.Encode (outstream);
            }
            // Extension content is written after the named keys without a key name of its own
            // here; the extension writes its own entries.
            if (this.extElem1 != null) {
                outstream.Write (',');
                outstream.Indent ();
                extElem1.Encode (outstream, false);
            }

            // The level is reduced before the final indent so the closing brace lines up with the
            // opening one.
            outstream.DecrLevel ();
            outstream.Indent ();
            outstream.Write ('}');
        }

        /// <summary>
        /// Reads the PER form: a preamble of an extension bit plus one presence bit per optional
        /// part, then role, then the present optional parts in order, then any extension additions.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            int length;
            int octetIdx;
            bool[] extbits;

            Init ();

            // Bit order must match the encoder's: extension bit first, then the five presence bits
            // for subrole through regional; role has no presence bit because it is required.
            bool extbit = buffer.DecodeBit("extbit");
            bool subrolePresent = buffer.DecodeBit("subrolePresent");
            bool requestPresent = buffer.DecodeBit("requestPresent");
            bool iso3883Present = buffer.DecodeBit("iso3883Present");
            bool hpmsTypePresent = buffer.DecodeBit("hpmsTypePresent");
            bool regionalPresent = buffer.DecodeBit("regionalPresent");
            // Role is always read, straight after the six preamble bits.
            buffer.Context.EventDispatcher.StartElement ("role", -1);
            int bv1=BasicVehicleRole.DecodeEnumValue (buffer);
            role = BasicVehicleRole.ValueOf (bv1); 
            buffer.Context.EventDispatcher.EndElement ("role", -1);
            if (subrolePresent) {
                buffer.Context.EventDispatcher.StartElement ("subrole", -1);
                int bv2=RequestSubRole.DecodeEnumValue (buffer);
                subrole = RequestSubRole.ValueOf (bv2); 
                buffer.Context.EventDispatcher.EndElement ("subrole", -1);
            } else {
                subrole = null;
            }
            if (requestPresent) {
                buffer.Context.EventDispatcher.StartElement ("request", -1);
                int bv3=RequestImportanceLevel.DecodeEnumValue (buffer);
                request = RequestImportanceLevel.ValueOf (bv3); 
                buffer.Context.EventDispatcher.EndElement ("request", -1);
            } else {
                request = null;
            }
            if (iso3883Present) {
                buffer.Context.EventDispatcher.StartElement ("iso3883", -1);
                iso3883 = new Iso3833VehicleType ();
                iso3883.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("iso3883", -1);
            } else {
                iso3883 = null;
            }
            if (hpmsTypePresent) {
                buffer.Context.EventDispatcher.StartElement ("hpmsType", -1);
                int bv4=VehicleType.DecodeEnumValue (buffer);
                hpmsType = VehicleType.ValueOf (bv4); 
                buffer.Context.EventDispatcher.EndElement ("hpmsType", -1);
            } else {
                hpmsType = null;
            }
            if (regionalPresent) {
                buffer.Context.EventDispatcher.StartElement ("regional", -1);
                regional = new RegionalExtension ();
                regional.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("regional", -1);
            } else {
                regional = null;
            }
            // When the extension bit is set, a count n follows, then n bits saying which additions
            // are present; for example a count of 2 with bits 1,0 decodes one open type at index 0
            // and stores null at index 1.
            if (extbit) {
                length = buffer.DecodeSmallLength();
                octetIdx = 0;
                // All presence bits are read into extbits before any addition, because the bits
                // come first in the stream.
                extbits = new bool[length];
                while (octetIdx < length) {
                    extbits[octetIdx++] = buffer.DecodeBit ("unknown");
                }
                octetIdx = 0;
                if (octetIdx < length) {
                    extElem1 = new Asn1OpenExt ();
                    int openTypeIdx = 0;
                    for (; octetIdx < length; octetIdx++) {
                        if (extbits [octetIdx]) {
                            buffer.Context.EventDispatcher.StartElement ("...", -1);
                            // Indices run in step with the bit position, so each addition keeps
                            // its place in the extension list whether or not it was present.
                            extElem1.DecodeOpenType (buffer, true, openTypeIdx++);
                            buffer.Context.EventDispatcher.EndElement ("...", -1);
                        } else {
                            // Absent additions still take an index, keeping later additions at
                            // their true positions.
                            extElem1.SetOpenType ((Asn1OpenType) null, openTypeIdx++);
                        }
                    }
                }
                // Realigns the buffer to a byte boundary after the extension additions have been
                // read.
                buffer.ByteAlign ();
            }
        }

        /// <summary>
        /// Writes the PER form in the same order the PER decoder reads: preamble bits, role,
        /// present optional parts, then extension additions.
        /// </summary>
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            // The extension bit is set only when extElem1 holds at least one entry; an empty
            // extension holder is encoded as if absent.
            bool extbit = this.extElem1 != null && this.extElem1.mValue.Count != 0;

            buffer.EncodeBit (extbit, "extbit");
            buffer.EncodeBit (this.subrole != null, null);
            buffer.EncodeBit (this.request != null, null);
            buffer.EncodeBit (this.iso3883 != null, null);
            buffer.EncodeBit (this.hpmsType != null, null);
            buffer.EncodeBit (this.regional != null, null);
            // Presence bits are already written when role is checked, so a null role throws with
            // the preamble partly written to the buffer.
            if (this.role != null) {
                buffer.Context.EventDispatcher.StartElement ("role", -1);
                role.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("role", -1);
            } else {
                throw new Asn1MissingRequiredException ("role");
            }
            if (this.subrole != null) {
                buffer.Context.EventDispatcher.StartElement ("subrole", -1);
                subrole.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("subrole", -1);
            }
            if (this.request != null) {
                buffer.Context.EventDispatcher.StartElement ("request", -1);
                request.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("request", -1);
            }
            if (this.iso3883 != null) {
                buffer.Context.EventDispatcher.StartElement ("iso3883", -1);
                iso3883.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("iso3883", -1);
            }
            if (this.hpmsType != null) {
                buffer.Context.EventDispatcher.StartElement ("hpmsType", -1);
                hpmsType.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("hpmsType", -1);
            }
            if (this.regional != null) {
                buffer.Context.EventDispatcher.StartElement ("regional", -1);
                regional.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("regional", -1);
            }
            // Example: with three extension entries the count 3 is written, then three presence
            // bits, then the entries themselves, in the layout the decoder's loop expects.
            if (extbit) {
                int length = 0;
                if (this.extElem1 != null) {
                    length += this.extElem1.mValue.Count;
                }
                // The count is written before the extension bits and values, since the decoder
                // needs it to know how many bits to read.
                buffer.EncodeSmallLength (length);
                if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
                    extElem1.EncodeExtBits (buffer);
                }
                if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
                    extElem1.Encode (buffer);
                }
            }
        }

        /// <summary>
        /// Entry point for a whole XML document: moves to the first node, requires it to be a start
        /// element, and decodes that element as the record.
        /// </summary>
        public void DecodeDocument (XmlReader reader)
        {
            // The first Read positions the reader on the document's first node; a non-element
            // there, such as text, fails the start-tag check.
            reader.Read ();
            if (!reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }
            Decode (reader, false);
        }

        /// <summary>
        /// Reads child elements in fixed order: role is required, later parts are optional and
        /// matched by name, and any trailing elements are kept as extension content. With asGroup
        /// true the outer element's start and end are left for the caller.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup)
        {
            string elemName_;
            Init ();
            // An empty outer element cannot hold the required role, so it fails here before any
            // reading.
            if ((!asGroup) && (reader.IsEmptyElement)) {
                throw new Asn1MissingRequiredException ("role");
            }
            // Steps past the outer start tag onto the first child; only element or end-element
            // nodes are allowed there.
            if (!asGroup) {
                reader.Read ();
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException ("tag expected");
                }
            }
            // elemName_ keeps the name of the current child and is updated after each field is
            // consumed, so each later check compares against the next element in line.
            elemName_ = null;
            if (reader.NodeType == XmlNodeType.Element) {
                elemName_ = reader.LocalName;
                // The first child must be role; any other element name, even a valid later field,
                // is rejected.
                if (!elemName_.Equals ("role")) {
                    throw new Asn1XmlUnexpElemExc (elemName_);
                }
                if (reader.IsEmptyElement) {
                    throw new Asn1Exception ("unexpected empty element");
                }
                reader.Read ();
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException ("tag expected");
                }
                // An enumerated value is written as a single child element whose local name is the
                // value's identifier, so the role element must contain an element rather than text
                // or nothing.
                if (reader.NodeType != XmlNodeType.Element) {
                    throw new Asn1Exception ("empty element content");
                }
                // The identifier is taken from the child's name; the child may be self-closing or
                // an open-close pair, but must have no content.
                string en_0 = reader.LocalName;
                // For an open-close identifier element, the reader must reach its end tag straight
                // away; any nested element raises "non-empty element content".
                if (!reader.IsEmptyElement) {
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement) {
                        throw new Asn1Exception ("non-empty element content");
                    }
                }
                // After the identifier the role element must close; a second identifier or other
                // element inside role is rejected.
                reader.Read ();
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException ("tag expected");
                }
                if (reader.NodeType != XmlNodeType.EndElement) {
                    throw new Asn1Exception ("end of element content expected");
                }
                // Moves past role's end tag before the identifier is parsed, so the reader is
                // already on the next field when role is set.
                reader.Read ();
                int ev_1=BasicVehicleRole.ParseValue (en_0);
                role = BasicVehicleRole.ValueOf (ev_1);
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException ("tag expected");
                }
            }
            else {
                throw new Asn1MissingRequiredException ("role");
            }
            // Optional fields are tried in field order; each one consumed updates elemName_, so an
            // element that is out of order does not match its field and falls through to the
            // extension loop.
            if (reader.NodeType == XmlNodeType.Element) {
                elemName_ = reader.LocalName;
                if (elemName_.Equals ("subrole")) {
                    if (reader.IsEmptyElement) {
                        throw new Asn1Exception ("unexpected empty element");
                    }
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) {
                        throw new Asn1Exception ("empty element content");
                    }
                    string en_1 = reader.LocalName;
                    if (!reader.IsEmptyElement) {
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.EndElement) {
                            throw new Asn1Exception ("non-empty element content");
                        }
                    }
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement) {
                        throw new Asn1Exception ("end of element content expected");
                    }
                    reader.Read ();
                    int ev_2=RequestSubRole.ParseValue (en_1);
                    subrole = RequestSubRole.ValueOf (ev_2);
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    // At an end-element node elemName_ keeps its old value, so none of the later
                    // name checks match and optional decoding ends.
                    if (reader.NodeType == XmlNodeType.Element) {
                        elemName_ = reader.LocalName;
                    }
                }
                // Request uses the same identifier-as-child-element layout as role and subrole.
                if (elemName_.Equals ("request")) {
                    if (reader.IsEmptyElement) {
                        throw new Asn1Exception ("unexpected empty element");
                    }
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) {
                        throw new Asn1Exception ("empty element content");
                    }
                    string en_2 = reader.LocalName;
                    if (!reader.IsEmptyElement) {
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.EndElement) {
                            throw new Asn1Exception ("non-empty element content");
                        }
                    }
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement) {
                        throw new Asn1Exception ("end of element content expected");
                    }
                    reader.Read ();
                    int ev_3=RequestImportanceLevel.ParseValue (en_2);
                    request = RequestImportanceLevel.ValueOf (ev_3);
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element) {
                        elemName_ = reader.LocalName;
                    }
                }
                // Iso3833VehicleType reads its own element, including start and end tags, because
                // asGroup is false.
                if (elemName_.Equals ("iso3883")) {
                    iso3883 = new Iso3833VehicleType ();
                    iso3883.Decode (reader, false);
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element) {
                        elemName_ = reader.LocalName;
                    }
                }
                if (elemName_.Equals ("hpmsType")) {
                    if (reader.IsEmptyElement) {
                        throw new Asn1Exception ("unexpected empty element");
                    }
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) {
                        throw new Asn1Exception ("empty element content");
                    }
                    string en_3 = reader.LocalName;
                    if (!reader.IsEmptyElement) {
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.EndElement) {
                            throw new Asn1Exception ("non-empty element content");
                        }
                    }
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement) {
                        throw new Asn1Exception ("end of element content expected");
                    }
                    reader.Read ();
                    int ev_4=VehicleType.ParseValue (en_3);
                    hpmsType = VehicleType.ValueOf (ev_4);
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element) {
                        elemName_ = reader.LocalName;
                    }
                }
                // Regional likewise consumes its whole element through its own decoder.
                if (elemName_.Equals ("regional")) {
                    regional = new RegionalExtension ();
                    regional.Decode (reader, false);
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element) {
                        elemName_ = reader.LocalName;
                    }
                }
            }
            // Any elements left before the outer end tag are captured whole as raw XML and stored
            // in order as extension entries, numbered from index 0.
            int i0 = 0;
            while (reader.NodeType == XmlNodeType.Element) {
                Asn1OpenType aot_5 = new Asn1OpenType();
                // The captured element text is stored as character data; the 3 passed with it is a
                // value defined by the runtime.
                aot_5.SetCharData (Com.Garlabex.Asn1.Runtime.Asn1XmlUtil.CaptureElement (reader, false, false), 3);
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException ("tag expected");
                }
                if (this.extElem1 == null) {
                    this.extElem1 = new Asn1OpenExt();
                }
                // Index i0 rises per captured element, so two trailing elements land at indices 0
                // and 1.
                extElem1.SetOpenType (aot_5, i0++);
            }

            // Outside group mode the reader must now be on the outer end tag, which is then
            // consumed; a leftover element at this point raises Asn1XmlUnexpElemExc.
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc (reader.LocalName);
                }
                reader.Read ();
            }

        }

        /// <summary>
        /// Writes the record as an XML element whose children follow the field order; optional
        /// fields appear only when non-null and extension content is written last.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer, string elemName)
        {
            // A null element name falls back to the type's own name, used for top-level encoding.
            if (elemName == null) {
                elemName = "RequestorType";
            }
            buffer.EncodeStartElement (elemName);
            buffer.IncrLevel ();
            // Role is written without a null check, unlike the optional fields that follow it.
            buffer.Context.EventDispatcher.StartElement ("role", -1);
            role.Encode (buffer, "role");
            buffer.Context.EventDispatcher.EndElement ("role", -1);
            if (subrole != null) {
                buffer.Context.EventDispatcher.StartElement ("subrole", -1);
                subrole.Encode (buffer, "subrole");
                buffer.Context.EventDispatcher.EndElement ("subrole", -1);
            }
            if (request != null) {
                buffer.Context.EventDispatcher.StartElement ("request", -1);
                request.Encode (buffer, "request");
                buffer.Context.EventDispatcher.EndElement ("request", -1);
            }
            if (iso3883 != null) {
                buffer.Context.EventDispatcher.StartElement ("iso3883", -1);
                iso3883.Encode (buffer, "iso3883");
                buffer.Context.EventDispatcher.EndElement ("iso3883", -1);
            }
            if (hpmsType != null) {
                buffer.Context.EventDispatcher.StartElement ("hpmsType", -1);
                hpmsType.Encode (buffer, "hpmsType");
                buffer.Context.EventDispatcher.EndElement ("hpmsType", -1);
            }
            if (regional != null) {
                buffer.Context.EventDispatcher.StartElement ("regional", -1);
                regional.Encode (buffer, "regional");
                buffer.Context.EventDispatcher.EndElement ("regional", -1);
            }
            // Extension entries are written after all named children, which is the position the
            // XML decoder expects them in.
            if (this.extElem1 != null) {
                extElem1.Encode (buffer);
            }
            buffer.DecrLevel ();
            buffer.EncodeEndElement (elemName);
        }

        /// <summary>
        /// Prints an indented tree: the variable name with an opening brace, each non-null field
        /// one level deeper, then a closing brace at the starting level.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (this.role != null) {
                role.Print (_out, "role", _level + 1);
            }
            if (this.subrole != null) {
                subrole.Print (_out, "subrole", _level + 1);
            }
            if (this.request != null) {
                request.Print (_out, "request", _level + 1);
            }
            if (this.iso3883 != null) {
                iso3883.Print (_out, "iso3883", _level + 1);
            }
            if (this.hpmsType != null) {
                hpmsType.Print (_out, "hpmsType", _level + 1);
            }
            if (this.regional != null) {
                regional.Print (_out, "regional", _level + 1);
            }
            // The extension line shows its type name in parentheses when one is available; for an
            // empty or null type name the label is just "extElem1".
            if (this.extElem1 != null) {
                string aTypeName = extElem1.AsnTypeName;
                if (aTypeName != null && !aTypeName.Equals ("")) {
                    aTypeName = " (" + aTypeName + ")";
                }
                else {
                    aTypeName = "";
                }
                extElem1.Print (_out, "extElem1" + aTypeName, _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
