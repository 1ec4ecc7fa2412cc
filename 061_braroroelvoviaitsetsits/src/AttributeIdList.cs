/*
 * Holds a list of ASN.1 INTEGERs in the public elements array and reads or writes it as BER, JSON,
 * PER and XER. Each decoder builds a fresh array from its input and replaces elements with it.
 * Each encoder walks the existing array, so elements must be set, with no null slots, before any
 * encode call. The PER form carries a count range of 0 to 127 and a per-element value range of 0
 * to 127. Both are extensible, each marked by a leading bit that chooses between the constrained
 * and the unconstrained form.
 */
namespace braroro.elvovia.its.etsi.ts {

using System;
using System.Xml;
using Asn1Boolean = Com.Garlabex.Asn1.Runtime.Asn1Boolean;
using Asn1ObjectIdentifier = Com.Garlabex.Asn1.Runtime.Asn1ObjectIdentifier;
using Asn1SetValueConstraint = Com.Garlabex.Asn1.Runtime.Asn1SetValueConstraint;
using Asn1IntRange = Com.Garlabex.Asn1.Runtime.Asn1IntRange;
using Asn1ReverseInt32Range = Com.Garlabex.Asn1.Runtime.Asn1ReverseInt32Range;
using Asn1BigIntegerRange = Com.Garlabex.Asn1.Runtime.Asn1BigIntegerRange;
using Asn1SemiConsInteger = Com.Garlabex.Asn1.Runtime.Asn1SemiConsInteger;
using Asn1BitString = Com.Garlabex.Asn1.Runtime.Asn1BitString;
using Asn1OpenType = Com.Garlabex.Asn1.Runtime.Asn1OpenType;
using Asn1UniversalString = Com.Garlabex.Asn1.Runtime.Asn1UniversalString;
using Asn1Integer = Com.Garlabex.Asn1.Runtime.Asn1Integer;
using Asn1Null = Com.Garlabex.Asn1.Runtime.Asn1Null;
using Asn1Choice = Com.Garlabex.Asn1.Runtime.Asn1Choice;
using Asn1OctetString = Com.Garlabex.Asn1.Runtime.Asn1OctetString;
using Asn1CStringConstraint = Com.Garlabex.Asn1.Runtime.Asn1CStringConstraint;
using Asn1IntegerRange = Com.Garlabex.Asn1.Runtime.Asn1IntegerRange;
using Asn1NativeInteger = Com.Garlabex.Asn1.Runtime.Asn1NativeInteger;
using Asn1SequenceOfConstraint = Com.Garlabex.Asn1.Runtime.Asn1SequenceOfConstraint;
using Asn1TopLevelPDU = Com.Garlabex.Asn1.Runtime.Asn1TopLevelPDU;
using Asn1EmbeddedPDVType = Com.Garlabex.Asn1.Runtime.Asn1EmbeddedPDVType;
using Asn1GeneralString = Com.Garlabex.Asn1.Runtime.Asn1GeneralString;
using Asn1IA5String = Com.Garlabex.Asn1.Runtime.Asn1IA5String;
using Asn1PrintableString = Com.Garlabex.Asn1.Runtime.Asn1PrintableString;
using Asn1SequenceOfConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1SequenceOfConstraintRemover;
using Asn1BigInteger = Com.Garlabex.Asn1.Runtime.Asn1BigInteger;
using Asn1SequenceOf = Com.Garlabex.Asn1.Runtime.Asn1SequenceOf;
using Asn1PERVisibleString = Com.Garlabex.Asn1.Runtime.Asn1PERVisibleString;
using Asn1ObjectClass = Com.Garlabex.Asn1.Runtime.Asn1ObjectClass;
using Asn1PrefilledOpenType = Com.Garlabex.Asn1.Runtime.Asn1PrefilledOpenType;
using Asn1XerDecodeMethod = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod;
using Asn1VisibleString = Com.Garlabex.Asn1.Runtime.Asn1VisibleString;
using Asn1Universal = Com.Garlabex.Asn1.Runtime.Asn1Universal;
using Asn1Value = Com.Garlabex.Asn1.Runtime.Asn1Value;
using Asn1ByteBasedConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1ByteBasedConstraintRemover;
using Asn1Extension = Com.Garlabex.Asn1.Runtime.Asn1Extension;
using Asn1VisibleStringHandler = Com.Garlabex.Asn1.Runtime.Asn1VisibleStringHandler;
using Asn1CharBasedConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1CharBasedConstraintRemover;
using Asn1ConsVioException = Com.Garlabex.Asn1.Runtime.Asn1ConsVioException;
using Asn1GeneralString64 = Com.Garlabex.Asn1.Runtime.Asn1GeneralString64;
using Asn1BitStringConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1BitStringConstraintRemover;
using Asn1SeqOf = Com.Garlabex.Asn1.Runtime.Asn1SeqOf;
using Asn1Type = Com.Garlabex.Asn1.Runtime.Asn1Type;
using Asn1Tag = Com.Garlabex.Asn1.Runtime.Asn1Tag;
using Asn1Util = Com.Garlabex.Asn1.Runtime.Asn1Util;
using Asn1Exception = Com.Garlabex.Asn1.Runtime.Asn1Exception;
using Asn1XmlUnexpElemExc = Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc;

public class AttributeIdList : Asn1SeqOf, Asn1XerDecodeMethod {


    /// <summary>
    /// Null after the default constructor; getLength, the encoders and the element loops read
    /// elements.Length, so they throw NullReferenceException until this is set.
    /// </summary>
    public Asn1Integer[] elements;

    public string AsnTypeName 
    {
    get {return "AttributeIdList";}
    }
    /// <summary>
    /// Runs once before first use, passing the _rtkey and _licLocation values of
    /// _EfcDsrcGenericValues to the inherited setters.
    /// </summary>
    static AttributeIdList() {
        _SetKey2(_EfcDsrcGenericValues._rtkey);
        _SetLicLocation(_EfcDsrcGenericValues._licLocation);
    }

    public AttributeIdList() 
        : base() {
        elements = null;
    }

    /// <summary>
    /// Creates numRecords null slots; each must be filled with an Asn1Integer before encoding,
    /// since the encoders call methods on every slot.
    /// </summary>
    public AttributeIdList(int numRecords)
        : base() {
        elements = new Asn1Integer[numRecords];
    }

    /// <summary>
    /// Stores the given array itself, so later changes to that array show up in this list.
    /// </summary>
    public AttributeIdList(Asn1Integer[] elements_) {
        elements = elements_;
    }

    public int getLength() {
        return elements.Length;
    }

    /// <summary>
    /// Two lists are equal when both arrays are null, or when they have the same length and each
    /// position is either null in both or equal by Asn1Integer.Equals. A null array never equals an
    /// empty one.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) {
            return true;
        }
        if (!(obj is AttributeIdList)) {
            return false;
        }
        AttributeIdList objAttributeIdList = (AttributeIdList)obj;
        Asn1Integer[] objelements = objAttributeIdList.elements;

        if ((elements == null) && (objelements != null)) {
            return false;
        }
        if ((elements != null) && (objelements == null)) {
            return false;
        }
        if ((elements == null) && (objelements == null)) {
            return true;
        }

        if (elements.Length != objelements.Length) {
            return false;
        }
        for (int i = 0; i < elements.Length; i++) {
            if ((elements[i] == null) && (objelements[i] != null)) {
                return false;
            }
            if ((objelements[i] == null) && (elements[i] != null)) {
                return false;
            }
            // By this point neither slot can be null alone, so this branch runs only when both are
            // non-null and the Equals call is safe.
            if ((objelements[i] != null) || (elements[i] != null)) {
                if (!elements[i].Equals(objelements[i])) {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Folds element hashes as ret = 31 * ret + hash, starting at 1 and skipping null slots. For
    /// example, element hashes 5 and 7 give 31 + 5 = 36, then 36 * 31 + 7 = 1123. A null array and
    /// an empty array both hash to 1.
    /// </summary>
    public override int GetHashCode() {
        int ret = 1;
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                if (elements[i] != null) {
                    ret = 31 * ret + elements[i].GetHashCode();
                }
            }
        }
        return ret;
    }

    public override Asn1Type[] GetElementValues() {
        // Returns the same array, not a copy, typed as Asn1Type[]; storing a non-Asn1Integer into
        // it through that type throws ArrayTypeMismatchException.
        Asn1Type[] ret = elements;
        return ret;
    }

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        // With explicit tagging, the SEQUENCE tag is matched and its length returned; otherwise
        // the caller supplies the length of the already-read implicit tag.
        int elemLen = explicitTagging ?
            Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        System.Collections.ArrayList tmpArray = new System.Collections.ArrayList();
        Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext lcontext;
        // The context tracks how much of elemLen has been consumed, so the loop below stops when
        // the content ends, giving an empty array for zero-length content.
        lcontext = new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, elemLen);
        Asn1Integer tmp;

        int len = 0, ei = 0;
        while (!lcontext.Expired()) {
            buffer.Context.EventDispatcher.StartElement("elements", ei++);
            tmp = new Asn1Integer();
            // Each element carries its own INTEGER tag; len stays 0 because explicit tagging means
            // the element's length is read from its own header.
            tmp.Decode(buffer, true, len);
            buffer.Context.EventDispatcher.EndElement("elements", ei);
            tmpArray.Add(tmp);
        }
        elements = new Asn1Integer[tmpArray.Count];
        Asn1Util.ToArray(tmpArray, elements);

        // An elemLen of -9999 marks indefinite length, in which case the end-of-contents tag that
        // follows the elements is consumed here.
        if (explicitTagging && (elemLen == -9999)) {
            Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }
    }

    public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        /* encode elements in reverse order */
        int _aStart = 0, _aLen, i;
        for (i = elements.Length - 1; i >= 0; i--) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
            _aLen = elements[i].Encode(buffer, true);
            // _aStart accumulates the content length so the SEQUENCE header can be written after
            // the content with the right length value.
            _aStart += _aLen;
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
        }

        if (explicitTagging) {
            // For example, two small integers of 3 bytes each (tag, length, one value byte) give 6
            // content bytes. A 2-byte SEQUENCE header then makes the returned total 8.
            _aStart += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _aStart);
        }
        return _aStart;
    }

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
        System.Collections.Generic.List<Asn1Integer> tmpList = new System.Collections.Generic.List<Asn1Integer>();
        // Expects a JSON array; an immediate ']' yields an empty elements array without decoding
        // any integer.
        buffer.ReadCharacter('[');

        if (buffer.NextCharacterIsNot(']')) {
        while (true) {
            Asn1Integer tmp = new Asn1Integer();
            tmp.Decode(buffer);
            tmpList.Add(tmp);
            // A comma continues the list, and anything else ends it, after which the closing ']'
            // must follow.
            if (!buffer.NextCharacterIs(',')) {
                break;
            }
            buffer.ReadCharacter(',');
        }
        }
        buffer.ReadCharacter(']'); 
        elements = new Asn1Integer[tmpList.Count];
        tmpList.CopyTo(elements); 
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();
        for (int i = 0; i < elements.Length; i++) {
            // A comma and a new indented line go before every element but the first, so the output
            // has no trailing comma.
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

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        // The first bit tells whether the count is within the 0..127 root range (false) or was
        // written as an unconstrained length (true).
        bool extbit = buffer.DecodeBit("extbit");
        int sizeCount;
        if (!extbit) {
            // The size constraint must be set before DecodeLength so the count is read against
            // 0..127.
            buffer.SetSizeConstraint(0L, 127L);
            sizeCount = (int)buffer.DecodeLength();
        } else {
            sizeCount = (int)buffer.DecodeUnconsLength();
        }
        elements = new Asn1Integer[sizeCount];
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement("elements", i);
            elements[i] = new Asn1Integer();
            // Each element has its own extension bit: false means the value was written against
            // 0..127, true means it was written as an unconstrained integer.
            if (!buffer.DecodeBit("extbit_1")) {
                elements[i].Decode(buffer, 0L, 127L);
            } else {
                elements[i].Decode(buffer);
            }
            buffer.Context.EventDispatcher.EndElement("elements", i);
        }
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
        bool extbit;
        // Length is never negative, so only the upper bound decides; for example, 200 elements set
        // extbit and use an unconstrained length.
        if (elements.Length >= 0 && elements.Length <= 127) {
            extbit = false;
        } else {
            extbit = true;
        }
        buffer.EncodeBit(extbit, "extbit");
        if (extbit) {
            buffer.EncodeUnconsLength(elements.Length);
        } else {
            // As on the decode side, the size constraint must precede EncodeLength so the count is
            // written against 0..127.
            buffer.SetSizeConstraint(0L, 127L);
            buffer.EncodeLength(elements.Length);
        }
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement("element", i);
            bool elements_i_extbit;
            // For example, a value of 300 or -1 sets the element's extension bit and is written
            // unconstrained, while 42 is written against 0..127.
            if (elements[i].mValue >= 0 && elements[i].mValue <= 127) {
                elements_i_extbit = false;
            } else {
                elements_i_extbit = true;
            }
            buffer.EncodeBit(elements_i_extbit, "extbit_1");
            if (elements_i_extbit) {
                elements[i].Encode(buffer);
            } else {
                elements[i].Encode(buffer, 0L, 127L);
            }
            buffer.Context.EventDispatcher.EndElement("element", i);
        }
    }

    public void DecodeDocument(XmlReader reader)
        {
            // Read moves to the first node, and IsStartElement skips to content; anything other
            // than an opening element throws Asn1Exception.
            reader.Read();
            if (!reader.IsStartElement())
              {
                throw new Asn1Exception("start tag expected");
              }
            Decode(reader, false);
        }

    public void Decode(XmlReader reader, bool asGroup)
        {

            // If we are not decoding a group and there is no value, just read past the element
            if (!asGroup && reader.IsEmptyElement) {
                elements = new Asn1Integer[0];
                reader.Read();
                return;           
            }
            
            // Read starting element if we are not decoding a group
            if (!asGroup) {
                // Steps past the outer start tag and skips whitespace, so the reader sits on the
                // first child or directly on the closing tag of an empty list.
                reader.Read();
                reader.MoveToContent();
                if(reader.NodeType != System.Xml.XmlNodeType.Element && 
                    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            
            System.Collections.Generic.List<Asn1Integer> tmpList = 
                new System.Collections.Generic.List<Asn1Integer>();            
            // The loop ends when the reader reaches an end tag or, in group mode, an element that
            // is not INTEGER.
            while (reader.NodeType == System.Xml.XmlNodeType.Element) {
                String nn = reader.LocalName; // Get ASN.1 element name            
                if(nn.Equals("INTEGER")) {
                    Asn1Integer tmp = new Asn1Integer();
                    String elemText;
                    // ReadElementContentAsString consumes the whole INTEGER element, leaving the
                    // reader past its end tag; DecodeXER then parses the text.
                    elemText = reader.ReadElementContentAsString ();
                    tmp.DecodeXER (elemText, null);
                    // Skips whitespace so the next check sees either the next child or the closing
                    // tag of the list.
                    reader.MoveToContent();
                    if(reader.NodeType != System.Xml.XmlNodeType.Element && 
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    tmpList.Add(tmp);
                } else if (asGroup) {
                     break;
                } else {
                    throw new Asn1XmlUnexpElemExc(nn);
                }
            }
            elements = new Asn1Integer[tmpList.Count];
            tmpList.CopyTo(elements);
    
            // Read element ending tag
            if (!asGroup) {
                // Outside group mode, the reader must now be on the list's closing tag, which Read
                // consumes.
                if(reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }            
        }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, String elemName) {
        // With no name from the caller, the type's own name becomes the outer tag.
        if (elemName == null) {
            elemName = "AttributeIdList";
        }

        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
            // Each element is written as an INTEGER child, matching the child name the XML decoder
            // requires.
            elements[i].Encode(buffer, "INTEGER");
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    public override void Print(System.IO.TextWriter _out,
                      String _varName,
                      int _level) {
        // A null array prints nothing. Each element is printed under the variable name with its
        // index appended, such as "ids [0]".
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                String newname = _varName + " [" + i + "]";
                elements[i].Print(_out, newname, _level);
            }
        }
    }
}
}
