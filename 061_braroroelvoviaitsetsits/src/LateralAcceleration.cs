using System;
using System.Linq;

using  Com.Garlabex.Asn1.Runtime;


using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
	
	/// <summary>
	/// SEQUENCE of two required components in a fixed order: lateralAccelerationValue first, then
	/// lateralAccelerationConfidence. Neither component may be null when encoding; every decoder
	/// resets both with Init() and fails if either one is absent.
	/// </summary>
	public 
			 
			class LateralAcceleration : Asn1Seq
			, Asn1XerDecodeMethod			 
			
		{
				 
			public LateralAccelerationValue lateralAccelerationValue;
				 
			public AccelerationConfidence lateralAccelerationConfidence;
				
		
		    public string AsnTypeName
		    { get { return "LateralAcceleration"; }
		    }
					
		
		/// <summary>
		/// Static registration of the runtime key and licence location from _ITS_ContainerValues.
		/// It runs once, before first use of the type.
		/// </summary>
		static LateralAcceleration() {
   			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
   			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
   		}
		
		/// <summary>
		/// Creates a new instance of LateralAcceleration.
		/// </summary>
		public LateralAcceleration() { Init(); }
		
		/// <summary>
		/// Creates a new instance of LateralAcceleration.
		/// </summary>
		/// <param name="lateralAccelerationValue_">Initial value for element lateralAccelerationValue.
		/// </param>
		/// <param name="lateralAccelerationConfidence_">Initial value for element lateralAccelerationConfidence.
		/// </param>
		public LateralAcceleration (LateralAccelerationValue lateralAccelerationValue_, AccelerationConfidence lateralAccelerationConfidence_) {
			// Stores the references as given, without copying. A null argument leaves that
			// component unset, and a later encode then fails on it.
			this.lateralAccelerationValue = lateralAccelerationValue_;
			this.lateralAccelerationConfidence = lateralAccelerationConfidence_;
		}
		
		/// <summary>
		/// Creates a new instance of LateralAcceleration.
		/// </summary>
		/// <param name="lateralAccelerationValue_">Initial value for element lateralAccelerationValue.
		/// </param>
		/// <param name="lateralAccelerationConfidence_">Initial value for element lateralAccelerationConfidence.
		/// </param>
		public LateralAcceleration (long lateralAccelerationValue_, long lateralAccelerationConfidence_) {
			this.lateralAccelerationValue = new LateralAccelerationValue(lateralAccelerationValue_);
			this.lateralAccelerationConfidence = new AccelerationConfidence(lateralAccelerationConfidence_);
		}
		
		
	    /// <summary>
        /// Resets this object so it can be reused.
        /// </summary>
	    public void Init() {
              // Both components are left null. Decoders rely on that: a component still null after
              // parsing is how a missing element is detected.
              lateralAccelerationValue = null;
              lateralAccelerationConfidence = null;
  		}

		/// <summary>
		/// Compares this object to another for equality.
		/// </summary>
		/// <param name="obj">
		/// The object to compare with.
		/// </param>
		/// <returns>
		/// True if the given object is equal to this one.
		/// </returns>
        public override bool Equals(object obj) {
            // Two components that are both null count as equal. A null on one side and a value on
            // the other makes the objects unequal.
            if (this == obj) {
                return true;
            }
            if (!(obj is LateralAcceleration))  {
                return false;
            }
            LateralAcceleration rhs = (LateralAcceleration)obj;
                        if (this.lateralAccelerationValue == null) {
                if (rhs.lateralAccelerationValue != null) {
                    return false;
                }
            }
            else
                if (!this.lateralAccelerationValue.Equals(rhs.lateralAccelerationValue)) {
                    return false;
                }
                        if (this.lateralAccelerationConfidence == null) {
                if (rhs.lateralAccelerationConfidence != null) {
                    return false;
                }
            }
            else
                if (!this.lateralAccelerationConfidence.Equals(rhs.lateralAccelerationConfidence)) {
                    return false;
                }
                        return true;
        }
		
		/// <summary>
		/// Returns a hash code value for this object.
		/// </summary>
		/// <remarks>
		/// This method is supplied for completness only. It is
		/// not meant to be particularly efficient. 
		/// </remarks>
		/// <returns>A hash code value for this object.</returns>
		public override int GetHashCode() {
			// Combines the component hashes with multiplier 31 and skips null components. For
			// example, with value hash 5 and confidence hash 7: hash = 31*(31*1+5)+7 = 1123.
			int hash = 1;
			if (this.lateralAccelerationValue != null)
			{
				hash = 31 * hash + this.lateralAccelerationValue.GetHashCode();
			}
			if (this.lateralAccelerationConfidence != null)
			{
				hash = 31 * hash + this.lateralAccelerationConfidence.GetHashCode();
			}
						return hash;
		}


		/// <summary> 
		/// Returns the number of elements contained
		/// in this sequence.
		/// </summary>
		/// <returns>
		/// The number of elements in this sequence.
		/// </returns>
		public override int GetElementCount() { return 2; }
		
		/// <summary>
		/// Returns the value of the element at the given index.
		/// </summary>
		/// <param name="index">The zero-based index of the element to get. 
		/// </param>
		/// <returns>
		/// The value of the element, or
		/// <code lang="C#" escaped="true">null</code>
		/// if the value is not initialized.
		/// </returns>
		public override object GetElementValue(int index) {
            // The indices follow the declaration order of the components. Any index other than 0
            // or 1 returns null instead of throwing.
            switch (index) {
                                case 0: return this.lateralAccelerationValue;
                                case 1: return this.lateralAccelerationConfidence;
                default: return null;
            }
        }
		
		/// <summary>
		/// Returns the name of the element at the given index.
		/// </summary>
		/// <param name="index">The zero-based index of the element to get. 
		/// </param>
		public override String GetElementName(int index) {
			switch (index) {
				                      case 0: return "lateralAccelerationValue";
                      case 1: return "lateralAccelerationConfidence";
                default: return null;
			}
		}
		/// <summary>
		/// Decodes an ASN.1 value of type 
		/// <code lang="C#" escaped="true">LateralAcceleration</code>
		/// from the specified buffer using the Basic Encoding Rules (BER).
		/// Both elements are required; a missing element causes an exception.
		/// </summary>
		/// <param name="buffer">Buffer containing the encoded data.
		/// </param>
		/// <param name="explicitTagging">Indicates whether or not to expect
		/// an explicit tag and length.
		/// <para>This parameter should normally
		/// be <code lang="C#" escaped="true">true</code>
		/// unless called from a derived implementation.
		/// </para>
		/// </param>
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			// With explicit tagging the outer SEQUENCE tag is read here and its length is used.
			// Without it, the caller has already read the tag and passes implicitLength.
			int implicitLen ;
			if (explicitTagging) {
				implicitLen = MatchTag (buffer, Asn1Tag.SEQUENCE);
			}
			else implicitLen = implicitLength;
			            Init();
			Asn1BerDecodeContext bcontext = 
				new Asn1BerDecodeContext (buffer, implicitLen); 	
			// elmtLen is reused for both components. MatchElemTag overwrites it on each match.
			IntHolder elmtLen = new IntHolder();

//Read component lateralAccelerationValue
            if (bcontext.MatchElemTag((short)128, 
                (short)0, 0, elmtLen, true)) {
                
				// The ByteCount delta checks that the component consumed exactly its declared
				// length. -9999 marks an indefinite length, for which this check is skipped.
				int absLen = buffer.ByteCount ;
				buffer.Context.EventDispatcher.StartElement("lateralAccelerationValue", -1);
                lateralAccelerationValue =  new LateralAccelerationValue();
                lateralAccelerationValue.Decode(buffer, false, elmtLen.mValue);
				buffer.Context.EventDispatcher.EndElement("lateralAccelerationValue", -1);
				if (buffer.ByteCount - absLen != elmtLen.mValue  &&  elmtLen.mValue != -9999) {
					throw  new Asn1InvalidLengthException();				
				}
            }
			else {
				// The component is required, so a missing context tag [0] ends decoding with
				// Asn1MissingRequiredException.
				throw new Asn1MissingRequiredException (buffer);
			}


//Read component lateralAccelerationConfidence
            if (bcontext.MatchElemTag((short)128, 
                (short)0, 1, elmtLen, true)) {
                
				int absLen = buffer.ByteCount ;
				buffer.Context.EventDispatcher.StartElement("lateralAccelerationConfidence", -1);
                lateralAccelerationConfidence =  new AccelerationConfidence();
                lateralAccelerationConfidence.Decode(buffer, false, elmtLen.mValue);
				buffer.Context.EventDispatcher.EndElement("lateralAccelerationConfidence", -1);
				if (buffer.ByteCount - absLen != elmtLen.mValue  &&  elmtLen.mValue != -9999) {
					throw  new Asn1InvalidLengthException();				
				}
            }
			else {
				throw new Asn1MissingRequiredException (buffer);
			}
			
			// An indefinite-length outer encoding (-9999) ends with an end-of-contents marker.
			// That marker is consumed only when this method read the outer tag itself.
			if ((explicitTagging) && (implicitLen == -9999)) {
				MatchTag (buffer, Asn1Tag.EOC);
			}
		}

		/// <summary>
		/// Encodes this ASN.1 value using the Basic Encoding Rules (BER).
		/// </summary>
		/// <param name="buffer"> Buffer to encode into.
		/// </param>
		/// <param name="explicitTagging">Indicates whether or not to
		/// explicitly encode the tag and length.
		/// <para>This parameter should normally
		/// be <code lang="C#" escaped="true">true</code>
		/// unless called from a derived implementation.
		/// </para>
		/// </param>
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			// The BER encode buffer is filled from the end backwards. Components are therefore
			// written in reverse order, confidence [1] before value [0], so that they come out in
			// the right order.
			int totalBytes = 0, encodedBytes;
			   
//Encode component lateralAccelerationConfidence			
				            buffer.Context.EventDispatcher.StartElement("lateralAccelerationConfidence", -1);
            // There is no null check on this path, so an unset component fails here and not with
            // Asn1MissingRequiredException.
            encodedBytes = lateralAccelerationConfidence.Encode(buffer, false);            
            totalBytes += buffer.EncodeTagAndLength((short)128, 
                (short)0, 1, encodedBytes);
			totalBytes += encodedBytes;
			buffer.Context.EventDispatcher.EndElement("lateralAccelerationConfidence", -1);


//Encode component lateralAccelerationValue			
				            buffer.Context.EventDispatcher.StartElement("lateralAccelerationValue", -1);
            encodedBytes = lateralAccelerationValue.Encode(buffer, false);            
            totalBytes += buffer.EncodeTagAndLength((short)128, 
                (short)0, 0, encodedBytes);
			totalBytes += encodedBytes;
			buffer.Context.EventDispatcher.EndElement("lateralAccelerationValue", -1);

			
            // The SEQUENCE tag and length wrap the component bytes and are written last, because
            // with back-to-front writing they end up in front of the content.
            if (explicitTagging) {
                totalBytes += buffer.EncodeTagAndLength
                    (Asn1Tag.SEQUENCE, totalBytes);
            }
			return totalBytes;
		}
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type 
		/// <code lang="C#" escaped="true">LateralAcceleration</code>
		/// from the specified stream using the JSON encoding rules.
		/// </summary>
		/// <param name="buffer">
		/// The buffer containing the encoded 
		/// value. 
		/// </param>
		public override void Decode (Asn1JsonDecodeBuffer buffer) {

			this.Init();
			// elementFlags marks which members have been seen. Members may come in any order, but
			// a repeated member is rejected with Asn1SetDuplicateException.
			bool[] elementFlags = new bool[2];
			buffer.ReadCharacter('{');
			// An empty object {} skips the loop. It then fails the required-member checks below.
			if (buffer.NextCharacterIsNot('}')) {
				while (true) {
					String elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
				                        if ( elemName.Equals( "lateralAccelerationValue" ) ) {
                            if (elementFlags[0]) {
                                throw new Asn1SetDuplicateException("lateralAccelerationValue");
                            }
                            elementFlags[0] = true;
                            lateralAccelerationValue =  new LateralAccelerationValue();
						
							lateralAccelerationValue.Decode(buffer);
						
                        }					
					else                         if ( elemName.Equals( "lateralAccelerationConfidence" ) ) {
                            if (elementFlags[1]) {
                                throw new Asn1SetDuplicateException("lateralAccelerationConfidence");
                            }
                            elementFlags[1] = true;
                            lateralAccelerationConfidence =  new AccelerationConfidence();
						
							lateralAccelerationConfidence.Decode(buffer);
						
                        }					
					else  throw new Asn1Exception("unexpected elem: " + elemName);
					// With no comma after a member, the loop ends, and the closing brace must
					// follow.
					if (buffer.NextCharacterIs(',')) {
						buffer.ReadCharacter(',');
					} else {
						break;
					}
				}		
			}
			buffer.ReadCharacter('}');

			             // These checks run after parsing, so a member that is absent is reported
			             // the same way as one that was never set.
			             if (lateralAccelerationValue == null) {
                throw new Asn1MissingRequiredException("lateralAccelerationValue");
            }			               if (lateralAccelerationConfidence == null) {
                throw new Asn1MissingRequiredException("lateralAccelerationConfidence");
            }			

		}

		/// <summary>
		/// Encodes this value using JSON encoding rules. 
		/// </summary>
		/// <param name="outstream">
		/// The output stream to hold the encoded data.
		/// </param>
		public override void Encode (Asn1JsonOutputStream outstream) {
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

            // The checks sit between the writes, so a missing confidence is detected only after
            // the value member has been written. A failed encode can leave a partial object in the
            // stream.
            if ((Object)lateralAccelerationValue == null) {
                throw new Asn1MissingRequiredException
                    ("lateralAccelerationValue");
            }			outstream.Write('\"');
			outstream.Write("lateralAccelerationValue");
			outstream.Write("\":");
			((Asn1Type) lateralAccelerationValue).Encode(outstream);

            if ((Object)lateralAccelerationConfidence == null) {
                throw new Asn1MissingRequiredException
                    ("lateralAccelerationConfidence");
            }
            outstream.Write(',');
            outstream.Indent ();            
			outstream.Write('\"');
			outstream.Write("lateralAccelerationConfidence");
			outstream.Write("\":");
			((Asn1Type) lateralAccelerationConfidence).Encode(outstream);
			outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
		}		
			
		
		/// <summary>
		/// Decodes an ASN.1 value of type 
		/// <code lang="C#" escaped="true">LateralAcceleration</code>
		/// using Packed Encoding Rules. 
		/// </summary>
		/// <param name="buffer">
		/// The buffer containing the encoded data.
		/// </param>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			// PER carries no tags or presence bits for required components. They are read strictly
			// in declaration order, and that order must match Encode.
			Init();
					
										
//Decode component lateralAccelerationValue						
            buffer.Context.EventDispatcher.StartElement("lateralAccelerationValue", -1);

						
			lateralAccelerationValue =  new LateralAccelerationValue();
			lateralAccelerationValue.Decode(buffer);
			
            buffer.Context.EventDispatcher.EndElement("lateralAccelerationValue", -1);

			
//Decode component lateralAccelerationConfidence						
            buffer.Context.EventDispatcher.StartElement("lateralAccelerationConfidence", -1);

						
			lateralAccelerationConfidence =  new AccelerationConfidence();
			lateralAccelerationConfidence.Decode(buffer);
			
            buffer.Context.EventDispatcher.EndElement("lateralAccelerationConfidence", -1);

						
		}

		/// <summary>
		/// Encodes this ASN.1 value using the Packed Encoding Rules.
		/// </summary>
		/// <param name="buffer">
		/// The buffer to encode into.
		/// </param>
		public override void Encode (Asn1PerEncodeBuffer buffer) {


									
//Encode component lateralAccelerationValue			
			if (lateralAccelerationValue != null) {

                buffer.Context.EventDispatcher.StartElement
                    ("lateralAccelerationValue", -1);

						
				lateralAccelerationValue.Encode(buffer);

                buffer.Context.EventDispatcher.EndElement
                    ("lateralAccelerationValue", -1);
			} 
			else { // not OPTIONAL, and lateralAccelerationValue not set				
                throw new Asn1MissingRequiredException
                    ("lateralAccelerationValue");
			}
						
//Encode component lateralAccelerationConfidence			
			if (lateralAccelerationConfidence != null) {

                buffer.Context.EventDispatcher.StartElement
                    ("lateralAccelerationConfidence", -1);

						
				lateralAccelerationConfidence.Encode(buffer);

                buffer.Context.EventDispatcher.EndElement
                    ("lateralAccelerationConfidence", -1);
			} 
			else { // not OPTIONAL, and lateralAccelerationConfidence not set				
                throw new Asn1MissingRequiredException
                    ("lateralAccelerationConfidence");
			}
			
		}
		
				

		/// <summary>
		/// Advances to the first node, requires a start tag there, and decodes it as a complete
		/// element.
		/// </summary>
		public void DecodeDocument(System.Xml.XmlReader reader) {
			reader.Read();
			if (! reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}
		
		/// <summary>
		/// Decodes an XML encoding of an ASN.1 
		/// <code lang="C#" escaped="true">LateralAcceleration</code>
		/// value into this object.
		/// </summary>
		/// <param name="reader">
		/// The reader to decode from.
		/// </param>
		public void Decode(XmlReader reader, bool asGroup) {
                        Init();
			// A self-closing element without asGroup cannot contain the required components, so it
			// is reported as missing lateralAccelerationValue.
			if (asGroup || !reader.IsEmptyElement) {
				String elementName = null;
                		// When not decoding as a group, the reader is still on the wrapper's start
                		// tag. It is moved onto the first child first.
                		if (! asGroup) {
	            			reader.Read ();
	            			reader.MoveToContent();
	            			if (reader.NodeType != XmlNodeType.Element
	            				&& reader.NodeType != XmlNodeType.EndElement) {
	            					throw new XmlException("tag expected");
	            			}
            			}
			// component lateralAccelerationValue 
			if (reader.NodeType == XmlNodeType.Element) {
					elementName = reader.LocalName;
					if (elementName.Equals("lateralAccelerationValue")) {
						lateralAccelerationValue =  new LateralAccelerationValue();
						lateralAccelerationValue.Decode(reader, false);
						// The child decoder leaves the reader just after its element.
						// MoveToContent skips whitespace so that the next check sees a tag.
						reader.MoveToContent();
            			if (reader.NodeType != XmlNodeType.Element
            				&& reader.NodeType != XmlNodeType.EndElement) {
            					throw new XmlException("tag expected");
            			}
					} else throw new Asn1XmlUnexpElemExc(elementName);
			 } else throw new Asn1MissingRequiredException("lateralAccelerationValue");

			// component lateralAccelerationConfidence 
			if (reader.NodeType == XmlNodeType.Element) {
					elementName = reader.LocalName;
					if (elementName.Equals("lateralAccelerationConfidence")) {
						lateralAccelerationConfidence =  new AccelerationConfidence();
						lateralAccelerationConfidence.Decode(reader, false);
						reader.MoveToContent();
            			if (reader.NodeType != XmlNodeType.Element
            				&& reader.NodeType != XmlNodeType.EndElement) {
            					throw new XmlException("tag expected");
            			}
					} else throw new Asn1XmlUnexpElemExc(elementName);
			 } else throw new Asn1MissingRequiredException("lateralAccelerationConfidence");

                		// After both components only the wrapper's end tag may follow. Any further
                		// element is rejected, and the end tag is then consumed.
                		if (! asGroup) {
                    			if (reader.NodeType == XmlNodeType.Element) {
                        			throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    			}          	
					reader.Read();
	            		}
	            	} else {
	            		 throw new Asn1MissingRequiredException("lateralAccelerationValue");
	            	}
		}

		/// <summary>
		/// Encodes this  ASN.1 type with XML encoding rules.
		/// </summary>
		/// <param name="buffer">
		/// The buffer to encode into.
		/// </param>
		/// <param name="elemName">
		/// The name of the element.
		/// </param>
		public override void Encode(Asn1XerEncoder buffer, string elemName) {
		    // A null elemName means the type name is used as the wrapper element.
		    if (elemName == null) {
	    	    elemName = "LateralAcceleration";
		    }
		    buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder) buffer).IncrLevel();
			((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("lateralAccelerationValue", -1);
			// There is no null check here, so an unset component fails inside this call.
			lateralAccelerationValue.Encode(buffer, "lateralAccelerationValue");
			((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("lateralAccelerationValue", -1);
			((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("lateralAccelerationConfidence", -1);
			 lateralAccelerationConfidence.Encode(buffer, "lateralAccelerationConfidence"); 
			((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("lateralAccelerationConfidence", -1);
			((Asn1XmlXerEncoder) buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		
		/// <summary>
		/// Prints the value of this LateralAcceleration.		 
		/// </summary>
		public override void Print (System.IO.TextWriter _out, string _varName, int _level) {
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
            // Null components are left out of the printout instead of failing.
            if (this.lateralAccelerationValue!= null) {
                this.lateralAccelerationValue.Print(_out, "lateralAccelerationValue", _level + 1);
            }
            if (this.lateralAccelerationConfidence!= null) {
                this.lateralAccelerationConfidence.Print(_out, "lateralAccelerationConfidence", _level + 1);
            }
			Indent(_out, _level);_out.WriteLine("}");
		}		
		
		
		}

}
