/*
 * Holds a list of 1 to 254 RestrictionClassAssignment values and converts it to and from BER, PER,
 * JSON and XML by handing each item to RestrictionClassAssignment's matching method. Every decoder
 * first gathers the items, then builds the public elements array. The BER, JSON and XML decoders
 * then check the 1..254 size rule and throw Asn1ConsVioException outside it, while PER passes the
 * same bounds to the buffer before reading the count. The encoders for BER, JSON and XML check
 * that bound before writing any item. A static constructor hands shared values from _DSRCValues to
 * the runtime once, before the type is first used.
 */
using System;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using braroro.elvovia.its.etsi.ts;

namespace braroro.elvovia.its.etsi.ts {
  
  /**
  * RestrictionClassList ::= SEQUENCE SIZE(1..254) OF RestrictionClassAssignment
  */
  public class RestrictionClassList : Asn1SeqOf, Asn1XerDecodeMethod {
  
    public String AsnTypeName { get { return "RestrictionClassList"; } }


    /// <summary>
    /// Runs once before the type is first used, passing _DSRCValues._rtkey and
    /// _DSRCValues._licLocation to Asn1Type.
    /// </summary>
    static RestrictionClassList () {
      Asn1Type._SetKey2 (_DSRCValues._rtkey);
      Asn1Type._SetLicLocation (_DSRCValues._licLocation); }


    /// <summary>
    /// Public and mutable, and it may be null after the default constructor, so it must be assigned
    /// before getLength or any Encode is called.
    /// </summary>
    public RestrictionClassAssignment[] elements;

    public RestrictionClassList () {
      // Leaves elements null; Equals, GetHashCode and Print handle that, while the encoders and
      // getLength need an array first.
      elements = null; }

    /// <summary>
    /// Allocates numRecords slots, all null; each slot must be filled before encoding, since the
    /// encoders call Encode on every slot.
    /// </summary>
    public RestrictionClassList (int numRecords) {
      elements = new RestrictionClassAssignment [numRecords];
    }

    public RestrictionClassList (RestrictionClassAssignment[] elements_)
    {
      // Keeps the caller's array itself, so later changes to that array show up in this list.
      elements = elements_;
    }

    /**
    * Returns the number of elements.
    */
    public int getLength() {
      // Throws NullReferenceException when elements is null.
      return elements . Length;
    }


    /**
    * Determines whether the specified Object is equal to the current Object.
    *
    * @param  obj the Object to compare with the current Object.
    * @return  true if the specified Object is equal to the current Object; otherwise, false.
    */
    public override Boolean Equals (Object obj)
    {
      // Same reference short-cut; it also makes an object equal to itself when elements is null.
      if (this == obj)
        return true;
      if (!(obj is RestrictionClassList))
        return false;

      RestrictionClassAssignment[] elements_ = ((RestrictionClassList)obj).elements;
      // A null array and a non-null array differ, while two null arrays are equal.
      if (this . elements == null && elements_ != null)
        return false;

      if (this . elements != null && elements_ == null)
        return false;

      if (this . elements == null && elements_ == null)
        return true;

      if (this . elements . Length != elements_. Length)
        return false;

      // Compares slot by slot: two null slots match, one null slot differs, and otherwise the
      // element's own Equals decides; [a, null] equals [b, null] only if a.Equals(b).
      for (int elements__ = 0; elements__ < this . elements . Length; elements__++) {
        if (this . elements [elements__] == null && elements_[elements__] != null)
          return false;
        if (elements_[elements__] == null && this . elements [elements__] != null)
          return false;
        if (elements_[elements__] != null || this . elements [elements__] != null) {
          if (!((Asn1Type)this . elements [elements__]).Equals (elements_[elements__]))
            return false;
        }
      }

      return true;
    }
    /**
    * Returns a hash code value for the object.
    *
    * @return  a hash code value for this object.
    */
    public override int GetHashCode ()
    {

      // Folds the hashes of non-null elements with multiplier 31, starting from 1, and skips null
      // slots; hashes 5 then 7 give 31*1+5=36, then 31*36+7=1123.
      int result = 1;
      if (elements != null) {
        for (int i = 0; i < elements . Length; i++)
          if (elements [i] != null)
            result = 31 * result + (elements[i]).GetHashCode ();
      }

      return result;
    }

    /**
    * Get the values of each element in the sequence of.
    *
    * @return the element values.
    **/
    public override Asn1Type[] GetElementValues ()
    {
      // Array covariance lets the same array be viewed as Asn1Type[]; no copy is made, so writes
      // through the result change this list.
      Asn1Type[] elementValues = (Asn1Type [])this . elements;
      return elementValues;
    }

    /**
    * Decodes the value from a buffer.
    *
    * @throws  System.IO.IOException
    */
    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      // With explicit tagging the SEQUENCE tag is matched here and its content length returned;
      // otherwise the caller has already read the tag and passes the length in.
      int elements_Length = explicitTagging ?
        MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

      ArrayList elements_tmp = new ArrayList ();
      // The context tracks how much of this length is left, so the loop stops at the end of the
      // list's content.
      Asn1BerDecodeContext gDecodeContext = new Asn1BerDecodeContext (buffer, elements_Length);
      for (int i_ = 0; !gDecodeContext . Expired (); i_++) {
        buffer.Context.EventDispatcher.StartElement ("elements", i_);
        RestrictionClassAssignment elements_element = new RestrictionClassAssignment ();
        // Each item carries its own tag, hence explicit tagging with length 0.
        elements_element . Decode (buffer, true, 0);
        buffer.Context.EventDispatcher.EndElement ("elements", i_ + 1);
        elements_tmp.Add (elements_element);
      }

      this . elements = new RestrictionClassAssignment [elements_tmp . Count];
      Asn1Util.ToArray (elements_tmp, (Object[])this . elements);

      // Checked only after all items are read, so an oversize list is fully decoded before being
      // rejected; an empty content gives length 0 and throws.
      if (this . elements . Length < 1 || this . elements . Length > 254)
        throw new Asn1ConsVioException ("elements.Length", elements . Length);

      // When the length came back as -9999, an end-of-contents tag follows the items and is
      // consumed here.
      if (explicitTagging && elements_Length == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
    }


    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override int Encode (Asn1BerEncodeBuffer buffer, Boolean explicitTagging)
    {
      int totalBytesEncoded = 0;

      if (this . elements.Length < 1 || this . elements.Length > 254)
        throw new Asn1ConsVioException ("elements.Length", elements . Length);
      

      int bytesEncoded_;
      {
        // The BER buffer is filled from its end backwards, which is why the SEQUENCE header can be
        // written after the content; items therefore go last to first. For [A, B], B is written,
        // then A in front of it, then the header in front of both.
        for (int elements__ =  this . elements.Length - 1; elements__ >= 0  ; elements__--) {
          buffer.Context.EventDispatcher.StartElement ("elements" + "["+elements__.ToString()+"]", -1);
          bytesEncoded_ = this . elements [elements__]. Encode (buffer, true);
          totalBytesEncoded += bytesEncoded_;
          buffer.Context.EventDispatcher.EndElement ("elements" + "["+elements__.ToString()+"]", -1);
        }
      }

      if (explicitTagging == true) {
        // The header's size is added as well, so the returned count covers the whole encoding.
        totalBytesEncoded += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalBytesEncoded);
      }

      return totalBytesEncoded;
    }

    /**
    * Decodes the value from a buffer.
    *
    * @throws  System.IO.IOException
    */
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
      List<RestrictionClassAssignment> elementsList = new List<RestrictionClassAssignment> ();
      /* Parse the record start */
      buffer.ReadCharacter ('[');
      // An empty array "[]" skips the loop and yields zero items, which the size check below then
      // rejects.
      if (buffer.NextCharacterIsNot (']')) {
        while (true) {
          RestrictionClassAssignment elements_element = new RestrictionClassAssignment ();
          elements_element.Decode (buffer);
          elementsList.Add (elements_element);
          // Items are separated by commas; anything other than a comma after an item ends the list
          // and must be ']'.
          if (!buffer.NextCharacterIs (','))
            break;
          buffer.ReadCharacter (',');
        }
      }
      buffer.ReadCharacter (']');

      elements = new RestrictionClassAssignment [elementsList.Count];
      elementsList.CopyTo (elements);

      if (elements.Length < 1 || elements.Length > 254)
        throw new Asn1ConsVioException ("elements.Length", elements . Length);

    }


    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override void Encode (Asn1JsonOutputStream outstream)
    {
      if (elements.Length < 1 || elements.Length > 254)
        throw new Asn1ConsVioException ("elements.Length", elements . Length);

      outstream . Write ('[');
      outstream . IncrLevel ();
      outstream . Indent ();
      // A comma and a new indented line go before every item but the first, so each item sits on
      // its own line between the brackets.
      for (int elements_i = 0; elements_i < elements . Length; elements_i++) {
        if (elements_i > 0) {
          outstream . Write (',');
          outstream . Indent ();
        }
        elements [elements_i].Encode (outstream);
      }
    outstream . DecrLevel ();
    outstream . Indent ();
    outstream . Write (']');
  }



    /**
    * Decodes the value from a buffer.
    *
    * @throws  System.IO.IOException
    */
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
      // Setting the 1..254 bound before the length lets the count be read in the constrained form
      // that Encode(Asn1PerEncodeBuffer) writes.
      buffer.SetSizeConstraint (1L, (254));
      int elements_len = ((int) buffer.DecodeLength ());

      // The array is sized from the decoded count and filled in order, one new item per slot.
      elements = new RestrictionClassAssignment [elements_len];
      for (int elements_i = 0; elements_i < elements . Length; elements_i++) {
        buffer.Context.EventDispatcher.StartElement ("elements", elements_i);
        elements [elements_i] = new RestrictionClassAssignment ();
        elements [elements_i].Decode (buffer);
        buffer.Context.EventDispatcher.EndElement ("elements", elements_i);
      }
    }


    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
      // Must match the constraint used by Decode(Asn1PerDecodeBuffer), so both sides agree on how
      // the count is written.
      buffer.SetSizeConstraint (1L, (254));
      buffer.EncodeLength (elements . Length);
      for (int elements_i = 0; elements_i < elements . Length; elements_i++) {
        buffer.Context.EventDispatcher.StartElement ("element", elements_i);
        elements [elements_i].Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("element", elements_i);
      }
    }

    /**
    * Decodes the value from an XML document.
    *
    * @param  reader the XML input reader.
    *
    * @throws  Asn1Exception
    * @throws  System.IO.IOException
    */
    public void DecodeDocument (XmlReader reader)
    {
      // Moves to the first node, which must be a start element, and then decodes it as the list's
      // own wrapper element.
      reader . Read ();
      if (!reader . IsStartElement ())
        throw new Asn1Exception ("start tag expected");

      Decode (reader, false);
    }

    /**
    * Decodes the value from an XML element.
    *
    * @param  reader the XML input reader.
    * @param  asGroup if true the method will not expect the message start element (used when decoding a choice for example).
    *
    * @throws  Asn1Exception
    * @throws  System.IO.IOException
    */
    public void Decode (XmlReader reader, Boolean asGroup)
    {
      // An empty start element such as <RestrictionClassList/> only advances the reader. It yields
      // an empty array, which the size check below then rejects.
      if (asGroup || !reader . IsEmptyElement) {
        // Steps inside the wrapper element; with asGroup the reader is already on the first item.
        if (!asGroup) {
          reader . Read ();
          reader . MoveToContent ();
          if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
            throw new XmlException ("tag expected");

        }

        String local_name;
        List<RestrictionClassAssignment> elements_elementsList = new List<RestrictionClassAssignment> ();
        // Collects consecutive RestrictionClassAssignment children; each Decode consumes its own
        // element and leaves the reader on the next tag.
        while (reader . NodeType == XmlNodeType . Element) {
          local_name = reader . LocalName;
          if (local_name . Equals ("RestrictionClassAssignment")) {
            RestrictionClassAssignment elements_element = new RestrictionClassAssignment ();
            elements_element . Decode (reader, false);
            reader . MoveToContent ();
            if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
              throw new XmlException ("tag expected");

            elements_elementsList.Add (elements_element);
          }
          else {
            // When decoded as a group, a foreign element marks where this list's items end, and it
            // is left for the caller.
            if (asGroup)
              break;

            throw new Asn1XmlUnexpElemExc (local_name);
          }
        }

        elements = new RestrictionClassAssignment [elements_elementsList.Count];
        elements_elementsList.CopyTo (elements);

        if (!asGroup) {
          // Only the wrapper's end tag may follow the items; Read then moves past it.
          if (reader . NodeType == XmlNodeType . Element)
            throw new Asn1XmlUnexpElemExc (reader . LocalName);

          reader . Read ();

        }
      }
      else {
        elements = new RestrictionClassAssignment[0];
        reader . Read ();
      }

      // Three children give three elements and pass, while zero children throw.
      if (elements.Length < 1 || elements.Length > 254)
        throw new Asn1ConsVioException ("elements.Length", elements . Length);

    }

    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
      if (elemName == null)
        elemName = "RestrictionClassList";

      buffer . EncodeStartElement (elemName);
      buffer . IncrLevel ();

      if (elements.Length < 1 || elements.Length > 254)
        throw new Asn1ConsVioException ("elements.Length", elements . Length);

      // Each item is written under the element name RestrictionClassAssignment, the name that
      // Decode(XmlReader, bool) looks for.
      for (int elements_i = 0; elements_i < elements . Length; elements_i++) {
        buffer.Context.EventDispatcher.StartElement ("elements[" +elements_i.ToString ()+ "]", -1);
        elements [elements_i].Encode (buffer, "RestrictionClassAssignment");
        buffer.Context.EventDispatcher.EndElement ("elements[" +elements_i.ToString ()+ "]", -1);
      }

      buffer . DecrLevel ();
      buffer . EncodeEndElement (elemName);
    }

    public override void Print (TextWriter _out, String _varName, int _level)
    {
      // A null array prints nothing; each item is labelled with the variable name and its index,
      // for example "list [0]".
      if (elements != null) {
        for (int i = 0; i < elements . Length; i++) {
          String s = _varName + " [" + i + "]";
          elements [i]. Print (_out, s, _level);
        }
      }
    }
  }
}
