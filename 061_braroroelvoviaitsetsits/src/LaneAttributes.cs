/*
 * Maps one lane's attributes (direction of use, sharing, lane type and an optional regional
 * extension) to and from BER, JSON, PER and XML through the Asn1 runtime, and prints it as text.
 * Each decoder first clears the instance with Init, then fills the four fields in declaration
 * order, creating each child object and delegating its bytes or text to that child's own Decode.
 * The encoders read the same fields. The first three are required, and regional is left out
 * whenever it is null. Every format names its components identically, and the BER and PER paths
 * also report each component to the buffer's event dispatcher.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
    public class LaneAttributes : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// First component, required in every format; in BER it carries context tag [0] in
        /// primitive form.
        /// </summary>
        public LaneDirection directionalUse;

        /// <summary>
        /// Second component, required; in BER it carries context tag [1] in primitive form.
        /// </summary>
        public LaneSharing sharedWith;

        /// <summary>
        /// Third component, required; in BER its context tag [2] is constructed and wraps the
        /// value's own tag, which is why its BER calls pass explicitTagging as true.
        /// </summary>
        public LaneTypeAttributes laneType;

        /// <summary>
        /// Optional component; null means absent, and every encoder and the printer then skip it.
        /// </summary>
        public RegionalExtension regional;

        public string AsnTypeName {
            get { return "LaneAttributes"; }
        }

        /// <summary>
        /// Runs once, before the first instance is built or any static member is used, and hands
        /// _DSRCValues._rtkey and _DSRCValues._licLocation to Asn1Type's static setters.
        /// </summary>
        static LaneAttributes() {
            Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
            Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public LaneAttributes() {
            Init();
        }

        /// <summary>
        /// Stores the four references as given, without null checks, so required fields left null
        /// fail only when encoded.
        /// </summary>
        public LaneAttributes(LaneDirection directionalUse_, LaneSharing sharedWith_, LaneTypeAttributes laneType_,RegionalExtension regional_) {
            directionalUse = directionalUse_;
            sharedWith = sharedWith_;
            laneType = laneType_;
            regional = regional_;
        }
        
        /// <summary>
        /// Leaves regional at its default null, so the optional component is omitted when this
        /// value is encoded.
        /// </summary>
        public LaneAttributes(LaneDirection directionalUse_, LaneSharing sharedWith_, LaneTypeAttributes laneType_) {
            directionalUse = directionalUse_;
            sharedWith = sharedWith_;
            laneType = laneType_;
        }

        /// <summary>
        /// Every decoder calls this first, so a reused instance keeps nothing from an earlier
        /// decode, and fields a decode never reaches stay null.
        /// </summary>
        public void Init() {
            directionalUse = null;
            sharedWith = null;
            laneType = null;
            regional = null;
        }

        /// <summary>
        /// Compares field by field, and two nulls count as equal, so two freshly built instances
        /// compare equal. Any other type, including null, gives false.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            if (!(obj is LaneAttributes)) return false;
            LaneAttributes other = (LaneAttributes)obj;
            if (this.directionalUse == null) {
                if (other.directionalUse != null) return false;
            }
            else if (!this.directionalUse.Equals(other.directionalUse)) return false;
            if (this.sharedWith == null) {
                if (other.sharedWith != null) return false;
            }
            else if (!this.sharedWith.Equals(other.sharedWith)) return false;
            if (this.laneType == null) {
                if (other.laneType != null) return false;
            }
            else if (!this.laneType.Equals(other.laneType)) return false;
            if (this.regional == null) {
                if (other.regional != null) return false;
            }
            else if (!this.regional.Equals(other.regional)) return false;
            return true;
        }

        /// <summary>
        /// Folds the non-null field hashes with factor 31, starting at 1. For example, with all
        /// fields null the result is 1, and with only directionalUse set to hash 5 it is 31*1+5 =
        /// 36. Equal instances have equal fields, so they also get equal hashes.
        /// </summary>
        public override int GetHashCode() {
            int hc = 1;
            if (this.directionalUse != null) {
                hc = 31 * hc + this.directionalUse.GetHashCode();
            }
            if (this.sharedWith != null) {
                hc = 31 * hc + this.sharedWith.GetHashCode();
            }
            if (this.laneType != null) {
                hc = 31 * hc + this.laneType.GetHashCode();
            }
            if (this.regional != null) {
                hc = 31 * hc + this.regional.GetHashCode();
            }
            return hc;
        }

        /// <summary>
        /// Counts the optional regional too, so generic code walking elements by index sees four,
        /// some of which may be null.
        /// </summary>
        public override int GetElementCount() {
            return 4;
        }

        /// <summary>
        /// Indices follow declaration order. An index outside 0 to 3 also yields null, the same
        /// value as an absent regional.
        /// </summary>
        public override System.Object GetElementValue(int index) {
            switch (index) {
            case 0:
                return directionalUse;
            case 1:
                return sharedWith;
            case 2:
                return laneType;
            case 3:
                return regional;
            default:
                return null;
            }
        }

        public override string GetElementName(int index) {
            switch (index) {
            case 0:
                return "directionalUse";
            case 1:
                return "sharedWith";
            case 2:
                return "laneType";
            case 3:
                return "regional";
            default:
                return null;
            }
        }

        /// <summary>
        /// Reads the BER sequence body, matching each component by its context tag in order. A
        /// missing required tag throws at once, while regional's absence is accepted.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int saveLen = 0;
        	if (explicitTagging) {
        		// With explicit tagging the outer SEQUENCE tag is consumed here and its length
        		// kept; otherwise the caller has already read the tag and supplies the length.
        		saveLen = (int)MatchTag(buffer, Asn1Tag.SEQUENCE);
        	}
        	else saveLen = implicitLength;
            Init();
            // The context bounds component matching to saveLen bytes of the sequence body.
            Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext ctxt = new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, saveLen);
            Com.Garlabex.Asn1.Runtime.IntHolder elemLen = new Com.Garlabex.Asn1.Runtime.IntHolder();
            // The arguments are BER class (128 is context-specific), form (0 primitive, 32
            // constructed) and tag number; on success the component's length is stored in elemLen.
            if (ctxt.MatchElemTag(128,0,0,elemLen,true)) {
				// Used to verify that the child consumed exactly the length its tag and length
				// header announced.
				int startPos = (int)buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("directionalUse", -1);
				directionalUse = new LaneDirection();
				directionalUse.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("directionalUse", -1);
				// A mismatch between bytes read and the declared length throws, unless the length
				// is the -9999 sentinel, which skips the check.
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999) throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
            else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            if (ctxt.MatchElemTag(128,0,1,elemLen,true)) {
				int startPos = (int)buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("sharedWith", -1);
				sharedWith = new LaneSharing();
				sharedWith.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("sharedWith", -1);
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999) throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
            else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            // Constructed form and explicit decoding here mirror Encode, which writes laneType
            // with its own inner tag.
            if (ctxt.MatchElemTag(128,32,2,elemLen,true)) {
				int startPos = (int)buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("laneType", -1);
				laneType = new LaneTypeAttributes();
				laneType.Decode(buffer, true, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("laneType", -1);
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999) throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                // With the -9999 sentinel length the component must be closed by an EOC tag, which
                // is consumed here.
                if (elemLen.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
            }
            else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            // No else branch: a missing [3] tag simply leaves regional null from Init.
            if (ctxt.MatchElemTag(128,32,3,elemLen,true)) {
				int startPos = (int)buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new RegionalExtension();
				regional.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999) throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                if (elemLen.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
            }
            // A sequence read with the -9999 sentinel as its own length likewise needs a closing
            // EOC tag.
            if (explicitTagging && saveLen == -9999) MatchTag(buffer, Asn1Tag.EOC);
        }

        /// <summary>
        /// Writes components last to first and each content before its tag and length, an order
        /// that yields normal BER only if the buffer prepends each write. Keep this reverse order
        /// when changing it. The return value is the total byte count written.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int totalLen = 0;
			int encodeLength;
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				encodeLength = regional.Encode(buffer,false);
				// The tag and length are added after the content because the content length is
				// known only then.
				totalLen += buffer.EncodeTagAndLength(128,32,3,encodeLength);
				totalLen += encodeLength;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			buffer.Context.EventDispatcher.StartElement("laneType", -1);
			encodeLength = laneType.Encode(buffer, true);
			totalLen += buffer.EncodeTagAndLength(128,32,2,encodeLength);
			totalLen += encodeLength;
			buffer.Context.EventDispatcher.EndElement("laneType", -1);
			buffer.Context.EventDispatcher.StartElement("sharedWith", -1);
			encodeLength = sharedWith.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength(128,0,1,encodeLength);
			totalLen += encodeLength;
			buffer.Context.EventDispatcher.EndElement("sharedWith", -1);
			buffer.Context.EventDispatcher.StartElement("directionalUse", -1);
			encodeLength = directionalUse.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength(128,0,0,encodeLength);
			totalLen += encodeLength;
			buffer.Context.EventDispatcher.EndElement("directionalUse", -1);
            if (explicitTagging) {
                // The outer SEQUENCE header covers every component byte written above, for example
                // 12 component bytes give a header announcing 12.
                totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
            }
            return totalLen;
        }

        /// <summary>
        /// Accepts the members in any order inside one JSON object, rejecting unknown names and
        /// repeated names, then checks the required fields.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            Init();
            // Tracks which members were already seen, indexed like GetElementValue, so a repeated
            // key throws instead of overwriting.
            bool[] seqFlags = { false,  false,  false,  false };
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                for(;;) {
                    string nodeName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (nodeName.Equals("directionalUse")) {
                        if (seqFlags[0]) throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("directionalUse");
                        seqFlags[0] = true;
                        directionalUse = new LaneDirection();
                        directionalUse.Decode(buffer);
                    }
                    else if (nodeName.Equals("sharedWith")) {
                        if (seqFlags[1]) throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("sharedWith");
                        seqFlags[1] = true;
                        sharedWith = new LaneSharing();
                        sharedWith.Decode(buffer);
                    }
                    else if (nodeName.Equals("laneType")) {
                        if (seqFlags[2]) throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("laneType");
                        seqFlags[2] = true;
                        laneType = new LaneTypeAttributes();
                        laneType.Decode(buffer);
                    }
                    else if (nodeName.Equals("regional")) {
                        if (seqFlags[3]) throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("regional");
                        seqFlags[3] = true;
                        // A JSON null for regional is read and discarded, leaving the field null
                        // as if the key were absent.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            regional = new RegionalExtension();
                            regional.Decode(buffer);
                        }
                    }
                    else throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected elem: " + nodeName);
                    // The loop ends at the first member not followed by a comma; the closing brace
                    // is then required.
                    if (!buffer.NextCharacterIs(',')) break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');
             // Runs after parsing, so an empty object {} reaches here and fails on directionalUse
             // first.
             if (this.directionalUse == null) {
                 throw new Asn1MissingRequiredException("directionalUse");
             }
             if (this.sharedWith == null) {
                 throw new Asn1MissingRequiredException("sharedWith");
             }
             if (this.laneType == null) {
                 throw new Asn1MissingRequiredException("laneType");
             }
        }

        /// <summary>
        /// Writes the members in declaration order with indentation levels. Each required check
        /// happens just before that member, so a missing sharedWith throws after directionalUse is
        /// already written to the stream.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
             outstream.Write('{');
             outstream.IncrLevel();
             outstream.Indent();
             if (this.directionalUse == null) {
                 throw new Asn1MissingRequiredException("directionalUse");
             }
             outstream.Write('\"');
             outstream.Write("directionalUse");
             outstream.Write("\":");
             this.directionalUse.Encode(outstream);
             if (this.sharedWith == null) {
                 throw new Asn1MissingRequiredException("sharedWith");
             }
             outstream.Write(',');
             outstream.Indent();
             outstream.Write('\"');
             outstream.Write("sharedWith");
             outstream.Write("\":");
             this.sharedWith.Encode(outstream);
             if (this.laneType == null) {
                 throw new Asn1MissingRequiredException("laneType");
             }
             outstream.Write(',');
             outstream.Indent();
             outstream.Write('\"');
             outstream.Write("laneType");
             outstream.Write("\":");
             this.laneType.Encode(outstream);
             // The separator comma is written only with regional, so no trailing comma appears
             // when it is absent.
             if (this.regional != null) {
             	outstream.Write(',');
             	outstream.Indent();
	        	outstream.Write('\"');
	            outstream.Write("regional");
	            outstream.Write("\":");
	        	this.regional.Encode(outstream);
             }
             outstream.DecrLevel();
             outstream.Indent();
             outstream.Write('}');
        }

        /// <summary>
        /// PER has no tags, so the order is fixed: one presence bit for regional, then the three
        /// required components, then regional only if the bit was set.
        /// </summary>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        	bool regionalPresent;
            Init();
            // This bit must be read before any component, matching Encode, which writes it first.
            regionalPresent = buffer.DecodeBit("regionalPresent");
			buffer.Context.EventDispatcher.StartElement("directionalUse", -1);
		    {
                directionalUse = new LaneDirection();
                directionalUse.Decode(buffer);
            }
			buffer.Context.EventDispatcher.EndElement("directionalUse", -1);
			buffer.Context.EventDispatcher.StartElement("sharedWith", -1);
		    {
                sharedWith = new LaneSharing();
                sharedWith.Decode(buffer);
            }
			buffer.Context.EventDispatcher.EndElement("sharedWith", -1);
			buffer.Context.EventDispatcher.StartElement("laneType", -1);
		    {
                laneType = new LaneTypeAttributes();
                laneType.Decode(buffer);
            }
			buffer.Context.EventDispatcher.EndElement("laneType", -1);
            if (regionalPresent) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
			    {
                    regional = new RegionalExtension();
                    regional.Decode(buffer);
                }
				buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            else {
                // Already null from Init; set again to make the absent case explicit.
                this.regional = null;
            }
        }

        /// <summary>
        /// The presence bit and component order must stay in step with the PER Decode above, or
        /// decoding misreads every later bit.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
            // A single preamble bit: 1 when regional will follow, 0 otherwise.
            buffer.EncodeBit(this.regional != null, null);
			if (this.directionalUse != null) {
				buffer.Context.EventDispatcher.StartElement("directionalUse", -1);
				this.directionalUse.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("directionalUse", -1);
			}
			else throw new Asn1MissingRequiredException("directionalUse");
			if (this.sharedWith != null) {
				buffer.Context.EventDispatcher.StartElement("sharedWith", -1);
				this.sharedWith.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("sharedWith", -1);
			}
			else throw new Asn1MissingRequiredException("sharedWith");
			if (this.laneType != null) {
				buffer.Context.EventDispatcher.StartElement("laneType", -1);
				this.laneType.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("laneType", -1);
			}
			else throw new Asn1MissingRequiredException("laneType");
		    if (this.regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				this.regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
        }

        /// <summary>
        /// Moves the reader to its first node, requires it to be a start element, and decodes that
        /// element as the outer LaneAttributes wrapper.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
            return;
        }

        /// <summary>
        /// With asGroup false the reader sits on the wrapper element, whose start and end tags this
        /// method consumes. With asGroup true it is already on the first child, and the wrapper is
        /// left to the caller.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
        
            Init();

            // An empty wrapper such as <LaneAttributes/> has no children, so the first required
            // component is reported missing.
            if (!asGroup && reader.IsEmptyElement) {
                throw new Asn1MissingRequiredException("directionalUse");
            }
            string elemName = null;
            if (!asGroup) {
                reader.Read();
                // MoveToContent skips whitespace and comments, so the next check sees the first
                // child or the wrapper's end tag.
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            if (reader.NodeType == XmlNodeType.Element) {
                elemName = reader.LocalName;
                // Children must appear in declaration order. Any other element name at this
                // position throws as unexpected rather than being searched for later.
                if (elemName.Equals("directionalUse")) {
                    this.directionalUse = new LaneDirection();
                    this.directionalUse.Decode(reader, false);
                    // After each child decode, skips to the next element or the end tag, which the
                    // next step inspects.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
                }
            }
            else {
                throw new Asn1MissingRequiredException("directionalUse");
            }
            if (reader.NodeType == XmlNodeType.Element) {
                elemName = reader.LocalName;
                if (elemName.Equals("sharedWith")) {
                    this.sharedWith = new LaneSharing();
                    this.sharedWith.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
                }
            }
            else {
                throw new Asn1MissingRequiredException("sharedWith");
            }
            if (reader.NodeType == XmlNodeType.Element) {
                elemName = reader.LocalName;
                if (elemName.Equals("laneType")) {
                    this.laneType = new LaneTypeAttributes();
                    this.laneType.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
                }
            }
            else {
                throw new Asn1MissingRequiredException("laneType");
            }
            // Optional: any position that is not a regional element leaves regional null and moves
            // on to the end checks.
            if (reader.NodeType == XmlNodeType.Element) {
                elemName = reader.LocalName;
                if (elemName.Equals("regional")) {
	                this.regional = new RegionalExtension();
	                this.regional.Decode(reader, false);
	                reader.MoveToContent();
	                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
	                    throw new XmlException("tag expected");
	                }
	                if (reader.NodeType == XmlNodeType.Element) {
	                    elemName = reader.LocalName;
	                }
				}
            }
            // When this method owns the wrapper, any element still left is an extra child and
            // throws. Otherwise the reader is on the end tag, which Read consumes.
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
            return;
        }

        /// <summary>
        /// Writes the children in the fixed order the XML decoder expects, each inside an element
        /// named after the component.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // A null name falls back to the type name, which is how a top-level value gets its
            // root element.
            if (elemName == null) elemName = "LaneAttributes";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("directionalUse", -1);
            this.directionalUse.Encode(buffer, "directionalUse");
            buffer.Context.EventDispatcher.EndElement("directionalUse", -1);
            buffer.Context.EventDispatcher.StartElement("sharedWith", -1);
            this.sharedWith.Encode(buffer, "sharedWith");
            buffer.Context.EventDispatcher.EndElement("sharedWith", -1);
            buffer.Context.EventDispatcher.StartElement("laneType", -1);
            this.laneType.Encode(buffer, "laneType");
            buffer.Context.EventDispatcher.EndElement("laneType", -1);
		    // Only the optional component is null-checked; absent means no regional element is
		    // written.
		    if (this.regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
                this.regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Writes the name and brace at _level, then each non-null field one level deeper through
        /// its own Print, so nested values indent by their depth.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
			if (this.directionalUse != null) {
				this.directionalUse.Print(_out, "directionalUse", _level+1);
			}
			if (this.sharedWith != null) {
				this.sharedWith.Print(_out, "sharedWith", _level+1);
			}
			if (this.laneType != null) {
				this.laneType.Print(_out, "laneType", _level+1);
			}
			if (this.regional != null) {
				this.regional.Print(_out, "regional", _level+1);
			}
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
