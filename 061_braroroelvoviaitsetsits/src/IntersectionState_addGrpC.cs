/*
 * Holds an optional list of prioritization responses plus any extension content it doesn't
 * recognize, converts the pair to and from BER, JSON, PER and XER, and prints it. Each Decode
 * method calls Init first, so a reused instance keeps nothing from an earlier decode, while the
 * Encode methods only read the two fields. Unrecognized components go into extElem1 as open types
 * so they can be written back out. Equals and GetHashCode both look at the two fields, with null
 * handled as its own value.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts
{
  public class IntersectionState_addGrpC:Asn1Seq, Asn1XerDecodeMethod
  {
    public PrioritizationResponseList activePrioritizations;
    /// <summary>
    /// Holds extension components that follow the known field; it stays null when a decode finds
    /// none.
    /// </summary>
    public Asn1OpenExt extElem1;
    
    public string AsnTypeName{ get { return "IntersectionState-addGrpC"; } }

    /// <summary>
    /// Runs once before the type is first used and passes two values from _AddGrpCValues to
    /// Asn1Type.
    /// </summary>
    static IntersectionState_addGrpC()
    {
      Asn1Type._SetKey2(_AddGrpCValues._rtkey);
      Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    }
    /**
     * Constructor.
     */
    public IntersectionState_addGrpC()
    { Init(); }

    /**
     * Constructor.
     */
    public IntersectionState_addGrpC(PrioritizationResponseList activePrioritizations_)
    {
      activePrioritizations = activePrioritizations_;
    }

    /// <summary>
    /// Every Decode calls this first so that fields set by an earlier decode on the same instance
    /// are cleared.
    /// </summary>
    public void Init()
    {
      activePrioritizations = null;
      extElem1 = null;
    }

    /// <summary>
    /// Two nulls count as equal, and a null on only one side makes the values unequal; otherwise
    /// comparison is left to each field's own Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (this == obj) return true;
      if (!(obj is IntersectionState_addGrpC)) return false;
      IntersectionState_addGrpC lval = (IntersectionState_addGrpC)obj;

      if (activePrioritizations == null) {
        if (lval.activePrioritizations != null)
          return false;
      }
      else if (!activePrioritizations.Equals(lval.activePrioritizations))
          return false;

      if (extElem1 == null) {
        if (lval.extElem1 != null)
          return false;
      }
      else if (!extElem1.Equals(lval.extElem1))
          return false;
      return true;
    }
    
    /// <summary>
    /// Folds in each non-null field with the factor 31; with only activePrioritizations set to hash
    /// h, the result is 31 * 1 + h.
    /// </summary>
    public override int GetHashCode()
    {
      int result = 1;
      if (activePrioritizations != null) {
        result = 31 * result + activePrioritizations.GetHashCode();
      }

      if (extElem1 != null) {
        result = 31 * result + extElem1.GetHashCode();
      }
      return result;
    }
    /** 
     * Get the number of elements in this structure.
     */
    public override int GetElementCount()
    {
      // The extension slot counts as an element, so index 1 returns extElem1 and has no name.
      return (2);
    }

    /** 
     * Get value of element in this structure based on element index.
     */
    public override Object GetElementValue(int index)
    {
      switch (index) {
      case 0: return activePrioritizations;
      case 1: return extElem1;
      default: return null;
      }
    }

    /** 
     * Get names of the elements in this structure.
     */
    public override string GetElementName(int index)
    {
      switch (index) {
      case 0: return "activePrioritizations";
      case 1: return null;
      default: return null;
      }
    }

    /**
     * Decode a SEQUENCE value from a buffer using ASN.1 BER decoding rules.
     */
    public override void Decode
      (Asn1BerDecodeBuffer buffer, 
       bool explicitTagging, int implicitLength)
    {
      // With explicit tagging the outer SEQUENCE tag is matched and its length used; otherwise the
      // caller passes the length it already read. A length of -9999 means indefinite form, which
      // is closed by the end-of-contents match at the end.
      int msgLen = 	explicitTagging ?
        MatchTag(buffer, Asn1Tag.SEQUENCE) :
      implicitLength;
      
      Init();
      
      Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, msgLen);
      IntHolder lenHolder = new IntHolder();
      // The context-specific constructed tag [0] (class 128, form 32, number 0) marks the optional
      // list; if it is absent the field stays null from Init.
      if (context.MatchElemTag(128,32,0, lenHolder, true))
      {
        int startingByteCount = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("activePrioritizations", -1);
        activePrioritizations = new PrioritizationResponseList();
        // The list is decoded with implicit tagging because the [0] tag takes the place of its own
        // SEQUENCE tag.
        activePrioritizations.Decode(buffer, false, lenHolder.mValue);
        buffer.Context.EventDispatcher.EndElement("activePrioritizations", -1);
        // With a definite length, the bytes consumed must equal the declared length exactly; with
        // an indefinite length, an end-of-contents marker must follow instead.
        if (buffer.ByteCount - startingByteCount != lenHolder.mValue && lenHolder.mValue != -9999)
            throw new Asn1InvalidLengthException();
        if (lenHolder.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
      }
      
            // Whatever remains in the sequence after the known field is read into extension
            // components, one at a time, until the length runs out.
            if (!context.Expired())
            {
        extElem1 = new Asn1OpenExt();
              while (!context.Expired()) {
                extElem1.DecodeEventComponent(buffer);
        }
      } else
        extElem1 = null;

      if (explicitTagging && msgLen == -9999) 
        MatchTag(buffer, Asn1Tag.EOC);
    }
    
/**
     * Encode a SEQUENCE value into a buffer using ASN.1 BER encoding rules.
     */
    public override int Encode
      (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      // Components are encoded last-first, and the SEQUENCE tag is added after its contents, so
      // the buffer is filled from the end and the list ends up before the extensions in the
      // output.
      int encodedLength = 0;
      
      int length;
      if (extElem1 != null)
      {
        buffer.Context.EventDispatcher.StartElement("extElem1", -1);
            length = extElem1.Encode(buffer, false);
        encodedLength += length;
        buffer.Context.EventDispatcher.EndElement("extElem1", -1);
      }
      

      if (activePrioritizations != null)
      {
        buffer.Context.EventDispatcher.StartElement("activePrioritizations", -1);
        int seqOflength = activePrioritizations.Encode(buffer, false);
        // The list's length is known only after its content has been written, so the [0] tag and
        // the length are added afterward, in front of that content.
        encodedLength += buffer.EncodeTagAndLength(128, 32, 0, seqOflength);
        encodedLength += seqOflength;
        buffer.Context.EventDispatcher.EndElement("activePrioritizations", -1);
      }
      if (explicitTagging) encodedLength += 
        buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
      return encodedLength;      
    }

    /**
     * Decode a SEQUENCE value from a buffer using ASN.1 JSON encoding rules.
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      Init();
      // Records whether activePrioritizations has already been read, so a repeated key raises a
      // duplicate error.
      bool[] componentsPresentBit = new bool[1];


      buffer.ReadCharacter('{');

      if (buffer.NextCharacterIsNot('}')) {
        for (;;) 
        {
          String identifier = buffer.ReadString();
          buffer.ReadCharacter(':');
                    if (identifier.Equals("activePrioritizations"))
          {

            if (componentsPresentBit[0])
              throw new Asn1SetDuplicateException("activePrioritizations");
            componentsPresentBit[0] = true;
            // A JSON null leaves the field null instead of decoding a list.
            if (buffer.NextCharacterIs('n'))
              buffer.ReadNull();
            else 
            {
              activePrioritizations = new PrioritizationResponseList();
              activePrioritizations.Decode(buffer);
            }
          }
          else {
            // Any other key is kept as an extension under its own name, so unknown members don't
            // make the decode fail.
            if (extElem1 == null) extElem1 = new Asn1OpenExt();
            extElem1.DecodeExtension(buffer, identifier);
          }

          if (buffer.NextCharacterIs(','))
            buffer.ReadCharacter(',');
          else
            break;
        }
      }
      buffer.ReadCharacter('}');
    }

    /**
     * Encode a SEQUENCE value into a buffer using ASN.1 JSON encoding rules.
     */
    public override void Encode(Asn1JsonOutputStream outstream)
    {
        // This flag records whether any member has been written yet, which decides whether a comma
        // goes before the next one; with both fields set the output is
        // {"activePrioritizations":...,<extensions>}.
        bool encodedExt = false;

        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        if (activePrioritizations != null)
        {
            outstream.Write('"');
            outstream.Write("activePrioritizations");
            outstream.Write("\":");
            activePrioritizations.Encode(outstream);
            encodedExt = true;
        }

        if (extElem1 != null) {
          if (encodedExt) 
          {
              outstream.Write(',');
              outstream.Indent();
          }
          extElem1.Encode(outstream, false);
          encodedExt = true;
        }

        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }

    /**
     * Decode a SEQUENCE value from a buffer using ASN.1 PER decoding rules.
     */
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      Init();

      // The leading bit says whether extension additions follow the root component.
      bool extbit = buffer.DecodeBit("extbit");

            // This is the presence bit for the optional field; when it is clear, nothing more is
            // read for that field.
            if (buffer.DecodeBit("activePrioritizationsPresent"))
            {
        buffer.Context.EventDispatcher.StartElement("activePrioritizations", -1);
        activePrioritizations = new PrioritizationResponseList();
        activePrioritizations.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("activePrioritizations", -1);
            }
            else
                activePrioritizations = null;

      if (extbit)
      {
        // The extension part has a small length holding the count of additions, then one presence
        // bit for each, all read before any content. For example, numbits 3 with bits 1,0,1
        // decodes open types into slots 0 and 2 and stores null in slot 1, which keeps the
        // positions aligned.
        int numbits = buffer.DecodeSmallLength();
        int bitsExpected = 0;
        bool[] bitsPresent = new bool[numbits];
        while (bitsExpected < numbits)
          bitsPresent[bitsExpected++] = buffer.DecodeBit("unknown");

        // The counter is reused for a second pass over the presence bits.
        bitsExpected = 0;
        if (bitsExpected < numbits)
        {
          int countExtensions = 0;
          extElem1 = new Asn1OpenExt();
          for (; bitsExpected < numbits; bitsExpected++)
          {
            if (bitsPresent[bitsExpected]) 
            {
              buffer.Context.EventDispatcher.StartElement("...", -1);
              extElem1.DecodeOpenType(buffer, true, countExtensions++);
              buffer.Context.EventDispatcher.EndElement("...", -1);
            }
            else
              extElem1.SetOpenType(null, countExtensions++);
          }
        }
        buffer.ByteAlign();
      }
    }

    /**
     * Encode a SEQUENCE value into a buffer using ASN.1 PER encoding rules.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        // The extension bit is set only when at least one extension component is held, so an empty
        // Asn1OpenExt is encoded as if it were absent.
        bool extbit = extElem1 != null && extElem1.mValue.Count != 0;

      buffer.EncodeBit(extbit, "extbit");

      // The write order must mirror Decode: extension bit, presence bit, the field, then the
      // extension count, the presence bits and their contents.
      buffer.EncodeBit(activePrioritizations != null, null);
      if (activePrioritizations != null) {
        buffer.Context.EventDispatcher.StartElement("activePrioritizations", -1);
        activePrioritizations.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("activePrioritizations", -1);
      }

      if (extbit) {
          int bitFieldLength = 0;

          if (extElem1 != null)
        bitFieldLength += extElem1.mValue.Count;
   
          buffer.EncodeSmallLength(bitFieldLength);

    if (extElem1 != null && extElem1.mValue.Count > 0)
      extElem1.EncodeExtBits(buffer);
    if (extElem1 != null && extElem1.mValue.Count > 0)
      extElem1.Encode(buffer);
      }
    }

    /**
   * Decode a value from an XML Document using XER encoding rules.
   */
  public void DecodeDocument(XmlReader reader)
  {
    reader.Read(); // read first element tag
    if (!reader.IsStartElement())
      throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

    /**
     * Decode a value from an XML stream using ASN.1 XER decoding rules.
     */
    public void Decode(XmlReader reader, bool asGroup)
    {
      Init();

      if (asGroup || !reader.IsEmptyElement) {
        if (!asGroup) {
          reader.Read(); reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException("tag expected");
        }
        // The known element is optional and must come first; every later child element, whatever
        // its name, becomes an extension.
        if (reader.NodeType == XmlNodeType.Element &&
            reader.LocalName.Equals("activePrioritizations")) {
          activePrioritizations = new PrioritizationResponseList(); 
          activePrioritizations.Decode(reader, false);
          reader.MoveToContent();

          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException("tag expected");
        }
        int extensionElementCount = 0;
        while (reader.NodeType == XmlNodeType.Element) {

      Asn1OpenType extElem = new Asn1OpenType();
      // Each extra element is captured as raw character data, not parsed, and stored by its
      // position among the extensions.
      extElem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);

          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException("tag expected");

      if (extElem1 == null) 
         extElem1 = new Asn1OpenExt();
      extElem1.SetOpenType(extElem, extensionElementCount);
          extensionElementCount++;

        }
        // When not decoding as a group, the parent's end tag must come next, so a stray element
        // raises an error; otherwise the reader steps past the end tag.
        if (!asGroup) {
          if (reader.NodeType == XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          reader.Read(); // advance to next tag
        }
      } else {
        // For an empty element such as <IntersectionState-addGrpC/>, both fields stay null from
        // Init.
        reader.Read(); // empty element case, advance to the next tag
      }
    }

    /**
     * Encode a value into a buffer using ASN.1 XML encoding rules.
     */
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
      // The ASN.1 type name is used as the element name when the caller passes none.
      if (elemName == null) elemName = "IntersectionState-addGrpC";
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
      if (activePrioritizations != null) {
        buffer.Context.EventDispatcher.StartElement("activePrioritizations", -1);
        activePrioritizations.Encode(buffer, "activePrioritizations");
        buffer.Context.EventDispatcher.EndElement("activePrioritizations", -1);
      }

      if (extElem1 != null) {
        extElem1.Encode(buffer);
      }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }

    /**
     * Print the value of a variable into a text stream.
     */
    public override void Print(TextWriter _out, String _varName, int _level)
    {
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");
      // print element activePrioritizations
      if (activePrioritizations != null)
        activePrioritizations.Print(_out, "activePrioritizations", _level + 1);
      if (extElem1 != null)
      {
        // A non-empty extension type name is added to the label in parentheses; an empty or null
        // name adds nothing.
        String typeName = extElem1.AsnTypeName;
        if (typeName != null && !typeName.Equals(""))
          typeName = " (" + typeName + ")";
        else
          typeName = "";
        extElem1.Print(_out, "extElem1" + typeName, _level + 1);
      }

      Indent(_out, _level);
      _out.WriteLine("}");
    }
  }
}
