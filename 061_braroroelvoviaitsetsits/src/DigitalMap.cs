/*
 * Holds an ordered list of ReferencePosition values, limited to 1 to 256 items, and converts it to
 * and from BER, JSON, PER and XML. Each decoder replaces the elements array. The BER, JSON and XML
 * decoders collect items into a temporary list first and check the count only after reading. The
 * PER decoder passes the 1..256 bound to the buffer before reading the count. The BER, JSON and
 * XML encoders check the count before they write any item. Equals and GetHashCode walk the array
 * item by item.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
namespace braroro.elvovia.its.etsi.ts
{

   //
   // DigitalMap sequence-of
   //
   //    DigitalMap ::= SEQUENCE (SIZE(1..256)) OF ReferencePosition
   //
   // extern referenced types
   // _ITS_ContainerValues.asn1::ReferencePosition
   //
   public class DigitalMap : Asn1SeqOf, Asn1XerDecodeMethod
   {
      /// <summary>
      /// These are the sequence contents. The array is null after the parameterless constructor and
      /// is replaced as a whole by every Decode overload.
      /// </summary>
      public ReferencePosition[] elements;

      public DigitalMap(): base()
      {
         elements = null;
      }

      /// <summary>
      /// Allocates numRecords empty slots, which must all be filled before encoding, since every
      /// encoder calls into each element.
      /// </summary>
      public DigitalMap(int numRecords): base()
      {
         elements = new ReferencePosition[numRecords];
      }

      /// <summary>
      /// Stores the given array reference itself, so later changes made through that array show up
      /// in this object.
      /// </summary>
      public DigitalMap(ReferencePosition[] elements_): base()
      {
         elements = elements_;
      }

      public int getLength()
      {
         return this.elements.Length;
      }

      public override System.Boolean Equals(System.Object obj)
      {
         if (this == obj)
         {
            return true;
         }

         if (!(obj is DigitalMap))
         {
            return false;
         }

         // Two maps are equal when both arrays are null, or when they have the same length and
         // each pair of slots is either both null or equal by Asn1Type.Equals.
         ReferencePosition[] other = ((DigitalMap)obj).elements;

         if (this.elements == null && other == null)
         {
            return true;
         }
         else if (this.elements == null || other == null)
         {
            return false;
         }
         if (this.elements.Length != other.Length)
         {
            return false;
         }
         for (int i = 0; i < this.elements.Length; i++)
         {
            if (this.elements[i] == null && other[i] == null)
            {
               continue;
            }
            else if (this.elements[i] == null || other[i] == null)
            {
               return false;
            }
            if (!((Asn1Type)this.elements[i]).Equals((Asn1Type)other[i]))
            {
               return false;
            }
         }
         return true;
      }

      public override int GetHashCode()
      {
         // Starts at 1 and folds in each non-null element with multiplier 31. For element hashes 5
         // and 7, this gives 31*1+5=36, then 31*36+7=1123. Null slots are skipped, so [a, null]
         // hashes the same as [a].
         int hash = 1;
         if (this.elements != null)
         {
            for (int i = 0; i < this.elements.Length; i++)
            {
               if (this.elements[i] != null)
               {
                  hash = 31 * hash + this.elements[i].GetHashCode();
               }
            }
         }
         return hash;
      }

      public override Asn1Type[] GetElementValues()
      {
         // Returns the same array the object holds, not a copy.
         Asn1Type[] vals = this.elements;
         return vals;
      }

      public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
      {
         // With explicit tagging, the SEQUENCE tag is matched here and its length read. Otherwise
         // the caller supplies the content length it already parsed.
         int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

         System.Collections.ArrayList consList = new System.Collections.ArrayList();
         // The loop runs until this context reports that the content of length len is used up.
         Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer, len);

         ReferencePosition val;
         int implLen = 0;
         int _cnt = 0;
         while (!lcontext.Expired())
         {
            buffer.Context.EventDispatcher.StartElement("elements", _cnt++);
            val = new ReferencePosition();
            // Each item carries its own tag, so explicitTagging is true here and implLen, which
            // stays 0, only fills the parameter.
            val.Decode(buffer, true, implLen);
            buffer.Context.EventDispatcher.EndElement("elements", _cnt);
            consList.Add(val);
         }
         this.elements = new ReferencePosition[consList.Count];
         Asn1Util.ToArray(consList, this.elements);

         // The size rule is checked after every item is read, so a sequence that is empty or holds
         // more than 256 items is consumed before the exception is thrown.
         if (this.elements.Length < 1 || this.elements.Length > 256)
         {
            throw new Asn1ConsVioException("elements.Length", this.elements.Length);
         }
         // A len of -9999 is the case where an end-of-contents marker closes the SEQUENCE, so that
         // marker must be matched as well.
         if (explicitTagging && len == -9999)
         {
            MatchTag(buffer, Asn1Tag.EOC);
         }
      }

      public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
      {
         int encodedLength = 0;

         if (this.elements.Length < 1 || this.elements.Length > 256)
         {
            throw new Asn1ConsVioException("elements.Length", this.elements.Length);
         }

         int _enclen;
         // Items are encoded from last to first, and the tag and length are added after the
         // content. This suits a buffer filled from its end and leaves the items in their original
         // order. encodedLength sums the content bytes.
         for (int i = this.elements.Length - 1; i >= 0; i--)
         {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
            _enclen = this.elements[i].Encode(buffer, true);
            encodedLength += _enclen;
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
         }
         if (explicitTagging)
         {
            // Adds the bytes of the SEQUENCE tag and length to the total. Without explicit
            // tagging, only the content length is returned.
            encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
         }
         return encodedLength;
      }

      // Method to get the ASN.1 type object name
      public string AsnTypeName
      {
         get { return "DigitalMap"; }
      }

      //static initializer

      static DigitalMap()
      {
         // Runs once before the type is first used, handing two values from _ITS_ContainerValues
         // to Asn1Type.
         Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
         Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
      }

      //JER methods
      public override void Decode(Asn1JsonDecodeBuffer buffer)
      {
         System.Collections.Generic.List<ReferencePosition> consList = new System.Collections.Generic.List<ReferencePosition>();
         buffer.ReadCharacter('[');

         // An empty array "[]" skips the loop and leaves the list empty, which the size check
         // below then rejects.
         if (buffer.NextCharacterIsNot(']'))
         {
            do
            {
               ReferencePosition val = new ReferencePosition();
               val.Decode(buffer);
               consList.Add(val);
               // A comma means another item follows. Anything else ends the list, and the closing
               // bracket must come next.
               if (buffer.NextCharacterIs(','))
               {
                  buffer.ReadCharacter(',');
                  continue;
               }
               else
               {
                  break;
               }
            } while (true);
         }

         buffer.ReadCharacter(']');
         this.elements = new ReferencePosition[consList.Count];
         consList.CopyTo(this.elements);

         if (this.elements.Length < 1 || this.elements.Length > 256)
         {
            throw new Asn1ConsVioException("elements.Length", this.elements.Length);
         }
      }
      public override void Encode(Asn1JsonOutputStream outstream)
      {
         if (this.elements.Length < 1 || this.elements.Length > 256)
         {
            throw new Asn1ConsVioException("elements.Length", this.elements.Length);
         }

         outstream.Write('[');
         outstream.IncrLevel();
         outstream.Indent();

         for (int i = 0; i < this.elements.Length; i++)
         {
            // Commas go only between items, and each item starts on a new indented line.
            if (i > 0)
            {
               outstream.Write(',');
               outstream.Indent();
            }
            this.elements[i].Encode(outstream);
         }

         outstream.DecrLevel();
         outstream.Indent();
         outstream.Write(']');
      }

      // PER methods

      public override void Decode(Asn1PerDecodeBuffer buffer)
      {
         // The bound is handed to the buffer before DecodeLength, which reads the count under that
         // constraint. Unlike the other decoders, no count check follows.
         buffer.SetSizeConstraint(1, 256);
         int _size = (int)buffer.DecodeLength();

         this.elements = new ReferencePosition[_size];
         for (int i = 0; i < this.elements.Length; i++)
         {
            buffer.Context.EventDispatcher.StartElement("elements", i);
            this.elements[i] = new ReferencePosition();
            this.elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", i);
         }
      }

      public override void Encode(Asn1PerEncodeBuffer buffer)
      {
         // This uses the same 1..256 bound as the PER decoder, since both sides must read and
         // write the count under one constraint.
         buffer.SetSizeConstraint(1, 256);
         buffer.EncodeLength(this.elements.Length);

         for (int i = 0; i < this.elements.Length; i++)
         {
            buffer.Context.EventDispatcher.StartElement("element", i);
            this.elements[i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", i);
         }
      }

      // XER methods
      // Decode XML file having this type as the document element
      public void DecodeDocument(System.Xml.XmlReader reader)
      {

         reader.Read();
         if (!reader.IsStartElement())
         {
            throw new Asn1Exception("start tag expected");
         }
         // The reader now rests on the root start tag, which Decode(reader, false) expects and
         // consumes.
         this.Decode(reader, false);
      }

      public void Decode(System.Xml.XmlReader reader, bool asGroup)
      {
         // An empty element such as <DigitalMap/> yields no children; elements is then an empty
         // array, which the size check below rejects.
         if (!asGroup && reader.IsEmptyElement)
         {
            this.elements = new ReferencePosition[0];
            reader.Read();
         }
         else
         {
            if (!asGroup)
            {
               // Steps past this type's own start tag to the first child or to the closing tag.
               // Anything else found there, such as text, is rejected.
               reader.Read();
               reader.MoveToContent();
               if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
               {
                  throw new System.Xml.XmlException("tag expected");
               }
            }

            System.Collections.Generic.List<ReferencePosition> consList = new System.Collections.Generic.List<ReferencePosition>();
            // Each child must be a ReferencePosition element. After it is decoded, the reader must
            // rest on the next tag.
            while (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
               System.String localName = reader.LocalName;
               if (localName.Equals("ReferencePosition"))
               {
                  ReferencePosition val = new ReferencePosition();
                  val.Decode(reader, false);
                  reader.MoveToContent();
                  if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                  {
                     throw new System.Xml.XmlException("tag expected");
                  }

                  consList.Add(val);
                  continue;
               }
               else
               {
                  // See if the start tag is really an end tag of some enclosing entity
                  if (asGroup)
                  {
                     // In group mode, an unknown tag is left for the enclosing type to handle, and
                     // it ends this list.
                     break;
                  }

                  throw new Asn1XmlUnexpElemExc(localName);
               }
            }

            this.elements = new ReferencePosition[consList.Count];
            consList.CopyTo(this.elements);

            if (!asGroup)
            {
               // Outside group mode, the list must end at a closing tag, which is then consumed.
               if (reader.NodeType == System.Xml.XmlNodeType.Element)
               {
                  throw new Asn1XmlUnexpElemExc(reader.LocalName);
               }
               reader.Read();
            }
         }

         // This check covers both branches, including the empty-element case.
         if (this.elements.Length < 1 || this.elements.Length > 256)
         {
            throw new Asn1ConsVioException("elements.Length", this.elements.Length);
         }

      }

      public override void Encode(Asn1XerEncoder buffer, System.String elemName)
      {
         if (elemName == null)
         {
            // A null name falls back to the type name "DigitalMap".
            elemName = "DigitalMap";
         }
         buffer.EncodeStartElement(elemName);

         buffer.IncrLevel();

         if (this.elements.Length < 1 || this.elements.Length > 256)
         {
            throw new Asn1ConsVioException("elements.Length", this.elements.Length);
         }

         for (int i = 0; i < this.elements.Length; i++)
         {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
            // Each item is written as a ReferencePosition child element, the only child name the
            // XML decoder accepts.
            this.elements[i].Encode(buffer, "ReferencePosition");
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
         }

         buffer.DecrLevel();
         buffer.EncodeEndElement(elemName);
      }

      // Print function
      public override void Print(System.IO.TextWriter _out, System.String _varName, int _level)
      {
         // A null array prints nothing. Each item is labelled with the variable name and its
         // index, e.g. "map [0]" for the first item of "map".
         if (this.elements != null)
         {
            for (int i = 0; i < this.elements.Length; i++)
            {
               System.String _tmpStr = _varName + " [" + i + "]";
               this.elements[i].Print(_out, (_tmpStr), _level);
            }
         }
      }
   }
}
