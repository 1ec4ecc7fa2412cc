/*
 * Holds a list of AbsolutePosition values and converts it to and from BER, PER, JSON and XML, and
 * prints it. Each codec walks the public elements array and hands every item to the
 * AbsolutePosition method for the same format. Decoders replace elements with a newly built array.
 * In PER, an extension bit comes before the count: a constrained length is used for 1 to 8 items
 * and an unconstrained one otherwise. The encoders and getLength need elements to be set, while
 * Equals, GetHashCode and Print accept a null array.
 */
namespace braroro.elvovia.its.etsi.ts {

using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.Collections;
using System.Collections.Generic;


/**
 * This class is associated with the ASN.1 type "<I>PolygonalLine_absolutePositions</I>"
 * defined in file "<B>polygonalLine.asn</B>".
 * - C# SEQUENCE OF TYPE.
 */
public  
      class PolygonalLine_absolutePositions : Asn1SeqOf, Asn1XerDecodeMethod{
  
	
	/// <summary>
	/// Null until a constructor or decoder sets it; every encoder reads its Length, so it must be
	/// non-null before encoding.
	/// </summary>
	public AbsolutePosition[] elements;
	public string AsnTypeName {
      get{
	     return "SEQUENCE OF";
      }
    }
	
	
	/// <summary>
	/// Runs once before the type is first used and hands the _rtkey and _licLocation values of
	/// _IVIValues to Asn1Type; no instance data is touched.
	/// </summary>
	static PolygonalLine_absolutePositions()
	{
		Asn1Type._SetKey2 (_IVIValues._rtkey);
		Asn1Type._SetLicLocation (_IVIValues._licLocation);
	}
	
	/**
     * Default class constructor. Initializes its own data.
	 */
	public PolygonalLine_absolutePositions()
	{
        elements=null;
	}

	/**
     * Initialization constructor that sets only the element count.
     * Data must be assigned subsequently.
	 */
	public PolygonalLine_absolutePositions (int numRecords)
	{
        elements=new AbsolutePosition[numRecords];
	}

    /**
	 * Initialization constructor that sets all members of this
	 * class.
	 */
	public PolygonalLine_absolutePositions(AbsolutePosition[] elements_)
	{
		// Keeps the caller's array itself rather than a copy, so later changes to it show through
		// this object.
		elements = elements_;
	}

	/**
	 * Length of this array
	 * @return 
	 */
	public  int getLength()
	{
		return elements.Length;
	}
	
	
	/// <summary>
	/// Two instances match when both arrays are null, or when the lengths agree and each pair of
	/// entries is either both null or equal by AbsolutePosition.Equals.
	/// </summary>
	public override bool Equals(Object obj) {
	    if (this == obj) return true;
	    if (!(obj is PolygonalLine_absolutePositions)) return false;
	    PolygonalLine_absolutePositions other = (PolygonalLine_absolutePositions) obj;
		AbsolutePosition[] elements1 = other.elements;
		if (elements == null && elements1 != null) return false;
		if (elements != null && elements1 == null) return false;
		if (elements == null && elements1 == null) return true;
		if (elements.Length != elements1.Length) return false;
	    for (int i=0; i < elements.Length ;i++) {
		    if (elements[i]== null && elements1[i] != null) return false;
		    if (elements1[i]== null && elements[i] != null) return false;
		    if (elements1[i]!= null || elements[i] != null)
		    if (!elements[i].Equals(elements1[i])) return false;
	    }
	    return true;
	  }
	  
	public override int GetHashCode() {
    // Folds each non-null entry in as 31*hash + entry hash. For entry hashes 5 and 7 this gives
    // 31+5=36, then 31*36+7=1123; a null array gives 1.
    int __result = 1;
		if (elements != null) {
	  		for (int i=0; i < elements.Length; i++) {
				if (elements[i] != null) __result = 31*__result + elements[i].GetHashCode();
		  	}
	    }
      return __result;
 	 }
	 
	/**
	 * CER encode SEQUENCE OF - implement virtual method
	 */	 
	public override Asn1Type[] GetElementValues() {
	   Asn1Type[]  compVals = elements;
	   return compVals;
	}
	
	public override void Decode(Asn1BerDecodeBuffer  buffer,
		bool explicitTagging, int implicitLength)
	{
		// With explicit tagging, the SEQUENCE tag is matched here and its length is used;
		// otherwise the caller has read the header already and passes the length in.
		int explicitLength = (explicitTagging) ?
			Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		ArrayList elemList = new ArrayList(); 	
		Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer, explicitLength);
		AbsolutePosition lelem;
		int lenDummy = 0;
		int i = 0;
		// Items are decoded until the context finds the content length used up. Each item reads
		// its own tag and length, which is why 0 is passed as its implicit length.
		while (!lcontext.Expired())
		{
		    buffer.Context.EventDispatcher.StartElement("elements", i++);
			lelem = new AbsolutePosition();
			lelem.Decode(buffer, true, lenDummy);
			buffer.Context.EventDispatcher.EndElement("elements", i);
			elemList.Add(lelem);
		}

		elements = new AbsolutePosition[elemList.Count];
	    Asn1Util.ToArray(elemList, elements);

		// If the -9999 marker came back as the length, an end-of-contents tag closes the content
		// and is consumed here.
		if (explicitTagging && (explicitLength == -9999))
		{
			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}
	}  // end decode method

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int totalLength = 0;
		int engthLen;
		// Items are written last to first and the SEQUENCE header after them. totalLength sums the
		// item bytes so the header can carry that length, and the return value includes the
		// header.
		for (int i = elements.Length - 1; i >= 0; i--)
		{
		    buffer.Context.EventDispatcher.StartElement(("elements[" + (i)) + "]", -1);
			engthLen = elements[i].Encode(buffer, true);
			totalLength += engthLen;
    		buffer.Context.EventDispatcher.EndElement(("elements[" + (i)) + "]", -1);
		}

		if (explicitTagging)
		{
			totalLength +=
				buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
		}
		return totalLength;
	}
	
	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
	  List<AbsolutePosition> listelements = new List<AbsolutePosition>();
	  // '[]' gives an empty array; '[a,b]' decodes a, sees the comma, decodes b, then stops
	  // because no comma follows.
	  buffer.ReadCharacter('[');
	  if (buffer.NextCharacterIsNot(']')) {
	  for (;;) {
	   AbsolutePosition Value = new AbsolutePosition();
	   Value.Decode(buffer);
	   listelements.Add(Value);
	  if (!buffer.NextCharacterIs(',')) break;
	  buffer.ReadCharacter(',');
	  }
	  }
	  buffer.ReadCharacter(']');
	  elements = new AbsolutePosition[listelements.Count];
      listelements.CopyTo(elements);
	}
	
	public override void Encode(Asn1JsonOutputStream outstream)
	{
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
	
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		int length;

		// A clear extension bit means a count constrained to 1..8; a set bit means an
		// unconstrained count, as Encode writes it.
		if (buffer.DecodeBit("extbit") == false)
		{
			buffer.SetSizeConstraint(1, 8);
			length = (int) buffer.DecodeLength();
		}
		else {
			length = (int) buffer.DecodeUnconsLength();
		}
       elements = new AbsolutePosition[length];
		for (int i = 0; i < elements.Length; i++)
		{
			buffer.Context.EventDispatcher.StartElement("elements", i);
			elements[i] = new AbsolutePosition();
			elements[i].Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		bool extbit = false;
		// With 3 items, bit 0 and a constrained length are sent; with 0 or 9 items, bit 1 and an
		// unconstrained length.
		if ((elements.Length >= 1) && (elements.Length <= 8)) {
			extbit = false;
		}
		else {
			extbit = true;
		}
		buffer.EncodeBit(extbit, "extbit");
		if (extbit) {
		    buffer.EncodeUnconsLength (elements.Length);
		}
		else {
			buffer.SetSizeConstraint(1, 8);
			buffer.EncodeLength (elements.Length);
		}
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}

	/**
	 * Decode XML document to its ASN.1 value.
	 */
	public void DecodeDocument (XmlReader reader) {
		
		reader.Read();
		
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		
		
		this.Decode(reader, false);
		
	}

  	public void Decode (XmlReader reader, bool asGroup) {
  	
  	// An empty wrapper such as <x/> yields a zero-length array.
  	if (!asGroup && reader.IsEmptyElement)
		{
			elements = new AbsolutePosition[0];
			reader.Read();
			return;
		}

		// Outside group mode, the reader steps past the wrapper start tag to its first child or
		// its end tag.
		if (!asGroup) {
		
			reader.Read();
		    reader.MoveToContent();		

			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");	
			
		}
		
        List< AbsolutePosition> listelements = new List< AbsolutePosition>();

		// Collects consecutive AbsolutePosition children. Any other name ends the loop in group
		// mode but is an error inside a wrapper.
		while (reader.NodeType == XmlNodeType.Element)
		{
			string elemName = reader.LocalName;
			if (elemName.Equals("AbsolutePosition"))
			{
				AbsolutePosition elem = new AbsolutePosition();
				elem.Decode (reader, false);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
				  reader.NodeType != XmlNodeType.EndElement)
            	    throw new XmlException("tag expected");	
				listelements.Add(elem);
			}
			else if (asGroup) break;
			else
				throw new Asn1XmlUnexpElemExc(elemName);
		}

        elements = new AbsolutePosition[listelements.Count];
        listelements.CopyTo(elements);

		// A wrapper must end right after its items; Read consumes its end tag.
		if (!asGroup) {
		
		  if (reader.NodeType == XmlNodeType.Element) {
			throw new Asn1XmlUnexpElemExc(reader.LocalName);
		  }

          reader.Read();
		
		}
	
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
		// Items are written under the name AbsolutePosition, the only child name Decode accepts,
		// so the output reads back.
		if (elemName == null) elemName = "SEQUENCE_OF";
		buffer.EncodeStartElement(elemName);
	    buffer.IncrLevel();
		for (int i = 0; i < elements.Length; i++) {
	      buffer.Context.EventDispatcher.StartElement("elements[" + (i) + "]", -1);
			elements[i].Encode(buffer, "AbsolutePosition");
	      buffer.Context.EventDispatcher.EndElement("elements[" + (i) + "]", -1);
		}
        buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/**
	 * Print this object's contents in ASN.1 syntax.
	 * @param out The print stream to write to.
	 * @param varName The variable name of the ASN.1 value.
	 * @param level The indentation level to use prior to any output to
	 *  the stream.
	 */
	 public override void Print(System.IO.TextWriter _out, String _varName, int _level)
	{
        // Each item prints under the given name plus its index, so 'pts' gives 'pts [0]', 'pts
        // [1]' and so on, all at the same level.
        if (elements != null) {
		  for (int idx1 = 0; idx1 < elements.Length; idx1++) {
			  string varName1 = _varName + " [" + idx1 + "]";
			  elements[idx1].Print(_out, varName1, _level);
		  }
		}
	}  // end print method
	
}      // end of PolygonalLine_absolutePositions SEQUENCE OF CLASS UNIVERSAL TAG                                          
}      // end of namespace                                       
