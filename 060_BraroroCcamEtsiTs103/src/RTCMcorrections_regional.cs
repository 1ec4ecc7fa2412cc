/*
 * Holds a list of RegionalExtension values and converts it to and from JSON, PER and XML, and each
 * path requires between one and four elements. The JSON and XML decoders collect items in a List
 * and copy them into a fresh array. The PER decoder reads the count first and sizes the array from
 * it. Every encoder checks the same 1 to 4 bound and then hands each item to RegionalExtension's
 * own Encode for that format. DecodeDocument is the XML entry point: it moves the reader onto the
 * root start tag and then calls Decode(reader, false).
 */
using System;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
using System.Numerics;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class RTCMcorrections_regional : Asn1SeqOf, Asn1XerDecodeMethod
{

    public string AsnTypeName
     {
        get { return "SEQUENCE OF";}     
    }


    /// <summary>
    /// Null after the parameterless constructor; getLength and every Encode dereference it, so it
    /// must be assigned before they run.
    /// </summary>
    public RegionalExtension[] elements;

    static RTCMcorrections_regional()
    {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public RTCMcorrections_regional ()
    {
        elements = null;
    }


        /// <summary>
        /// Creates numRecords empty (null) slots, and each one must be filled before encoding
        /// because Encode calls every element directly.
        /// </summary>
        public RTCMcorrections_regional (int numRecords)
        {
            elements = new RegionalExtension[numRecords];
        }


    public RTCMcorrections_regional(RegionalExtension[] elements_)
            {
                elements = elements_;
            }

        
        public int getLength()
        {
            return elements.Length;
        }


    public override Asn1Type[] GetElementValues ()
    {
        // Array covariance returns the same RegionalExtension[] typed as Asn1Type[], so callers
        // get the live array and not a copy.
        Asn1Type[] vals = elements;
        return vals;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			List<RegionalExtension> vlist = new List<RegionalExtension>();
			buffer.ReadCharacter ('[');
			// Checking for ']' first lets "[]" parse as zero items, which the bound check after
			// the closing bracket then rejects.
			if (buffer.NextCharacterIsNot (']')) {
				for (;;) {
					RegionalExtension item = new RegionalExtension ();
					item.Decode(buffer);
					vlist.Add(item);
					// A comma means another item follows; anything else ends the list and must be
					// the ']' read below.
					if (!buffer.NextCharacterIs (',')) {
						break;
					}
					buffer.ReadCharacter (',');
				}
			}
			buffer.ReadCharacter (']');
			elements = new RegionalExtension[vlist.Count];
			vlist.CopyTo(elements);
			// The bound is checked only after the whole list is parsed, so a five-item list is
			// fully consumed before Asn1ConsVioException is thrown.
			if (elements.Length < 1 || elements.Length > 4) {
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			}
    }
    public override void Encode (Asn1JsonOutputStream outstream)
		{
			if (elements.Length < 1 || elements.Length > 4) {
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			}
			outstream.Write ('[');
			outstream.IncrLevel ();
			outstream.Indent ();
			for (int i = 0; i < elements.Length; i++) {
				if (i > 0) {
					outstream.Write (',');
					outstream.Indent ();
				}
				elements[i].Encode(outstream);
			}
			outstream.DecrLevel ();
			outstream.Indent ();
			outstream.Write (']');
    }

    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
		// Set before DecodeLength so the count is read against the 1 to 4 range that Encode also
		// uses.
		buffer.SetSizeConstraint (1, 4);
		int val0 = (int)buffer.DecodeLength ();
		elements = new RegionalExtension[val0];
		for (int i = 0; i < elements.Length; i++) {
			// Each item is bracketed by start and end events carrying its index, so listeners can
			// tell which element is being decoded.
			buffer.Context.EventDispatcher.StartElement ("elements", i);
			elements [i] = new RegionalExtension ();
			elements [i].Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("elements", i);
		}

    }

    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
		// This range must match the one the decoder sets, or the length written here would not be
		// read back as the same count.
		buffer.SetSizeConstraint (1, 4);
		buffer.EncodeLength (elements.Length);
		for (int i = 0; i < elements.Length; i++)
		{
			buffer.Context.EventDispatcher.StartElement ("element", i);
			elements [i].Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("element", i);
		}
    }

    public void DecodeDocument (XmlReader reader)
    {
		reader.Read ();
		if (!reader.IsStartElement ()) {
			throw new Asn1Exception ("start tag expected");
		}
		Decode (reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup)
    {
		// An empty wrapper element such as <x/> skips the loop. elements then becomes an empty
		// array, and the length check below rejects it.
		if (asGroup || !reader.IsEmptyElement) {
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException ("tag expected");
				}
			}
			List<RegionalExtension> vlist = new List<RegionalExtension>();
			// Gathers consecutive RegionalExtension children. In group mode a differently named
			// element ends the list; otherwise it throws.
			while (reader.NodeType == XmlNodeType.Element) {
				String elemName = reader.LocalName;
				if (elemName.Equals ("RegionalExtension")) {
					RegionalExtension item = new RegionalExtension();
					item.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException ("tag expected");
					}
					vlist.Add (item);
				} else if (asGroup) {
					break;
				} else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			elements = new RegionalExtension[vlist.Count];
			vlist.CopyTo (elements);
			// Outside group mode the reader must now sit on the wrapper's end tag, and Read
			// consumes it.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read ();
			}
		} else {
			elements = new RegionalExtension[0];
			reader.Read ();
		}
		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		}
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
		if (elemName == null) {
			// A null name falls back to the fixed tag "SEQUENCE_OF" for the wrapper element.
			elemName = "SEQUENCE_OF";
		}

		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel ();
		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		}
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
			elements[i].Encode(buffer, "RegionalExtension");
			buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
		}
		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);

    }


    /// <summary>
    /// Writes nothing when the array is null; each item prints at the same level under an indexed
    /// name, e.g. _varName "regional" gives "regional [0]", "regional [1]".
    /// </summary>
    public override void Print(System.IO.TextWriter _out, String _varName, int _level)
    {
		if (elements != null)
		{
			for (int i = 0; i < elements.Length; i++)
			{
			String varName = _varName + " [" + i + "]";
			elements[i].Print(_out, varName, _level);
			}
		}
    }
}
}
