/*
 * Models a record with two optional components, wMInumber and vDS, plus a list of unrecognised
 * extension values held in extElem1, and converts it to and from BER, PER, JSON and XER, or prints
 * it as text. Every decoder except DecodeDocument first calls Init to clear all three fields, then
 * reads wMInumber, then vDS, then treats whatever is left as extension data. Every encoder skips
 * null fields. The binary and XER paths also report each component to the buffer's event
 * dispatcher through matching StartElement and EndElement calls. Equals and GetHashCode cover the
 * extension field as well as the two components.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts{
/**
 * <summary>
 * This class represents the ASN.1 type VehicleIdentification.
 * </summary>
 */

public class VehicleIdentification : Asn1Seq, Asn1XerDecodeMethod {
    /// <summary>
    /// Null means the component is absent; the BER and PER encoders write no tag or presence data
    /// for it beyond a cleared bit.
    /// </summary>
    public WMInumber wMInumber;
    public VDS vDS;
    /// <summary>
    /// Collects extension values that this type does not name; each decoder leaves it null unless
    /// at least one such value was read.
    /// </summary>
    public Asn1OpenExt extElem1;

    public string AsnTypeName { get { return "VehicleIdentification"; }}
    static VehicleIdentification ()
    {
  	  // Runs once, before the type is first used, and hands the key and licence-location values
  	  // from _ITS_ContainerValues to the runtime base type.
  	  Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
  	  Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }
    public VehicleIdentification ()
    {
        Init ();
    }

    /**
     * <summary>Creates an instance primed with the supplied component values.</summary>
     */
    public VehicleIdentification (WMInumber wMInumber_, VDS vDS_) : base()
    {
        // Init is not called here, so extElem1 keeps its default of null.
        wMInumber = wMInumber_;
        vDS = vDS_;
    }

    /**
     * <summary>Convenience constructor for directly setting the component values
     * from plain strings.</summary>
     */
    public VehicleIdentification (string wMInumber_, string vDS_) : base()
    {
        wMInumber = new WMInumber (wMInumber_);
        vDS = new VDS (vDS_);
    }

    public void Init()
    {
        // Decoders call this first, so a reused instance keeps no field values from an earlier
        // decode.
        wMInumber = null;
        vDS = null;
        extElem1 = null;
    }

    public override bool Equals(object obj)
    {
        // A reference match returns at once; otherwise each field must be null on both sides or
        // compare equal.
        if (this == obj) return true;
    
        if (!(obj is VehicleIdentification)) return false;
    
        VehicleIdentification __toCmp = (VehicleIdentification)obj;
        if (wMInumber == null) {
            if (__toCmp.wMInumber != null) return false;
        }
        else if (!wMInumber.Equals (__toCmp.wMInumber)) return false;
        if (vDS == null) {
            if (__toCmp.vDS != null) return false;
        }
        else if (!vDS.Equals (__toCmp.vDS)) return false;
        if (extElem1 == null) {
            if (__toCmp.extElem1 != null) return false;
        }
        else if (!extElem1.Equals (__toCmp.extElem1)) return false;
        return true;
    }

    public override int GetHashCode()
    {
        // Each non-null field folds in as result = 31 * result + hash. With only wMInumber set to
        // hash 5, the result is 31 + 5 = 36. A null field adds nothing.
        int result = 1;
        {
            if (null != wMInumber)
                result = 31 * result + wMInumber.GetHashCode ();
        }
        {
            if (null != vDS)
                result = 31 * result + vDS.GetHashCode ();
        }
        {
            if (null != extElem1)
                result = 31 * result + extElem1.GetHashCode();
        }
        return result;
    }

    public override int GetElementCount ()
    {
        // Counts the extension slot as the third element, matching the indexes used by
        // GetElementValue and GetElementName.
        return 3;
    }

    public override object GetElementValue (int index)
    {
        switch (index)
        {
        case 0: return wMInumber;
        case 1: return vDS;
        case 2: return extElem1;
        default: return null;
        }
    }

    public override string GetElementName (int index)
    {
        switch (index)
        {
        case 0: return "wMInumber";
        case 1: return "vDS";
        // The extension slot has no component name.
        case 2: return null;
        default: return null;
        }
    }

    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        // With explicit tagging the outer SEQUENCE tag is matched here and its length taken from
        // it; otherwise the caller passes the length of an implicit tag it has already read.
        int seqTagLen = explicitTagging
            ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE)
            : implicitLength;
        Init();

        Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, seqTagLen);
        IntHolder elemLen = new IntHolder();
        // Looks for the context tag with class 128 and number 0. If it is missing, wMInumber stays
        // null from Init and decoding moves on to vDS.
        if (context.MatchElemTag (128, 0, 0, elemLen, true))
        {
            int start = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("wMInumber", -1);
            wMInumber = new WMInumber();
            wMInumber.Decode (buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement ("wMInumber", -1);
            // The bytes the component consumed must equal its announced length. The check is
            // skipped when that length is -9999, the same value that makes the end of this method
            // match an EOC tag.
            if ((buffer.ByteCount - start != elemLen.mValue) && (elemLen.mValue != -9999))
            {
                throw new Asn1InvalidLengthException ();
            }
        }
        if (context.MatchElemTag (128, 0, 1, elemLen, true))
        {
            int start = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("vDS", -1);
            vDS = new VDS();
            vDS.Decode (buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement ("vDS", -1);
            if ((buffer.ByteCount - start != elemLen.mValue) && (elemLen.mValue != -9999))
            {
                throw new Asn1InvalidLengthException ();
            }
        }
        // Anything still inside the sequence after the two known tags is read, component by
        // component, into extElem1 until the context's length is used up.
        if (!context.Expired ())
        {
            extElem1 = new Asn1OpenExt();
            while (!context.Expired ())
                extElem1.DecodeEventComponent (buffer);
        }
        else extElem1 = null;
        // A -9999 outer length is closed by an EOC tag rather than by a byte count, so that tag
        // must be consumed here.
        if (explicitTagging && seqTagLen == -9999)
        {
            Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        // Fields are written last to first, and each tag and length is written after its content
        // once that content's size is known. This call order means the buffer fills back to front,
        // so the output reads wMInumber, vDS, extensions.
        int totalLength = 0;
        if (null != extElem1) {
            buffer.Context.EventDispatcher.StartElement("extElem1", -1);
            int __intCompLen = extElem1.Encode (buffer, false);
            totalLength += __intCompLen;
            buffer.Context.EventDispatcher.EndElement("extElem1", -1);
        }

        if (null != vDS) {
            buffer.Context.EventDispatcher.StartElement ("vDS", -1);
            int __intLen = vDS.Encode (buffer, false);
            // The return value of EncodeTagAndLength is counted together with the content length,
            // so totalLength covers the whole element.
            totalLength += buffer.EncodeTagAndLength(128, 0, 1, __intLen);
            totalLength += __intLen;
            buffer.Context.EventDispatcher.EndElement ("vDS", -1);
        }

        if (null != wMInumber) {
            buffer.Context.EventDispatcher.StartElement ("wMInumber", -1);
            int __len = wMInumber.Encode (buffer, false);
            totalLength += buffer.EncodeTagAndLength (128, 0, 0, __len);
            totalLength += __len;
            buffer.Context.EventDispatcher.EndElement ("wMInumber", -1);
        }

        if (explicitTagging)
        {
            // The SEQUENCE header goes in last because it needs the summed length of all the
            // components.
            totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
        }
        return totalLength;
    }
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        Init();
    
        // Index 0 tracks wMInumber and index 1 tracks vDS, so a name repeated in one JSON object
        // throws. A JSON null still marks the field as seen but leaves it null.
        bool[] present = new bool[2];
    
        buffer.ReadCharacter('{');
    
        if (buffer.NextCharacterIsNot('}')) {
            do {
                string fieldName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if ("wMInumber".Equals(fieldName))
                {
                    if (present[0]) throw new Asn1SetDuplicateException("wMInumber");
                    present[0] = true;
                    // A value starting with 'n' is taken as JSON null and the component stays
                    // absent.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        wMInumber = new WMInumber();
                        wMInumber.Decode (buffer);
                    }
                }
                else if ("vDS".Equals(fieldName))
                {
                    if (present[1]) throw new Asn1SetDuplicateException("vDS");
                    present[1] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        vDS = new VDS();
                        vDS.Decode (buffer);
                    }
                }
                else
                {
                    // Possible extension field
                    if (extElem1 == null) {
                        extElem1 = new Asn1OpenExt();
                    }
                    extElem1.DecodeExtension(buffer, fieldName); 
                }
                // The members loop ends at the first value that is not followed by a comma; the
                // closing brace is then required.
                if (!buffer.NextCharacterIs(',')) break;
                buffer.ReadCharacter(',');
            } while (true);
        }
        buffer.ReadCharacter('}');
    }
    public override void Encode (Asn1JsonOutputStream outstream)
    {
        // Records whether a member has already been written, so a comma is written only between
        // members. If only vDS is set, it is written with no leading comma.
        bool usedFcn = false;
        outstream.Write ('{');
        outstream.IncrLevel ();
        outstream.Indent ();
        if (wMInumber != null) {
            outstream.Write ('\"');
            outstream.Write ("wMInumber");
            outstream.Write ("\":");
            wMInumber.Encode (outstream);
            usedFcn = true;
        }
        if (vDS != null) {
            if (usedFcn) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write ('\"');
            outstream.Write ("vDS");
            outstream.Write ("\":");
            vDS.Encode (outstream);
            usedFcn = true;
        }
        if (extElem1 != null) {
            if (usedFcn) {
                outstream.Write(',');
                outstream.Indent();
            }
            // The extension writes its own members, without surrounding braces, into this object.
            extElem1.Encode(outstream, false);
            usedFcn = true;
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write ('}');
    }
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        Init();
    
        // The field order is fixed: the extension bit, then one presence bit for each optional
        // component, then the present components in declaration order.
        bool extBit = buffer.DecodeBit("extbit");
    
        bool wMInumberPresent = buffer.DecodeBit("wMInumberPresent");
        bool vDSPresent = buffer.DecodeBit("vDSPresent");
    
        if (wMInumberPresent) {buffer.Context.EventDispatcher.StartElement ("wMInumber", -1);
            wMInumber = new WMInumber();
            wMInumber.Decode (buffer);buffer.Context.EventDispatcher.EndElement ("wMInumber", -1);} else 
            wMInumber = null;
        if (vDSPresent) {buffer.Context.EventDispatcher.StartElement ("vDS", -1);
            vDS = new VDS();
            vDS.Decode (buffer);buffer.Context.EventDispatcher.EndElement ("vDS", -1);} else 
            vDS = null;
        if (extBit) {
        // Extensions arrive as a count, then one bit per extension, then an open-type value only
        // for each bit that is set. With count 3 and bits 1,0,1, two values are decoded and slot 1
        // holds null.
        int __numExts = buffer.DecodeSmallLength ();
        int _idx = 0;
        int __octIndx = buffer.BitOffset;
        bool[] unknownBits = new bool[__numExts];
        while (_idx < __numExts) 
        {
            unknownBits [_idx++] = buffer.DecodeBit ("unknown"); 
        }
        _idx = 0;
        // Since _idx was just reset to 0, this creates extElem1 only when the count is above zero.
        if (_idx < __numExts) {
            extElem1 = new Asn1OpenExt();
            int _cnt = 0;
            for (; _idx < __numExts; _idx++) {
                if (unknownBits [_idx]) {
                    buffer.Context.EventDispatcher.StartElement("...", -1);
                    extElem1.DecodeOpenType(buffer, true, _cnt++); 
                    buffer.Context.EventDispatcher.EndElement("...", -1);
                }
                else { 
                    extElem1.SetOpenType (null, _cnt++);
                }
            }
        }
        // Byte alignment follows only in the extension branch.
        buffer.ByteAlign ();
        }
    }
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        // The extension bit is set only when extElem1 exists and holds at least one entry, so an
        // empty extension list encodes the same as none.
        bool __extBit = (null != extElem1) && 
          (((Asn1OpenExt)extElem1).mValue.Count != 0);
        buffer.EncodeBit(__extBit, "extbit");
        buffer.EncodeBit (wMInumber != null, null);
        buffer.EncodeBit (vDS != null, null);
        if (wMInumber != null) {
            buffer.Context.EventDispatcher.StartElement ("wMInumber", -1);
            wMInumber.Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("wMInumber", -1);
        }
        if (vDS != null) {
            buffer.Context.EventDispatcher.StartElement ("vDS", -1);
            vDS.Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("vDS", -1);
        }
        if (__extBit) {
            // Example: two extension entries give a small length of 2, then their presence bits
            // from EncodeExtBits, then the two open-type values.
            int __numExts= 0;
            if (extElem1 != null) __numExts += ((Asn1OpenExt)extElem1).mValue.Count;
            buffer.EncodeSmallLength(__numExts);
            if (extElem1 != null) 
                if (((Asn1OpenExt)extElem1).mValue.Count > 0) ((Asn1OpenExt)extElem1).EncodeExtBits(buffer);
            if (extElem1 != null && ( ((Asn1OpenExt)extElem1).mValue.Count > 0))
            extElem1.Encode(buffer);
        }
    }
    /*
     * XER decode methods
     */

    /**
     * <summary>Method used to decode an ASN.1 value that was encoded using the XER encoding rules.</summary>
     *
     * <param name="reader">The input buffer from which the ASN.1 XML document is read.</param>
     *
     * <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception"/>
     */
    public void DecodeDocument (XmlReader reader)
    {
        // Moves to the first node, which must be a start tag. The rest is decoded as a normal
        // element, not a group.
        reader.Read();
        if (!reader.IsStartElement())
        {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup)
    {
        Init();
        // When asGroup is true, the reader is already on the child content and the caller owns the
        // enclosing tags. An empty element with asGroup false has no children to read.
        if (asGroup || !reader.IsEmptyElement)
        {
            string lname = null;
            if (!asGroup)
            {
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement))
                {
                    throw new XmlException("tag expected");
                }
            }
            if (reader.NodeType == XmlNodeType.Element)
            {
                lname = reader.LocalName;
                // Known children are matched in declaration order. After each one, lname moves to
                // the next element's name, or keeps its old value when an end tag follows.
                if (lname.Equals ("wMInumber")) {
                    wMInumber = new WMInumber();
                    wMInumber.Decode (reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        lname = reader.LocalName;
                    }
                }
                if (lname.Equals ("vDS")) {
                    vDS = new VDS();
                    vDS.Decode (reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        lname = reader.LocalName;
                    }
                }

            }
            int count = 0;
            // Every element that remains, including a repeat or a wMInumber that comes after vDS,
            // is captured as raw XML text and stored as the next numbered extension entry.
            while (reader.NodeType == XmlNodeType.Element)
            {
                Asn1OpenType extVal = new Asn1OpenType();
                extVal.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement))
                {
                    throw new XmlException("tag expected");
                }
                if (extElem1 == null)
                    extElem1 = new Asn1OpenExt();
                extElem1.SetOpenType (extVal, count);
                count++;
            }
            // When the caller did not ask for group mode, the method reads past this element's own
            // end tag so the reader lands after it.
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                else
                    reader.Read();
            }
        }
        else
        {
            // Consume the empty element
            reader.Read();
        }
    }

    /**
     * <summary>Method used to encode this ASN.1 value using the XER encoding rules.</summary>
     *
     * <param name="buffer">The buffer to which the encoded data will be written.</param>
     *
     * <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception"/>
     */
    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
        // A null name falls back to the type name, so a top-level value still gets an element tag.
        if (elemName == null)
          elemName = "VehicleIdentification";
        buffer.EncodeStartElement (elemName); // of VehicleIdentification
        buffer.IncrLevel ();
        if (wMInumber != null) {
            buffer.Context.EventDispatcher.StartElement ("wMInumber", -1);
            wMInumber.Encode (buffer, "wMInumber");
            buffer.Context.EventDispatcher.EndElement ("wMInumber", -1);
        }
        if (vDS != null) {
            buffer.Context.EventDispatcher.StartElement ("vDS", -1);
            vDS.Encode (buffer, "vDS");
            buffer.Context.EventDispatcher.EndElement ("vDS", -1);
        }
        // Extensions are written after the two named components, matching the order the XER
        // decoder expects.
        if (extElem1 != null)
            extElem1.Encode(buffer);
        buffer.DecrLevel ();
        buffer.EncodeEndElement (elemName); // of VehicleIdentification
    }
    public override void Print (TextWriter _out, string _varName, int _level)
    {
        Indent (_out, _level);
        _out.WriteLine(_varName + " {");
        if (wMInumber != null) {
            wMInumber.Print(_out, "wMInumber", _level+1);
        }
        if (vDS != null) {
            vDS.Print(_out, "vDS", _level+1);
        }
        if (extElem1 != null) {
            // The extension's type name is shown in parentheses only when it is not empty.
            string typeName = extElem1.AsnTypeName;
            if (typeName != null && !typeName.Equals(""))
            	typeName = " (" + typeName + ")";
            else
            	typeName = "";
            extElem1.Print(_out, "extElem1" + typeName, _level+1);
        }
        Indent (_out, _level);
        _out.WriteLine("}");
    }
} // end VehicleIdentification


}
