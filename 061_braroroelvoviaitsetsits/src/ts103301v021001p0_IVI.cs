/*
 * Reads and writes, in BER, JSON, PER and XML, a choice among four sign-code alternatives plus a
 * slot for extension alternatives the code does not know, and an integer kept within 0..15 whose
 * named values are units. Every format method of RSCode_code branches on choiceID, which is 1 to 4
 * for the known alternatives and 5 for an extension. Decoders find the alternative from a BER tag,
 * a JSON key, a PER index or an XML element name, build it, and store it with SetElement. The
 * itisCodes integer is held to 0..65535 in each format, by explicit checks or by the PER bounds.
 * Start and end events are sent to the buffer's EventDispatcher around each alternative.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    #region snippet_RSCode_code

    public class RSCode_code : Asn1Choice, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Runs once, before the type is first used, and passes two _IVIValues fields to Asn1Type
        /// setup calls.
        /// </summary>
        static RSCode_code()
        {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }
        /* default Constructor */
        public RSCode_code()
        {
        }

        /* Constructor */
        public RSCode_code(byte choiceId_, Asn1Type element_)
        {
            // choiceId_ should be one of the constants below, because every encoder switches on it
            // and throws for any other value.
            SetElement(choiceId_, element_);
        }

        /// <summary>
        /// These are the choiceID values: 1 to 4 map in order to the BER context tags [0] to [3]
        /// and to PER index choiceID - 1, and 5 marks any extension alternative.
        /// </summary>
        public const byte _VIENNACONVENTION = (byte)1;
        public const byte _ISO14823 = (byte)2;
        public const byte _ITISCODES = (byte)3;
        public const byte _ANYCATALOGUE = (byte)4;
        public const byte _EXTELEM1 = (byte)5;

        public string AsnTypeName { get { return "CHOICE"; } }

        public override System.String ElemName
        {
            get
            {
                // Used as the event name in PER decoding and as the label in Print; a choiceID
                // outside 1..5, such as an unset 0, gives "UNDEFINED".
                switch (choiceID)
                {
                    case 1: return "viennaConvention";
                    case 2: return "iso14823";
                    case 3: return "itisCodes";
                    case 4: return "anyCatalogue";
                    case 5: return "...";
                    default: return "UNDEFINED";
                }
            }
        }//getElemName

        // set field viennaConvention (element of choice RSCode.code)
        public void Set_viennaConvention(VcCode value)
        {
            SetElement(1, value);
        }

        // set field iso14823 (element of choice RSCode.code)
        public void Set_iso14823(ISO14823Code value)
        {
            SetElement(2, value);
        }

        // set field itisCodes (element of choice RSCode.code)
        public void Set_itisCodes(Asn1Integer value)
        {
            SetElement(3, value);
        }

        // set field anyCatalogue (element of choice RSCode.code)
        public void Set_anyCatalogue(AnyCatalogue value)
        {
            SetElement(4, value);
        }

        /// <summary>
        /// BER decoding reads one tag and length and picks the alternative from the context tag
        /// number, so each element is decoded with explicitTagging false and the length already
        /// read.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            var tag = new Asn1Tag();

            // Mark saves the position before the tag so that the extension branch can rewind and
            // read the whole unknown element.
            buffer.Mark();

            var elmLen = buffer.DecodeTagAndLength(tag);

            if (tag.Equals(Asn1Type.CONTEXT_CLASS, Asn1Type.CONSTRUCTED, 0))
            {
                buffer.Context.EventDispatcher.StartElement("viennaConvention");
                VcCode element_ = new VcCode();
                element_.Decode(buffer, false, elmLen);
                buffer.Context.EventDispatcher.EndElement("viennaConvention");

                SetElement(_VIENNACONVENTION, element_);

                // An indefinite-length constructed wrapper ends with an end-of-contents marker,
                // which must be consumed or the next read would start on it.
                if (elmLen == Asn1Type.INDEFINITE_LENGTH)
                {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
            }
            else if (tag.Equals(Asn1Type.CONTEXT_CLASS, Asn1Type.CONSTRUCTED, 1))
            {
                buffer.Context.EventDispatcher.StartElement("iso14823");
                ISO14823Code element_ = new ISO14823Code();
                element_.Decode(buffer, false, elmLen);
                buffer.Context.EventDispatcher.EndElement("iso14823");

                SetElement(_ISO14823, element_);

                if (elmLen == Asn1Type.INDEFINITE_LENGTH)
                {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else if (tag.Equals(Asn1Type.CONTEXT_CLASS, Asn1Type.PRIMITIVE, 2))
            {
                // The range check runs after the integer is decoded and before SetElement, so an
                // out-of-range value throws without being stored in this choice.
                buffer.Context.EventDispatcher.StartElement("itisCodes");
                Asn1Integer element_ = new Asn1Integer();
                element_.Decode(buffer, false, elmLen);
                if (element_.mValue < 0 || element_.mValue > 65535)
                    throw new Asn1ConsVioException("itisCodes.mValue", element_.mValue);
                else
                    buffer.Context.EventDispatcher.EndElement("itisCodes");

                SetElement(_ITISCODES, element_);
            }
            else if (tag.Equals(Asn1Type.CONTEXT_CLASS, Asn1Type.CONSTRUCTED, 3))
            {
                buffer.Context.EventDispatcher.StartElement("anyCatalogue");
                AnyCatalogue element_ = new AnyCatalogue();
                element_.Decode(buffer, false, elmLen);
                buffer.Context.EventDispatcher.EndElement("anyCatalogue");

                SetElement(_ANYCATALOGUE, element_);

                if (elmLen == Asn1Type.INDEFINITE_LENGTH)
                {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else
            {
                /* Extension Addition */
                buffer.Reset();

                buffer.Context.EventDispatcher.StartElement("...");
                // SetElement runs first so that the inherited element field refers to the new open
                // type, which then decodes the tag and length again as one unknown value after the
                // Reset.
                SetElement(_EXTELEM1, new Asn1OpenType());
                element.Decode(buffer, true, 0);
                buffer.Context.EventDispatcher.EndElement("...");
            }
        }

        /// <summary>
        /// The content of each alternative is encoded before its tag and length, so its byte count
        /// sublen is known when the header is written. The return value is header plus content: if
        /// EncodeTagAndLength returns 2 and sublen is 3, the result is 5.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            var totLenDidNotIncludeTagAndLength = 0;

            int sublen;

            switch (choiceID)
            {

                case _VIENNACONVENTION:
                    var element_1 = (VcCode)GetElement();
                    buffer.Context.EventDispatcher.StartElement("viennaConvention");
                    sublen = element_1.Encode(buffer, false);
                    totLenDidNotIncludeTagAndLength += buffer.EncodeTagAndLength(Asn1Type.CONTEXT_CLASS, Asn1Type.CONSTRUCTED, 0, sublen);
                    totLenDidNotIncludeTagAndLength += sublen;
                    buffer.Context.EventDispatcher.EndElement("viennaConvention");
                    break;

                case _ISO14823:
                    var element_2 = (ISO14823Code)GetElement();
                    buffer.Context.EventDispatcher.StartElement("iso14823");
                    sublen = element_2.Encode(buffer, false);
                    totLenDidNotIncludeTagAndLength += buffer.EncodeTagAndLength(Asn1Type.CONTEXT_CLASS, Asn1Type.CONSTRUCTED, 1, sublen);
                    totLenDidNotIncludeTagAndLength += sublen;
                    buffer.Context.EventDispatcher.EndElement("iso14823");
                    break;

                case _ITISCODES:
                    var element_3 = (Asn1Integer)GetElement();
                    buffer.Context.EventDispatcher.StartElement("itisCodes");
                    // The value is checked before any bytes are written, so a value such as 70000
                    // throws and leaves the buffer as it was.
                    if (element_3.mValue < 0 || element_3.mValue > 65535)
                        throw new Asn1ConsVioException("itisCodes.mValue", element_3.mValue);

                    sublen = element_3.Encode(buffer, false);
                    totLenDidNotIncludeTagAndLength += buffer.EncodeTagAndLength(Asn1Type.CONTEXT_CLASS, Asn1Type.PRIMITIVE, 2, sublen);
                    totLenDidNotIncludeTagAndLength += sublen;
                    buffer.Context.EventDispatcher.EndElement("itisCodes");

                    break;

                case _ANYCATALOGUE:
                    var element_4 = (AnyCatalogue)GetElement();
                    buffer.Context.EventDispatcher.StartElement("anyCatalogue");
                    sublen = element_4.Encode(buffer, false);
                    totLenDidNotIncludeTagAndLength += buffer.EncodeTagAndLength(Asn1Type.CONTEXT_CLASS, Asn1Type.CONSTRUCTED, 3, sublen);
                    totLenDidNotIncludeTagAndLength += sublen;
                    buffer.Context.EventDispatcher.EndElement("anyCatalogue");
                    break;

                case _EXTELEM1:
                    var element_5 = (Asn1OpenType)GetElement();
                    buffer.Context.EventDispatcher.StartElement("extElem1");
                    // An extension open type is written as it stands, with no context tag or
                    // length added, so only sublen counts toward the total.
                    sublen = element_5.Encode(buffer, false);
                    totLenDidNotIncludeTagAndLength += sublen;
                    buffer.Context.EventDispatcher.EndElement("extElem1");
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            return totLenDidNotIncludeTagAndLength;
        }//encode

        /// <summary>
        /// JSON input must be an object with one key that names the alternative; for example
        /// {"itisCodes":42} gives choice 3 holding 42.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            buffer.ReadCharacter('{');
            var fldName = buffer.ReadString();
            buffer.ReadCharacter(':');

            if (fldName.Equals("viennaConvention"))
            {
                var element_1 = new VcCode();
                element_1.Decode(buffer);
                SetElement(_VIENNACONVENTION, element_1);

            }
            else if (fldName.Equals("iso14823"))
            {
                var element_2 = new ISO14823Code();
                element_2.Decode(buffer);
                SetElement(_ISO14823, element_2);

            }
            else if (fldName.Equals("itisCodes"))
            {
                var element_3 = new Asn1Integer();
                element_3.Decode(buffer);
                if (element_3.mValue < 0 || element_3.mValue > 65535)
                    throw new Asn1ConsVioException("itisCodes.mValue", element_3.mValue);

                SetElement(_ITISCODES, element_3);

            }
            else if (fldName.Equals("anyCatalogue"))
            {
                var element_4 = new AnyCatalogue();
                element_4.Decode(buffer);
                SetElement(_ANYCATALOGUE, element_4);

            }
            else
            {
                // Any other key is kept as an extension: the open type reads the value and is
                // given the key name.
                var element_5 = new Asn1OpenType();
                element_5.DecodeExtension(buffer, fldName);
                SetElement(_EXTELEM1, element_5);
            }

            buffer.ReadCharacter('}');
        }

        /// <summary>
        /// Writes an object with one key and value, raising the output level for indentation inside
        /// the braces and lowering it before the closing brace.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();

            switch (choiceID)
            {

                case _VIENNACONVENTION:
                    outstream.Write('"');
                    outstream.Write("viennaConvention");
                    outstream.Write('"');
                    outstream.Write(':');
                    ((VcCode)element).Encode(outstream);
                    break;

                case _ISO14823:
                    outstream.Write('"');
                    outstream.Write("iso14823");
                    outstream.Write('"');
                    outstream.Write(':');
                    ((ISO14823Code)element).Encode(outstream);
                    break;

                case _ITISCODES:
                    outstream.Write('"');
                    outstream.Write("itisCodes");
                    outstream.Write('"');
                    outstream.Write(':');
                    // The range check runs before the integer is written, so an invalid value
                    // throws partway through the object, after the key has been written.
                    if (((Asn1Integer)element).mValue < 0 || ((Asn1Integer)element).mValue > 65535)
                        throw new Asn1ConsVioException("((Asn1Integer)element).mValue", ((Asn1Integer)element).mValue);

                    ((Asn1Integer)element).Encode(outstream);
                    break;

                case _ANYCATALOGUE:
                    outstream.Write('"');
                    outstream.Write("anyCatalogue");
                    outstream.Write('"');
                    outstream.Write(':');
                    ((AnyCatalogue)element).Encode(outstream);
                    break;

                case _EXTELEM1:
                    ((Asn1OpenType)element).EncodeAsExtension(outstream);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// In PER, one bit says whether the alternative is in the root or is an extension. A root
        /// alternative follows as a constrained whole number with 4 as the range argument; for
        /// example, index 2 gives choiceID 3, and itisCodes is then read as an integer bounded by 0
        /// and 65535.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Asn1PerDecodeBuffer indefLenBuf = null;
            var extbit = buffer.DecodeBit(eName: "extbit");

            if (extbit == false)
            {
                int index = (int)buffer.DecodeConsWholeNumber(4, "index");
                // choiceID is set directly, not through SetElement, so ElemName already names the
                // alternative when the start event is sent.
                choiceID = (byte)(index + 1);
                buffer.Context.EventDispatcher.StartElement(ElemName);
                switch (index)
                {
                    case 0:
                        element = new VcCode();
                        ((VcCode)element).Decode(buffer);
                        break;
                    case 1:
                        element = new ISO14823Code();
                        ((ISO14823Code)element).Decode(buffer);
                        break;
                    case 2:
                        element = new Asn1Integer();
                        ((Asn1Integer)element).Decode(buffer, 0, 65535);
                        break;
                    case 3:
                        element = new AnyCatalogue();
                        ((AnyCatalogue)element).Decode(buffer);

                        break;
                    default:
                        throw new Asn1InvalidChoiceOptionException(buffer, index);
                }
            }
            else
            {
                // Extension alternatives are numbered from zero with a small non-negative whole
                // number, so choiceID becomes index + 5.
                int index = buffer.DecodeSmallNonNegWholeNumber();
                choiceID = (byte)(index + 5);
                buffer.Context.EventDispatcher.StartElement(ElemName);

                // Unknown extension type -- decode as open type
                buffer.ByteAlign();
                var openType = new Asn1OpenType();
                openType.Decode(buffer);
                SetElement(_EXTELEM1, openType);
            }

            buffer.Context.EventDispatcher.EndElement(ElemName);
            if (indefLenBuf != null)
                buffer = indefLenBuf;
        }//decode

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Only choiceID values above 4 are written as extensions; values 1 to 4 are written as
            // root index choiceID - 1, so choiceID 4 writes index 3.
            bool extbit = choiceID > 4 ? true : false;
            buffer.EncodeBit(extbit, eName: "extbit");

            if (!extbit)
            {
                buffer.EncodeConsWholeNumber(choiceID - 1, 4, "index");
                buffer.Context.EventDispatcher.StartElement("ElemName");
                switch (choiceID)
                {

                    case _VIENNACONVENTION:
                        ((VcCode)element).Encode(buffer);
                        break;

                    case _ISO14823:
                        ((ISO14823Code)element).Encode(buffer);
                        break;

                    case _ITISCODES:
                        ((Asn1Integer)element).Encode(buffer, 0, 65535);
                        break;

                    case _ANYCATALOGUE:
                        ((AnyCatalogue)element).Encode(buffer);
                        break;

                    default:
                        throw new Asn1InvalidChoiceOptionException();
                }
            }
            else
            {
                // This mirrors the decoder: choiceID 5 writes extension index 0 and then the
                // byte-aligned open type.
                buffer.EncodeSmallNonNegWholeNumber(choiceID - 5);
                buffer.Context.EventDispatcher.StartElement("ElemName");
                var openType_buffer1 = (Asn1OpenType)element;
                buffer.ByteAlign();
                openType_buffer1.Encode(buffer);
             }

            buffer.Context.EventDispatcher.StartElement("ElemName");

        }//encode

        /// <summary>
        /// Moves to the first node, which must be a start element, and decodes it as the wrapper
        /// element of the choice.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }

        /// <summary>
        /// When asGroup is true, the reader is already on the alternative's element. Otherwise it
        /// is on the wrapper element and first reads into it. An empty wrapper throws, because a
        /// choice needs exactly one alternative.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            if (asGroup || !reader.IsEmptyElement)
            {

                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();
                    // Whitespace and comments are skipped by MoveToContent, so only a child start
                    // tag or the wrapper's end tag is accepted here.
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                }


                System.String tagName = null;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    tagName = reader.LocalName;
                    if (tagName.Equals("viennaConvention"))
                    {
                        var element = new VcCode();
                        element.Decode(reader, false);
                        Set_viennaConvention(element);

                    }
                    else if (tagName.Equals("iso14823"))
                    {
                        var element = new ISO14823Code();
                        element.Decode(reader, false);
                        Set_iso14823(element);

                    }
                    else if (tagName.Equals("itisCodes"))
                    {
                        var element = new Asn1Integer();
                        // ReadElementContentAsString reads the text and moves past the end tag, so
                        // the integer is parsed from that text and not from a nested decoder.
                        System.String text = reader.ReadElementContentAsString();
                        element.DecodeXER(text, null);
                        if (element.mValue < 0 || element.mValue > 65535)
                            throw new Asn1ConsVioException("itisCodes.mValue", element.mValue);

                        Set_itisCodes(element);

                    }
                    else if (tagName.Equals("anyCatalogue"))
                    {
                        var element = new AnyCatalogue();
                        element.Decode(reader, false);
                        Set_anyCatalogue(element);

                    }
                    else
                    {
                        var extensionElement = new Asn1ChoiceExt();
                        // An unknown element is captured as raw character data and kept as an
                        // extension.
                        extensionElement.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                        SetElement(_EXTELEM1, extensionElement);
                    }

                    /* move to next start tag or choice end tag */
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                }
                else
                    throw new Asn1InvalidChoiceOptionException();
            }
            else
                throw new Asn1InvalidChoiceOptionException();

            // Consumes the wrapper's end tag only when this call also consumed its start tag.
            if (!asGroup)
                reader.Read();

        }

        /// <summary>
        /// A null elemName gives a "CHOICE" wrapper. An empty string writes no wrapper, so only the
        /// alternative's element is written, as a group would be.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, System.String elemName)
        {
            if (elemName == null)
                elemName = "CHOICE";

            if (elemName.Length > 0) {
                buffer.EncodeStartElement(elemName);
                buffer.IncrLevel();
            }

            switch (choiceID) {

                case _VIENNACONVENTION:
                    var element_1 = (VcCode)GetElement();
                    buffer.Context.EventDispatcher.StartElement("viennaConvention");
                    element_1.Encode(buffer, "viennaConvention");
                    buffer.Context.EventDispatcher.EndElement("viennaConvention");
                    break;

                case _ISO14823:
                    var element_2 = (ISO14823Code)GetElement();
                    buffer.Context.EventDispatcher.StartElement("iso14823");
                    element_2.Encode(buffer, "iso14823");
                    buffer.Context.EventDispatcher.EndElement("iso14823");
                    break;

                case _ITISCODES:
                    var element_3 = (Asn1Integer)GetElement();
                    buffer.Context.EventDispatcher.StartElement("itisCodes");
                    if (element_3.mValue < 0 || element_3.mValue > 65535)
                        throw new Asn1ConsVioException("itisCodes.mValue", element_3.mValue);

                    element_3.Encode(buffer, "itisCodes");
                    buffer.Context.EventDispatcher.EndElement("itisCodes");

                    break;

                case _ANYCATALOGUE:
                    var element_4 = (AnyCatalogue)GetElement();
                    buffer.Context.EventDispatcher.StartElement("anyCatalogue");
                    element_4.Encode(buffer, "anyCatalogue");
                    buffer.Context.EventDispatcher.EndElement("anyCatalogue");
                    break;

                case _EXTELEM1:
                    ((Asn1OpenType)GetElement()).EncodeAsExtension(buffer);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            if (elemName.Length > 0) {
                buffer.DecrLevel();
                buffer.EncodeEndElement(elemName);
            }
        }

        /// <summary>
        /// Writes the variable name and braces at _level, with the alternative one level deeper
        /// under its ElemName label; if no element is set, only the braces are written.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, System.String _varName, int _level) 
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if (element != null)
                element.Print(_out, ElemName, _level + 1);

            Indent(_out, _level);
            _out.WriteLine("}");
        }

    }//RSCode_code


    #endregion



    #region snippet_RSCUnit

    /// <summary>
    /// An integer kept within 0..15. Every BER, JSON and XML method checks the range, decoders
    /// after reading and encoders before writing, while PER passes the bounds to the base class.
    /// </summary>
    public class RSCUnit : Asn1Integer, Asn1XerDecodeMethod
    {
        static RSCUnit()
        {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }
        /* default Constructor */
        public RSCUnit()
        {
        }

        /* Constructor */
        public RSCUnit(long value_) : base(value_)
        {

        }

        /// <summary>
        /// Moves to the first node, requires it to be a start element, and reads the value from
        /// that element's text.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }

        /// <summary>
        /// The element's text is read and parsed as an integer, and then range-checked; for
        /// example, text "16" throws.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            var text = reader.ReadElementContentAsString();
            DecodeXER(text, null);
            if (mValue < 0 || mValue > 15)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {

            // The base class sets mValue before the check, so after an exception this object still
            // holds the out-of-range value.
            base.Decode(buffer, explicitTagging, implicitLength);
            if (mValue < 0 || mValue > 15)
                throw new Asn1ConsVioException("mValue", mValue);
        }



        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {

            // The check comes before the base encoder, so nothing is written for an invalid value.
            if (mValue < 0 || mValue > 15)
                throw new Asn1ConsVioException("mValue", mValue);

            return base.Encode(buffer, explicitTagging);
        }



        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            // As with BER, the value is parsed first and checked afterwards.
            base.Decode(buffer);
            if (mValue < 0 || mValue > 15)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (mValue < 0 || mValue > 15)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(outstream);
        }



        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The bounds 0 and 15 set the PER field width, so Encode must pass the same bounds for
            // the two to agree.
            base.Decode(buffer, 0, 15);
        }//decode



        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0, 15);
        }//encode

        /// <summary>
        /// The check runs before the base class writes any element.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, System.String elemName)
        {

            if (mValue < 0 || mValue > 15)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        }

        /// <summary>
        /// Named unit codes from 0 to 13; 14 and 15 pass the range check but have no name here.
        /// </summary>
        public const int kmperh = 0;
        public const int milesperh = 1;
        public const int kilometer = 2;
        public const int meter = 3;
        public const int decimeter = 4;
        public const int centimeter = 5;
        public const int mile = 6;
        public const int yard = 7;
        public const int foot = 8;
        public const int minutesOfTime = 9;
        public const int tonnes = 10;
        public const int hundredkg = 11;
        public const int pound = 12;
        public const int rateOfIncline = 13;

        /// <summary>
        /// Returns "RSCUnit" as this type's ASN.1 name, where RSCode_code returns "CHOICE".
        /// </summary>
        public string AsnTypeName { get { return "RSCUnit"; } }
    }//RSCUnit



    #endregion



}
