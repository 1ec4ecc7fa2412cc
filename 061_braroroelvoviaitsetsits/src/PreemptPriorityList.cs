using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
#region PreemptPriorityList
/// <summary>
/// Sequence of 1 to 32 SignalControlZone entries; every encoder and decoder enforces that element
/// count.
/// </summary>
public class PreemptPriorityList : Asn1SeqOf, Asn1XerDecodeMethod
{
    /* fields */
    public SignalControlZone[] elements;

    public String AsnTypeName {get {return "PreemptPriorityList";}}

    static PreemptPriorityList() {
        _SetKey2 (_DSRCValues._rtkey);
        _SetLicLocation (_DSRCValues._licLocation);
    }

    public PreemptPriorityList()
    {
        // The default constructor leaves elements null, so getLength, the encoders and
        // GetElementValues throw until elements is assigned; Equals, GetHashCode and Print
        // tolerate null.
        elements = null;
    }

    public PreemptPriorityList(int numRecords)
    {
        // Creates numRecords empty slots; each must be filled before encoding, since the encoders
        // call into every element.
        elements = new SignalControlZone[numRecords];
    }
    
    public PreemptPriorityList(SignalControlZone[] elements_)
    {
        // Stores the caller's array as given, so later changes to that array show up in this list.
        elements = elements_;
    }

    /**
     * Returns the length of this array
     */
    public  int getLength()
    {
        return elements.Length;
    }
    
    // equals
    public override bool Equals(Object obj)
    {
        if (this == obj)
            return true;
        if (!(obj is PreemptPriorityList))
            return false;
        SignalControlZone[] other = ((PreemptPriorityList)obj).elements;
    
        if (elements == null && other != null)
            return false;
        if (elements != null && other == null)
            return false;
        if (elements == null && other == null)
            return true;
        if (elements.Length != other.Length)
            return false;
        for (int i = 0; i < elements.Length; i++) {
            if (elements[i] == null && other[i] != null)
                return false;
            if (other[i] == null && elements[i] != null) 
                return false;
            // Entries that are both null count as equal; otherwise the element's own Equals
            // decides.
            if (!(other[i] == null && elements[i] == null)) {
                if (!((Asn1Type)elements[i]).Equals(other[i]))
                return false;
            }
        }
        return true;
    }
        
    // hashCode
	public override int GetHashCode()
	{
		// Order-sensitive hash with multiplier 31; null entries are skipped, so they leave the
		// running value unchanged.
		int result = 1;
		if (elements != null)    
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] != null)
					result = 31 * result + elements[i].GetHashCode(); 
			}
		return result;
	} // hashCode


    // getElementvalues
    public override Asn1Type[] GetElementValues()
    {
        Asn1Type[] evs = (Asn1Type[])elements;
        return evs;
    }
    
    /* coder/decoder methods */
    
    /**
     * Decodes this Asn1Type from an InputStream as per BER.
     * @param buffer  The ASN.1 encoding.
     * @param explicitTagging  true if the type is explicitly tagged.
     * @param implicitLength  The length if type is implicitly tagged;
     *                        ignored otherwise.
     * @exception Asn1Exception  The input stream could not be successfully 
     *                           parsed as this ASN.1 type.
     */
    public override void Decode(Asn1BerDecodeBuffer buffer,
       bool     explicitTagging, int         implicitLength)    {
        int      totLength;
        
        // check for explicit tagging env.
        totLength = explicitTagging ? 
          MatchTag (buffer, Asn1Tag.SEQUENCE): implicitLength;
        ArrayList ar = new ArrayList ();
        Asn1BerDecodeContext blk = new Asn1BerDecodeContext (buffer, totLength);
        SignalControlZone vTmp_;
        int vOffset_ = 0;
        int i_ = 0;
        while (!blk.Expired ()) {
            buffer.Context.EventDispatcher.StartElement("elements", i_++);
            vTmp_ = new SignalControlZone ();
            // Each element carries its own tag, so it is decoded with explicitTagging true;
            // vOffset_ stays 0 and serves only as the ignored implicit length.
            vTmp_.Decode (buffer, true, vOffset_);
            buffer.Context.EventDispatcher.EndElement("elements", i_);
            ar.Add (vTmp_);
        }
        elements = new SignalControlZone[ar.Count];
        Asn1Util.ToArray (ar, elements);
        // The count is known only after every element has been decoded, so an empty or oversized
        // list is rejected only at the end.
        if ((elements.Length < 1) || (elements.Length > 32)) {
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
        // -9999 stands for an indefinite-length encoding, which is ended by an end-of-contents
        // marker that must be consumed here.
        if(explicitTagging && totLength == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    /**
     * Encodes this Asn1Type into an OutputStream as per BER.
     * The output is built backwards into the buffer to minimize the need
     * for moving octets around.  Hence, for consistency, the encoding of
     * a sequence-of must also be built backwards, even though conventional
     * thinking would do the encoding forward.
     * @param buffer  The OutputStream to encode to.
     * @param explicitTagging  true if the type is explicitly tagged.
     * @return  The length of the encoded content octets.
     * @exception Asn1Exception  The supplied type(s) could not be successfully
     *                           be encoded as this ASN.1 type.
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int        len = 0;   // length of encoded component(s)
        
        // Checked before anything is written, so a bad count leaves the buffer unchanged.
        if ((elements.Length < 1) || (elements.Length > 32)) {
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
        // The BER buffer fills from the end, so elements are encoded last to first to come out in
        // forward order.
        for (int i_ = elements.Length-1; i_ >= 0; i_--) {
            buffer.Context.EventDispatcher.StartElement("elements["+i_+"]", -1);
            int l_= elements[i_].Encode(buffer, true); len += l_;
            buffer.Context.EventDispatcher.EndElement("elements["+i_+"]", -1);
        }

        if (explicitTagging) {
            // The length must be known before the tag is written, and tag and length are written
            // after the contents because the buffer grows backwards.
            len += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, len);
        }
        
        return len;
    }
    
    /**
     * Decodes this object from a JSON characer stream.
     *
     * @param buffer The input buffer.
     * @exception Asn1Exception If an unexpected character or an unrecognized
     *                          name is encountered.
     **/ 
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
        System.Collections.Generic.List <SignalControlZone>vTmp_;
        vTmp_ = new System.Collections.Generic.List <SignalControlZone>();
        buffer.ReadCharacter('[');
        // An empty array `[]` skips the loop and is then rejected by the size check below.
        if (buffer.NextCharacterIsNot(']') == true) {
            while (true) {
            	SignalControlZone item_ = new SignalControlZone();
                item_.Decode(buffer);
                vTmp_.Add(item_);
                if (!buffer.NextCharacterIs(','))
                    break;
                buffer.ReadCharacter(',');
            }
        }
        buffer.ReadCharacter(']');
        elements = new SignalControlZone[vTmp_.Count];
	    vTmp_.CopyTo(elements);
        if ((elements.Length < 1) || (elements.Length > 32)) {
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
    }

    
    /**
     * Encodes this object to a JSON character stream.
     *
     * @param outstream The output stream.
     * @exception Asn1Exception If an I/O error occurs.
     **/ 
    public override void Encode(Asn1JsonOutputStream outstream)
    {
        if ((elements.Length < 1) || (elements.Length > 32)) {
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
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

    public override void Decode(Asn1PerDecodeBuffer buffer) {
        buffer.SetSizeConstraint (1, 32);
        // Under the 1..32 size constraint PER writes the count as a 5-bit offset from 1, so an
        // out-of-range count is refused by the runtime rather than by a check here.
        int vLength_ = (int) buffer.DecodeLength ();
        elements = new SignalControlZone[vLength_];
        for (int i_ = 0; i_ < elements.Length; i_++) {
            buffer.Context.EventDispatcher.StartElement ("elements", i_);
            elements[i_] = new SignalControlZone ();
            elements[i_].Decode (buffer); 
            buffer.Context.EventDispatcher.EndElement ("elements", i_);
        }
    }

    /**
     * Encodes this Asn1Type into a stream as per Packed Encoding Rules (PER).
     * @param buffer  The output stream.
     * @exception Asn1Exception  The supplied type(s) could not be successfully
     *                           be encoded as this ASN.1 type.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        buffer.SetSizeConstraint (1, 32);
        // Encodes the count under the same constraint; the runtime rejects counts outside 1..32.
        buffer.EncodeLength (elements.Length);
        for (int ee = 0; ee < elements.Length; ee++) {
            buffer.Context.EventDispatcher.StartElement ("element", ee);
            elements[ee].Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("element", ee);
        }
    }

  /* XER-related methods */

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ())
            throw new Asn1Exception ("start tag expected");
        Decode(reader, false);
    }
    
    public void Decode(XmlReader reader, bool asGroup)
    {
      // A self-closing element yields zero items, which the size check at the end then rejects.
      if ((! asGroup) && (reader.IsEmptyElement)) {
          elements = new SignalControlZone[0];
          reader.Read ();
      } else {
        // As a group the items sit directly in the parent element, so there is no wrapper start
        // tag to skip and no end tag to consume.
        if (! asGroup) {
            reader.Read ();
            reader.MoveToContent ();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                throw new XmlException ("tag expected");
        }
        System.Collections.Generic.List <SignalControlZone>vTmp_;
        vTmp_ = new System.Collections.Generic.List <SignalControlZone>();
        while (reader.NodeType == XmlNodeType.Element) {
            String item__ = reader.LocalName;
            // Only SignalControlZone children are accepted; in group mode any other element ends
            // the list and is left for the caller.
            if (item__.Equals("SignalControlZone")) {
                SignalControlZone item_ = new SignalControlZone();
                item_.Decode(reader, false);
                reader.MoveToContent ();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    throw new XmlException ("tag expected");
                    vTmp_.Add(item_);
                    } else if (asGroup)
                        break;
                   else
                        throw new Asn1XmlUnexpElemExc (item__);
        }
        elements = new SignalControlZone[vTmp_.Count];
	    vTmp_.CopyTo(elements);
        if (! asGroup) {
            // Anything still at an element here is an unexpected child.
            if (reader.NodeType == XmlNodeType.Element) {
                throw new Asn1XmlUnexpElemExc (reader.LocalName);
            }
            reader.Read ();
        }
      }
        // Runs on every path, including the empty-element path.
        if ((elements.Length < 1) || (elements.Length > 32)) {
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
    }

    // Encode
    public override void Encode(Asn1XerEncoder buffer, string elemName) 
    {
        // A null element name falls back to the type name.
        if (elemName == null)
            elemName = "PreemptPriorityList";
        buffer.EncodeStartElement (elemName);
        ((Asn1XmlXerEncoder)buffer).IncrLevel ();
            
        // The check runs after the start element has been emitted, so a failure leaves a partly
        // written element in the encoder.
        if ((elements.Length < 1) || (elements.Length > 32)) {
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
        for (int i_ = 0; i_ < elements.Length; i_++) {
            ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + i_ + "]", -1);
            elements[i_].Encode (buffer, "SignalControlZone");
            ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + i_ + "]", -1);
        }
        ((Asn1XmlXerEncoder)buffer).DecrLevel ();
        buffer.EncodeEndElement (elemName);
    } // Encode
    
  public override void Print (TextWriter _out, string _varName, int _level)
    {
        // Print values of this class's fields to the TextWriter
        if (elements != null) {
            for (int i_ = 0; i_ < elements.Length; i_++) {
                String vVarName_ = _varName+" [" + i_ + "]";
                elements[i_].Print(_out, vVarName_, _level);
            }
        }
    } // Print
}// PreemptPriorityList
#endregion PreemptPriorityList
} // namespace braroro.elvovia.its.etsi.ts
