/*
 * Holds a time of day as two required integers, hours in 0–23 and mins in 0–59, and converts it to
 * and from BER, JSON, PER and XML. Every decoder calls Init first, reads hours before mins, and
 * checks each range as soon as the value is read. BER, JSON and XML encoding check both ranges
 * again before writing, and PER encoding passes the same bounds to the base encoder. BER writes
 * mins before hours, while JSON, PER and XML write hours first. The element accessors, Equals and
 * GetHashCode treat the pair by position, with index 0 for hours and 1 for mins.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
public class HoursMinutes : Asn1Seq, Asn1XerDecodeMethod {

    public Asn1Integer hours;
    /// <summary>
    /// Neither field is range-checked when it is assigned or passed to a constructor, so a value
    /// such as 25 is only rejected once a decoder or encoder checks it.
    /// </summary>
    public Asn1Integer mins;

    static HoursMinutes() { 
        _SetKey2(_IVIValues._rtkey); 
        _SetLicLocation(_IVIValues._licLocation); 
    }

    public HoursMinutes() {
        Init();
    }
    public HoursMinutes(Asn1Integer hours_,
                        Asn1Integer mins_) {
        hours = hours_;
        mins = mins_;
    }
    public HoursMinutes(long hours_,
                        long mins_) {
        hours = new Asn1Integer(hours_);
        mins = new Asn1Integer(mins_);
    }
    /// <summary>
    /// Every decoder calls this first. A decode that throws partway keeps whatever it read before
    /// the failure, such as an out-of-range hours with mins still null.
    /// </summary>
    public void Init() {
        hours = null;
        mins = null;
    }

    /// <summary>
    /// Each field must be null on both sides or equal by its own Equals. A null obj fails the type
    /// test and returns false.
    /// </summary>
    public override bool Equals(System.Object obj) {
        if (this == obj) {
            return true;
        }
        if (!(obj is HoursMinutes)) {
            return false;
        }
        HoursMinutes _HoursMinutes = (HoursMinutes)obj;
        if (hours == null) {
            if (_HoursMinutes.hours != null) {
                return false;
            }
        }
        else if (!hours.Equals(_HoursMinutes.hours)) {
            return false;
        }
        if (mins == null) {
            if (_HoursMinutes.mins != null) {
                return false;
            }
        }
        else if (!mins.Equals(_HoursMinutes.mins)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The code starts at 1 and folds in each non-null field with a factor of 31. With field hashes
    /// h and m, the result is (31 + h) * 31 + m. A null field is skipped, so objects that are equal
    /// by Equals still hash the same.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;
        if (hours != null) {
            result = (31 * result) + hours.GetHashCode();
        }
        if (mins != null) {
            result = (31 * result) + mins.GetHashCode();
        }

        return result;
    }

    public override int GetElementCount() { return 2; }
    /// <summary>
    /// Any index other than 0 or 1 yields null instead of throwing, in step with GetElementName and
    /// GetElementCount.
    /// </summary>
    public override Object GetElementValue(int index) {
    
        switch (index) {
            case 0:
                return hours;
            case 1:
                return mins;
            default: 
                return null;
        }
    }
    public override String GetElementName(int index) {
    
        switch (index) {
            case 0: return "hours";
            case 1: return "mins";
            default: return null;
        }
    }

    /// <summary>
    /// With explicitTagging the SEQUENCE tag is matched here and its length is used; otherwise the
    /// caller supplies the content length.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer, 
                       Boolean explicitTagging, Int32 implicitLength) 
        {
        int totalLen = 
            (explicitTagging) ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
        Init();
        Asn1BerDecodeContext __container = 
            new Asn1BerDecodeContext (buffer, totalLen);
        IntHolder elemLen = new IntHolder();
        Boolean hoursPresent, minsPresent;

        // Matches context-specific tag [0] (class 128, primitive). Because hours is required, an
        // absent tag throws in the else branch.
        hoursPresent = __container.MatchElemTag 
                (128, 0, 0, elemLen, true);
        if (hoursPresent) {
            int startPos1 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("hours", -1);
            hours = new Asn1Integer();
            hours.Decode (buffer, false, elemLen.mValue);
            // The range check runs before EndElement, so a value such as 24 throws after the start
            // event has already been dispatched.
            if (hours.mValue < 0 || hours.mValue > 23) {
                throw new Asn1ConsVioException ("hours.mValue", hours.mValue);
            }
            buffer.Context.EventDispatcher.EndElement ("hours", -1);

            // The bytes consumed must equal the declared element length, so a length of 1 must
            // advance ByteCount by exactly 1. The check is skipped when the length is -9999.
            if ((buffer.ByteCount - startPos1) != elemLen.mValue && 
                elemLen.mValue != -9999) {
                throw new Asn1InvalidLengthException();
            }
        }
        else {
            throw new Asn1MissingRequiredException (buffer);
        }

        minsPresent = __container.MatchElemTag 
                (128, 0, 1, elemLen, true);
        if (minsPresent) {
            int startPos2 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("mins", -1);
            mins = new Asn1Integer();
            mins.Decode (buffer, false, elemLen.mValue);
            if (mins.mValue < 0 || mins.mValue > 59) {
                throw new Asn1ConsVioException ("mins.mValue", mins.mValue);
            }
            buffer.Context.EventDispatcher.EndElement ("mins", -1);

            if ((buffer.ByteCount - startPos2) != elemLen.mValue && 
                elemLen.mValue != -9999) {
                throw new Asn1InvalidLengthException();
            }
        }
        else {
            throw new Asn1MissingRequiredException (buffer);
        }

        // With explicit tagging and a sequence length of -9999, an EOC tag follows the elements
        // and is consumed here.
        if (explicitTagging && totalLen == -9999) {
        MatchTag (buffer, Asn1Tag.EOC);
        }
    }
    /// <summary>
    /// Each value is written first and its tag and length afterward, using the length the value
    /// reported. This only gives tag-before-value output if later writes land ahead of earlier
    /// ones, which is why mins is written before hours and the SEQUENCE header comes last. The
    /// returned count includes that header when explicitTagging is true.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging) 
        {
        int _ret = 0, _tmplen;

        buffer.Context.EventDispatcher.StartElement ("mins", -1);
        if (mins.mValue < 0 || mins.mValue > 59) {
            throw new Asn1ConsVioException ("mins.mValue", mins.mValue);
        }
        _tmplen = mins.Encode (buffer, false);
        _ret += buffer.EncodeTagAndLength (128, 0, 1, _tmplen);
        _ret += _tmplen;
        buffer.Context.EventDispatcher.EndElement ("mins", -1);

        buffer.Context.EventDispatcher.StartElement ("hours", -1);
        if (hours.mValue < 0 || hours.mValue > 23) {
            throw new Asn1ConsVioException ("hours.mValue", hours.mValue);
        }
        _tmplen = hours.Encode (buffer, false);
        _ret += buffer.EncodeTagAndLength (128, 0, 0, _tmplen);
        _ret += _tmplen;
        buffer.Context.EventDispatcher.EndElement ("hours", -1);

        if (explicitTagging) {
            _ret += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, _ret);
        }

        return _ret;
    }

    /// <summary>
    /// Members may arrive in any order, for example {"mins":30,"hours":7}. seqMap records which
    /// members have been seen, so a repeated name throws, and so does any name other than the two
    /// fields.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        Init();
        bool[] seqMap = new bool[2];
        buffer.ReadCharacter('{');
        // An empty object skips the loop and then fails the required check for hours.
        if(buffer.NextCharacterIsNot('}')) {
            for(;;) {
                String elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
            if (elemName.Equals("hours")) {
                if(seqMap[0]) {
                    throw new Asn1SetDuplicateException("hours");
                }
                seqMap[0] = true;
                hours = new Asn1Integer();
                hours.Decode(buffer);
                if (hours.mValue < 0 || hours.mValue > 23) {
                    throw new Asn1ConsVioException ("hours.mValue", hours.mValue);
                }
            }
            else if (elemName.Equals("mins")) {
                if(seqMap[1]) {
                    throw new Asn1SetDuplicateException("mins");
                }
                seqMap[1] = true;
                mins = new Asn1Integer();
                mins.Decode(buffer);
                if (mins.mValue < 0 || mins.mValue > 59) {
                    throw new Asn1ConsVioException ("mins.mValue", mins.mValue);
                }
            }
            else {
                throw new Asn1Exception("unexpected elem: " + elemName);
            }
            // A comma means another member follows; anything else ends the loop, and the closing
            // brace must come next.
            if (buffer.NextCharacterIs(',')) {
                buffer.ReadCharacter(',');
            }
            else {
                break;
            }
            }
        }
        buffer.ReadCharacter('}');
        // Presence is checked only after the closing brace because members may come in either
        // order.
        if (hours == null) {
            throw new Asn1MissingRequiredException("hours");
        }
        if (mins == null) {
            throw new Asn1MissingRequiredException("mins");
        }
    }



    /// <summary>
    /// Writes hours, then a comma, then mins. Each field is checked for null and range just before
    /// it is written, so a failure on mins leaves a partly written object in outstream.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        if (hours == null) {
            throw new Asn1MissingRequiredException("hours");
        }
        outstream.Write('"');
        outstream.Write("hours");
        outstream.Write("\":");
        if (hours.mValue < 0 || hours.mValue > 23) {
            throw new Asn1ConsVioException ("hours.mValue", hours.mValue);
        }
        hours.Encode(outstream);
        if (mins == null) {
            throw new Asn1MissingRequiredException("mins");
        }
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("mins");
        outstream.Write("\":");
        if (mins.mValue < 0 || mins.mValue > 59) {
            throw new Asn1ConsVioException ("mins.mValue", mins.mValue);
        }
        mins.Encode(outstream);
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }

    /// <summary>
    /// Reads the two values back to back in a fixed order, with their bounds passed to the base
    /// decoder. The encoder must therefore use the same order and the same bounds.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        Init();
        buffer.Context.EventDispatcher.StartElement ("hours", -1);
        hours = new Asn1Integer();
        hours.Decode (buffer, 0, 23);
        buffer.Context.EventDispatcher.EndElement ("hours", -1);
        buffer.Context.EventDispatcher.StartElement ("mins", -1);
        mins = new Asn1Integer();
        mins.Decode (buffer, 0, 59);
        buffer.Context.EventDispatcher.EndElement ("mins", -1);
    }

    /// <summary>
    /// Encoding stops at the first null field; if only mins is missing, hours has already been
    /// written.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        if (hours != null) {
        buffer.Context.EventDispatcher.StartElement ("hours", -1);
        hours.Encode (buffer, 0, 23);
        buffer.Context.EventDispatcher.EndElement ("hours", -1);
        }
        else {
            throw new Asn1MissingRequiredException("hours");
        }
        if (mins != null) {
        buffer.Context.EventDispatcher.StartElement ("mins", -1);
        mins.Encode (buffer, 0, 59);
        buffer.Context.EventDispatcher.EndElement ("mins", -1);
        }
        else {
            throw new Asn1MissingRequiredException("mins");
        }
    }

    /// <summary>
    /// Reads the first node, which must be a start element, and decodes it as the wrapping element.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read ();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode (reader, false);
    }

    /// <summary>
    /// When asGroup is false, the reader sits on the wrapping element: an empty one has no hours
    /// and throws, and otherwise the reader steps inside. When asGroup is true, the reader must
    /// already be on the hours child. Either way, the children must appear as hours followed by
    /// mins.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, Boolean asGroup) {
        Init();
        if (!asGroup && reader.IsEmptyElement) {
            throw new Asn1MissingRequiredException("hours");
        }
        String localName = null;
        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                throw new XmlException("tag expected");
            }
        }

        if (reader.NodeType == XmlNodeType.Element) {

            localName = reader.LocalName;
            if (localName.Equals("hours")) {
                hours = new Asn1Integer();
                String strValue;
                // Reading the content moves the reader past the end tag of hours. MoveToContent
                // then skips whitespace, and any text left in that position is rejected.
                strValue = reader.ReadElementContentAsString();
                hours.DecodeXER(strValue, null);
                if (hours.mValue < 0 || hours.mValue > 23) {
                    throw new Asn1ConsVioException
                        ("hours.mValue", hours.mValue);
                }
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }
            }
            else {
                throw new Asn1XmlUnexpElemExc(localName);
            }
        }
        else {
            throw new Asn1MissingRequiredException
                ("hours");
        }

        // Reaching an end tag here instead of an element means mins is missing.
        if (reader.NodeType == XmlNodeType.Element) {

            localName = reader.LocalName;
            if (localName.Equals("mins")) {
                mins = new Asn1Integer();
                String strValue;
                strValue = reader.ReadElementContentAsString();
                mins.DecodeXER(strValue, null);
                if (mins.mValue < 0 || mins.mValue > 59) {
                    throw new Asn1ConsVioException
                        ("mins.mValue", mins.mValue);
                }
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }
            }
            else {
                throw new Asn1XmlUnexpElemExc(localName);
            }
        }
        else {
            throw new Asn1MissingRequiredException
                ("mins");
        }
        // Outside a group, a third child element is rejected, and Read then steps past the end tag
        // of the wrapper.
        if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element) {
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }
            reader.Read();
        }
    }

    /// <summary>
    /// A null elemName falls back to HoursMinutes as the wrapping tag.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName) {

        if (elemName == null) {
            elemName = "HoursMinutes";
        }

        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        buffer.Context.EventDispatcher.StartElement ("hours", -1);
        if (hours.mValue < 0 || hours.mValue > 23) {
            throw new Asn1ConsVioException ("hours.mValue", hours.mValue);
        }
        hours.Encode (buffer, "hours");
        buffer.Context.EventDispatcher.EndElement ("hours", -1);
        buffer.Context.EventDispatcher.StartElement ("mins", -1);
        if (mins.mValue < 0 || mins.mValue > 59) {
            throw new Asn1ConsVioException ("mins.mValue", mins.mValue);
        }
        mins.Encode (buffer, "mins");
        buffer.Context.EventDispatcher.EndElement ("mins", -1);
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Null fields are left out, so a half-filled object prints only the fields it holds.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {

        Indent(_out, _level);
        _out.WriteLine (_varName + " {");
        if (hours != null) {
            hours.Print (_out, "hours", _level + 1);
        }
        if (mins != null) {
            mins.Print (_out, "mins", _level + 1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }

    public String AsnTypeName { get { return "HoursMinutes"; } }

}
} // end of namespace braroro.elvovia.its.etsi.ts
