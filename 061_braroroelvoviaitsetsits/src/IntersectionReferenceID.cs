/*
 * Holds an ASN.1 sequence with an optional region and a required id, and converts it to and from
 * BER, JSON, PER and XML, plus an indented text dump. Every decoder first calls Init to clear both
 * fields, then reads region before id and rejects input that lacks id. The encoders emit region
 * only when it is non-null and need id to be set. Each field's coding is wrapped in
 * StartElement/EndElement calls on the buffer's event dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts {

  using System;
  using Com.Garlabex.Asn1.Runtime;
  using System.Xml;
  using System.IO;

  public class IntersectionReferenceID : Asn1Seq, Asn1XerDecodeMethod

  {

    /// <summary>
    /// Context-specific tag class used with tag numbers 0 (region) and 1 (id) in BER.
    /// </summary>
    private const short ASN1_CTXT_CLSS = 128;
    /// <summary>
    /// Sentinel length meaning the element uses indefinite-length form, so byte-count checks are
    /// skipped.
    /// </summary>
    private const int INDEFINITE_LENGTH = -9999;

    public RoadRegulatorID region;
    public IntersectionID id;

    public string AsnTypeName
    {
       get
       {
          return "IntersectionReferenceID";
       }
    }

    /// <summary>
    /// Runs once before first use and passes values from _DSRCValues to Asn1Type.
    /// </summary>
    static IntersectionReferenceID() {
      Asn1Type._SetKey2(_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public IntersectionReferenceID() {
      Init();
    }

    public IntersectionReferenceID(RoadRegulatorID region_, IntersectionID id_) {
      region = region_;
      id = id_;
    }

    /// <summary>
    /// Leaves region null, which makes it absent in every encoding.
    /// </summary>
    public IntersectionReferenceID(IntersectionID id_) {
      id = id_;
    }

    public IntersectionReferenceID(long region_, long id_) {
      region = new RoadRegulatorID(region_);
      id = new IntersectionID(id_);
    }

    public IntersectionReferenceID(long id_) {
      id = new IntersectionID(id_);
    }

    public void Init() {
      region = null;
      id = null;
    }

    public override bool Equals(Object obj) {
      if (this == obj) return true;
      if (!(obj is IntersectionReferenceID)) return false;
      IntersectionReferenceID that = (IntersectionReferenceID)obj;
      if (region == null) {
        if (that.region != null) return false;
      }
      else if (!region.Equals(that.region)) return false;
      if (id == null) {
        if (that.id != null) return false;
      }
      else if (!id.Equals(that.id)) return false;
      return true;
    }

    /// <summary>
    /// Combines the non-null fields with the multiplier 31, so with both null the result is 1. With
    /// region hash 5 and id hash 7 it is 31*1+5=36, then 31*36+7=1123.
    /// </summary>
    public override int GetHashCode()
    {
      int _result_ = 1;
      if (region != null)
        _result_ = 31 * _result_ + region.GetHashCode();
      if (id != null)
        _result_ = 31 * _result_ + id.GetHashCode();
      return _result_;
    }

    public override int GetElementCount() {
      return 2;
    }

    /// <summary>
    /// Indexes 0 and 1 match GetElementName. Any other index yields null rather than an exception.
    /// </summary>
    public override object GetElementValue(int index) {
       switch(index) {
         case 0: return region;
         case 1: return id;
         default: return null;
       }
    }

    public override string GetElementName(int index) {
       switch(index) {
         case 0: return "region";
         case 1: return "id";
         default: return null;
       }
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      // With explicit tagging the outer SEQUENCE tag is matched here, and its length is used.
      // Otherwise the caller supplies the length.
      int totalLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      Init();
      Asn1BerDecodeContext bContext = new Asn1BerDecodeContext(buffer, totalLen);
      IntHolder seqLen = new IntHolder();
      // An absent tag 0 leaves region null from Init. seqLen receives the element's declared
      // length.
      if (bContext.MatchElemTag(ASN1_CTXT_CLSS, 0, 0, seqLen, true))
      {
        int elemLen = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("region", -1);
        region = new RoadRegulatorID();
        region.Decode(buffer, false, (int)seqLen.mValue);
        buffer.Context.EventDispatcher.EndElement("region", -1);
        // Compares bytes consumed against the declared length. For example, a declared length of 3
        // with 2 bytes consumed throws.
        if (buffer.ByteCount - elemLen != seqLen.mValue && seqLen.mValue != INDEFINITE_LENGTH)
          throw new Asn1InvalidLengthException();
      }
      if (bContext.MatchElemTag(ASN1_CTXT_CLSS, 0, 1, seqLen, true))
      {
        int elemLen = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("id", -1);
        id = new IntersectionID();
        id.Decode(buffer, false, (int)seqLen.mValue);
        buffer.Context.EventDispatcher.EndElement("id", -1);
        if (buffer.ByteCount - elemLen != seqLen.mValue && seqLen.mValue != INDEFINITE_LENGTH)
          throw new Asn1InvalidLengthException();
      }
      else throw new Asn1MissingRequiredException(buffer);
      // An indefinite-length outer sequence ends with an end-of-contents marker that must be
      // consumed here.
      if (explicitTagging && totalLen == INDEFINITE_LENGTH)
        MatchTag(buffer, Asn1Tag.EOC);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      // Steps run in the reverse of decode order: each field's content is encoded before its tag
      // and length, and id before region. totalLen sums content plus header bytes and is returned
      // to the caller.
      int totalLen = 0, seqLen;
      buffer.Context.EventDispatcher.StartElement("id", -1);
      // id is dereferenced without a null check, so a null id fails here.
      ; seqLen = id.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(ASN1_CTXT_CLSS, 0, 1, seqLen);
      totalLen += seqLen;
      buffer.Context.EventDispatcher.EndElement("id", -1);
      if (region != null)
      {
        buffer.Context.EventDispatcher.StartElement("region", -1);
        ; seqLen = region.Encode(buffer, false);
        totalLen += buffer.EncodeTagAndLength(ASN1_CTXT_CLSS, 0, 0, seqLen);
        totalLen += seqLen;
        buffer.Context.EventDispatcher.EndElement("region", -1);
      }
      // The SEQUENCE header wraps the already counted content length.
      if (explicitTagging)
        totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
      return totalLen;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      Init();
      // Flags for region and id record which names were already read, so a repeated key throws a
      // duplicate error.
      bool[] seqOrSet = new bool[2];
      buffer.ReadCharacter('{');
      if (buffer.NextCharacterIsNot('}'))
      {
        for(;;)
        {
          String elemName = buffer.ReadString();
          buffer.ReadCharacter(':');
          if (elemName.Equals("region")) {
            if (seqOrSet[0]) throw new Asn1SetDuplicateException("region");
            seqOrSet[0] = true;
            // A JSON null value for region is consumed and leaves region null.
            if (buffer.NextCharacterIs('n'))
              buffer.ReadNull();
            else
            {
              region = new RoadRegulatorID();
              region.Decode(buffer);
            }
          }
          else if (elemName.Equals("id")) {
            if (seqOrSet[1]) throw new Asn1SetDuplicateException("id");
            seqOrSet[1] = true;
            id = new IntersectionID();
            id.Decode(buffer);
          }
          else throw new Asn1Exception("unexpected elem: " + elemName);
          if (buffer.NextCharacterIs(','))
            buffer.ReadCharacter(',');
          else break;
        }
      }
      buffer.ReadCharacter('}');
      // Catches input such as {} or an object holding only region.
      if (id == null)
        throw new Asn1MissingRequiredException("id");
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
      // Set after region is written, so a separator precedes id only when region was present.
      bool comma = false;
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();
      if (region != null)
      {
        outstream.Write('"');
        outstream.Write("region");
        outstream.Write("\":");
        region.Encode(outstream);
        comma = true;
      }
      if (id == null)
        throw new Asn1MissingRequiredException("id");
      if (comma)
      {
        outstream.Write(',');
        outstream.Indent();
      }
      outstream.Write('"');
      outstream.Write("id");
      outstream.Write("\":");
      id.Encode(outstream);
      comma = true;
      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
    }

    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      Init();
      // One presence bit precedes the fields. When it is clear, no region bytes follow.
      if (buffer.DecodeBit("regionPresent"))
      {
        buffer.Context.EventDispatcher.StartElement("region", -1);
        region = new RoadRegulatorID();
        region.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("region", -1);
      }
      else region = null;
      buffer.Context.EventDispatcher.StartElement("id", -1);
      id = new IntersectionID();
      id.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("id", -1);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
      // The presence bit must match the decoder's read in Decode(Asn1PerDecodeBuffer).
      buffer.EncodeBit(region != null, null);
      if (region != null)
      {
        buffer.Context.EventDispatcher.StartElement("region", -1);
        region.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("region", -1);
      }
      if (id != null)
      {
        buffer.Context.EventDispatcher.StartElement("id", -1);
        id.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("id", -1);
      }
      else throw new Asn1MissingRequiredException("id");
    }

    /// <summary>
    /// Advances to the first node, which must be a start tag, and decodes it as the wrapper
    /// element.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
      reader.Read();
      if (!reader.IsStartElement())
        throw new Asn1Exception("start tag expected");
      Decode(reader, false);
    }

    /// <summary>
    /// With asGroup the reader already sits on the first child and no wrapper tags are consumed.
    /// Otherwise the wrapper's start tag is stepped past here and its end tag read at the end.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
      Init();
      // An empty wrapper element such as <X/> has no id child and is rejected.
      if (asGroup == true || !reader.IsEmptyElement)
      {
        String element = null;
        if (!asGroup)
        {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
          // element keeps the current child name. If it is not region, the same name is tested as
          // id below.
          element = reader.LocalName;
          if (element.Equals("region"))
          {
            region = new RoadRegulatorID();
            region.Decode(reader, false);
            // Leaves the reader on the tag after region, which must be id or the wrapper's end
            // tag.
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException("tag expected");
            if (reader.NodeType == XmlNodeType.Element)
              element = reader.LocalName;
          }
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
          if (element.Equals("id"))
          {
            id = new IntersectionID();
            id.Decode(reader, false);
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException("tag expected");
          }
          else throw new Asn1XmlUnexpElemExc(element);
        }
        else throw new Asn1MissingRequiredException("id");
        // Any element still open after id is an extra child and is rejected.
        if (!asGroup)
        {
          if (reader.NodeType == XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          reader.Read();
        }
      }
      else throw new Asn1MissingRequiredException("id");
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
      // A null elemName falls back to the type's own name for the wrapper tag.
      if (elemName == null)
        elemName = "IntersectionReferenceID";
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
      if (region != null)
      {
        buffer.Context.EventDispatcher.StartElement("region", -1);
        region.Encode(buffer, "region");
        buffer.Context.EventDispatcher.EndElement("region", -1);
      }
      buffer.Context.EventDispatcher.StartElement("id", -1);
      // id is written without a null check, so a null id fails here.
      id.Encode(buffer, "id");
      buffer.Context.EventDispatcher.EndElement("id", -1);
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Writes the name and a brace at _level, nests each non-null field one level deeper, and skips
    /// null fields silently.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level)
    {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        if (region != null)
          region.Print(_out, "region", _level+1);
        if (id != null)
          id.Print(_out, "id", _level+1);
        Indent(_out, _level);
        _out.WriteLine("}");
    }


  }
}
