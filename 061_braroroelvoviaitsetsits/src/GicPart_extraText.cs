/*
 * Holds a list of Text values and reads and writes it in BER, JSON, PER and XER, and can print it.
 * The list supplies only the framing around its entries: a SEQUENCE tag and length for BER, a
 * bracketed comma-separated array for JSON, an extension bit plus a count for PER, and a wrapper
 * whose children are named Text for XER. Each entry is handled by Text's own method for that
 * codec. Decoding replaces elements with a new array, and encoding requires it to be non-null and
 * free of null entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
///////////////////////////////////////////////////////////////////////////////
//  Class GicPart_extraText
///////////////////////////////////////////////////////////////////////////////

public class GicPart_extraText : Asn1SeqOf , Asn1XerDecodeMethod
{
   /// <summary>
   /// Null after the default constructor; any null slot makes encoding or Print throw.
   /// </summary>
   public Text  [] elements;

   /// <summary>
   /// Executes once before first use of the type and hands two values from _IVIValues to Asn1Type.
   /// </summary>
   static GicPart_extraText() {
      Asn1Type._SetKey2(_IVIValues._rtkey);
      Asn1Type._SetLicLocation(_IVIValues._licLocation);
   }
   /// <summary>
   /// elements stays null here, so getLength and the encoders throw until it is assigned.
   /// </summary>
   public GicPart_extraText() {
      this.elements = null;
   }
   /// <summary>
   /// Creates numRecords null slots that the caller must fill before any encode.
   /// </summary>
   public GicPart_extraText(int numRecords) {
      elements = new Text  [numRecords];
   }
   public GicPart_extraText(Text  [] elements_) {
      this.elements = elements_;
   }

   public  int getLength() { return elements.Length; }

   public string AsnTypeName { get { return "SEQUENCE OF"; } }



   /// <summary>
   /// Equal when both arrays are null, or when lengths match and each index holds equal Text
   /// values, with null matching only null.
   /// </summary>
   public override bool Equals(object obj) {
      if ((object)this == obj) {
          return true;
      }
      if (obj is GicPart_extraText == false) {
         return false;
      }
      GicPart_extraText val = (GicPart_extraText)obj;
      Text  [] thatval  = val.elements;
      if (this.elements == null && thatval != null) {
         return false;
      }
      if (this.elements != null && thatval == null) {
         return false;
      }
      if (this.elements == null && thatval == null) {
         return true;
      }
      if (this.elements.Length != thatval.Length) {
          return false;
      }
      for (int i = 0; i < this.elements.Length; i++) {
          if (this.elements[i] == null && thatval[i] != null) {
              return false;
          }
          if (thatval[i] == null && this.elements[i] != null) {
              return false;
          }
          // Skipped when both slots are null; otherwise both are non-null at this point and
          // Text.Equals decides.
          if (thatval[i] != null || this.elements[i] != null) {
             if (this.elements[i].Equals(thatval[i]) == false) {
                 return false;
             }
         }
     }
     return true;
   }


   /// <summary>
   /// Starts at 1 and folds in each non-null hash as 31*ret+h; hashes 2 and 3 give 31+2 = 33, then
   /// 31*33+3 = 1026.
   /// </summary>
   public override int GetHashCode() {
      int ret = 1;
      if (this.elements != null) {
          for (int i = 0; i < this.elements.Length; i++) {
              if (this.elements[i] != null) {
                  ret = 31 * ret + this.elements[i].GetHashCode();
              }
          }
      }
      return ret;
   }


   public override Asn1Type[] GetElementValues() {
      // Hands out the field's array itself under the Asn1Type[] type, so writing a non-Text value
      // into it throws ArrayTypeMismatchException.
      Asn1Type[] elems = this.elements;
      return elems;
   }


   public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      // The SEQUENCE tag is matched here only with explicit tagging; otherwise implicitLength
      // bounds the contents.
      int len = explicitTagging ? 
             Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

      ArrayList list = new ArrayList();
      Asn1BerDecodeContext dc = new Asn1BerDecodeContext(buffer, len);
      Text   val;
      int   elemLen = 0;
      int   i = 0;

      // Decodes Text values, each reading its own tag, until the decode context has consumed the
      // length.
      while (dc.Expired() == false) {
         buffer.Context.EventDispatcher.StartElement("elements", i++);
         val = new Text  ();
         val.Decode(buffer, true, elemLen);
         buffer.Context.EventDispatcher.EndElement("elements", i);
         list.Add(val);
      }

      this.elements = new Text[list.Count];
      Com.Garlabex.Asn1.Runtime.Asn1Util.ToArray((ICollection)list, (Object[])this.elements);

      // The end-of-contents tag is matched only in this case.
      if (explicitTagging && len == -9999) {
          Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
      }
   }


   public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {

      int totalLen = 0;
      int len;
      int n;
      // Going from the last element back and adding the tag and length last suits a back-filled
      // buffer; the bytes still come out as tag, length, element 0 onward.
      for (n = this.elements.Length - 1; n >= 0; n--) {
         buffer.Context.EventDispatcher.StartElement("elements[" + n + "]", -1);
         len = this.elements[n].Encode(buffer, true);
         totalLen += len;
         buffer.Context.EventDispatcher.EndElement("elements[" + n + "]", -1);
      }


      if (explicitTagging) {
         // The returned total includes the tag and length written here as well as all elements.
         totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
      }

      return totalLen;
   }


   // ********** Json codec methods **********

   override public void Decode(Asn1JsonDecodeBuffer buffer) {
      // "[]" yields an empty array; otherwise Text values are read as long as each is followed by
      // a comma, then the closing bracket must follow.
      List<Text> vals = new List<Text>();

      buffer.ReadCharacter('[');
      if (buffer.NextCharacterIsNot (']')) {
         for (;;) {
            Text val = new Text();
            val.Decode(buffer);
            vals.Add(val);
            if (buffer.NextCharacterIs (',') == false) {
               break;
            }
            buffer.ReadCharacter(',');
         }
      }
      buffer.ReadCharacter(']');

      elements = new Text[vals.Count];
      vals.CopyTo(elements);
   }
   override public void Encode(Asn1JsonOutputStream outstream) {
      // The array is written one level deeper, with a comma and a new indented line before every
      // element after the first.
      outstream.Write('[');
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
   
   // ********** PER codec methods **********

   override public void Decode(Asn1PerDecodeBuffer buffer) {
      int len;
      // Bit 0 means the count was written constrained to 1..4; bit 1 means an unconstrained count.
      // SetSizeConstraint has to precede DecodeLength.
      if (buffer.DecodeBit("extbit") == false)
     {
      buffer.SetSizeConstraint(1, 4);
      len = (int)buffer.DecodeLength();
     }
      else
      {
      len = (int)buffer.DecodeUnconsLength();
      } // not extended

      List<Text> vals = new List<Text>();
      for (int i = 0; i < len; i++) {
         buffer.Context.EventDispatcher.StartElement("elements", i);
         Text val = new Text();
         val.Decode(buffer);
         vals.Add(val);
         buffer.Context.EventDispatcher.EndElement("elements", i);
      }
      elements = vals.ToArray();
   }
   override public void Encode(Asn1PerEncodeBuffer buffer) {

     bool extBit;

     // A count of 1 to 4 clears the bit and uses the constrained length, so 2 texts give bit 0
     // then length 2; a count of 0 or of 5 and more sets the bit and writes an unconstrained
     // length.
     if (elements.Length >= 1 && elements.Length <= 4)
        extBit = false;
     else
        extBit = true;
     buffer.EncodeBit(extBit, "extbit");

     if (extBit)
        buffer.EncodeUnconsLength(elements.Length);
     else {
        buffer.SetSizeConstraint(1, 4);
        buffer.EncodeLength(elements.Length);
        } // not extendible


      for (int i = 0; i < elements.Length; i++) {
         buffer.Context.EventDispatcher.StartElement("element", i);
         elements[i].Encode(buffer);
         buffer.Context.EventDispatcher.EndElement("element", i);
      }
   }   

   // ********** XER codec methods **********
    public void DecodeDocument(XmlReader reader)
    {
        // Consumes one node, taken as the XML declaration, before requiring a start tag.
        reader.Read(); // read the xml decl.
        if (reader.IsStartElement() != true)
        {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    /// <summary>
    /// asGroup false expects the reader on a wrapper whose children must all be Text; asGroup true
    /// reads Text siblings in the parent and stops at the first other element.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup){
        // An empty wrapper is stepped over and yields an empty array.
        if (!asGroup && reader.IsEmptyElement) {
            elements = new Text[0];
            reader.Read();
        }
        else {
            if (!asGroup) {
                // Moves into the wrapper; an end tag here means the wrapper holds no Text
                // children.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }

            List<Text> vals = new List<Text>();

            // After each Text decode, MoveToContent skips whitespace so the loop sees either the
            // next start tag or the wrapper's end tag.
            while (reader.NodeType == XmlNodeType.Element) {
                string elemName = reader.LocalName;

                if (elemName.Equals("Text")) {
                    Text val = new Text();
                    val.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                    vals.Add(val);

                }
                else {
                    if (!asGroup) {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                    else {
                        // reached end of repetition
                        break;
                    }
                }
            }

            elements = new Text[vals.Count];
            vals.CopyTo(elements);

            if (!asGroup) {
                //we're at an element now, but it's wrong element.
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                // move past our own end tag
                reader.Read();
            }
        }
    }
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        // Without a name the wrapper is called SEQUENCE_OF; entries are always written as Text
        // children to match the decoder.
        if (elemName == null) {
            elemName = "SEQUENCE_OF";
        }
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();

        for (int n = 0; n < elements.Length; n++) {
            buffer.Context.EventDispatcher.StartElement("elements[" + n + "]", -1);
            elements[n].Encode(buffer, "Text");
            buffer.Context.EventDispatcher.EndElement("elements[" + n + "]", -1);
        }


        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Each element prints itself as "var [i]" at the given level; with a null array nothing is
    /// written.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {

        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                String name = _varName + " [" + i + "]";
                elements[i].Print(_out, name, _level);
            }
        }
    }
}
}
