/*
 * Converts a list of 1 to 32 SignalRequestPackage values between objects and the BER, JSON, PER
 * and XML encodings, holding them in the public elements array. Each Decode builds elements afresh
 * and each Encode reads it, passing every item on to that item's own coder for the same encoding.
 * The BER, JSON and XER paths check the 1..32 count themselves and throw Asn1ConsVioException,
 * while the PER paths hand the bounds to the buffer. A static constructor hands the runtime two
 * values before any instance is used.
 */
namespace braroro.elvovia.its.etsi.ts {

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

public class SignalRequestList : Asn1SeqOf, Asn1XerDecodeMethod {
    /// <summary>
    /// Runs once before the type is first used, passing two values from _DSRCValues to the Asn1Type
    /// setters.
    /// </summary>
    static SignalRequestList () {
        Asn1Type._SetKey2 (_DSRCValues._rtkey);
        Asn1Type._SetLicLocation (_DSRCValues._licLocation);
    }

    /// <summary>
    /// Holds the list items. It is null after the parameterless constructor until a Decode fills
    /// it.
    /// </summary>
    public SignalRequestPackage[] elements;

    public SignalRequestList() {
        elements = null;
    }

    /// <summary>
    /// Makes an array of numRecords null slots, which must all be set before any Encode or Print.
    /// </summary>
    public SignalRequestList(int numRecords) {
        elements = new SignalRequestPackage[numRecords];
    }

    /// <summary>
    /// Keeps the caller's array itself, so later changes to that array show up here.
    /// </summary>
    public SignalRequestList(SignalRequestPackage[] elements_) {
        elements = elements_;
    }

    public int getLength() {
        // Throws NullReferenceException while elements is still null.
        return elements.Length;
    }

    public override bool Equals(Object obj) {
        if (this == obj) return true;
        if (!(obj is SignalRequestList)) return false;
        SignalRequestPackage[] comparedValus =
            ((SignalRequestList)obj).elements;

        // Two null arrays count as equal; a null and a non-null array do not.
        if (elements == null && comparedValus != null) return false;
        if (elements != null && comparedValus == null) return false;
        if (elements == null && comparedValus == null) return true;
        if (elements.Length != comparedValus.Length) return false;

        for (int i = 0; i < elements.Length; i++) {
            if (elements[i] == null && comparedValus[i] != null) return false;
            if (comparedValus[i] == null && elements[i] != null) return false;

            // Reached only when both slots are non-null, because the two lines above return on a
            // mixed pair; two null slots are passed over as equal.
            if (comparedValus[i] != null || elements[i] != null) {
                if (!elements[i].Equals(comparedValus[i])) return false;
            }
        }
        return true;
    }

    public override int GetHashCode() {
        // Folds item hashes with factor 31 and skips null slots, so [null, x] and [x] hash alike.
        // Example: item hashes 5 and 7 give 31*1+5=36, then 31*36+7=1123.
        int result = 1;
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                if (elements[i] != null)
                    result = 31 * result + elements[i].GetHashCode();
            }
        }
        return result;
    }

    public override Asn1Type[] GetElementValues() {
        // Array covariance returns the same array, not a copy, so writes through the result change
        // elements.
        Asn1Type[] localValues = elements;
        return localValues;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        // With explicit tagging the SEQUENCE tag is matched here and its length used; otherwise
        // the caller's implicitLength bounds the contents.
        int ret_implicitLength = explicitTagging ?
             MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength; // implicit length
        ArrayList list = new ArrayList();


        Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext(buffer, ret_implicitLength);
        SignalRequestPackage _elem;
        int tlvByteCount = 0;
        int lel_0 = 0;
        // Decodes items until the context's length runs out, so the count comes from the bytes and
        // is only checked after the loop.
        while (!lcxt.Expired()) {
            buffer.Context.EventDispatcher.StartElement(@"elements", lel_0++);
            _elem = new SignalRequestPackage();
            // Each item is decoded with its own tag; tlvByteCount stays 0 and is passed as the
            // implicit length.
            _elem.Decode(buffer, true, tlvByteCount);
            buffer.Context.EventDispatcher.EndElement(@"elements", lel_0);
            list.Add(_elem);
        }

        elements = new SignalRequestPackage[list.Count];
        Asn1Util.ToArray(list, elements);
        {
            int recCount = elements.Length;
            if (recCount < 1 || recCount > 32)
                throw new Asn1ConsVioException("elements.Length",elements.Length);
        }
        if (explicitTagging) {
            // When MatchTag returned -9999, the closing end-of-contents tag is also matched.
            if (ret_implicitLength == -9999)
                MatchTag(buffer, Asn1Tag.EOC);

        }

    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int totalLength = 0;
        int _length;
        {
            int recCount = elements.Length;
            if (recCount < 1 || recCount > 32)
                throw new Asn1ConsVioException("elements.Length",elements.Length);
        }
        // Items are written last to first and the SEQUENCE tag and length after them, because the
        // length must equal the contents already written and the buffer is filled back to front.
        for (int i = elements.Length - 1; i >= 0; i--) {
            buffer.Context.EventDispatcher.StartElement(@"elements[" + i.ToString() + @"]", -1);
            _length = elements[i].Encode(buffer, true);
            totalLength += _length;
            buffer.Context.EventDispatcher.EndElement(@"elements[" + i.ToString() + @"]", -1);
        }
        if (explicitTagging) {
            totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE,
            totalLength);
        }

        return totalLength;
    }

    /*\
     |*| JSON coder
    \*/
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        List<SignalRequestPackage> list = new List<SignalRequestPackage>();

        // Expects a JSON array. "[]" skips the loop and then fails the size check below with a
        // count of 0.
        buffer.ReadCharacter('[');
        if (buffer.NextCharacterIsNot(']')) {
            for (;;) {
                SignalRequestPackage _elem = new SignalRequestPackage();
                _elem.Decode(buffer);
                list.Add(_elem);
                // A comma means another item follows; anything else ends the loop, and the ']'
                // read below must then be next.
                if (buffer.NextCharacterIs(',')) {
                    buffer.ReadCharacter(',');
                }
                else
                    break;
            }
        }
        buffer.ReadCharacter(']');

        elements = new SignalRequestPackage[list.Count];
        list.CopyTo(elements);
        {
            int recCount = elements.Length;
            if (recCount < 1 || recCount > 32)
                throw new Asn1ConsVioException("elements.Length",elements.Length);
        }
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
        {
            int recCount = elements.Length;
            if (recCount < 1 || recCount > 32)
                throw new Asn1ConsVioException("elements.Length",elements.Length);
        }
        outstream.Write('[');
        // Raises the indent level so each item starts on its own indented line and the closing ']'
        // goes back to the outer level.
        outstream.IncrLevel();
        outstream.Indent();
        for (int i = 0; i < elements.Length; i++) {
            if (i > 0) {
                outstream.Write(',');
                outstream.Indent();
            }
            elements[i].Encode(outstream);
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write(']');
    }


    /*\
     |*| PER coder
    \*/
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // The size bounds are set before DecodeLength so the count is read in the constrained form
        // that the PER Encode writes.
        buffer.SetSizeConstraint(1,32);
        int recCount = (int)buffer.DecodeLength();
        // No separate 1..32 check is made here; the count is whatever DecodeLength returned.
        elements = new SignalRequestPackage[recCount];
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement(@"elements", i);
            elements[i] = new SignalRequestPackage();
            elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement(@"elements", i);
        }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        buffer.SetSizeConstraint(1,32);
        // The count is checked against the bounds set on the line above and written before the
        // items.
        buffer.EncodeLength(elements.Length);
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement(@"element", i);
            elements[i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement(@"element", i);
        }
    }

    public String AsnTypeName {
        get { return "SignalRequestList"; }
    }

    public void DecodeDocument(XmlReader reader) {
        // Moves to the first node and requires a start tag, then decodes it as the whole list
        // (asGroup false).
        reader.Read();
        if(!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup) {
        // An empty element such as <SignalRequestList/> is only stepped over, leaving elements as
        // an empty array.
        if(asGroup || !reader.IsEmptyElement) {
            // Outside group mode the reader steps past the list's own start tag to its first child
            // or its end tag.
            if(!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if(reader.NodeType != XmlNodeType.Element &&
                   reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            List<SignalRequestPackage> list = new List<SignalRequestPackage>();
            // In group mode the caller has already placed the reader on the first child, and the
            // loop stops at the first element with another name, leaving it for the caller.
            while(reader.NodeType == XmlNodeType.Element) {
                String name = reader.LocalName;
                if(name.Equals("SignalRequestPackage")) {
                    SignalRequestPackage _elem = new SignalRequestPackage();
                    _elem.Decode(reader, false);
                    // Skips whitespace after the item so the loop test sees the next element or
                    // the closing tag.
                    reader.MoveToContent();
                    if(reader.NodeType != XmlNodeType.Element &&
                       reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                    list.Add(_elem);
                }
                else if(asGroup) {
                    break;
                }
                else {
                    throw new Asn1XmlUnexpElemExc(name);
                }
            }
            elements = new SignalRequestPackage[list.Count];
            list.CopyTo(elements);
            if(!asGroup) {
                // Outside group mode only the end tag may follow the items. It is read here, so
                // the reader ends up past the list.
                if(reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        }
        else {
            elements = new SignalRequestPackage[0];
            reader.Read();
        }
        {
            // When the empty-element branch ran, elements is an empty array and this check reports
            // a size fault.
            int recCount = elements.Length;
            if (recCount < 1 || recCount > 32)
                throw new Asn1ConsVioException("elements.Length",elements.Length);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        if(elemName == null) {
            elemName = "SignalRequestList";
        }
        // Writes the start tag, raises the level and only then checks the count, so a bad count
        // throws after the start tag is already in the buffer.
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        {
            int recCount = elements.Length;
            if (recCount < 1 || recCount > 32)
                throw new Asn1ConsVioException("elements.Length",elements.Length);
        }
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement(@"elements[" + i.ToString() + @"]", -1);
            elements[i].Encode(buffer, "SignalRequestPackage");
            buffer.Context.EventDispatcher.EndElement(@"elements[" + i.ToString() + @"]", -1);
        }

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    public override void Print(TextWriter _out, String _varName, int _level) {
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                // Each item is printed under the list's name with its index appended, such as "x
                // [0]". Nothing is printed while elements is null.
                String __tmpvarname = _varName + @" [" + i.ToString() + @"]";
                elements[i].Print(_out, __tmpvarname,_level);
            }
        }
    }
}
}
