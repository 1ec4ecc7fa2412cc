/*
 * Holds the extensible SEQUENCE ConnectionTrajectory-addGrpC: one required NodeSetXY, nodes, plus
 * any unknown extension additions, which are kept in extElem1. It converts the value to and from
 * BER, JSON, PER and XML. Every decoder begins with Init and fills nodes through NodeSetXY's
 * matching method. Content after nodes goes into extElem1 so it can be encoded again, and extElem1
 * stays null when there is none. Encoders need nodes set and write extElem1 only when it is
 * non-null. Equals, GetHashCode, Print and the element accessors treat these two fields as the
 * whole value.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    public  class ConnectionTrajectory_addGrpC : Asn1Seq,Asn1XerDecodeMethod
    {
        public override string AsnTypeName
        {
            get
            {
                return "ConnectionTrajectory-addGrpC";
            }
        }
        /// <summary>
        /// Runs once, before the type is first used, and registers with Asn1Type the key and
        /// license location values taken from _AddGrpCValues.
        /// </summary>
        static ConnectionTrajectory_addGrpC()
        {
            Asn1Type._SetKey2(_AddGrpCValues._rtkey);
            Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
        }
        /// <summary>
        /// Both fields start as null; the decoders call Init again, so a reused instance starts
        /// clean.
        /// </summary>
        public  ConnectionTrajectory_addGrpC()
        {
            Init();
        }
        /// <summary>
        /// Leaves extElem1 null, meaning no extension additions.
        /// </summary>
        public  ConnectionTrajectory_addGrpC(NodeSetXY nodes_)
        {
            nodes = nodes_;
        }

        /// <summary>
        /// Two values are equal when nodes and extElem1 each match; null matches only null.
        /// </summary>
        public override  bool Equals(object obj) 
        {
            if (this == obj)
            {
                return true;
            }

            if (!(obj is ConnectionTrajectory_addGrpC))
            {
                return false;
            }

            ConnectionTrajectory_addGrpC other = (ConnectionTrajectory_addGrpC)obj;
		    if (nodes == null) 
            {
			    if (other.nodes != null)
				    return false;
		    }
            else if(!nodes.Equals (other.nodes))
            {
			    return false;
			}

            if (extElem1 == null)
            {
		        if (other.extElem1 != null)
			        return false;
	        }
            else if(!extElem1.Equals (other.extElem1))
            {
		        return false;
		    }

		    return true;
        
        }

        /// <summary>
        /// Combines the two field hashes in a fixed order with the factor 31 and skips null fields;
        /// for example, a nodes hash of 10 with no extension gives 31*1+10 = 41.
        /// </summary>
        public override int GetHashCode() 
        {
 	        int result = 1;
		    if (nodes != null)
			    result = 31 * result + nodes.GetHashCode ();

		    if (extElem1 != null)
			    result = 31 * result + extElem1.GetHashCode ();

		    return result;
	   }

	    /// <summary>
	    /// Clears both fields; decoders rely on this so that extElem1 reads null when the input has
	    /// no extensions.
	    /// </summary>
	    public void Init()
	    {
		    nodes = null;
		    extElem1 = null;
	    }

        public NodeSetXY nodes;        
        /// <summary>
        /// Collects unknown extension additions found after nodes so they can be passed on when
        /// encoding; null means none.
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// Index 0 is nodes and index 1 is the extension holder; any other index gives null. The
        /// extension has no name, so GetElementName returns null for index 1.
        /// </summary>
        public override int GetElementCount() { return 2; }
        public override object GetElementValue(int index) {
	          switch(index) {
	          case 0:
	            return nodes;
	          case 1:
	            return extElem1;
		      }
	        return null;
        }
        public override string GetElementName(int index) {
	          switch(index) {
	          case 0:
	            return "nodes";
	          case 1:
	            return null;
		      }
	        return null;
        }
	
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
        {
            // With explicit tagging, this first consumes the universal constructed SEQUENCE tag
            // (class 0, form 0x20, number 16); otherwise the caller supplies the length.
            int implLen = explicitTagging ? MatchTag(buffer, 0, 0x20, 0x10) : implicitLength;

	        Init();
            Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(buffer, implLen);
    	    IntHolder len = new IntHolder();
	        // nodes must come first, under the context-specific constructed tag [0] (class 0x80,
	        // form 0x20, number 0); its length is returned in len, and nodes decodes with implicit
	        // tagging using that length.
	        if (ctxt.MatchElemTag(0x80, 0x20, 0, len, true)) 
            {
		        int startByteCount = buffer.ByteCount;
	            buffer.Context.EventDispatcher.StartElement("nodes"); 
	            nodes = new NodeSetXY(); nodes.Decode(buffer, false, len.mValue);
                buffer.Context.EventDispatcher.EndElement("nodes");

                // For a definite length, the bytes consumed must equal the declared length; for
                // example, len 12 with 10 bytes read throws Asn1InvalidLengthException. An
                // indefinite length skips this check and ends with end-of-contents octets instead.
                if (buffer.ByteCount - startByteCount != len.mValue && len.mValue != -9999)
			        throw new Asn1InvalidLengthException();

                if (len.mValue == -9999)
                    MatchTag(buffer, 0, 0x00, 0x00);
	                
	        }
	        else
	            throw new Asn1MissingRequiredException(buffer);


            // Any bytes left inside this SEQUENCE after nodes are unknown extension components,
            // decoded one by one into extElem1 until the context is used up.
            if (!ctxt.Expired()) 
            {
                    extElem1 = new Asn1OpenExt();
                    while (!ctxt.Expired())
                    {
                        extElem1.DecodeEventComponent(buffer);
                    }


            }
            else
                    extElem1 = null;             
                
            if (explicitTagging && implLen == -9999)
                    MatchTag(buffer, 0, 0x00, 0x00);
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) 
        {
	 
	        int encodedLength = 0;

	        // Written first because the buffer fills from the back, so in the output the
	        // extensions follow nodes, the order the decoder expects.
	        if (extElem1 != null) 
            {
	            buffer.Context.EventDispatcher.StartElement("extElem1"); 
	            int tmp = extElem1.Encode(buffer,false); encodedLength += tmp;
                buffer.Context.EventDispatcher.EndElement("extElem1");
	        } 
				
	        buffer.Context.EventDispatcher.StartElement("nodes");

	        // nodes is encoded implicitly and then prefixed with tag [0] and its content length,
	        // which is the length the decoder checks.
	        int tmp__2 = nodes.Encode(buffer, false); 
	        encodedLength += buffer.EncodeTagAndLength(0x80, 0x20, 0, tmp__2); 
	        encodedLength += tmp__2;

	        buffer.Context.EventDispatcher.EndElement("nodes");

	        if (explicitTagging)
	            encodedLength += buffer.EncodeTagAndLength(0, 0x20, 0x10, encodedLength);
 
	        return encodedLength;

        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) 
        {
	         Init();

	         // Records whether nodes has been seen, so a repeated "nodes" key throws
	         // Asn1SetDuplicateException instead of overwriting it.
	         bool[] decodedMap = new bool [1];

	         buffer.ReadCharacter('{');
	         if (buffer.NextCharacterIsNot('}')) 
             {
		        while (true) 
                {
			        string tmp__3= buffer.ReadString();
			        buffer.ReadCharacter(':');
			        switch (tmp__3) 
                    {
			        case "nodes":
				          if (decodedMap[0])
					            throw new Asn1SetDuplicateException("nodes"); 
				            decodedMap[0] = true; nodes = new NodeSetXY();
			        		  nodes.Decode(buffer);
				          break;
			        // Any other key is kept as an extension addition under its own name rather
			        // than rejected.
			        default:
				          if (extElem1 == null) 
					            extElem1 = new Asn1OpenExt();
				          extElem1.DecodeExtension(buffer, tmp__3);
				          break;
			        }
			        if (!buffer.NextCharacterIs(','))
			            break;
			        buffer.ReadCharacter(',');
		        }
	         }
	         buffer.ReadCharacter('}');	
	 
	         // Checked after the closing brace, so an object without nodes, including '{}', fails
	         // here.
	         if (nodes == null)
		        throw new Asn1MissingRequiredException("nodes");
     
	     }

         public override void Encode(Asn1JsonOutputStream outstream) 
         {

	        outstream.Write('{');
	        outstream.IncrLevel();
	        outstream.Indent(); 
	
	        if (nodes == null)
		        throw new Asn1MissingRequiredException("nodes"); 
                outstream.Write('\"');
                outstream.Write("nodes");
                outstream.Write("\":");
	        nodes.Encode(outstream);
                 
	        // Extensions follow nodes after a comma, and extElem1 writes its own keys.
	        if (extElem1 != null) 
            {
		        outstream.Write(','); 
		        outstream.Indent();
		        extElem1.Encode(outstream, false);
	        }
				
	        outstream.DecrLevel();
	        outstream.Indent();
	        outstream.Write('}');

		
         }

        public override  void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) 
        {
	        Init();
            // PER order is the extension bit, then the root component nodes, then the extension
            // additions, but only when the bit is set.
            bool extBit = buffer.DecodeBit("extbit");
            buffer.Context.EventDispatcher.StartElement("nodes");
	        nodes = new NodeSetXY();
	        nodes.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("nodes");
	
            if (extBit) 
            {
	            // The additions begin with a small length that gives the number of addition slots,
	            // followed by one presence bit per slot.
	            int extCount = buffer.DecodeSmallLength();
                int c1 = 0;
                int bitStart = buffer.BitOffset;

                bool[] extMap = new bool[extCount];

                while (c1 < extCount) 
                {
                    extMap[c1++] = buffer.DecodeBit("unknown");
                }

                c1 = 0;

                // Each slot keeps its position: present slots are read as open types and absent
                // ones store null at the same index, so bits 1,0,1 give entries at 0 and 2 and
                // null at 1.
                if(c1 < extCount) 
                {
	                extElem1 = new Asn1OpenExt();
	                int openTypeIndex = 0;
                    while(c1 < extCount) 
                    {
                        if (extMap[c1]) 
                        {
                            buffer.Context.EventDispatcher.StartElement("...");
	                        extElem1.DecodeOpenType(buffer, true, openTypeIndex++);
                            buffer.Context.EventDispatcher.EndElement("...");
	                    }
                        else extElem1.SetOpenType(null, openTypeIndex++);
                        c1++;
                    }

                } 
	            // After the extension additions, the buffer is aligned to a byte boundary.
	            buffer.ByteAlign();
	        
	        }
        
        }
        public override  void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) 
        {

            // The extension bit is set only when extElem1 holds at least one entry, so an empty
            // holder encodes the same as no extensions.
            bool extBit = extElem1 != null && extElem1.mValue.Count > 0; 
            buffer.EncodeBit(extBit, "extbit");

	        if (nodes != null) 
            {
                buffer.Context.EventDispatcher.StartElement("nodes");
		        nodes.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("nodes");
	        }
            else
		        throw new Asn1MissingRequiredException("nodes");

	
    	    if (extBit) 
            {
	            int extCount = 0; 
                if (extElem1 != null)
		             extCount += extElem1.mValue.Count;
	            // The count, the presence bits and then the open-type contents are written in the
	            // order the decoder reads them.
	            buffer.EncodeSmallLength(extCount);
			
                if (extElem1 != null && extElem1.mValue.Count > 0)
			            extElem1.EncodeExtBits(buffer);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                        extElem1.Encode(buffer);
	        }
        }

	
	    
	    /// <summary>
	    /// Entry point for a whole XML document: moves from the document start to the first element
	    /// and decodes it as the wrapper, not as a group.
	    /// </summary>
	    public void DecodeDocument(System.Xml.XmlReader reader) 
        {
	        reader.Read();
	        if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
	        Decode(reader, false);
	    }

	    /// <summary>
	    /// The first child must be nodes; an empty wrapper, a missing child or a different first
	    /// name raises an error. Every later child element is captured into extElem1 at indexes 0,
	    /// 1, 2 and so on.
	    /// </summary>
	    public void Decode(System.Xml.XmlReader reader, bool asGroup) 
        {
	        Init();

	        if (!asGroup && reader.IsEmptyElement) 
            { 
		        throw new Asn1MissingRequiredException("nodes");
	        }

		
	        string tagName = null;
	        if (!asGroup) 
            {
		        reader.Read();
		        reader.MoveToContent();
		        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
		            throw new XmlException("tag expected");
	        }

	   
            if (reader.NodeType == XmlNodeType.Element)
            {

		        tagName = reader.LocalName;
		        if (tagName.Equals("nodes"))
                {
                    nodes = new NodeSetXY();
                    nodes.Decode(reader, false); 
                    reader.MoveToContent();
                    if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                             throw new XmlException("tag expected");
                } 
                else
                {
                   
		            throw new Asn1XmlUnexpElemExc(tagName); 
		        }

            }
            else
                throw new Asn1MissingRequiredException("nodes");

            

            // Extension children are not parsed; each one is stored as captured element text, so
            // it can be carried through unchanged.
            for (int extIndex = 0; reader.NodeType == XmlNodeType.Element; extIndex++)
            {
                Asn1OpenType tmp__4 = new Asn1OpenType();
                tmp__4.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false) , 3);
                reader.MoveToContent();
                        
                if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
               
                if (extElem1 == null) 
                        extElem1 = new Asn1OpenExt();
                extElem1.SetOpenType(tmp__4, extIndex);
            
           }
	
            // Outside group mode, an element still waiting is rejected; otherwise the wrapper's
            // end tag is consumed.
            if (!asGroup)
            {
		        if (reader.NodeType == XmlNodeType.Element)
		            throw new Asn1XmlUnexpElemExc(reader.LocalName);
		        reader.Read();
	        }
        }

        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) 
        {
	        // The default wrapper name is the ASN.1 type name; nodes is written as a child element
	        // named nodes, and extensions follow in their own form.
	        if (elemName == null)
		        elemName = "ConnectionTrajectory-addGrpC";
	        buffer.EncodeStartElement(elemName);
	        ((Asn1XmlXerEncoder)buffer).IncrLevel();

            buffer.Context.EventDispatcher.StartElement("nodes"); 
            nodes.Encode(buffer, "nodes");
	        buffer.Context.EventDispatcher.EndElement("nodes"); 				

            if (extElem1 != null)
                extElem1.Encode(buffer);

	        ((Asn1XmlXerEncoder)buffer).DecrLevel();
	        buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints nodes one level deeper and labels extElem1 with its type name when one is known,
        /// so type name X prints as "extElem1 (X)"; a null or empty name adds nothing.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) 
        {
	        string t = null;

	        Indent(_out, _level); _out.WriteLine(_varName + " {");

		    if (nodes != null)
			    nodes.Print(_out, "nodes", _level+1);

		    if (extElem1 != null) {
			    t = extElem1.AsnTypeName;
			    if (t != null && !t.Equals(""))
				    t = " (" + t + ")";
			    else t = "";
			    extElem1.Print(_out, "extElem1" + t, _level+1);
            }

	        Indent(_out, _level); _out.WriteLine("}");
        }
    }
}
