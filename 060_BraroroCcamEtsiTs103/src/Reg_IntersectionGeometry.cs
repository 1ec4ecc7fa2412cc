/*
 * Holds one required bit-string member, countryCode, and moves it between objects and three wire
 * forms: JSON text through Asn1JsonDecodeBuffer and Asn1JsonOutputStream, PER bits through the PER
 * buffers, and XML through XmlReader and Asn1XerEncoder, plus an indented text dump. Every decode
 * path first calls Init to clear the member, then builds a fresh
 * Reg_IntersectionGeometry_CountryCode and hands it the same reader or buffer, so the child
 * consumes its own part and the parent resumes after it. JSON decoding and encoding, PER encoding
 * and XML decoding throw Asn1MissingRequiredException when countryCode is absent; the 10-bit size
 * rule is enforced inside the child type.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {

    public class Reg_IntersectionGeometry : Asn1Seq, Asn1XerDecodeMethod {

        /// <summary>
        /// Required member; it is null only after Init or the parameterless constructor until a
        /// decode or assignment fills it.
        /// </summary>
        public Reg_IntersectionGeometry_CountryCode countryCode;

        #region AsnType

            public string AsnTypeName
            {
                get
                {
                    return "Reg-IntersectionGeometry";
                }
            }

        #endregion

        #region Constructors

        public Reg_IntersectionGeometry() {
            Init();
        }
    
        /// <summary>
        /// Unlike the parameterless constructor this skips Init and stores the argument as given,
        /// including null, which JSON and PER encoding then reject.
        /// </summary>
        public Reg_IntersectionGeometry(Reg_IntersectionGeometry_CountryCode countryCode_)
        {
            countryCode = countryCode_;
        }
        #endregion


        /// <summary>
        /// Runs once before the type is first used, handing the two _REGIONValues settings to the
        /// base class.
        /// </summary>
        static Reg_IntersectionGeometry() {
            _SetKey2(_REGIONValues._rtkey);
            _SetLicLocation(_REGIONValues._licLocation);
    }

        #region Methods

            public void /* ASN1 */  Init() {
                this.countryCode = null;
            }

            public override int GetElementCount()
            {
                return 1;
            }

            /// <summary>
            /// Index 0 is the only element; any other index yields null here and in GetElementName.
            /// </summary>
            public override object GetElementValue(int index)
            {
                if (index == 0)
                    return this.countryCode;
                else
                    return null;
            }

            public override string GetElementName(int index)
            {
                if (index == 0)
                    return "countryCode";
                else
                    return null;
            }

            /// <summary>
            /// Reads one JSON object of name:value pairs. Init clears countryCode first so a reused
            /// instance cannot keep an old value; elemFlags[0] records that countryCode was seen,
            /// so a second countryCode key throws a duplicate error, and any other key throws at
            /// once. An empty object {} skips the loop and then fails the required check.
            /// </summary>
            public override void /* ASN1 */  Decode(Asn1JsonDecodeBuffer buffer) {
                this.Init();
                bool[] elemFlags = new bool[1];
                buffer.ReadCharacter('{');
                if (buffer.NextCharacterIsNot('}')) {
                    do {
                        String elemName = buffer.ReadString();
                        buffer.ReadCharacter(':');
                        if (elemName.Equals("countryCode")) { 
                            if (elemFlags[0])
                                throw new Asn1SetDuplicateException("countryCode");
                            elemFlags[0] = true;
                            this.countryCode = new Reg_IntersectionGeometry_CountryCode();
                            countryCode.Decode(buffer);
                        } else {
                            throw new Asn1Exception("unexpected elem: " + elemName); 
                        }
                        // A comma means another pair follows; anything else ends the loop, and the
                        // closing brace must come next.
                        if (buffer.NextCharacterIs(','))
                            buffer.ReadCharacter(',');
                        else
                            break;
                    } while(true);
                }
                buffer.ReadCharacter('}');
                // Checked after the closing brace, so both {} and an object lacking the key end
                // here.
                if (this.countryCode == null)
                    throw new Asn1MissingRequiredException("countryCode");

            }

            /// <summary>
            /// Writes {"countryCode":&lt;child&gt;} with indentation levels. The null check comes
            /// after the opening brace and indent are written, so a missing member leaves those
            /// characters in the stream before the exception.
            /// </summary>
            public override void /* ASN1 */  Encode(Asn1JsonOutputStream outstream) {
                outstream.Write('{');
                outstream.IncrLevel();
                outstream.Indent();
                if (this.countryCode == null)
                    throw new Asn1MissingRequiredException("countryCode");
                outstream.Write('\"');
                outstream.Write("countryCode");
                outstream.Write("\":");
                countryCode.Encode(outstream);
                outstream.DecrLevel();
                outstream.Indent();
                outstream.Write('}');
            }

            /// <summary>
            /// Nothing is read before the child: with one required member the child's fixed 10 bits
            /// follow directly. The dispatcher events named countryCode bracket the child's
            /// decoding.
            /// </summary>
            public override void /* ASN1 */  Decode(Asn1PerDecodeBuffer buffer) {
                Init();
                buffer.Context.EventDispatcher.StartElement("countryCode", -1);
                this.countryCode = new Reg_IntersectionGeometry_CountryCode();
                countryCode.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("countryCode", -1);
            }

            /// <summary>
            /// Mirrors the PER decode: nothing is written before the child's bits, so the two must
            /// stay in step. A null member throws before any event or bit is emitted.
            /// </summary>
            public override void /* ASN1 */  Encode(Asn1PerEncodeBuffer buffer) {
                if (this.countryCode != null)
                {
                    buffer.Context.EventDispatcher.StartElement("countryCode", -1);
                    this.countryCode.Encode(buffer);
                    buffer.Context.EventDispatcher.EndElement("countryCode", -1);
                } else {
                    throw new Asn1MissingRequiredException("countryCode");
                }
                return;
            }

            /// <summary>
            /// Entry point for a whole XML document: Read moves to the first node, IsStartElement
            /// skips to content and requires an element, which is then treated as this type's
            /// wrapper.
            /// </summary>
            public void DecodeDocument(XmlReader reader) {
                reader.Read();
                if (!reader.IsStartElement())
                    throw new Asn1Exception("start tag expected");
                Decode(reader, false);
            }

            /// <summary>
            /// asGroup false means the reader sits on the wrapper element; true means it already
            /// sits on the first child. An empty wrapper, a first child other than countryCode, or
            /// no child element at all throws.
            /// </summary>
            public void Decode(XmlReader reader, bool asGroup) {
                this.Init();
                if ((asGroup == true) || (reader.IsEmptyElement == false)) {
                    String elemName_ = null;
                    if (asGroup != true) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                    }
                
                    if (reader.NodeType == XmlNodeType.Element) {
                        elemName_ = reader.LocalName;
                        if (elemName_.Equals("countryCode")) {
                            this.countryCode = new Reg_IntersectionGeometry_CountryCode();
                            this.countryCode.Decode(reader, false);
                            // After the child returns, the reader must rest on a tag: either a
                            // further element, rejected just below, or the wrapper's end tag.
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                                throw new XmlException("tag expected");
                            
                        }
                        else {
                            throw new Asn1XmlUnexpElemExc(elemName_);
                        }
                    } else {
                        throw new Asn1MissingRequiredException("countryCode");
                    }
                    // Only the wrapper form owns an end tag to consume; in group form the caller
                    // handles what follows.
                    if (asGroup == false) {
                        if (reader.NodeType == XmlNodeType.Element)
                            throw new Asn1XmlUnexpElemExc(reader.LocalName);
                        reader.Read();
                    }
                }
                else
                    throw new Asn1MissingRequiredException("countryCode");
            }

            /// <summary>
            /// Wraps the child in an element named elemName, defaulting to the ASN.1 type name; the
            /// child writes its own countryCode element inside it.
            /// </summary>
            public override void /* ASN1 */  Encode(Asn1XerEncoder buffer, String elemName) {
                if (elemName == null)
                    elemName = "Reg-IntersectionGeometry";
                buffer.EncodeStartElement(elemName);
                buffer.IncrLevel();
                buffer.Context.EventDispatcher.StartElement("countryCode", -1);
                countryCode.Encode(buffer, "countryCode");
                buffer.Context.EventDispatcher.EndElement("countryCode", -1);
                buffer.DecrLevel();
                buffer.EncodeEndElement(elemName);
            }

            /// <summary>
            /// Dumps the value as nested braces with the child one indent level deeper; a null
            /// countryCode prints an empty pair of braces instead of throwing.
            /// </summary>
            public override void /* ASN1 */  Print (TextWriter _out, String _varName, int _level) {
                    Indent(_out, _level);
                    _out.WriteLine(_varName + " {");
                    if (this.countryCode != null) {
                        countryCode.Print(_out, "countryCode", _level+1);
                    }
                    Indent(_out, _level);
                    _out.WriteLine("}");
            }

        #endregion

    }
}
