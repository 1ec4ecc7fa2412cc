/*
 * Holds a list of ConnectionManeuverAssist values and converts it to and from BER, JSON, PER and
 * XER, plus a debug print form. Every encoder and decoder works on the single elements array:
 * decoders first gather the values they read, then replace the array, and encoders walk it in
 * order. The list must hold between 1 and 16 entries. BER, JSON and XER check that count
 * explicitly and throw Asn1ConsVioException. PER passes the same bounds to the buffer as a size
 * constraint before it reads or writes the length.
 */
namespace braroro.elvovia.its.etsi.ts {

using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class ManeuverAssistList : Asn1SeqOf, Asn1XerDecodeMethod
{
    /// <summary>
    /// Null after the parameterless constructor. Each Decode method replaces it with a new array.
    /// </summary>
    public ConnectionManeuverAssist[] elements;

    public string AsnTypeName {
        get {
            return "ManeuverAssistList";
        }
    }

    // Constructor

    static ManeuverAssistList ()
    {
        // A static constructor, so these two calls run once, before any instance is created or any
        // static member is used.
        Asn1Type._SetKey2 (_DSRCValues._rtkey);
        Asn1Type._SetLicLocation (_DSRCValues._licLocation);
    }
    public ManeuverAssistList ()
    {
        elements = null;
    }

    /// <summary>
    /// Creates an array of numRecords entries, all null; callers must fill every slot before
    /// encoding.
    /// </summary>
    public ManeuverAssistList (int numRecords)
    {
        elements = new ConnectionManeuverAssist[numRecords];
    }

    public ManeuverAssistList (ConnectionManeuverAssist[] elements_)
    {
        // Stores the caller's array itself, not a copy, so later changes through either reference
        // are shared.
        elements = elements_;
    }

    public int getLength ()
    {
        return elements.Length;
    }

    public override bool Equals (Object obj)
    {
        if (this == obj) {
            return true;
        }
        else if (!(obj is ManeuverAssistList)) {
            return false;
        }

        ManeuverAssistList other = ((ManeuverAssistList)obj);

        // Two lists are equal when both arrays are null, or when they have the same length and
        // matching slots. Matching slots are either both null or equal by
        // ConnectionManeuverAssist.Equals.
        if (elements == null && other.elements != null) {
            return false;
        }
        else if (elements != null && other.elements == null) {
            return false;
        }
        else if (elements == null && other.elements == null) {
        }
        else {
            if (elements.Length != other.elements.Length) {
                return false;
            }

            for (int i0 = 0; i0 < elements.Length; i0++) {
                if (elements[i0] == null && other.elements[i0] != null) {
                    return false;
                }
                else if (other.elements[i0] == null && elements[i0] != null) {
                    return false;
                }
                else if (!((elements[i0] == null && other.elements[i0] == null))) {
                    if (!(elements[i0].Equals (other.elements[i0]))) {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    public override int GetHashCode ()
    {

        // Null slots are skipped. For two elements whose hashes are 5 and 7: 31*1+5=36, then
        // 31*36+7=1123.
        int result = 1;
        if (elements != null) {
            for (int i0 = 0; i0 < elements.Length; i0++) {
                if (elements[i0] != null) {
                    result = 31 * result + elements[i0].GetHashCode ();
                }
            }
        }

        return result;
    }

    public override Asn1Type[] GetElementValues ()
    {
        // Hands back the same array, typed as Asn1Type[] through array covariance.
        Asn1Type[] values = elements;
        return values;
    }


    // BER methods
    public override void Decode (Asn1BerDecodeBuffer buffer,
                                 bool explicitTagging,
                                 int implicitLength)
    {
        // With explicit tagging, the SEQUENCE tag is matched and its length is read from the
        // buffer. Otherwise the caller supplies the length of the already-consumed tag.
        int len =
            explicitTagging ?
            Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE)
            : implicitLength;

        System.Collections.ArrayList array =
            new System.Collections.ArrayList ();

        // The context marks where this list's contents end, so the loop stops once len bytes have
        // been read.
        Asn1BerDecodeContext context =
            new Asn1BerDecodeContext (buffer, len);

        ConnectionManeuverAssist element;
        int elemLen = 0;
        int indx = 0;
        while (!context.Expired ()) {
            buffer.Context.EventDispatcher.StartElement ("elements", indx++);
            element = new ConnectionManeuverAssist ();
            // Each element carries its own tag, so it is decoded with explicit tagging; elemLen is
            // only passed along to satisfy the signature.
            element.Decode (buffer, true, elemLen);
            buffer.Context.EventDispatcher.EndElement ("elements", indx);
            array.Add (element);
        }

        elements = new ConnectionManeuverAssist
        [array.Count];
        Asn1Util.ToArray (array,
                          elements);


        // The count is checked only after every element has been read, so an out-of-range list is
        // fully consumed before the exception is thrown.
        if (elements.Length < 1 ||
            elements.Length > 16) {
            throw new Asn1ConsVioException
            ("elements.Length",
             elements.Length);
        }


        // An indefinite-length encoding ends with an end-of-contents marker, which must be
        // consumed here so the next read starts after the list.
        if (explicitTagging && len == Asn1BerDecodeBuffer.IndefiniteLength) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    public override int Encode (Asn1BerEncodeBuffer buffer,
                                bool explicitTagging)
    {
        int totalLen = 0;

        if (elements.Length < 1 ||
            elements.Length > 16) {
            throw new Asn1ConsVioException
            ("elements.Length",
             elements.Length);
        }

        int len;
        // Elements are encoded from last to first, and the SEQUENCE tag and length are added after
        // them, because the length is only known once totalLen has summed every element's encoded
        // size.
        for (int indx = elements.Length - 1; indx >= 0; indx--) {
            buffer.Context.EventDispatcher.StartElement ("elements[" + indx + "]");
            len = elements[indx].Encode (buffer, true);
            totalLen += len;
            buffer.Context.EventDispatcher.EndElement ("elements[" + indx + "]");

        }

        if (explicitTagging == true) {
            totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE,
                                                   totalLen);
        }

        // Includes the tag and length bytes when explicitTagging is true.
        return totalLen;
    }


    // JSON methods

    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        List<ConnectionManeuverAssist> vlist =
            new List<ConnectionManeuverAssist> ();
        buffer.ReadCharacter ('[');

        // An immediate ']' yields an empty list, which the count check below rejects. Otherwise
        // elements are read until no comma follows one.
        if (buffer.NextCharacterIsNot (']')) {
            while (true) {
                ConnectionManeuverAssist element =
                    new ConnectionManeuverAssist ();
                element.Decode (buffer);
                vlist.Add (element);

                if (buffer.NextCharacterIs (',')) {
                    buffer.ReadCharacter (',');
                }
                else {
                    break;
                }
            }
        }
        buffer.ReadCharacter (']');

        elements = new ConnectionManeuverAssist
        [vlist.Count];

        vlist.CopyTo (elements);
        if (elements.Length < 1 ||
            elements.Length > 16) {
            throw new Asn1ConsVioException
            ("elements.Length",
             elements.Length);
        }

    }

    public override void Encode (Asn1JsonOutputStream outstream)
    {
        if (elements.Length < 1 ||
            elements.Length > 16) {
            throw new Asn1ConsVioException
            ("elements.Length",
             elements.Length);
        }

        outstream.Write ('[');
        // Each element starts on its own indented line one level deeper, and the closing bracket
        // goes back on the outer level.
        outstream.IncrLevel ();

        outstream.Indent ();
        for (int i0 = 0; i0 < elements.Length; i0++) {
            if (i0 > 0) {
                outstream.Write (',');
                outstream.Indent ();
            }
            elements[i0].Encode (outstream);
        }

        outstream.DecrLevel ();
        outstream.Indent ();
        outstream.Write (']');

    }


    // PER methods

    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        // The 1..16 bounds must be set before DecodeLength so the length is read in the form the
        // constraint defines; Encode sets the same bounds so both sides agree.
        buffer.SetSizeConstraint (1, 16);
        int size = (int)buffer.DecodeLength ();
        elements = new ConnectionManeuverAssist[size];
        for (int i0 = 0; i0 < elements.Length; i0++) {
            buffer.Context.EventDispatcher.StartElement ("elements", i0);
            elements[i0] = new ConnectionManeuverAssist();
            elements[i0].Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("elements", i0);
        }

    }

    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        buffer.SetSizeConstraint (1, 16);
        buffer.EncodeLength (elements.Length);
        for (int i0 = 0; i0 < elements.Length; i0++) {
            buffer.Context.EventDispatcher.StartElement ("element", i0);
            elements[i0].Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("element", i0);
        }

    }


    // XER methods

    public void DecodeDocument (XmlReader reader)
    {
        // Advances to the first node; the document must open with a start tag, which is then
        // decoded as the list's own wrapper element.
        reader.Read ();

        if (!reader.IsStartElement ()) {
            throw new Asn1Exception ("start tag expected");
        }

        Decode (reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup)
    {
        // An empty element such as <ManeuverAssistList/> is skipped in one read, leaving elements
        // an empty array, so the length check below will reject it.
        if ((!asGroup) && (reader.IsEmptyElement)) {
            elements = new ConnectionManeuverAssist[0];
            reader.Read ();
        }
        else {
            // When asGroup is false, the reader steps inside the wrapper element. When asGroup is
            // true, the children are read from the current position and no wrapper is consumed.
            if (!asGroup) {
                reader.Read ();
                reader.MoveToContent ();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException ("tag expected");
                }

            }

            List<ConnectionManeuverAssist> vlist =
                new List<ConnectionManeuverAssist> ();

            // Consumes consecutive ConnectionManeuverAssist child elements. The loop stops at the
            // first end tag or at a child with any other name.
            while ((reader.NodeType == XmlNodeType.Element) &&
                   (reader.LocalName.Equals ("ConnectionManeuverAssist"))) {

                ConnectionManeuverAssist element =
                    new ConnectionManeuverAssist ();
                element.Decode (reader, false);
                reader.MoveToContent ();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException ("tag expected");
                }
                vlist.Add (element);
            }

            elements = new ConnectionManeuverAssist
            [vlist.Count];

            vlist.CopyTo (elements);

            if (!asGroup) {
                // Outside group mode, any element still pending here is not a valid child and is
                // rejected. Otherwise the reader stands on the wrapper's end tag, which Read then
                // skips.
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc (reader.LocalName);
                }
                reader.Read ();
            }
        }

        if (elements.Length < 1 ||
            elements.Length > 16) {
            throw new Asn1ConsVioException
            ("elements.Length",
             elements.Length);
        }

    }


    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
        // A null name falls back to the type name; each child is always written as a
        // ConnectionManeuverAssist element.
        if (elemName == null) {
            elemName = "ManeuverAssistList";
        }

        buffer.EncodeStartElement (elemName);

        buffer.IncrLevel ();

        if (elements.Length < 1 ||
            elements.Length > 16) {
            throw new Asn1ConsVioException
            ("elements.Length",
             elements.Length);
        }

        for (int i0 = 0; i0 < elements.Length; i0++) {
            buffer.Context.EventDispatcher.StartElement ("elements[" + i0 + "]");
            elements[i0].Encode (buffer, "ConnectionManeuverAssist");
            buffer.Context.EventDispatcher.EndElement ("elements[" + i0 + "]");
        }

        buffer.DecrLevel ();
        buffer.EncodeEndElement (elemName);
    }

    public override void Print (TextWriter _out, string _varName, int _level)
    {

        if (elements != null) {
            for (int i0 = 0; i0 < elements.Length; i0++) {
                // Each element is printed under the variable name with its index appended, for
                // example "list [0]", at the caller's level.
                string _valueName = _varName + " [" + i0 + "]";
                elements[i0].Print (_out, _valueName, _level);
            }
        }

    }
}

}
