/*
 * Holds the two required enumerated confidence values, pos and elevation, and converts them
 * between objects and JSON text, PER bits and XML. Every decoder first calls Init to null both
 * fields and then fills them. The JSON path accepts the two members in either order but rejects
 * duplicates, unknown names and absent members, while the PER and XML paths read pos strictly
 * before elevation. The JSON and PER encoders write pos then elevation and throw
 * Asn1MissingRequiredException if either is null. The PER and XER paths wrap each member in
 * StartElement/EndElement events on the buffer context's dispatcher.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.IO;
	using Com.Garlabex.Asn1.Runtime;

	public class PositionConfidenceSet : Asn1Seq, Asn1XerDecodeMethod
	{		 
		public String AsnTypeName
		{
			get { return "PositionConfidenceSet"; }
		}
		
		/// <summary>
		/// Runs once before the type is first used, passing two values from _DSRCValues to
		/// Asn1Type's static setters.
		/// </summary>
		static PositionConfidenceSet()
		{
        Asn1Type._SetKey2( _DSRCValues._rtkey);
        Asn1Type._SetLicLocation( _DSRCValues._licLocation);
		}

		public PositionConfidenceSet ()
		{
			Init ();
		}

		/// <summary>
		/// Stores the given references as they are, with no null check, so a null argument only
		/// surfaces later, when an encoder's missing-member check throws.
		/// </summary>
		public PositionConfidenceSet (PositionConfidence	pos_, ElevationConfidence	elevation_)
		{
			pos = pos_;
			elevation = elevation_;
		}
		
        public PositionConfidence pos;
        public ElevationConfidence elevation;
        
        /// <summary>
        /// Every decoder relies on this reset: the null checks made after decoding can only detect
        /// members the input did not supply if both fields start as null.
        /// </summary>
        public void Init ()
		{
			pos = null;
			elevation = null;
		}
		/// <summary>
		/// Indexes 0 and 1 map to pos and elevation in GetElementValue and GetElementName, and any
		/// other index yields null.
		/// </summary>
		public override int GetElementCount ()
		{
			return 2;
		
		}
		public override Object GetElementValue (int index)
		{
		 	switch (index)
			{
			case 0:
				return pos;
			case 1:
				return elevation;
			default:
				return null;
			}
		}
		public override String GetElementName (int index)
		{
			switch (index)
			{
			case 0:
				return "pos";
			case 1:
				return "elevation";
			default:
				return null;
			}
		}
		/// <summary>
		/// Reads an object such as {"pos":"&lt;name&gt;","elevation":"&lt;name&gt;"}, where each
		/// value is a JSON string turned into an enum through ParseJSONValue and ValueOf. Because
		/// members may come in any order, elemPresent records which names have been seen, so a
		/// repeated name throws Asn1SetDuplicateException.
		/// </summary>
		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
		 	Init ();
			bool[] elemPresent = new bool[2];
			buffer.ReadCharacter('{');
			
			/* if not an empty set */
			if (buffer.NextCharacterIsNot('}'))
			{			
				/* decode optional, extension, and defaulted elements */
				for (/*loop*/;;)
				{
					String elem = buffer.ReadString ();

					buffer.ReadCharacter (':');
					
					if (elem.Equals ("pos"))
					{
						/* check for duplicates */
						if (elemPresent [0])
							throw new Asn1SetDuplicateException ("pos");

						elemPresent [0] = true;

						pos = PositionConfidence.ValueOf (PositionConfidence.ParseJSONValue (buffer.ReadString ()));
					}
					else if (elem.Equals ("elevation"))
					{
						/* check for duplicates */
						if (elemPresent [1])
							throw new Asn1SetDuplicateException ("elevation");

						elemPresent [1] = true;

						elevation = ElevationConfidence.ValueOf (ElevationConfidence.ParseJSONValue (buffer.ReadString ()));
					}
					else 
						throw new Asn1Exception ("unexpected elem: " + elem);
					
					/* continue if more elements, else break out of loop */
					if (!buffer.NextCharacterIs(','))
						break; /* done out of loop */

					/* read in optional comma */
					buffer.ReadCharacter(',');
				}
			}
			// An empty object {} skips the loop and reaches this point with both fields still
			// null, so the check below throws for pos.
			buffer.ReadCharacter('}');

						/* handle missing (non-defaulted and non-optional elements) */
			if (pos == null)
				throw new Asn1MissingRequiredException ("pos");
			if (elevation == null)
				throw new Asn1MissingRequiredException ("elevation");
		}

		/// <summary>
		/// Writes an indented object with pos first and elevation second; IncrLevel and DecrLevel
		/// bracket the members so that Indent places them one level deeper than the braces.
		/// </summary>
		public override void Encode (Asn1JsonOutputStream outstream)
		{
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent() ;
            if ( ! ((pos != null)))
                throw new Asn1MissingRequiredException("pos") ;
            outstream.Write('"');
            outstream.Write("pos");
            outstream.Write("\":");
            pos.Encode(outstream);
            // This check runs after pos has already been written, so a missing elevation throws
            // with a partial object left in the stream.
            if ( ! ((elevation != null)))
                throw new Asn1MissingRequiredException("elevation") ;
            outstream.Write(',');
            outstream.Indent() ;
            outstream.Write('"');
            outstream.Write("elevation");
            outstream.Write("\":");
            elevation.Encode(outstream);
            outstream.DecrLevel();
            outstream.Indent() ;
            outstream.Write('}');
		
		}
		
		/// <summary>
		/// No presence bits are read here: the two enumerated values follow each other directly in
		/// declaration order, which must match the order used by the PER Encode below.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			Init ();
            
            buffer.Context.EventDispatcher.StartElement("pos", -1);
			
	   		int enumVal = PositionConfidence.DecodeEnumValue (buffer);
        	
			pos = PositionConfidence.ValueOf (enumVal);
            
            buffer.Context.EventDispatcher.EndElement("pos", -1);
            
            buffer.Context.EventDispatcher.StartElement("elevation", -1);
			
	   		int enumVal_1 = ElevationConfidence.DecodeEnumValue (buffer);
			elevation = ElevationConfidence.ValueOf (enumVal_1);
            
            buffer.Context.EventDispatcher.EndElement("elevation", -1);
									
		}
		
		/// <summary>
		/// Encodes pos then elevation, the same order Decode reads them; a null member throws
		/// before any of its own bits are written, though pos is already in the buffer when only
		/// elevation is missing.
		/// </summary>
		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			if (pos != null)
			{
                buffer.Context.EventDispatcher.StartElement("pos", -1);
				pos.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("pos", -1);
			}
			else
				throw new Asn1MissingRequiredException ("pos");
			
			
			if (elevation != null)
			{
                buffer.Context.EventDispatcher.StartElement("elevation", -1);
				elevation.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("elevation", -1);
			}
			else
				throw new Asn1MissingRequiredException ("elevation");
			
			
		}
		
		/// <summary>
		/// Entry point for a whole XML document: it advances to the first node and requires a start
		/// tag before decoding that element as this type.
		/// </summary>
		public void DecodeDocument (System.Xml.XmlReader reader)
		{
			reader.Read();
			
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			
			Decode(reader, false);
		}
		
        /// <summary>
        /// Expects &lt;pos&gt; then &lt;elevation&gt;, each holding one empty child element whose
        /// local name is the enumerated identifier, as in &lt;pos&gt;&lt;name/&gt;&lt;/pos&gt;.
        /// With asGroup true the reader already sits on the first member and no outer end tag is
        /// consumed; otherwise the outer start tag is read here and its end tag after elevation.
        /// </summary>
        public void Decode (System.Xml.XmlReader reader, System.Boolean asGroup)
        {
			String elem = null;
			
			Init ();
			
			// An empty outer element cannot contain the required pos, so it fails before anything
			// is read.
			if (!(asGroup || !reader.IsEmptyElement))
				throw new Asn1MissingRequiredException("pos");
			
			if (!asGroup)
			{
			// read start tag
			reader.Read();
			reader.MoveToContent();
			
			if (reader.NodeType != XmlNodeType.Element &&
				reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException ("tag expected");
			}
			
			/* get next child tag */
			if (reader.NodeType != XmlNodeType.Element)
				throw new Asn1MissingRequiredException ("pos");
			
			elem = reader.LocalName;
			
			/* decode element "pos" */
			if (elem.Equals ("pos"))
			{	// decode simple element
			
			// The identifier element may be written as <name/> or <name></name>, but any text or
			// child inside it throws.
			if (reader.IsEmptyElement)
					throw new Asn1Exception("unexpected empty element");
			
			
				reader.Read();
				reader.MoveToContent ();
				
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			
				
				if (reader.NodeType != XmlNodeType.Element) 
					throw new Asn1Exception ("empty element content");
				
				String temp = reader.LocalName;
				if (!reader.IsEmptyElement)
				{
					reader.Read();
					reader.MoveToContent ();
					
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception("non-empty element content");
				}
				
				// After the identifier element the next node must be </pos>; reading past it
				// leaves the reader at the following sibling.
				reader.Read();
				reader.MoveToContent ();
				
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception ("end of element content expected");
				
				reader.Read();
				
				int enumVal = PositionConfidence.ParseValue (temp);
				pos = PositionConfidence.ValueOf (enumVal);
				
				
				// Skips whitespace so that the elevation check below sees an element or an end
				// tag.
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType !=  XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}
			else
				throw new Asn1XmlUnexpElemExc (elem);
			
			
			
			/* get next child tag */
			if (reader.NodeType != XmlNodeType.Element)
				throw new Asn1MissingRequiredException ("elevation");
			
			elem = reader.LocalName;
			
			/* decode element "elevation" */
			if (elem.Equals ("elevation"))
			{	// decode simple element
			
			// Same steps as for pos, applied to <elevation>.
			if (reader.IsEmptyElement)
					throw new Asn1Exception("unexpected empty element");
			
			
				reader.Read();
				reader.MoveToContent ();
				
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			
				
				if (reader.NodeType != XmlNodeType.Element) 
					throw new Asn1Exception ("empty element content");
				
				String temp = reader.LocalName;
				if (!reader.IsEmptyElement)
				{
					reader.Read();
					reader.MoveToContent ();
					
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception("non-empty element content");
				}
				
				reader.Read();
				reader.MoveToContent ();
				
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception ("end of element content expected");
				
				reader.Read();
				
				int enumVal = ElevationConfidence.ParseValue (temp);
				elevation = ElevationConfidence.ValueOf (enumVal);
				
				
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType !=  XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}
			else
				throw new Asn1XmlUnexpElemExc (elem);
			
			
			
			// For a standalone element, any third member is rejected and the outer end tag is
			// consumed; in group mode the caller handles whatever follows.
			if (!asGroup)
			{
				// force high-level end element on any unknown elements
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				
				reader.Read();
			}
                } // public void Decode ()
        

		/// <summary>
		/// Writes &lt;elemName&gt; with pos and elevation as child elements named after the
		/// members; the outer name defaults to the type name when none is given.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			if (elemName == null)
				elemName = "PositionConfidenceSet";
			
			buffer.EncodeStartElement (elemName);
			
			buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("pos", -1);
			
	   		pos.Encode (buffer, "pos");
            
            buffer.Context.EventDispatcher.EndElement("pos", -1);
            
            buffer.Context.EventDispatcher.StartElement("elevation", -1);
			
	   		elevation.Encode (buffer, "elevation");
            
            buffer.Context.EventDispatcher.EndElement("elevation", -1);
		
			buffer.DecrLevel();
			
			buffer.EncodeEndElement (elemName);
		}
		
		/// <summary>
		/// Prints name { ... } with each non-null member one level deeper; null members are left
		/// out instead of causing an error.
		/// </summary>
		public override void Print (TextWriter _out, String _varName, int _level)
		{
			Indent (_out, _level);
			_out.WriteLine (_varName + " {");
			
			
			if (pos != null)
			{
				pos.Print (_out, "pos", _level + 1);
			}
			if (elevation != null)
			{
				elevation.Print (_out, "elevation", _level + 1);
			}
			Indent (_out, _level);
			_out.WriteLine ("}");
		}
	}
}
