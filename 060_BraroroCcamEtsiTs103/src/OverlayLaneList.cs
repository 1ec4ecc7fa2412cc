/*
 * Holds LaneID values in a public array and codes the list in JSON, PER and XER, enforcing a
 * length of 1 to 5. Each decoder builds a fresh array that replaces the old one. JSON and XER
 * collect items into a List first because the count is not known in advance, while PER reads the
 * count up front. Each item is coded by LaneID itself, so this class only handles the framing:
 * brackets and commas, the length prefix, or the outer element with LaneID children. The default
 * constructor leaves elements null, so it must be set before any encode, getLength or
 * GetElementValues call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{

/**
 * 
 * 
 * <pre>
 * OverlayLaneList ::= SEQUENCE (SIZE(1..5)) OF LaneID
 * 
 * </pre>
 */
public class OverlayLaneList : Asn1SeqOf, Asn1XerDecodeMethod
{

	public string AsnTypeName
	{
		get{return "OverlayLaneList";}
	}

	static OverlayLaneList()
	{
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation (_DSRCValues._licLocation);
	}



	public LaneID[] elements;
	
	
	public OverlayLaneList() : base()
	{
		elements = null;
	}
			
	/// <summary>
	/// Allocates numRecords empty slots; each must be given a LaneID before encoding, because
	/// Encode calls every element directly.
	/// </summary>
	public OverlayLaneList(int numRecords) : base()
	{
        elements = new LaneID[numRecords];

	}
    
	public OverlayLaneList(LaneID[] elements_) : base()
	{
        elements = elements_;
    }

	public int getLength()
	{
		return elements.Length;
	}
	
	public override Asn1Type[] GetElementValues()
	{
		// Array covariance lets the LaneID array be returned as-is; this is the same array, not a
		// copy.
		Asn1Type [] arr = elements;
		return arr;
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		List<LaneID> lArr = new List<LaneID>();
		buffer.ReadCharacter('[');
		// "[]" skips the loop and leaves zero items, which the size check below rejects.
		if (buffer.NextCharacterIsNot(']'))
			for(;;) {
				LaneID elem = new LaneID();
				elem.Decode(buffer);
				lArr.Add(elem);
				if (!buffer.NextCharacterIs(','))
					break;
				buffer.ReadCharacter(',');
		}
		buffer.ReadCharacter(']');
		elements = new LaneID[lArr.Count];
		lArr.CopyTo(elements);
		if (elements.Length < 1 || elements.Length > 5)
			throw new Asn1ConsVioException("elements.Length", elements.Length);
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (elements.Length < 1 || elements.Length > 5)
			throw new Asn1ConsVioException("elements.Length", elements.Length);
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();
		int numInArr = elements.Length;
		for (int i = 0; i < numInArr; i++)
		{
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
		// The range 1..5 is set before the length is read; Encode sets the same range so both
		// sides code the count the same way.
		buffer.SetSizeConstraint(1, 5);
		int len = (int) buffer.DecodeLength();
		elements = new LaneID[len];
		
		for (int i = 0; i < elements.Length; i++)
		{
			buffer.Context.EventDispatcher.StartElement("elements", i);
			elements[i] = new LaneID();
			elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		buffer.SetSizeConstraint(1, 5);
		buffer.EncodeLength(elements.Length);
        
		for (int i = 0; i < elements.Length; i++)
		{
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}
	
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			 throw new Asn1Exception("start tag expected");	
		Decode(reader, false);
	}
	
	public void Decode(XmlReader reader, bool asGroup)
	{
		// In group mode the reader already sits on the first item. A non-empty outer element is
		// stepped into, and an empty one yields zero items.
		if (asGroup || !reader.IsEmptyElement)
		{
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
			}
			List<LaneID> tempList = new List<LaneID>();
			// Reads consecutive LaneID children. LaneID.Decode consumes each child, and
			// MoveToContent skips whitespace to reach the next tag.
			while (reader.NodeType == XmlNodeType.Element) {
				string s = reader.LocalName;
				if (s.Equals("LaneID"))
				{
					LaneID o = new LaneID();
	  				o.Decode(reader,false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && 
							reader.NodeType != XmlNodeType.EndElement)
								throw new XmlException("tag expected");
					tempList.Add(o);
					continue;
				}
				// In group mode an unfamiliar element ends the list and is left for the caller;
				// otherwise it is an error.
				if (asGroup) break;
				throw new Asn1XmlUnexpElemExc(s);
			}
			elements = new LaneID[tempList.Count];
			tempList.CopyTo(elements);
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) 
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}
		else
		{
			// An empty <OverlayLaneList/> gives zero items, which the size check below rejects.
			elements = new LaneID[0];
			reader.Read(); // handle "empty" element and go on to next
		}
        // Do checks for any constraints
		//
		if (elements.Length < 1 || elements.Length > 5)
			throw new Asn1ConsVioException("elements.Length", elements.Length);
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (elemName == null) elemName = "OverlayLaneList";
        buffer.EncodeStartElement (elemName);
        buffer.IncrLevel();
		if (elements.Length < 1 || elements.Length > 5)
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		for (int i = 0; i < elements.Length; i++)
		{
			String s = "elements[" + i + "]";
			buffer.Context.EventDispatcher.StartElement(s, -1);
			// Each item is written as a LaneID element, the name the XER decoder looks for.
			elements[i].Encode(buffer, "LaneID");
			buffer.Context.EventDispatcher.EndElement(s, -1);
		}
		buffer.DecrLevel();
        buffer.EncodeEndElement (elemName);
	}
	
	/// <summary>
	/// Prints one line per item, labelled e.g. "lanes [0]", "lanes [1]"; a null array prints
	/// nothing.
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level)
	{
		if (elements != null)
		{	
			for (int i = 0; i < elements.Length; i++)
			{
				string el = _varName + " [" + i + "]";
				elements[i].Print(_out, el, _level);
			}
		}
	}
}
}
