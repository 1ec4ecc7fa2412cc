/*
 * Models a record with two required fields, a GNSSstatus and an AntennaOffsetSet, and converts it
 * to and from JSON, PER and XML. Each decoder first calls Init to null both fields and then fills
 * them. JSON accepts the keys in any order but rejects duplicates and unknown keys, while PER and
 * XML require status before offsetSet. A field still null after JSON decoding, or absent from XML,
 * raises Asn1MissingRequiredException, and the JSON and PER encoders raise the same exception for
 * a null field. GetElementCount, GetElementValue and GetElementName expose the fields as indexes 0
 * and 1 for generic runtime code.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Numerics;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class RTCMheader : Asn1Seq, Asn1XerDecodeMethod
{

    public string AsnTypeName
     {
        get { return "RTCMheader";}     
    }


    /// <summary>
    /// Both fields are required; they are null only after Init or the parameterless constructor,
    /// until a decoder or caller assigns them.
    /// </summary>
    public GNSSstatus                    status;
    public AntennaOffsetSet              offsetSet;

    static RTCMheader()
    {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public RTCMheader ()
    {
        Init();
    }


        /// <summary>
        /// Stores the references as given; a null is not rejected here but causes a
        /// missing-required exception on JSON or PER encoding.
        /// </summary>
        public RTCMheader (GNSSstatus status_, AntennaOffsetSet offsetSet_)
        {
            status = status_;
            offsetSet = offsetSet_;
        }
        

    public void Init ()
    {

        status = null;
        offsetSet = null;
    }


    /// <summary>
    /// Matches indexes 0 and 1 in GetElementValue and GetElementName; any other index returns null
    /// from both.
    /// </summary>
    public override int GetElementCount ()
    {
        return 2;
    }

    public override Object GetElementValue (int index)
    {
        switch (index) {
        case 0:
            return status;
        case 1:
            return offsetSet;
        default:
            return null;
        }
    }

    public override String GetElementName (int index)
    {
        switch (index) {
        case 0:
            return "status";
        case 1:
            return "offsetSet";
        default:
            return null;
        }
    }

    public override void Decode (Asn1JsonDecodeBuffer buffer)
	
    {
        Init ();
        // setFlags[0] tracks status and setFlags[1] offsetSet, so a key seen twice throws
        // Asn1SetDuplicateException instead of overwriting the first value.
        bool[] setFlags = new bool[2];
        buffer.ReadCharacter ('{');
        
		// An empty object "{}" skips the loop, and the required checks below then reject it.
		if (buffer.NextCharacterIsNot ('}')) {
			for (;;) {
				String name = buffer.ReadString ();
				buffer.ReadCharacter (':');
				if (name.Equals ("status")) {
					if (setFlags[0]) {
						throw new Asn1SetDuplicateException ("status");
					}
					setFlags[0] = true;
					status = new GNSSstatus();
					status.Decode (buffer);
				} else if (name.Equals ("offsetSet")) {
					if (setFlags[1]) {
						throw new Asn1SetDuplicateException ("offsetSet");
					}
					setFlags[1] = true;
					offsetSet = new AntennaOffsetSet();
					offsetSet.Decode (buffer);
				} else {
					throw new Asn1Exception ("unexpected elem: " + name);
				}
				if (!buffer.NextCharacterIs (',')) {
					break;
				}
				buffer.ReadCharacter (',');
			}
		
		}
		buffer.ReadCharacter ('}');
		// The required checks run only after the closing brace. An object holding only offsetSet
		// is fully read and then fails on status.
		if (status == null) {
			throw new Asn1MissingRequiredException ("status");
		}
		if (offsetSet == null) {
			throw new Asn1MissingRequiredException ("offsetSet");
		}

    }
    
	
    public override void Encode (Asn1JsonOutputStream outstream)
	
    {
		outstream.Write ('{');
		outstream.IncrLevel ();
		outstream.Indent ();
		if (status == null) {
			throw new Asn1MissingRequiredException ("status");
		}
			outstream.Write ('"');
			outstream.Write ("status"); 
			outstream.Write ("\":");
			status.Encode (outstream);
		if (offsetSet == null) {
			throw new Asn1MissingRequiredException ("offsetSet");
		}
			// The separating comma is written unconditionally because both fields are guaranteed
			// present once the null checks pass.
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('"');
			outstream.Write ("offsetSet"); 
			outstream.Write ("\":");
			offsetSet.Encode (outstream);
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write ('}');

    }

    public override void Decode (Asn1PerDecodeBuffer buffer)
	
    {
        // No field names or presence markers are read: status and offsetSet are decoded back to
        // back, so this order must match the PER Encode.
        Init ();

		buffer.Context.EventDispatcher.StartElement ("status", -1);
		status = new GNSSstatus();
		status.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("status", -1);

		buffer.Context.EventDispatcher.StartElement ("offsetSet", -1);
		offsetSet = new AntennaOffsetSet();
		offsetSet.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("offsetSet", -1);

    }


    public override void Encode (Asn1PerEncodeBuffer buffer)
	
    {

		// Writes the fields in the same fixed order the PER Decode reads them, status first.
		if (status != null) {
			buffer.Context.EventDispatcher.StartElement ("status", -1);
			status.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("status", -1);
		} else {
			throw new Asn1MissingRequiredException("status");
		}
		if (offsetSet != null) {
			buffer.Context.EventDispatcher.StartElement ("offsetSet", -1);
			offsetSet.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("offsetSet", -1);
		} else {
			throw new Asn1MissingRequiredException("offsetSet");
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
		Init ();
		// An empty element cannot hold the required status, so the else branch rejects it.
		if (asGroup || !reader.IsEmptyElement) {
			String elemName = null;
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException ("tag expected");
				}
			}
			// Children must follow schema order, status first and then offsetSet; a different name
			// in either position throws Asn1XmlUnexpElemExc.
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("status")) {
					status = new GNSSstatus();
					status.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException ("tag expected");
					}
				} else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			} else {
				// Reaching the end tag before any child element means status is missing.
				throw new Asn1MissingRequiredException ("status");
			}

			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("offsetSet")) {
					offsetSet = new AntennaOffsetSet();
					offsetSet.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException ("tag expected");
					}
				} else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			} else {
				throw new Asn1MissingRequiredException ("offsetSet");
			}
			// A third child element is rejected; otherwise Read consumes the wrapper's end tag.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read ();
			}
			return;
		} else {
			throw new Asn1MissingRequiredException ("status");
		}

    }

    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
		if (elemName == null) {
			elemName = "RTCMheader";
		}

		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel ();
		// Each field is written under its field name, in the same order the XML Decode expects.
		buffer.Context.EventDispatcher.StartElement("status", -1);
		status.Encode(buffer, "status");
		buffer.Context.EventDispatcher.EndElement("status", -1);
		buffer.Context.EventDispatcher.StartElement("offsetSet", -1);
		offsetSet.Encode(buffer, "offsetSet");
		buffer.Context.EventDispatcher.EndElement("offsetSet", -1);
		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);

    }


    /// <summary>
    /// The braces print at _level and the fields at _level + 1; a null field is skipped instead of
    /// printed.
    /// </summary>
    public override void Print(TextWriter _out, string _varName, int _level)
    {
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");
		if (status != null)
		{
		status.Print(_out, "status", _level + 1);
		}
		if (offsetSet != null)
		{
		offsetSet.Print(_out, "offsetSet", _level + 1);
		}
		Indent(_out, _level);
		_out.WriteLine("}");
    }
}
}
