/*
 * Holds a sequence of Text values and converts it to and from JSON, PER and XML, with each element
 * handled by Text's own codec methods. Every decoder replaces the public elements array, which the
 * encoders and Print read back. In PER, sizes 1 to 4 are written in constrained form behind an
 * extension bit, and any other size, zero included, is written as an unconstrained length.
 */
using System;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
public class TcPart_text : Asn1SeqOf, Asn1XerDecodeMethod
{
	/// <summary>
	/// Runs once before the type is first used and passes values from _IVIValues to Asn1Type.
	/// </summary>
	static TcPart_text() 
	{
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}

	public TcPart_text()
	{
		elements = null;

	}

	/// <summary>
	/// The slots start as null, so each one must be filled before any encoder runs.
	/// </summary>
	public TcPart_text(int numRecords)
	{
		elements = new Text[numRecords];
	}

	public TcPart_text(Text[] elements_)
	{
		
		elements = elements_;
	}

	public int getLength()
	{
		return elements.Length;
	}

	public override  Asn1Type[] GetElementValues()
	{
		Asn1Type[] ret;
		ret = elements;
		return ret;
	}

	public  string AsnTypeName
    {
        get { return "SEQUENCE OF"; }
    }

	/// <summary>
	/// Reads '[' followed by zero or more comma-separated Text values and then ']'. For example,
	/// "[x,y]" yields two elements, and "[]" skips the loop and yields an empty array.
	/// </summary>
	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		List<Text> _array = new List<Text>();
		buffer.ReadCharacter('[');
		if (buffer.NextCharacterIsNot(']'))
		{
			do
			{
				Text _tmp = new Text();
				_tmp.Decode(buffer);
				_array.Add(_tmp);
				// If no comma follows, the list ends and the reader is left on the closing
				// bracket.
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			} while (true);
		}
		buffer.ReadCharacter(']');
		elements = new Text[_array.Count];
		_array.CopyTo(elements);
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		outstream.Write('[');
		outstream.IncrLevel();
		outstream.Indent();
		for (int i = 0; i < elements.Length; i++)
		{
			if (i > 0)
			{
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
		// A clear extension bit means the count lies in 1..4 and uses the constrained length form;
		// a set bit means an unconstrained length follows.
		if (!buffer.DecodeBit("extbit"))
		{
			// Set just before the length call so that the length is read against the 1..4 range.
			buffer.SetSizeConstraint(1, 4);
			length = (int)buffer.DecodeLength();
		}
		else
		{
			length = (int)buffer.DecodeUnconsLength();
		}
		elements = new Text[length];
		for (int _i = 0; _i < elements.Length; _i++)
		{
			buffer.Context.EventDispatcher.StartElement("elements", _i);
			elements[_i] = new Text();
			elements[_i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", _i);
		}
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		// For example, 3 elements give ext false and a constrained length, while 0 or 5 elements
		// give ext true and an unconstrained length, matching the decoder's branch.
		bool ext = (elements.Length < 1 || elements.Length > 4) ? true : false;
		buffer.EncodeBit(ext, "extbit");
		if (ext)
		{
			buffer.EncodeUnconsLength(elements.Length);
		}
		else
		{
			buffer.SetSizeConstraint(1, 4);
			buffer.EncodeLength(elements.Length);
		}
		for (int _i = 0; _i < elements.Length; _i++)
		{
			buffer.Context.EventDispatcher.StartElement("element", _i);
			elements[_i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", _i);
		}
	}

	public  void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/// <summary>
	/// With asGroup false, the reader sits on the wrapper start tag, and this method consumes both
	/// that tag and its end tag. With asGroup true, the Text elements are read in place and the
	/// reader is left on whatever follows them.
	/// </summary>
	public  void Decode(XmlReader reader, bool asGroup)
	{
		// An empty wrapper element is consumed and yields an empty array.
		if (!asGroup && reader.IsEmptyElement)
		{
			elements = new Text[0];
			reader.Read();
			return;
		}
		if (!asGroup)
		{
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
		}
		List<Text> _array = new List<Text>();
		while (reader.NodeType == XmlNodeType.Element)
		{
			string _elemName = reader.LocalName;
			if (_elemName.Equals("Text"))
			{
				Text new_elem = new Text();
				new_elem.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");;
				_array.Add(new_elem);
			}
			else
			{
				// Inside a wrapper a foreign element is an error, but in group mode it marks the
				// end of the sequence and is left for the caller.
				if (!asGroup)
					throw new Asn1XmlUnexpElemExc(_elemName);
				else
					break;
			}
		}
		elements = new Text[_array.Count];
		_array.CopyTo(elements);
		if (!asGroup)
		{
			// Only the wrapper's end tag may follow the last Text element; Read then consumes it.
			if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
			reader.Read();
		}
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// Each child is written as a Text element, which is the only name the XML decoder accepts.
		if (elemName == null) elemName = "SEQUENCE_OF";
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
		for (int _i = 0; _i < elements.Length; _i++)
		{
			buffer.Context.EventDispatcher.StartElement("elements[" + _i + "]", -1);
			elements[_i].Encode(buffer, "Text");
			buffer.Context.EventDispatcher.EndElement("elements[" + _i + "]", -1);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	public override void Print(TextWriter _out, string _varName, int _level)
	{
		if (elements != null)
		{
			// Each element is printed at the same level and labelled with its index, for example
			// "x [0]".
			for (int i = 0; i < elements.Length; i ++)
			{
				string _elemName = _varName + " [" + i + "]";
				elements[i].Print(_out, _elemName, _level);
			}
		}
	}

	public Text[] elements;
}
} // end namespace Braroro.Ccam.Etsi.Ts103
