/*
 * Holds three required offset values and converts them to and from JSON, PER and XML text, plus an
 * indented print form. Each decoder first calls Init to clear all three fields, then fills them
 * from the input and throws Asn1MissingRequiredException when one is absent. Each encoder writes
 * the fields in the fixed order antOffsetX, antOffsetY, antOffsetZ. The PER and XER paths wrap
 * each field in StartElement/EndElement events on the buffer context's dispatcher.
 * GetElementCount, GetElementValue and GetElementName expose the same three fields by index 0 to 2
 * for generic access.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
   public  class AntennaOffsetSet : Asn1Seq, Asn1XerDecodeMethod
   {
      public string AsnTypeName {
        get { return "AntennaOffsetSet"; }
      }

      /// <summary>
      /// Runs once, before the type is first used, and passes values from _DSRCValues to Asn1Type.
      /// </summary>
      static AntennaOffsetSet ()
      {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
      }

      /// <summary>
      /// Leaves all three fields null, so the object must be filled before any Encode call can
      /// succeed.
      /// </summary>
      public AntennaOffsetSet ()
      {
         Init ();
      }

      /** Initializing constructor  */
      public AntennaOffsetSet (Offset_B12 antOffsetX_, Offset_B09 antOffsetY_, Offset_B10 antOffsetZ_)
      {  antOffsetX = antOffsetX_;
         antOffsetY = antOffsetY_;
         antOffsetZ = antOffsetZ_;
      }

      /** Initializing constructor  */
      public AntennaOffsetSet (long antOffsetX_, long antOffsetY_, long antOffsetZ_)
      {  antOffsetX = new Offset_B12(antOffsetX_);
         // Wraps each raw long in its own offset type; Init is not needed here because every field
         // is assigned.
         antOffsetY = new Offset_B09(antOffsetY_);
         antOffsetZ = new Offset_B10(antOffsetZ_);
      }

      public void Init ()
      {
         antOffsetX = null;
         antOffsetY = null;
         antOffsetZ = null;
      }

      /// <summary>
      /// Null means the field is absent: every encoder and decoder check treats a null field as a
      /// missing required element.
      /// </summary>
      public Offset_B12 antOffsetX;
      public Offset_B09 antOffsetY;
      public Offset_B10 antOffsetZ;

      public override int GetElementCount()
      {  return 3; }

      /// <summary>
      /// Indexes 0, 1 and 2 map to X, Y and Z, matching GetElementName; any other index, negatives
      /// included, yields null rather than throwing.
      /// </summary>
      public override Object GetElementValue(int index)
      {
         switch (index) {
         case 0:
            return antOffsetX;
         case 1:
            return antOffsetY;
         case 2:
            return antOffsetZ;
         default:
            return null;
         }
      }

      public override String GetElementName(int index)
      {
         switch (index) {
         case 0:
            return "antOffsetX";
         case 1:
            return "antOffsetY";
         case 2:
            return "antOffsetZ";
         default:
            return null;
         }
      }

      /// <summary>
      /// Members may arrive in any order. elemFlags records which ones have been seen, so a
      /// repeated key throws Asn1SetDuplicateException and an unknown key throws Asn1Exception.
      /// </summary>
      public override void Decode (Asn1JsonDecodeBuffer buffer) 
      { 
         Init ();
         bool[] elemFlags = new bool[3];

         buffer.ReadCharacter('{');
         // An empty object {} skips the loop and goes straight to the required-field checks, which
         // then throw for antOffsetX.
         if (buffer.NextCharacterIsNot('}')) {
            for (;;) {
               String elemName = buffer.ReadString();
               buffer.ReadCharacter(':');

               if (elemName.Equals("antOffsetX")) {
                  if (elemFlags[0]) {
                     throw new Asn1SetDuplicateException("antOffsetX");
                  }
                  elemFlags[0] = true;

                  antOffsetX = new Offset_B12();
                  antOffsetX.Decode (buffer);
               }

               else if (elemName.Equals("antOffsetY")) {
                  if (elemFlags[1]) {
                     throw new Asn1SetDuplicateException("antOffsetY");
                  }
                  elemFlags[1] = true;

                  antOffsetY = new Offset_B09();
                  antOffsetY.Decode (buffer);
               }

               else if (elemName.Equals("antOffsetZ")) {
                  if (elemFlags[2]) {
                     throw new Asn1SetDuplicateException("antOffsetZ");
                  }
                  elemFlags[2] = true;

                  antOffsetZ = new Offset_B10();
                  antOffsetZ.Decode (buffer);
               }

               else {
                  throw new Asn1Exception("unexpected elem: " + elemName);
               }

               // A comma means another member follows. Anything else ends the loop, and the
               // ReadCharacter('}') below then requires the closing brace, so two members with no
               // comma between them fail there.
               if (buffer.NextCharacterIs(',')) {
                  buffer.ReadCharacter(',');
               }
               else {
                  break;
               }
            }
         }
         buffer.ReadCharacter('}');


         // These checks run only after the closing brace is read, so the whole object is consumed
         // first. When several fields are missing, antOffsetX is reported before the others.
         if (antOffsetX == null) {
            throw new Asn1MissingRequiredException("antOffsetX");
         }
         if (antOffsetY == null) {
            throw new Asn1MissingRequiredException("antOffsetY");
         }
         if (antOffsetZ == null) {
            throw new Asn1MissingRequiredException("antOffsetZ");
         }

      }

      /// <summary>
      /// Keys are written in fixed order, with a comma and Indent before the second and third. Each
      /// field is checked just before its turn, so a null antOffsetY throws after antOffsetX has
      /// already been written to the stream.
      /// </summary>
      public override void Encode (Asn1JsonOutputStream outstream)
      {

         outstream.Write('{');
         outstream.IncrLevel();

         outstream.Indent();

         if (antOffsetX == null) {
            throw new Asn1MissingRequiredException("antOffsetX");
         }

         outstream.Write('"');
         outstream.Write("antOffsetX");
         outstream.Write("\":");

         antOffsetX.Encode(outstream);

         if (antOffsetY == null) {
            throw new Asn1MissingRequiredException("antOffsetY");
         }

         outstream.Write(',');
         outstream.Indent();

         outstream.Write('"');
         outstream.Write("antOffsetY");
         outstream.Write("\":");

         antOffsetY.Encode(outstream);

         if (antOffsetZ == null) {
            throw new Asn1MissingRequiredException("antOffsetZ");
         }

         outstream.Write(',');
         outstream.Indent();

         outstream.Write('"');
         outstream.Write("antOffsetZ");
         outstream.Write("\":");

         antOffsetZ.Encode(outstream);

         // The level is lowered before the final Indent so the closing brace lines up with the
         // opening one.
         outstream.DecrLevel();

         outstream.Indent();
         outstream.Write('}');
      }

      /// <summary>
      /// PER input carries no keys or presence bits for these fields, so they are read back to
      /// back. This order must match Encode(Asn1PerEncodeBuffer) exactly, and any failure in a
      /// field decoder propagates unchanged.
      /// </summary>
      public override void Decode (Asn1PerDecodeBuffer buffer)
      {
          Init ();

          buffer.Context.EventDispatcher.StartElement("antOffsetX", -1);
          antOffsetX = new Offset_B12 ();
          antOffsetX.Decode(buffer);
          buffer.Context.EventDispatcher.EndElement("antOffsetX", -1);

          buffer.Context.EventDispatcher.StartElement("antOffsetY", -1);
          antOffsetY = new Offset_B09 ();
          antOffsetY.Decode(buffer);
          buffer.Context.EventDispatcher.EndElement("antOffsetY", -1);

          buffer.Context.EventDispatcher.StartElement("antOffsetZ", -1);
          antOffsetZ = new Offset_B10 ();
          antOffsetZ.Decode(buffer);
          buffer.Context.EventDispatcher.EndElement("antOffsetZ", -1);


      }

      /// <summary>
      /// Throws at the first null field; any earlier fields have already been written to the buffer
      /// by then.
      /// </summary>
      public override void Encode (Asn1PerEncodeBuffer buffer)
      {
         if (antOffsetX != null) {
            buffer.Context.EventDispatcher.StartElement("antOffsetX", -1);
            antOffsetX.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("antOffsetX", -1);
         }
         else {
            throw new Asn1MissingRequiredException("antOffsetX");
         }
         if (antOffsetY != null) {
            buffer.Context.EventDispatcher.StartElement("antOffsetY", -1);
            antOffsetY.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("antOffsetY", -1);
         }
         else {
            throw new Asn1MissingRequiredException("antOffsetY");
         }
         if (antOffsetZ != null) {
            buffer.Context.EventDispatcher.StartElement("antOffsetZ", -1);
            antOffsetZ.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("antOffsetZ", -1);
         }
         else {
            throw new Asn1MissingRequiredException("antOffsetZ");
         }
      }

      /// <summary>
      /// IsStartElement moves past non-content nodes such as whitespace before testing. Passing
      /// asGroup false makes Decode consume the wrapping element itself.
      /// </summary>
      public void DecodeDocument (XmlReader reader)
      {
         reader.Read();
         if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
         }
         Decode(reader, false);
      }

      /// <summary>
      /// With asGroup false the reader sits on the wrapping start tag, and the method steps inside,
      /// reads the children and steps past the end tag. With asGroup true the reader is already on
      /// the first child, and the wrapper is left to the caller. Children must appear in the order
      /// X, Y, Z: a different name at any position throws Asn1XmlUnexpElemExc, and an end tag where
      /// a child is expected throws missing-required for that child.
      /// </summary>
      public void Decode (XmlReader reader, bool asGroup)
      {
         Init ();

         // A self-closing wrapper such as <AntennaOffsetSet/> with asGroup false has no children,
         // so it falls to the else branch and throws for antOffsetX.
         if (asGroup || !reader.IsEmptyElement)
         {
            String elemName = null;

            if (!asGroup) {
               reader.Read();
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element && (reader.NodeType != XmlNodeType.EndElement)) {
                  throw new XmlException("tag expected");
               }
            }

            if (reader.NodeType == XmlNodeType.Element) {
               elemName = reader.LocalName;
               if (elemName.Equals("antOffsetX")) {
                  antOffsetX = new Offset_B12();
                  antOffsetX.Decode(reader, false);

                  // After each child decode, MoveToContent skips whitespace and comments so the
                  // next check sees the following tag; text content in that position is rejected
                  // with XmlException.
                  reader.MoveToContent();
                  if (reader.NodeType != XmlNodeType.Element && (reader.NodeType != XmlNodeType.EndElement)) {
                     throw new XmlException("tag expected");
                  }
               }
               else {
                  throw new Asn1XmlUnexpElemExc(elemName);
               }
            }
            else {
               throw new Asn1MissingRequiredException("antOffsetX");
            }

            if (reader.NodeType == XmlNodeType.Element) {
               elemName = reader.LocalName;
               if (elemName.Equals("antOffsetY")) {
                  antOffsetY = new Offset_B09();
                  antOffsetY.Decode(reader, false);

                  reader.MoveToContent();
                  if (reader.NodeType != XmlNodeType.Element && (reader.NodeType != XmlNodeType.EndElement)) {
                     throw new XmlException("tag expected");
                  }
               }
               else {
                  throw new Asn1XmlUnexpElemExc(elemName);
               }
            }
            else {
               throw new Asn1MissingRequiredException("antOffsetY");
            }

            if (reader.NodeType == XmlNodeType.Element) {
               elemName = reader.LocalName;
               if (elemName.Equals("antOffsetZ")) {
                  antOffsetZ = new Offset_B10();
                  antOffsetZ.Decode(reader, false);

                  reader.MoveToContent();
                  if (reader.NodeType != XmlNodeType.Element && (reader.NodeType != XmlNodeType.EndElement)) {
                     throw new XmlException("tag expected");
                  }
               }
               else {
                  throw new Asn1XmlUnexpElemExc(elemName);
               }
            }
            else {
               throw new Asn1MissingRequiredException("antOffsetZ");
            }

            // A fourth child element is rejected. Otherwise the reader is on the wrapper's end
            // tag, and Read moves past it.
            if (!asGroup) {
               if (reader.NodeType == XmlNodeType.Element) {
                  throw new Asn1XmlUnexpElemExc(reader.LocalName);
               }

               reader.Read();
            }
         }
         else {
            throw new Asn1MissingRequiredException("antOffsetX");
         }
      }

      /// <summary>
      /// A null elemName falls back to the type name, so Encode(buffer, null) emits an
      /// AntennaOffsetSet element with antOffsetX, antOffsetY and antOffsetZ children, in the order
      /// the XML decoder expects.
      /// </summary>
      public override void Encode (Asn1XerEncoder buffer, String elemName)
      {
         if (elemName == null) elemName = "AntennaOffsetSet";
         buffer.EncodeStartElement(elemName);
         buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement("antOffsetX", -1);
            antOffsetX.Encode(buffer, "antOffsetX");
            buffer.Context.EventDispatcher.EndElement("antOffsetX", -1);

            buffer.Context.EventDispatcher.StartElement("antOffsetY", -1);
            antOffsetY.Encode(buffer, "antOffsetY");
            buffer.Context.EventDispatcher.EndElement("antOffsetY", -1);

            buffer.Context.EventDispatcher.StartElement("antOffsetZ", -1);
            antOffsetZ.Encode(buffer, "antOffsetZ");
            buffer.Context.EventDispatcher.EndElement("antOffsetZ", -1);

         buffer.DecrLevel();
         buffer.EncodeEndElement(elemName);
      }

      /// <summary>
      /// Null fields are skipped rather than rejected, so a partly filled object can still be
      /// printed. Children appear one level deeper than the enclosing braces.
      /// </summary>
      public override void Print(TextWriter _out, String _varName, int _level)
      {
         Indent(_out, _level);
         _out.WriteLine(_varName + " {");

         if (antOffsetX != null) {
            antOffsetX.Print(_out, "antOffsetX", _level+1);
         }

         if (antOffsetY != null) {
            antOffsetY.Print(_out, "antOffsetY", _level+1);
         }

         if (antOffsetZ != null) {
            antOffsetZ.Print(_out, "antOffsetZ", _level+1);
         }



         Indent(_out, _level);
         _out.WriteLine("}");
      }

   }
}
