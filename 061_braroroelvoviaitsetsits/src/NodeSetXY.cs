/*
 * Holds a list of NodeXY values as an ASN.1 SEQUENCE OF and converts it to and from BER, PER, JSON
 * and XML, with Print for text dumps and element-wise Equals and GetHashCode. Each decode path
 * first collects the elements from the input into the elements array and then checks that it has 2
 * to 63 entries. The BER, JSON and XML paths throw Asn1ConsVioException outside that range, and
 * the PER paths hand the same range to SetSizeConstraint. Encoding and decoding of each element is
 * delegated to NodeXY, and the BER, PER and XML paths bracket each element with
 * StartElement/EndElement calls on the buffer's event dispatcher.
 */
#pragma warning disable 162
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;
using System.Collections;
using System;
using System.Collections.Generic;

namespace braroro.elvovia.its.etsi.ts
{
    public class NodeSetXY : Asn1SeqOf, Asn1XerDecodeMethod
    {
	public new string AsnTypeName
	{
	    get
	    {
		return "NodeSetXY";
	    }
	}
	/// <summary>
	/// Runs once before the type is first used and passes the key and license location from
	/// _DSRCValues to Asn1Type.
	/// </summary>
	static NodeSetXY()
	{
	    Asn1Type._SetKey2(_DSRCValues._rtkey);
	    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/// <summary>
	/// Leaves elements null, so it must be assigned before any Encode or getLength call, since
	/// those read elements.Length.
	/// </summary>
	public NodeSetXY()
	{
	    elements = null;
	}

        /// <summary>
        /// Creates numRecords null slots; every slot must be filled before encoding, because the
        /// encoders call Encode on each entry.
        /// </summary>
        public NodeSetXY(int numRecords)
        {
            elements = new NodeXY[numRecords];
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes to that array show up in
        /// this value.
        /// </summary>
        public NodeSetXY (NodeXY[] elements_)
        {
              elements = elements_;
        }

        public int getLength()
        {
            return elements.Length;
        }


        public NodeXY[] elements;


        /// <summary>
        /// Two null arrays are equal, and a null slot matches only a null slot. Otherwise the
        /// arrays must have the same length, and slots are compared in order with Asn1Type.Equals,
        /// returning false at the first mismatch.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool retValue = true;

            if (this == obj)
            {
                return true;
            }

            if (!(obj is NodeSetXY))
            {
                return false;
            }

            NodeXY[] _other = ((NodeSetXY)obj).elements;

            if (elements == null && _other != null)
            {
                return false;
            }
            else if (elements != null && _other == null)
	    {
		return false;
	    }
	    else if (elements == null && _other == null)
	    {
		return true;
	    }
	    else if (elements.Length != _other.Length)
	    {
		return false;
	    }
	    else
	    {
		for (int i = 0; i < elements.Length; i++)
		{
		    if (elements[i] == null && _other[i] != null)
		    {
			return false;
		    }
		    else if (_other[i] == null && elements[i] != null)
		    {
			return false;
		    }
		    else if (_other[i] != null && elements[i] != null)
		    {
			if (!((Asn1Type)elements[i])
			    .Equals((Asn1Type)_other[i]))
			{
			    return false;
			}
		    }
		}//for
	    }//else
	    return retValue;
	}//Equals()


	/// <summary>
	/// Folds element hashes with a multiplier of 31 and skips null slots. For example, hashes 5 and
	/// 7 give 1 → 31*1+5=36 → 31*36+7=1123.
	/// </summary>
	public override int GetHashCode()
	{
	    int retValue = 1;
	    if (elements != null)
		{
		for (int i = 0; i < elements.Length; i++)
		{
		    if (elements[i] != null)
			retValue = 31 * retValue + (elements[i]).GetHashCode();
		}
		}
	    return retValue;
	}//hashCode()

	/// <summary>
	/// Returns the same array viewed as Asn1Type[] through array covariance, so writes through the
	/// result reach elements.
	/// </summary>
	public override Asn1Type[] GetElementValues()
	{
	    Asn1Type[] _values = elements;
	    return (Asn1Type[])_values;
	}

        /**
         * Decode
         **/
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
	    // With explicit tagging the SEQUENCE tag and length are read here; otherwise the caller's
	    // implicitLength bounds the contents.
	    int bufferEnd = explicitTagging ? 
		MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            ArrayList _array = new ArrayList();
            Asn1BerDecodeContext _seqOfContext =
                new Asn1BerDecodeContext(buffer, bufferEnd);
            NodeXY NodeXY;
            int l = 0;
            int _SEQOFindx___ = 0;
            // The context reports expiry once the bytes up to bufferEnd are consumed, so each
            // iteration decodes one NodeXY with its own tag.
            while (!_seqOfContext.Expired())
            {
                buffer.Context.EventDispatcher.StartElement("elements", _SEQOFindx___++);
                NodeXY = new NodeXY();
                NodeXY.Decode(buffer, true, l);
                buffer.Context.EventDispatcher.EndElement("elements", _SEQOFindx___);
                _array.Add(NodeXY);
            }
            elements = new NodeXY[_array.Count];
            Asn1Util.ToArray(_array, elements);
	    // The size is checked only after all elements are read, so an out-of-range count fails
	    // after the contents are consumed.
	    if (elements.Length < (int)2 || elements.Length > (int)63){
		throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
	    }
            // A bufferEnd of -9999 with explicit tagging means the contents end with an
            // end-of-contents tag, which is matched here.
            if (explicitTagging && bufferEnd == -9999)
            {
		MatchTag(buffer, Asn1Tag.EOC);
            }
        }



        /**
         * Encode
         **/
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int _bytesEncoded = 0;
	    if (elements.Length < (int)2 || elements.Length > (int)63){
		throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
	    }
            // The loop runs from last to first, and the tag and length are added after the
            // contents. The buffer is therefore filled from its end backwards, and the bytes still
            // come out in element order.
            for (int _SEQOFindx___ = elements.Length - 1; _SEQOFindx___ >= 0; _SEQOFindx___--)
	    {
		buffer.Context.EventDispatcher.StartElement("elements[" + _SEQOFindx___.ToString() + "]", -1);
                int l = elements[_SEQOFindx___].Encode(buffer, true);
                _bytesEncoded += l;
		buffer.Context.EventDispatcher.EndElement("elements[" + _SEQOFindx___.ToString() + "]", -1);
	    }
	    if (explicitTagging)
	    {
		// The contents total is passed as the length, and the returned count includes the header
		// bytes.
		_bytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _bytesEncoded);
	    }
            return _bytesEncoded;
        }
        /**
         * Decode
         **/
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            List<NodeXY> _list = new List<NodeXY>();

            buffer.ReadCharacter('[');
            // An empty "[]" skips the loop and yields zero elements, which the size check below
            // rejects.
            if (buffer.NextCharacterIsNot(']'))
            {
		while(true){
		    NodeXY element = new NodeXY();
		    element.Decode(buffer);
		    _list.Add(element);
		    // The loop keeps reading elements as long as a comma follows, so "[a,b]" yields two
		    // elements.
		    if (!buffer.NextCharacterIs(','))
			break;
		    buffer.ReadCharacter(',');
		}
            }
            buffer.ReadCharacter(']');
            elements = new NodeXY[_list.Count];
            _list.CopyTo(elements);
	    if (elements.Length < (int)2 || elements.Length > (int)63){
		throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
	    }
        }

        /**
         * Encode
         **/
        public override void Encode(Asn1JsonOutputStream outstream)
        {
	    if (elements.Length < (int)2 || elements.Length > (int)63){
		throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
	    }
            // Writes one element per indented line with commas between them, then closes at the
            // outer indent level.
            outstream.Write('[');
            outstream.IncrLevel();
            outstream.Indent();

            for (int _SEQOFindx___ = 0; _SEQOFindx___ < elements.Length; _SEQOFindx___++)
            {
                if (_SEQOFindx___ > 0)
                {
                    outstream.Write(',');
                    outstream.Indent();
                }
                elements[_SEQOFindx___].Encode(outstream);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write(']');
        }
        /**
         * Decode
         **/
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
	    // The size range is set before the length is read, so the length is decoded against the
	    // 2..63 constraint.
	    buffer.SetSizeConstraint((long)2, (long)63);
	    int len = (int)buffer.DecodeLength();
	    elements = new NodeXY[len];
            for (int _SEQOFindx___ = 0; _SEQOFindx___ < elements.Length; _SEQOFindx___++)
            {
                buffer.Context.EventDispatcher.StartElement("elements", _SEQOFindx___);
                elements[_SEQOFindx___] = new NodeXY();
                elements[_SEQOFindx___].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", _SEQOFindx___);
            }
        }
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
	    // The same range must be set before EncodeLength so the encoded length matches what the
	    // decoder expects.
	    buffer.SetSizeConstraint((long)2, (long)63);
	    buffer.EncodeLength((long)elements.Length);
            for (int _SEQOFindx___ = 0; _SEQOFindx___ < elements.Length; _SEQOFindx___++)	    
            {
                buffer.Context.EventDispatcher.StartElement("element", _SEQOFindx___);
                elements[_SEQOFindx___].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", _SEQOFindx___);
            }
        }


        public void DecodeDocument(
	    System.Xml.XmlReader reader)
        {
	    // Advances from the start of the document to the first node, which must be the start tag
	    // of the value.
	    reader.Read();
	    if(!reader.IsStartElement()){
		throw new Asn1Exception("start tag expected");
	    }
	    this.Decode(reader, false);
	}

	/**
	 * Decode
	 **/
	public void Decode (System.Xml.XmlReader reader, bool asGroup)
	{
	    // An empty element such as <NodeSetXY/> has no content and yields an empty array, which the
	    // size check then rejects.
	    if(!asGroup && reader.IsEmptyElement){
		elements = new NodeXY[0];
		reader.Read();
		if (elements.Length < (int)2 || elements.Length > (int)63){
		    throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}
		return;
	    }
	    // Outside group mode the wrapper start tag is consumed and whitespace is skipped, so the
	    // reader sits on the first child or on the closing tag.
	    if(!asGroup){
		reader.Read();
		reader.MoveToContent();
		if(reader.NodeType != System.Xml.XmlNodeType.Element && 
		   reader.NodeType != System.Xml.XmlNodeType.EndElement)
		{
		    throw new System.Xml.XmlException("tag expected");
		}
	    }
	    List <NodeXY> _list = new List<NodeXY>();
	    while(reader.NodeType == System.Xml.XmlNodeType.Element){
			
		String elemName = reader.LocalName;
		// Only children named NodeXY are accepted. In group mode any other element ends the list
		// and is left unread for the caller.
		if(elemName.Equals("NodeXY")){

		    NodeXY element = new NodeXY();
		    element.Decode(reader, false);
		    reader.MoveToContent();
		    if(reader.NodeType != System.Xml.XmlNodeType.Element && 
		       reader.NodeType != System.Xml.XmlNodeType.EndElement)
		    {
			throw new System.Xml.XmlException("tag expected");
		    }
		    _list.Add(element);
		    continue;
		}

		if(asGroup){
		    break;
		}
		throw new Asn1XmlUnexpElemExc(elemName);
	    }

	    elements = new NodeXY[_list.Count];
	    _list.CopyTo(elements);
	    // Outside group mode the reader must now be on the wrapper's end tag, which is consumed
	    // here.
	    if(!asGroup){
		if(reader.NodeType == System.Xml.XmlNodeType.Element)
		{
		    throw new Asn1XmlUnexpElemExc(reader.LocalName);
		}
		reader.Read();
	    }
	    if (elements.Length < (int)2 || elements.Length > (int)63){
		throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
	    }
	    
	}//Decode()
	
	
	


        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
	    // A null name falls back to "NodeSetXY", and each entry is written as a child element
	    // named NodeXY.
	    if(elemName == null)
		elemName = "NodeSetXY";
            buffer.EncodeStartElement(elemName);
	    buffer.IncrLevel();
	    if (elements.Length < (int)2 || elements.Length > (int)63){
		throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
	    }
            for (int _SEQOFindx___ = 0; _SEQOFindx___ < elements.Length; _SEQOFindx___++)	    
            {
		buffer.Context.EventDispatcher.StartElement("elements[" + _SEQOFindx___.ToString() + "]", -1);
		elements[_SEQOFindx___].Encode(buffer, "NodeXY");
		buffer.Context.EventDispatcher.EndElement("elements[" + _SEQOFindx___.ToString() + "]", -1);
            }
	    buffer.DecrLevel();
	    buffer.EncodeEndElement(elemName);
	}//Encode(buffer, elemName)
	
	
	/// <summary>
	/// Labels each entry as the variable name followed by " [i]" and prints it at the same level; a
	/// null array prints nothing.
	/// </summary>
	public override void Print(System.IO.TextWriter _out,
		 String _varName,
		 int _level)
     {
	    if (elements != null) 
	    {
		for (int i = 0; i < elements.Length; i++) 
		{
		    string valueName = _varName + " [" + i.ToString() + "]";
		    elements[i].Print(_out, valueName, _level); 
		}
	    }
	}


    }
}
#pragma warning restore 162
