/*
 * Holds one to five RTCMmessage octet strings and converts the list to and from JSON, PER and XML.
 * Each format reads or writes the list framing itself and delegates every item to RTCMmessage,
 * which enforces its own 1 to 1023 byte limit. The JSON and XML decoders gather items into a List
 * before copying them to a new array, while PER reads the count and sizes the array first.
 * DecodeDocument positions an XmlReader on the root start tag and then calls Decode(reader,
 * false).
 */
using System;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
using System.Numerics;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class RTCMmessageList : Asn1SeqOf, Asn1XerDecodeMethod
{

    public string AsnTypeName
     {
        get { return "RTCMmessageList";}     
    }


    /// <summary>
    /// Null after the parameterless constructor; getLength and the encoders dereference it, so it
    /// must be assigned first.
    /// </summary>
    public RTCMmessage[] elements;

    static RTCMmessageList()
    {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public RTCMmessageList ()
    {
        elements = null;
    }


        /// <summary>
        /// The array starts with numRecords null slots, and every slot must hold an RTCMmessage
        /// before any Encode runs.
        /// </summary>
        public RTCMmessageList (int numRecords)
        {
            elements = new RTCMmessage[numRecords];
        }


    public RTCMmessageList(RTCMmessage[] elements_)
            {
                elements = elements_;
            }

        
        public int getLength()
        {
            return elements.Length;
        }


    public override Asn1Type[] GetElementValues ()
    {
        // Returns the array itself through covariance, so changes by the caller affect this list.
        Asn1Type[] vals = elements;
        return vals;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			List<RTCMmessage> vlist = new List<RTCMmessage>();
			buffer.ReadCharacter ('[');
			// "[]" yields zero items and is rejected only by the count check after the closing
			// bracket.
			if (buffer.NextCharacterIsNot (']')) {
				for (;;) {
					RTCMmessage item = new RTCMmessage ();
					item.Decode(buffer);
					vlist.Add(item);
					if (!buffer.NextCharacterIs (',')) {
						break;
					}
					buffer.ReadCharacter (',');
				}
			}
			buffer.ReadCharacter (']');
			elements = new RTCMmessage[vlist.Count];
			vlist.CopyTo(elements);
			// The count is validated after parsing, so an item error inside RTCMmessage.Decode
			// surfaces before a list-size error.
			if (elements.Length < 1 || elements.Length > 5) {
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			}
    }
    public override void Encode (Asn1JsonOutputStream outstream)
		{
			if (elements.Length < 1 || elements.Length > 5) {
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

    /// <summary>
    /// The count comes from the length field, read within 1 to 5, and the array is sized from it
    /// before any item is decoded.
    /// </summary>
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
		buffer.SetSizeConstraint (1, 5);
		int val0 = (int)buffer.DecodeLength ();
		elements = new RTCMmessage[val0];
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement ("elements", i);
			elements [i] = new RTCMmessage ();
			elements [i].Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("elements", i);
		}

    }

    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
		// Must use the same 1 to 5 range as the PER Decode so the written length reads back as the
		// same count.
		buffer.SetSizeConstraint (1, 5);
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
		// An empty element skips parsing and yields an empty array, which the check below then
		// rejects.
		if (asGroup || !reader.IsEmptyElement) {
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException ("tag expected");
				}
			}
			List<RTCMmessage> vlist = new List<RTCMmessage>();
			// Only children named RTCMmessage are collected. In group mode another name stops the
			// loop, leaving the reader on that element for the caller.
			while (reader.NodeType == XmlNodeType.Element) {
				String elemName = reader.LocalName;
				if (elemName.Equals ("RTCMmessage")) {
					RTCMmessage item = new RTCMmessage();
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
			elements = new RTCMmessage[vlist.Count];
			vlist.CopyTo (elements);
			// A leftover element after the loop is unexpected; otherwise Read steps past the
			// wrapper's end tag.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read ();
			}
		} else {
			elements = new RTCMmessage[0];
			reader.Read ();
		}
		if (elements.Length < 1 || elements.Length > 5) {
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		}
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
		if (elemName == null) {
			elemName = "RTCMmessageList";
		}

		// The wrapper defaults to "RTCMmessageList", and each item is written as its own
		// RTCMmessage element inside it.
		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel ();
		if (elements.Length < 1 || elements.Length > 5) {
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		}
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
			elements[i].Encode(buffer, "RTCMmessage");
			buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
		}
		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);

    }


    /// <summary>
    /// A null array prints nothing; each message is printed at the same level as "name [i]", e.g.
    /// "msgs [2]" for the third.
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
