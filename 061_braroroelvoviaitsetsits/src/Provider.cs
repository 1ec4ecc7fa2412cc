/*
 * Holds a provider made of a country code and an issuer identifier, and converts it to and from
 * BER, PER, JSON and XML, plus a printed text form. Each format has a decode and encode pair that
 * handles the two elements in a fixed order, countryCode then providerIdentifier. Each element is
 * passed to its own type's codec, and most paths report start and end events through the buffer
 * context's dispatcher. The decoders call Init before reading elements, so values from an earlier
 * decode never survive. Equality and hashing compare field values, and the element accessors
 * expose the same two fields by index.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml ;

namespace braroro.elvovia.its.etsi.ts {
	public class Provider : Asn1Seq, Asn1XerDecodeMethod {
		
		/// <summary>
		/// Required element, carried under context tag 0 in BER. The PER and JSON encoders throw
		/// Asn1MissingRequiredException when it is null.
		/// </summary>
		public CountryCode countryCode;
		
		/// <summary>
		/// Required element, carried under context tag 1 in BER, and always second in every
		/// encoding.
		/// </summary>
		public IssuerIdentifier providerIdentifier;
		
		/// <summary>
		/// Runs once before the type is first used, passing two values from
		/// _EfcDsrcApplicationValues to Asn1Type.
		/// </summary>
		static Provider () {
			Asn1Type._SetKey2 (_EfcDsrcApplicationValues._rtkey);
			Asn1Type._SetLicLocation (_EfcDsrcApplicationValues._licLocation);
		}
		
		 public string AsnTypeName { get { return "Provider" ; } } 
		/// <summary>
		/// Leaves both fields null, so the caller must set them before encoding.
		/// </summary>
		public Provider () {
			Init ();
		}
		
		public Provider (CountryCode countryCode_,IssuerIdentifier providerIdentifier_) {
			countryCode = countryCode_;
			providerIdentifier = providerIdentifier_;
		}
		
		/// <summary>
		/// Wraps the raw number in a new IssuerIdentifier so the field type is the same as in the
		/// other constructor.
		/// </summary>
		public Provider (CountryCode countryCode_,long providerIdentifier_) {
			countryCode = countryCode_;
			providerIdentifier = new IssuerIdentifier(providerIdentifier_);
		}
		
		public void Init () {
			countryCode = null;
			providerIdentifier = null;
		}
		
		/// <summary>
		/// Two fields match when both are null or when the first one's Equals accepts the second.
		/// Any object that is not a Provider is unequal.
		/// </summary>
		public override bool Equals (object obj) {
			if (this == obj) return true;
			if (!(obj is Provider)) return false;
			Provider that = (Provider) obj;
			if (this.countryCode == null) {
				if (that.countryCode != null) return false;
			}
			else if (!this.countryCode.Equals (that.countryCode)) return false;
			if (this.providerIdentifier == null) {
				if (that.providerIdentifier != null) return false;
			}
			else if (!this.providerIdentifier.Equals (that.providerIdentifier)) return false;
			return true;
		}
		
		/// <summary>
		/// Null fields are skipped. With only countryCode set and hashing to 5, the result is 31 *
		/// 1 + 5 = 36; with both null it stays 1.
		/// </summary>
		public override int GetHashCode () {
			int _hashCode = 1;
			if (countryCode != null) _hashCode = 31 * _hashCode + countryCode.GetHashCode ();
			if (providerIdentifier != null) _hashCode = 31 * _hashCode + providerIdentifier.GetHashCode ();
			return _hashCode;
		}
		
		public override int GetElementCount () { return 2; }
		
		/// <summary>
		/// Any index other than 0 or 1 yields null rather than an exception.
		/// </summary>
		public override Object GetElementValue (int index) {
			switch (index) {
			case 0: return countryCode;
			case 1: return providerIdentifier;
			}
			return null;
		}
		
		public override String GetElementName (int index) {
			switch (index) {
			case 0: return "countryCode";
			case 1: return "providerIdentifier";
			}
			return null;
		}
		
		/// <summary>
		/// With explicit tagging, MatchTag reads the SEQUENCE header and returns its content
		/// length. Otherwise the caller has already consumed the tag and passes the length in.
		/// </summary>
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			int sLen0 = explicitTagging ?  MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init ();
			Asn1BerDecodeContext _ctxt0 = new Asn1BerDecodeContext (buffer, sLen0);
			IntHolder len0 = new IntHolder ();
			// Looks for context tag number 0 and stores the element's declared length in len0. If
			// the tag is absent, decoding stops with a missing-element error, because both
			// elements are required.
			if (_ctxt0.MatchElemTag (Asn1Tag.CTXT, 0, 0, len0, true)) {
				int stag0 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
				countryCode = new CountryCode ();
				countryCode.Decode (buffer, false, len0.mValue);
				buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
				// The bytes consumed by the element decoder must equal the declared length, unless
				// that length is -9999, in which case the check is skipped.
				if ((buffer.ByteCount - stag0) != len0.mValue && len0.mValue != -9999) {
					throw new Asn1InvalidLengthException ();
				}
			}
			else {
				throw new Asn1MissingRequiredException (buffer);
			}
			if (_ctxt0.MatchElemTag (Asn1Tag.CTXT, 0, 1, len0, true)) {
				int stag0 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("providerIdentifier", -1);
				providerIdentifier = new IssuerIdentifier ();
				providerIdentifier.Decode (buffer, false, len0.mValue);
				buffer.Context.EventDispatcher.EndElement ("providerIdentifier", -1);
				if ((buffer.ByteCount - stag0) != len0.mValue && len0.mValue != -9999) {
					throw new Asn1InvalidLengthException ();
				}
			}
			else {
				throw new Asn1MissingRequiredException (buffer);
			}
			// When the sequence length came back as -9999, an explicit end-of-contents tag must
			// follow the elements and is consumed here.
			if (explicitTagging && sLen0 == -9999) {
				MatchTag (buffer, Asn1Tag.EOC);
			}
		}
		/// <summary>
		/// Elements are encoded last to first, and each tag and length is written after its
		/// content, so the output is built back to front. The returned total covers every header
		/// plus every content byte.
		/// </summary>
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int totalLen = 0;
			buffer.Context.EventDispatcher.StartElement ("providerIdentifier", -1);
			int encLen = providerIdentifier.Encode (buffer, false);
			// Adds the header size to the total. For example, 3 content bytes behind a 2-byte
			// header contribute 5.
			totalLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 1, (int) encLen);
			totalLen += encLen;
			buffer.Context.EventDispatcher.EndElement ("providerIdentifier", -1);
			buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
			encLen = countryCode.Encode (buffer, false);
			totalLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 0, (int) encLen);
			totalLen += encLen;
			buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
			if (explicitTagging) {
				// The SEQUENCE header wraps the combined length of both tagged elements and is
				// written last, which places it in front.
				totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
			}
			return totalLen;
		}
		/// <summary>
		/// Keys may come in any order. bArray records which keys were seen so that a repeated key
		/// throws Asn1SetDuplicateException.
		/// </summary>
		public override void Decode (Asn1JsonDecodeBuffer buffer) {
			bool[] bArray = new bool[2];
			Init ();
			buffer.ReadCharacter ('{');
			// An empty object skips the loop, then fails the required-element checks below.
			if (buffer.NextCharacterIsNot ('}')) {
				for (;;) {
					string elemName = buffer.ReadString ();
					buffer.ReadCharacter (':');
					if (elemName.Equals("countryCode")) {
						if (bArray[0]) {
							throw new Asn1SetDuplicateException("countryCode");
						}
						bArray[0] = true;
						countryCode = new CountryCode();
						countryCode.Decode (buffer);
					}
					else if (elemName.Equals("providerIdentifier")) {
						if (bArray[1]) {
							throw new Asn1SetDuplicateException("providerIdentifier");
						}
						bArray[1] = true;
						providerIdentifier = new IssuerIdentifier();
						providerIdentifier.Decode (buffer);
					}
					else {
						throw new Asn1Exception("unexpected elem: " + elemName);
					}
					// The loop continues only while a comma follows the value just read.
					if (!buffer.NextCharacterIs (',' )) {
						break;
					}
					buffer.ReadCharacter (',');
				}
			}
			buffer.ReadCharacter ('}');
			// Presence is checked after the closing brace, so an element that never appeared is
			// reported by name.
			if (this.countryCode == null){
				throw new Asn1MissingRequiredException("countryCode");
			}
			if (this.providerIdentifier == null){
				throw new Asn1MissingRequiredException("providerIdentifier");
			}
		}
		
		/// <summary>
		/// Each null check runs just before its key is written. A null providerIdentifier therefore
		/// throws after countryCode has already reached the stream.
		/// </summary>
		public override void Encode (Asn1JsonOutputStream outstream) {
			outstream.Write ('{' );
			outstream.IncrLevel ();
			outstream.Indent ();
			if (this.countryCode == null){
				throw new Asn1MissingRequiredException("countryCode");
			}
			outstream.Write('\"');
			outstream.Write("countryCode");
			outstream.Write("\":");
			countryCode.Encode (outstream);
			if (this.providerIdentifier == null){
				throw new Asn1MissingRequiredException("providerIdentifier");
			}
			outstream.Write(',' );
			outstream.Indent ();
			outstream.Write('\"');
			outstream.Write("providerIdentifier");
			outstream.Write("\":");
			providerIdentifier.Encode (outstream);
			outstream.DecrLevel ();
			outstream.Indent ();
			outstream.Write ('}' );
		}
		/// <summary>
		/// PER carries no tags or presence bits for these required elements, so both are read
		/// unconditionally in declaration order.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			Init ();
			buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
			countryCode = new CountryCode ();
			countryCode.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
			buffer.Context.EventDispatcher.StartElement ("providerIdentifier", -1);
			providerIdentifier = new IssuerIdentifier ();
			providerIdentifier.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("providerIdentifier", -1);
		}
		
		/// <summary>
		/// Both elements are required, so a null field throws instead of being skipped.
		/// </summary>
		public override void Encode (Asn1PerEncodeBuffer buffer) {
			if (countryCode != null) {
				buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
				countryCode.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
			}
			else {
				throw new Asn1MissingRequiredException("countryCode");
			}
			if (providerIdentifier != null) {
				buffer.Context.EventDispatcher.StartElement ("providerIdentifier", -1);
				providerIdentifier.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("providerIdentifier", -1);
			}
			else {
				throw new Asn1MissingRequiredException("providerIdentifier");
			}
		}
		/* decodes data from a stream */
		public void DecodeDocument(XmlReader reader) {
			// Advances to the first node and requires it to be a start tag before decoding the
			// element's contents.
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);			
		}
		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			// With asGroup, the elements are read at the reader's current position without an
			// enclosing wrapper. An empty wrapper element is reported as a missing countryCode.
			if (asGroup || !reader.IsEmptyElement) {
				string name;
				if (!asGroup) {
					// Steps past the wrapper's start tag. MoveToContent skips whitespace and
					// comments so that only a tag is accepted next.
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					 }
				}
				if (reader.NodeType == XmlNodeType.Element) {
					name = (String)reader.LocalName;
					if (name.Equals("countryCode")) {
						countryCode = new CountryCode();
						countryCode.Decode(reader , false);
						// After the child decoder returns, the reader must rest on the next
						// element or on the wrapper's end tag.
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException("tag expected");
						}
					}
					else {
						throw new Asn1XmlUnexpElemExc(name);
					}
				}
				else {
					throw new Asn1MissingRequiredException("countryCode");
				}
				// An end tag here, instead of the providerIdentifier element, means the second
				// required element is absent.
				if (reader.NodeType == XmlNodeType.Element) {
					name = (String)reader.LocalName;
					if (name.Equals("providerIdentifier")) {
						providerIdentifier = new IssuerIdentifier();
						providerIdentifier.Decode(reader , false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException("tag expected");
						}
					}
					else {
						throw new Asn1XmlUnexpElemExc(name);
					}
				}
				else {
					throw new Asn1MissingRequiredException("providerIdentifier");
				}
				// Any third element is rejected. Read then consumes the wrapper's end tag so the
				// caller resumes after this element.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element) {
							throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}
			else {
				throw new Asn1MissingRequiredException("countryCode");
			}
		}

		/// <summary>
		/// A null name falls back to "Provider" and is used for both the start and end tags.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, string elemName) {
			if (elemName == null) {
				elemName = "Provider";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
			countryCode.Encode (buffer, "countryCode");
			buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
			buffer.Context.EventDispatcher.StartElement ("providerIdentifier", -1);
			providerIdentifier.Encode (buffer, "providerIdentifier");
			buffer.Context.EventDispatcher.EndElement ("providerIdentifier", -1);
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		/// <summary>
		/// Children print one level deeper than the braces. Null fields are omitted rather than
		/// printed as empty.
		/// </summary>
		public override void Print (TextWriter _out, string _varName, int _level) {
			this.Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (countryCode != null) {
				countryCode.Print (_out, "countryCode", _level + 1);
			}
			if (providerIdentifier != null) {
				providerIdentifier.Print (_out, "providerIdentifier", _level + 1);
			}
			this.Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
