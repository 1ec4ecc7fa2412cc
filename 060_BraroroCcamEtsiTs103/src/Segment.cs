/*
 * Holds a sequence with a required PolygonalLine and an optional IVILaneWidth, with PER, JSON and
 * XML codecs. Each decode calls Init first so that a reused instance keeps no old values. PER
 * reads and writes a presence bit for laneWidth, then line, then laneWidth if it is present, and
 * reports the start and end of each element to the context's event dispatcher. JSON accepts the
 * members in any order, while XML requires line first. The index accessors let generic runtime
 * code reach both fields.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class Segment : Asn1Seq, Asn1XerDecodeMethod {
  /// <summary>
  /// Leaves both fields null, and line must be set before any encode.
  /// </summary>
  public Segment () {
    this.Init ();
  }
/** Constructor for all optional and required elements */
  public Segment (PolygonalLine line_, IVILaneWidth laneWidth_) {
        line = line_;
        laneWidth = laneWidth_;
  }

/** Constructor for setting all required elements */
  public Segment (PolygonalLine line_) {
      line = line_;
  }
/** Constructor for all optional and required elements */
  public Segment (PolygonalLine line_, Int64 laneWidth_) {
        line = line_;
        laneWidth = new IVILaneWidth (laneWidth_);
  }


  /// <summary>
  /// Passes values from _IVIValues to the runtime once, before the type is first used.
  /// </summary>
  static Segment () {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
  }


  public void Init () {
    line = null;
    laneWidth = null;
  }

  /// <summary>
  /// Index 0 is line and index 1 is laneWidth; any other index gives null from the value and name
  /// accessors.
  /// </summary>
  public override int GetElementCount() {
    return 2;
  }
  public override object GetElementValue(int index) {
    switch (index) {
      case 0: return line;
      case 1: return laneWidth;
      default: return null;
    }
  }
  public override string GetElementName(int index) {
     switch (index) {
      case 0: return "line";
      case 1: return "laneWidth";
      default: return null;
     }
  }

#region CODEC methods
  /// <summary>
  /// Flags record which members have been seen, so a repeated name throws and unknown names are
  /// rejected. An empty object {} passes the loop and then fails the required check on line.
  /// </summary>
  public override void Decode (Asn1JsonDecodeBuffer buffer) {
    bool[] _elemFlags = new bool[2];

    Init();
    buffer.ReadCharacter ('{');
    if (buffer.NextCharacterIsNot('}')) {
      do {
        String _namestr = buffer.ReadString();
        buffer.ReadCharacter(':');

        if (_namestr.Equals("line")) {
          if (_elemFlags[0]) {
            throw new Asn1SetDuplicateException("line");
          }
          _elemFlags[0] = true;
          line = new PolygonalLine();
          line.Decode(buffer);
        }

        else if (_namestr.Equals("laneWidth")) {
          if (_elemFlags[1]) {
            throw new Asn1SetDuplicateException("laneWidth");
          }
          _elemFlags[1] = true;
          // A JSON null for laneWidth is consumed and leaves the field null, the same as omitting
          // the member.
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          }
          else  {
            laneWidth = new IVILaneWidth();
            laneWidth.Decode(buffer);
          }
        }
        else {
          throw new Asn1Exception ("unexpected elem: " + _namestr);
        }

        // The loop ends at the first member without a trailing comma, after which the closing
        // brace must follow.
        if (! buffer.NextCharacterIs(',')) {
          break;
        }
        buffer.ReadCharacter(',');
      } while (true);
    }
    buffer.ReadCharacter ('}');
    if (line == null) {
      throw new Asn1MissingRequiredException("line");
    }



  }
  /// <summary>
  /// Omits laneWidth entirely when it is null instead of writing null, so a decode of the output
  /// leaves it null too.
  /// </summary>
  public override void Encode (Asn1JsonOutputStream outstream) {
    outstream.Write ('{');
    outstream.IncrLevel();
    outstream.Indent();

    if (line == null) {
      throw new Asn1MissingRequiredException("line");
    }
    outstream.Write ("\"");
    outstream.Write ( "line" );
    outstream.Write ("\":");
    line.Encode(outstream);

    if (laneWidth != null)
    {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ( "laneWidth" );
      outstream.Write ("\":");
      laneWidth.Encode(outstream);
    }
    outstream.DecrLevel();
    outstream.Indent ();
    outstream.Write ('}');
  }



  /// <summary>
  /// The read order must match Encode: the presence bit comes first, then line, then laneWidth only
  /// if the bit was 1.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer) {
    Init();

    Boolean laneWidthPresent = buffer.DecodeBit("laneWidthPresent");

        buffer.Context.EventDispatcher.StartElement ("line", -1);
        line = new PolygonalLine();
        line.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("line", -1);


    if (laneWidthPresent) {
        buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
        laneWidth = new IVILaneWidth();
        laneWidth.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);


    }
    else {
      laneWidth  = null;
    }
  }
  /// <summary>
  /// Writes the presence bit before line, matching the order Decode reads them in.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer) {
    buffer.EncodeBit(laneWidth != null, (string)null);


    if (line  == null) {
      throw new Asn1MissingRequiredException("line");
    }
        buffer.Context.EventDispatcher.StartElement ("line", -1);
    line.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement ("line", -1);


    if (laneWidth != null)
    {
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
      laneWidth.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);

    }

  }

  public void DecodeDocument (XmlReader reader) {
    reader.Read ();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
    }
    Decode(reader, false);
  }

  /// <summary>
  /// Children must come in fixed order: line, then an optional laneWidth. An empty outer element
  /// fails at once because line is required. After each child the reader sits on the next tag,
  /// which is what the next step inspects.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    Init();
    if (!asGroup && reader.IsEmptyElement) {
      throw new Asn1MissingRequiredException("line");
      }
        String elemName = null;
        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element
            && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
        }
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
           elemName = reader.LocalName;
    if (elemName.Equals("line")) {
        line = new PolygonalLine();
        line.Decode(reader, false);
      reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element
            && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
        }

        }
        else {
          throw new Asn1XmlUnexpElemExc(elemName);
        }
        }
 else {
          throw new Asn1MissingRequiredException("line");
        }

        // If the next element is not laneWidth, it is left in place for the check below, which
        // then rejects it.
        if (reader.NodeType == XmlNodeType.Element)
        {
           elemName = reader.LocalName;
    if (elemName.Equals("laneWidth")) {
        laneWidth = new IVILaneWidth();
        laneWidth.Decode(reader, false);
      reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element
            && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) {
          elemName = reader.LocalName;
        }
      }
      }
      



    // When not reading as a group, any element left over is rejected, and Read consumes the outer
    // end tag.
    if (! asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
      reader.Read();
    }
  }

  /// <summary>
  /// Writes the start tag, line, laneWidth only if it is set, and the end tag; the element name
  /// defaults to "Segment".
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, string elemName) {
      if (elemName == (string)null) {
        elemName = "Segment";
      }
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();

        buffer.Context.EventDispatcher.StartElement ("line", -1);
    line.Encode(buffer, "line");
      buffer.Context.EventDispatcher.EndElement ("line", -1);


    if (laneWidth != null) {
      buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
      laneWidth.Encode(buffer, "laneWidth");
      buffer.Context.EventDispatcher.EndElement("laneWidth", -1);

    }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }

#endregion // end CODEC methods

  /// <summary>
  /// Prints a braced block with each non-null field one level deeper; null fields are skipped.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
   this.Indent(_out, _level);

   _out.WriteLine(_varName + " {");


    if (line != null) {
      line.Print(_out, "line", _level + 1);
    }

    if (laneWidth != null) {
      laneWidth.Print(_out, "laneWidth", _level + 1);
    }
    this.Indent(_out, _level);
    _out.WriteLine("}");
  }

  /// <summary>
  /// Public fields; every encoder requires line to be set, while laneWidth may stay null.
  /// </summary>
  public PolygonalLine line;
  public IVILaneWidth laneWidth;

  public string AsnTypeName {
     get { return "Segment"; }
  }
}
}
