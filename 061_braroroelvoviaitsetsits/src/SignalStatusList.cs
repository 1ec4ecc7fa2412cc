/*
 * Holds an ordered list of SignalStatus values and converts it to and from BER, JSON, unaligned
 * PER and XML, handing each element to SignalStatus's own codec for that format. Each decode path
 * replaces the elements array with a new one, and every codec checks a count of 1 to 32, either by
 * an explicit test or through the PER buffer's size constraint. Equals and GetHashCode work
 * position by position over the array.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;


namespace braroro.elvovia.its.etsi.ts{
public class SignalStatusList : Asn1SeqOf, Asn1XerDecodeMethod {

	/// <summary>
	/// Null after the parameterless constructor; getLength and the encoders read its Length, so it
	/// must be set before they are called.
	/// </summary>
	public SignalStatus[] elements;

	public string AsnTypeName { get{ return "SignalStatusList"; } }

	/// <summary>
	/// Runs once before the type is first used, passing _DSRCValues._rtkey and
	/// _DSRCValues._licLocation to Asn1Type.
	/// </summary>
	static SignalStatusList() {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	public SignalStatusList(){
		elements = null;
	} // SignalStatusList

	/**
	 * Constructor.
	 */
	public SignalStatusList (int numRecords) {
		// Every slot starts as null, and each encoder calls Encode on every slot, so all slots
		// must be filled first.
		elements = new SignalStatus[numRecords];
		
	} // SignalStatusList


	public SignalStatusList (SignalStatus[] elements_) {
		// Keeps the caller's array reference itself, so later changes to that array show up in
		// this list.
		elements = elements_;
	} // SignalStatusList

	public int getLength() {
		return elements.Length;
	} // getLength

	/// <summary>
	/// Two null arrays are equal, and a null array never equals a non-null one; otherwise lengths
	/// must match and slots are compared in order, with a null slot equal only to another null
	/// slot.
	/// </summary>
	public override bool Equals (Object obj) {
		if (this == obj) return true;
		if (!(obj is SignalStatusList))
			return false;
		SignalStatus[] elements_ = ((SignalStatusList) obj).elements;
		
		if (elements == null && elements_ != null)
			return false;
		if (elements != null && elements_ == null)
			return false;
		if (elements == null && elements_ == null)
			return true;
		if (elements.Length != elements_.Length)
			return false;
		
		for (int i_ = 0; i_ < elements.Length; i_++) {
			
			if (elements[i_] == null && elements_[i_] != null)
				return false;
			if (elements_[i_] == null && elements[i_] != null)
				return false;
			// Both slots are non-null here, because a pair with one null has already returned.
			if (elements_[i_] != null || elements[i_] != null) {
				if (!elements[i_].Equals(elements_[i_]))
					return false;
			}
		}
		return true;
	} // Equals
	
	public override int GetHashCode () {
		// Folds each non-null element in as 31 * hash + elementHash and skips null slots; for
		// example, a single element with hash 5 gives 31 * 1 + 5 = 36.
		int hashCode_ = 1;
		if (elements != null) {
			
			for (int i_ = 0; i_ < elements.Length; i_++) {
				if (elements[i_] != null)
					hashCode_ = 31 * hashCode_ + elements[i_].GetHashCode();
			}
		}
		return hashCode_;
	} // GetHashCode

  public override Asn1Type[] GetElementValues ()
  {
    // The array cast returns the same array, not a copy.
    Asn1Type[] value_ = (Asn1Type[])elements;
    return value_;
  }


	/**
	 * BER decoding of a sequence of value.
	 */
	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	 {
		// With explicit tagging MatchTag consumes the SEQUENCE tag and yields the content length;
		// otherwise the caller supplies that length.
		int sequenceLength_ = (explicitTagging) ?
			MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

		ArrayList vec_ = new ArrayList();
		// subBuf_ bounds the loop to the sequence's content, although each element is read from
		// the main buffer.
		Asn1BerDecodeContext subBuf_ = new Asn1BerDecodeContext (buffer, sequenceLength_);

		SignalStatus val_;
		int valTag_= 0;
		int i_ = 0;
  while (!subBuf_.Expired ())
  {
    // i_ is incremented inside this call, so EndElement receives the next index: the first element
    // reports start 0 and end 1.
    buffer.Context.EventDispatcher.StartElement ("elements", i_++);
    val_ = new SignalStatus();
    // Each element is decoded with its own tag, and valTag_ stays 0 throughout.
    val_.Decode(buffer, true, valTag_);
    buffer.Context.EventDispatcher.EndElement ("elements", i_);
    vec_.Add(val_);

				
		} /*while*/

		elements = new SignalStatus[vec_.Count];
		Asn1Util.ToArray(vec_, elements);
		

    // The count is checked only after all elements are read, so a 33-element list is fully decoded
    // before the exception.
    if (elements.Length < 1 || elements.Length > 32)
    {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
		if (explicitTagging && sequenceLength_ == -9999) {
			MatchTag(buffer, Asn1Tag.EOC);
		}

	} /*Decode*/

	/**
	 * BER encoding of a sequence of value.
	 */
	public override int Encode (Asn1BerEncodeBuffer buffer,
			       bool explicitTagging)
	{
				
		int size = 0;

    if (elements.Length < 1 || elements.Length > 32)
    {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }

		int len_;
  // Elements go from last to first, and the SEQUENCE tag and length follow the contents, which
  // fits a buffer filled from its end toward its start.
  for (int i_ = elements.Length - 1; i_ >= 0; i_--)
  {
    buffer.Context.EventDispatcher.StartElement ("elements[" + i_ + "]", -1);
    len_ = elements[i_].Encode(buffer, true);
    size += len_;
    buffer.Context.EventDispatcher.EndElement ("elements[" + i_ + "]", -1);
				
      }

		if (explicitTagging) {
			// The header is sized from the total content length, and its own bytes are added to
			// the returned size.
			size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);
		}

		return size;
	} /*Encode*/

  /**
   * Decode a value using JSON encoding rules.
   */
  public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
    List<SignalStatus> elements_ = new List<SignalStatus>();

    buffer.ReadCharacter ('[');
    // An empty "[]" leaves zero elements and then fails the count check below.
    if (buffer.NextCharacterIsNot (']')) {
			
      do {
        SignalStatus val_ = new SignalStatus();
        val_.Decode (buffer);
        elements_.Add (val_);
        // The loop stops at the first element that is not followed by a comma.
        if (!buffer.NextCharacterIs (','))
          break;
        buffer.ReadCharacter (',');
      } while (true);
    }
    buffer.ReadCharacter (']');

    elements = new SignalStatus[elements_.Count];
    elements_.CopyTo (elements);
			

    if (elements.Length < 1 || elements.Length > 32)
    {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
		}
		
    /**
     * Encode a value using JSON encoding rules.
     */
    public override void Encode (Asn1JsonOutputStream outstream)
    {
      if (elements.Length < 1 || elements.Length > 32)
      {
        throw new Asn1ConsVioException ("elements.Length", elements.Length);
      }

      outstream.Write ('[');
      // Each element starts on a new indented line one level deeper, and the closing bracket
      // returns to the outer level.
      outstream.IncrLevel ();
      outstream.Indent ();
      
      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        if (i_ > 0)
        {
          outstream.Write (',');
          outstream.Indent ();
        }
        elements[i_].Encode (outstream);					
      }
      
      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write (']');
    }
    /**
* UPER decoding of a sequence of value.
*/
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      
      // The 1..32 constraint must be set before DecodeLength so that the length is read in its
      // constrained form.
      buffer.SetSizeConstraint(1, 32);

      int sequenceLength_ = (int)buffer.DecodeLength();
      elements = new SignalStatus[sequenceLength_];

      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement ("elements", i_);
        elements[i_] = new SignalStatus();
        elements[i_].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("elements", i_);
      } // for
    } // Decode


    /**
     * UPER encoding of a sequence of value.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {

      buffer.SetSizeConstraint(1, 32);
      // The constraint set just before governs how this length is written.
      buffer.EncodeLength(elements.Length);

      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement ("element", i_);
        elements[i_].Encode(buffer);
        buffer.Context.EventDispatcher.EndElement ("element", i_);
      } // for
    } // Encode

		public void DecodeDocument (XmlReader reader) {
			// Moves to the first node, which must be a start tag.
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception ("start tag expected");
			Decode (reader, false);
		} // DecodeDocument

		public void Decode (XmlReader reader, bool asGroup) {
			// When asGroup is false the reader sits on a wrapper element; an empty wrapper gives
			// zero elements, which then fails the 1..32 check.
			if (!asGroup && reader.IsEmptyElement) {
				reader.Read();
				elements = new SignalStatus[0];
			} // if empty
			else {
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();

					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				} // if not asGroup

				List<SignalStatus> elements_ = new List<SignalStatus>();

				// Only children named SignalStatus are taken; in group mode the first other
				// element ends the list and is left unread.
				while (reader.NodeType == XmlNodeType.Element) {
					String name = reader.LocalName;

					if (name.Equals("SignalStatus")) {
						SignalStatus val_ = new SignalStatus();
						val_.Decode (reader, false);
						// Skips whitespace so the loop test sees the next tag.
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException ("tag expected");
						elements_.Add (val_);
					}
					else {
						if (asGroup) break;
						throw new Asn1XmlUnexpElemExc (name);
					} // if !asGroup

				} // while element encountered

				elements = new SignalStatus[elements_.Count];
				elements_.CopyTo (elements);


				if (!asGroup) {
					// Inside a wrapper, any remaining element is an error, and Read consumes the
					// closing tag.
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc (reader.LocalName);	
					reader.Read();
				} // if !asGroup
			} // if not empty

			if (elements.Length < 1 || elements.Length > 32)
			{
				throw new Asn1ConsVioException ("elements.Length", elements.Length);
			}
		} // Decode

    public override void Encode (Asn1XerEncoder buffer, String elemName)
    {
      // A null name defaults to the type name "SignalStatusList".
      if (elemName == null) { elemName = AsnTypeName; }
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
 
      // The start tag has already been written when this check throws.
      if (elements.Length < 1 || elements.Length > 32)
      {
        throw new Asn1ConsVioException ("elements.Length", elements.Length);
      }

      for (int i_ = 0; i_ < elements.Length; i_++)
      {
				buffer.Context.EventDispatcher.StartElement ("elements[" + i_ + "]", -1);
				elements[i_].Encode(buffer, "SignalStatus");
				buffer.Context.EventDispatcher.EndElement ("elements[" + i_ + "]", -1);
      } // for
      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
    } // Encode

/** 
* Prints value in ASN.1 notation.
*/
    public override void Print (TextWriter _out, String _varName, int _level)
    {
      // A null array prints nothing, and each element is labelled with its index, as in "name
      // [0]".
      if (elements != null)
      {
        String elementsVarName;
        for (int i_ = 0; i_ < elements.Length; i_++)
        {
          elementsVarName = _varName + " [" + i_ + "]";
          elements[i_].Print(_out, elementsVarName, _level);
        }
      }
    } // Print

} // SignalStatusList
}
