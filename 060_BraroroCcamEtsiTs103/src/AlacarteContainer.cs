/*
 * Holds an ASN.1 sequence (it derives from Asn1Seq) of six optional members plus a slot for
 * extension data, and converts it to and from JSON, PER bit-packed form and XML, and prints it as
 * indented text. Every codec walks the members in one fixed order: lanePosition, impactReduction,
 * externalTemperature, roadWorks, positioningSolution, stationaryVehicle, then extension data. A
 * null field means the member is absent in every format. Each decode method first calls Init, so
 * nothing from an earlier decode survives. Unknown JSON keys, PER extension additions and trailing
 * XML elements are all gathered into extElem1 so they can be written out again.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
    using System;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    public class AlacarteContainer
      : Asn1Seq
      , Asn1XerDecodeMethod
    {
        /// <summary>
        /// Optional member; null means absent for every encoder and for Print, and every decoder
        /// leaves it null when the input does not carry it.
        /// </summary>
        public LanePosition                 lanePosition;
        public ImpactReductionContainer     impactReduction;
        public Temperature                  externalTemperature;
        public RoadWorksContainerExtended   roadWorks;
        /// <summary>
        /// Enumerated member; unlike the other members, the decoders build it through the static
        /// PositioningSolutionType.ValueOf rather than by creating an instance and calling its
        /// Decode.
        /// </summary>
        public PositioningSolutionType                     positioningSolution;
        public StationaryVehicleContainer   stationaryVehicle;
        /// <summary>
        /// Collects extension items this type has no named field for. Each decoder creates it only
        /// when such items appear, and PER Encode writes it only when it has at least one item.
        /// </summary>
        public Asn1OpenExt extElem1;

        public string AsnTypeName
        {
            get
            {
                // Fixed name; the XML encoder writes the same literal as its default element name
                // when the caller passes none.
                return "AlacarteContainer";
            }
        }

        /// <summary>
        /// Runs once before the type is first used and passes two values held by
        /// _DENM_PDU_DescriptionsValues to the base-class setters.
        /// </summary>
        static AlacarteContainer()
        {
            _SetKey2 (_DENM_PDU_DescriptionsValues._rtkey);
            _SetLicLocation (_DENM_PDU_DescriptionsValues._licLocation);
        }

        /// <summary>
        /// Init sets every field, including extElem1, to null, so a new instance encodes as an
        /// empty record in all three formats.
        /// </summary>
        public AlacarteContainer()
          : base()
        {
            Init();
        }


        /// <summary>
        /// Stores each argument in its field as given; extElem1 is not set and keeps its default of
        /// null.
        /// </summary>
        public AlacarteContainer (LanePosition lanePosition_,
                                  ImpactReductionContainer impactReduction_,
                                  Temperature externalTemperature_,
                                  RoadWorksContainerExtended roadWorks_,
                                  PositioningSolutionType positioningSolution_,
                                  StationaryVehicleContainer stationaryVehicle_)
          : base()
        {
            lanePosition = lanePosition_;
            impactReduction = impactReduction_;
            externalTemperature = externalTemperature_;
            roadWorks = roadWorks_;
            positioningSolution = positioningSolution_;
            stationaryVehicle = stationaryVehicle_;
        }

        /// <summary>
        /// Convenience form that wraps the two numeric arguments, for example new
        /// LanePosition(lanePosition_) for lanePosition_; the other four arguments are stored as
        /// given.
        /// </summary>
        public AlacarteContainer (long lanePosition_,
                                  ImpactReductionContainer impactReduction_,
                                  long externalTemperature_,
                                  RoadWorksContainerExtended roadWorks_,
                                  PositioningSolutionType positioningSolution_,
                                  StationaryVehicleContainer stationaryVehicle_)
          : base()
        {
            lanePosition = new LanePosition (lanePosition_);
            impactReduction = impactReduction_;
            externalTemperature = new Temperature (externalTemperature_);
            roadWorks = roadWorks_;
            positioningSolution = positioningSolution_;
            stationaryVehicle = stationaryVehicle_;
        }


        /// <summary>
        /// Every decode path calls this first, so a reused instance carries no members over from an
        /// earlier decode.
        /// </summary>
        public void Init()
        {
            this.lanePosition = null;
            this.impactReduction = null;
            this.externalTemperature = null;
            this.roadWorks = null;
            this.positioningSolution = null;
            this.stationaryVehicle = null;
            this.extElem1 = null;
        }

        public override int GetElementCount()
        {
            // Seven slots: indices 0 to 5 are the named members and index 6 is the extension
            // holder, matching GetElementValue and GetElementName.
            return 7;
        }

        public override Object GetElementValue (int index)
        {
            switch (index)
            {
                case 0:  return lanePosition;
                case 1:  return impactReduction;
                case 2:  return externalTemperature;
                case 3:  return roadWorks;
                case 4:  return positioningSolution;
                case 5:  return stationaryVehicle;
                case 6:  return extElem1;
            }

            // Any index outside 0 to 6 yields null.
            return null;
        }

        public override string GetElementName (int index)
        {
            switch (index)
            {
                // The extension slot has no member name, so it returns null just as an
                // out-of-range index does.
                case 6: return null;
                case 0:  return "lanePosition";
                case 1:  return "impactReduction";
                case 2:  return "externalTemperature";
                case 3:  return "roadWorks";
                case 4:  return "positioningSolution";
                case 5:  return "stationaryVehicle";
            }
            return null;
        }

        /// <summary>
        /// Reads one JSON object whose keys may come in any order. Each named key may appear at
        /// most once, and a second occurrence throws Asn1SetDuplicateException. A JSON null value
        /// marks the key as seen but leaves the field null. Any other key is passed to extElem1. An
        /// empty object "{}" gives an all-null instance.
        /// </summary>
        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // One flag for each named member, indexed 0 to 5 in declaration order; extension keys
            // are not tracked here.
            bool[] _setFlags = new bool[6];
            buffer.ReadCharacter ('{');
            if (buffer.NextCharacterIsNot ('}')) {
                while (true) {
                    String jsonFieldName = buffer.ReadString();
                    buffer.ReadCharacter (':');
                    if (jsonFieldName.Equals ("lanePosition")) {
                        if (_setFlags[0])
                            throw new Asn1SetDuplicateException ("lanePosition");
                        _setFlags[0] = true;
                        // A value starting with 'n' is taken as the literal null and consumed by
                        // ReadNull; the field keeps the null set by Init.
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        }
                        else
                        {
                            lanePosition = new LanePosition();
                            lanePosition.Decode (buffer);
                        }
                    }
                    else if (jsonFieldName.Equals ("impactReduction")) {
                        if (_setFlags[1])
                            throw new Asn1SetDuplicateException ("impactReduction");
                        _setFlags[1] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        }
                        else
                        {
                            impactReduction = new ImpactReductionContainer();
                            impactReduction.Decode (buffer);
                        }
                    }
                    else if (jsonFieldName.Equals ("externalTemperature")) {
                        if (_setFlags[2])
                            throw new Asn1SetDuplicateException ("externalTemperature");
                        _setFlags[2] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        }
                        else
                        {
                            externalTemperature = new Temperature();
                            externalTemperature.Decode (buffer);
                        }
                    }
                    else if (jsonFieldName.Equals ("roadWorks")) {
                        if (_setFlags[3])
                            throw new Asn1SetDuplicateException ("roadWorks");
                        _setFlags[3] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        }
                        else
                        {
                            roadWorks = new RoadWorksContainerExtended();
                            roadWorks.Decode (buffer);
                        }
                    }
                    else if (jsonFieldName.Equals ("positioningSolution")) {
                        if (_setFlags[4])
                            throw new Asn1SetDuplicateException ("positioningSolution");
                        _setFlags[4] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        }
                        else
                        {
                            // The enumerated value arrives as a JSON string; ParseJSONValue turns
                            // it into a number, which ValueOf then maps to the instance.
                            positioningSolution = PositioningSolutionType.ValueOf (PositioningSolutionType.ParseJSONValue (buffer.ReadString()));
                        }
                    }
                    else if (jsonFieldName.Equals ("stationaryVehicle")) {
                        if (_setFlags[5])
                            throw new Asn1SetDuplicateException ("stationaryVehicle");
                        _setFlags[5] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        }
                        else
                        {
                            stationaryVehicle = new StationaryVehicleContainer();
                            stationaryVehicle.Decode (buffer);
                        }
                    }
                    else {
                        // Created lazily, so extElem1 stays null when no unknown key occurs and
                        // the encoders then skip it.
                        if (extElem1 == null)
                            extElem1 = new Asn1OpenExt();
                        extElem1.DecodeExtension (buffer, jsonFieldName);
                    }
                    // The loop goes on only while a comma follows a value; otherwise control falls
                    // through to the closing brace read below.
                    if (!buffer.NextCharacterIs (','))
                        break;
                    buffer.ReadCharacter (',');
                }
            }
            buffer.ReadCharacter ('}');
        }

        /// <summary>
        /// Writes only the non-null members, in declaration order. tokenOutput records whether a
        /// key has been written yet, so a comma goes only between entries. For example, with just
        /// externalTemperature and stationaryVehicle set, the output has those two keys and a
        /// single comma between them.
        /// </summary>
        public override void Encode (Asn1JsonOutputStream outstream)
        {
            bool tokenOutput = false;
            outstream.Write ('{');
            outstream.IncrLevel();
            // Indent is called before the first key and again after each comma, so each entry
            // starts on its own indented position at the raised level.
            outstream.Indent();
            if (lanePosition != null)
            {
                outstream.Write ('\"');
                outstream.Write ("lanePosition");
                outstream.Write ("\":");
                lanePosition.Encode (outstream);
                tokenOutput = true;
            }
            if (impactReduction != null)
            {
                if (tokenOutput) {
                    outstream.Write (',');
                    outstream.Indent();
                }
                outstream.Write ('\"');
                outstream.Write ("impactReduction");
                outstream.Write ("\":");
                impactReduction.Encode (outstream);
                tokenOutput = true;
            }
            if (externalTemperature != null)
            {
                if (tokenOutput) {
                    outstream.Write (',');
                    outstream.Indent();
                }
                outstream.Write ('\"');
                outstream.Write ("externalTemperature");
                outstream.Write ("\":");
                externalTemperature.Encode (outstream);
                tokenOutput = true;
            }
            if (roadWorks != null)
            {
                if (tokenOutput) {
                    outstream.Write (',');
                    outstream.Indent();
                }
                outstream.Write ('\"');
                outstream.Write ("roadWorks");
                outstream.Write ("\":");
                roadWorks.Encode (outstream);
                tokenOutput = true;
            }
            if (positioningSolution != null)
            {
                if (tokenOutput) {
                    outstream.Write (',');
                    outstream.Indent();
                }
                outstream.Write ('\"');
                outstream.Write ("positioningSolution");
                outstream.Write ("\":");
                positioningSolution.Encode (outstream);
                tokenOutput = true;
            }
            if (stationaryVehicle != null)
            {
                if (tokenOutput) {
                    outstream.Write (',');
                    outstream.Indent();
                }
                outstream.Write ('\"');
                outstream.Write ("stationaryVehicle");
                outstream.Write ("\":");
                stationaryVehicle.Encode (outstream);
                tokenOutput = true;
            }
            if (extElem1 != null) {
                if (tokenOutput) {
                    outstream.Write (',');
                    outstream.Indent();
                }
                // extElem1 writes its own keys and values here, after the named members.
                extElem1.Encode (outstream, false);
                tokenOutput = true;
            }
            // The level is lowered before the final Indent, so the closing brace lines up with the
            // opening level.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write ('}');
        }


        /// <summary>
        /// Reads a preamble of seven bits: the extension bit, then one presence bit for each member
        /// in declaration order. It then decodes the present members in that same order, and the
        /// extension block last if the extension bit was set. The bit order must match Encode, or
        /// every later field is misread.
        /// </summary>
        override public void Decode (Asn1PerDecodeBuffer buffer)
        {
            Init();
            bool   extbit = buffer.DecodeBit ("extbit");
            bool   lanePositionPresent = buffer.DecodeBit ("lanePositionPresent");
            bool   impactReductionPresent = buffer.DecodeBit ("impactReductionPresent");
            bool   externalTemperaturePresent = buffer.DecodeBit ("externalTemperaturePresent");
            bool   roadWorksPresent = buffer.DecodeBit ("roadWorksPresent");
            bool   positioningSolutionPresent = buffer.DecodeBit ("positioningSolutionPresent");
            bool   stationaryVehiclePresent = buffer.DecodeBit ("stationaryVehiclePresent");
            if (lanePositionPresent)
            {
                // Each member's decode is bracketed by StartElement and EndElement events that
                // carry its name, so listeners on the dispatcher see the nesting.
                buffer.Context.EventDispatcher.StartElement ("lanePosition", -1);
                lanePosition = new LanePosition();
                lanePosition.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("lanePosition", -1);
            }
            else lanePosition = null;

            if (impactReductionPresent)
            {
                buffer.Context.EventDispatcher.StartElement ("impactReduction", -1);
                impactReduction = new ImpactReductionContainer();
                impactReduction.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("impactReduction", -1);
            }
            else impactReduction = null;

            if (externalTemperaturePresent)
            {
                buffer.Context.EventDispatcher.StartElement ("externalTemperature", -1);
                externalTemperature = new Temperature();
                externalTemperature.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("externalTemperature", -1);
            }
            else externalTemperature = null;

            if (roadWorksPresent)
            {
                buffer.Context.EventDispatcher.StartElement ("roadWorks", -1);
                roadWorks = new RoadWorksContainerExtended();
                roadWorks.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("roadWorks", -1);
            }
            else roadWorks = null;

            if (positioningSolutionPresent)
            {
                buffer.Context.EventDispatcher.StartElement ("positioningSolution", -1);
                // The enumerated value is read as an integer by a static helper and then mapped
                // through ValueOf.
                int val = PositioningSolutionType.DecodeEnumValue (buffer);
                positioningSolution = PositioningSolutionType.ValueOf (val);
                buffer.Context.EventDispatcher.EndElement ("positioningSolution", -1);
            }
            else positioningSolution = null;

            if (stationaryVehiclePresent)
            {
                buffer.Context.EventDispatcher.StartElement ("stationaryVehicle", -1);
                stationaryVehicle = new StationaryVehicleContainer();
                stationaryVehicle.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("stationaryVehicle", -1);
            }
            else stationaryVehicle = null;

            if (extbit) {
                // Extension block layout: a count, then one availability bit per addition, then
                // the content of each available addition. For example, with a count of 3 and bits
                // 1,0,1, slot 0 is decoded, slot 1 is set to null and slot 2 is decoded. _extIndex
                // advances for every slot, so stored indices match positions.
                int   extSeqSize = buffer.DecodeSmallLength();
                int   i;
                bool[]  _extAvail;
                int   _bitOffset1 = buffer.BitOffset;
                _extAvail = new bool[extSeqSize];
                for (i = 0; i < extSeqSize; i++)
                    _extAvail[i] = buffer.DecodeBit ("unknown");
                i = 0;
                // i was just reset to 0, so this holds whenever the count is above zero; extElem1
                // is created only in that case.
                if (i < extSeqSize) {
                    extElem1 = new Asn1OpenExt();
                    int _extIndex = 0;
                    for (; i < extSeqSize; i++) {
                        if (_extAvail[i]) {
                            buffer.Context.EventDispatcher.StartElement ("...", -1);
                            extElem1.DecodeOpenType (buffer, true, _extIndex++);
                            buffer.Context.EventDispatcher.EndElement ("...", -1);
                        }
                        else extElem1.SetOpenType (null, _extIndex++);
                    }
                }
                // After the extension block the buffer is moved to the next byte boundary.
                buffer.ByteAlign();
            }
        }

        override public void Encode (Asn1PerEncodeBuffer buffer)
        {
            // An extension holder that exists but has no items counts as no extension, so the
            // extension bit is 0 and no extension block is written.
            bool haveExt = extElem1 != null && extElem1.mValue.Count != 0;
            buffer.EncodeBit(haveExt, "extbit");
            // The presence bits follow the extension bit in the exact order the decoder reads
            // them; null is passed where the decoder passes a bit name.
            buffer.EncodeBit(lanePosition != null, null);
            buffer.EncodeBit(impactReduction != null, null);
            buffer.EncodeBit(externalTemperature != null, null);
            buffer.EncodeBit(roadWorks != null, null);
            buffer.EncodeBit(positioningSolution != null, null);
            buffer.EncodeBit(stationaryVehicle != null, null);
            if (lanePosition != null) {
                buffer.Context.EventDispatcher.StartElement ("lanePosition", -1);
                lanePosition.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("lanePosition", -1);
            }
            if (impactReduction != null) {
                buffer.Context.EventDispatcher.StartElement ("impactReduction", -1);
                impactReduction.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("impactReduction", -1);
            }
            if (externalTemperature != null) {
                buffer.Context.EventDispatcher.StartElement ("externalTemperature", -1);
                externalTemperature.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("externalTemperature", -1);
            }
            if (roadWorks != null) {
                buffer.Context.EventDispatcher.StartElement ("roadWorks", -1);
                roadWorks.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("roadWorks", -1);
            }
            if (positioningSolution != null) {
                buffer.Context.EventDispatcher.StartElement ("positioningSolution", -1);
                positioningSolution.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("positioningSolution", -1);
            }
            if (stationaryVehicle != null) {
                buffer.Context.EventDispatcher.StartElement ("stationaryVehicle", -1);
                stationaryVehicle.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("stationaryVehicle", -1);
            }
            // Writes the item count, then the availability bits, then the item contents. This is
            // the layout Decode(Asn1PerDecodeBuffer) reads after its presence-bit preamble.
            if (haveExt) {
                int lenpos1 = 0;
                if (extElem1 != null)
                    lenpos1 += extElem1.mValue.Count;
                buffer.EncodeSmallLength (lenpos1);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                    extElem1.EncodeExtBits (buffer);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                    extElem1.Encode (buffer);
            }
        }


        /// <summary>
        /// Expects a reader placed before the root element, for example one just created. The first
        /// Read moves onto the root, which must be a start tag, and then the normal non-group
        /// decode runs on it.
        /// </summary>
        public void DecodeDocument (System.Xml.XmlReader reader)
        {
            reader.Read();             /* read root element start */
            if (! reader.IsStartElement()) throw new Asn1Exception ("start tag expected");
            Decode (reader, false);
        }

        /// <summary>
        /// Reads child elements that must follow the declared order, each optional. A member found
        /// out of order is not matched by the later checks and ends up as an extension. For
        /// example, a lanePosition element after stationaryVehicle is captured into extElem1. With
        /// asGroup true, no enclosing start or end tag is read, and the reader must already be on
        /// the first child or past the last one.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup)
        {
            Init();
            // An empty element such as <AlacarteContainer/> is consumed, and the instance stays
            // all-null.
            if (!asGroup && reader.IsEmptyElement) {
                reader.Read();
                return;
            }

            String _xmlTagName = null;
            if (!asGroup) {
                reader.Read();         /* read element start, get next node */
                reader.MoveToContent();
                // After whitespace and comments are skipped, the next node must be a child start
                // tag or the closing tag; text content here throws XmlException.
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
            }
            // _moreElems goes false as soon as the closing tag is reached, which stops the later
            // member checks from reading _xmlTagName.
            bool _moreElems = reader.NodeType == System.Xml.XmlNodeType.Element;
            if (_moreElems) {
                _xmlTagName = reader.LocalName;
                if (_xmlTagName.Equals ("lanePosition")) {
                    lanePosition = new LanePosition();
                    lanePosition.Decode (reader, false);
                    // The child decoder leaves the reader past its own element; MoveToContent then
                    // skips whitespace so the next tag can be tested.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    _moreElems = reader.NodeType == XmlNodeType.Element;
                    if (_moreElems) _xmlTagName = reader.LocalName;
                }
                if (_moreElems && _xmlTagName.Equals ("impactReduction")) {
                    impactReduction = new ImpactReductionContainer();
                    impactReduction.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    _moreElems = reader.NodeType == XmlNodeType.Element;
                    if (_moreElems) _xmlTagName = reader.LocalName;
                }
                if (_moreElems && _xmlTagName.Equals ("externalTemperature")) {
                    externalTemperature = new Temperature();
                    externalTemperature.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    _moreElems = reader.NodeType == XmlNodeType.Element;
                    if (_moreElems) _xmlTagName = reader.LocalName;
                }
                if (_moreElems && _xmlTagName.Equals ("roadWorks")) {
                    roadWorks = new RoadWorksContainerExtended();
                    roadWorks.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    _moreElems = reader.NodeType == XmlNodeType.Element;
                    if (_moreElems) _xmlTagName = reader.LocalName;
                }
                if (_moreElems && _xmlTagName.Equals ("positioningSolution")) {
                    // The enumerated value is written as a single empty child element whose local
                    // name is the value, so the wrapper must not be empty and must contain exactly
                    // that one child.
                    if (reader.IsEmptyElement) throw new Asn1Exception ("unexpected empty element");
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    if (reader.NodeType != XmlNodeType.Element) throw new Asn1Exception ("empty element content");
                    String tagname = reader.LocalName;
                    // The inner element may be self-closing or an open and close pair, but it must
                    // have no content in between.
                    if (! reader.IsEmptyElement) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                        if (reader.NodeType != XmlNodeType.EndElement) throw new Asn1Exception ("non-empty element content");
                    }
                    // Moves past the inner element; the next node must be the wrapper's closing
                    // tag, which the following Read consumes.
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    if (reader.NodeType != XmlNodeType.EndElement) throw new Asn1Exception ("end of element content expected");
                    reader.Read();
                    // The inner element's local name is converted to a number and then mapped to
                    // the enumerated instance.
                    int val = PositioningSolutionType.ParseValue (tagname);
                    positioningSolution = PositioningSolutionType.ValueOf (val);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    _moreElems = reader.NodeType == XmlNodeType.Element;
                    if (_moreElems) _xmlTagName = reader.LocalName;
                }
                if (_moreElems && _xmlTagName.Equals ("stationaryVehicle")) {
                    stationaryVehicle = new StationaryVehicleContainer();
                    stationaryVehicle.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                    // _moreElems is not updated here; the extension loop below tests the reader's
                    // node type directly.
                    if (reader.NodeType == XmlNodeType.Element) _xmlTagName = reader.LocalName;
                }
            }
            int   _extElemCount = 0;
            // Every remaining child element is captured as raw markup and stored as an open type
            // in extElem1, at consecutive indices from 0.
            while (reader.NodeType == System.Xml.XmlNodeType.Element) {
                Asn1OpenType _openType = new Asn1OpenType();
                _openType.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
                if (extElem1 == null)
                    extElem1 = new Asn1OpenExt();
                extElem1.SetOpenType (_openType, _extElemCount);
                _extElemCount++;
            }
            // In non-group mode, the reader is left on the enclosing end tag, which is consumed so
            // the caller continues after this element.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc (reader.LocalName);
                reader.Read();
            }
        }

        /// <summary>
        /// Writes an element named elemName, or "AlacarteContainer" when elemName is null,
        /// containing the non-null members in declaration order. This is the order
        /// Decode(XmlReader, bool) requires to map them back to their fields.
        /// </summary>
        override public void Encode (Asn1XerEncoder buffer, String elemName)
        {
            if (elemName == null)
                elemName = "AlacarteContainer";
            buffer.EncodeStartElement (elemName);
            buffer.IncrLevel();
            if (lanePosition != null) {
                buffer.Context.EventDispatcher.StartElement ("lanePosition", -1);
                lanePosition.Encode (buffer, "lanePosition");
                buffer.Context.EventDispatcher.EndElement ("lanePosition", -1);
            }
            if (impactReduction != null) {
                buffer.Context.EventDispatcher.StartElement ("impactReduction", -1);
                impactReduction.Encode (buffer, "impactReduction");
                buffer.Context.EventDispatcher.EndElement ("impactReduction", -1);
            }
            if (externalTemperature != null) {
                buffer.Context.EventDispatcher.StartElement ("externalTemperature", -1);
                externalTemperature.Encode (buffer, "externalTemperature");
                buffer.Context.EventDispatcher.EndElement ("externalTemperature", -1);
            }
            if (roadWorks != null) {
                buffer.Context.EventDispatcher.StartElement ("roadWorks", -1);
                roadWorks.Encode (buffer, "roadWorks");
                buffer.Context.EventDispatcher.EndElement ("roadWorks", -1);
            }
            if (positioningSolution != null) {
                buffer.Context.EventDispatcher.StartElement ("positioningSolution", -1);
                positioningSolution.Encode (buffer, "positioningSolution");
                buffer.Context.EventDispatcher.EndElement ("positioningSolution", -1);
            }
            if (stationaryVehicle != null) {
                buffer.Context.EventDispatcher.StartElement ("stationaryVehicle", -1);
                stationaryVehicle.Encode (buffer, "stationaryVehicle");
                buffer.Context.EventDispatcher.EndElement ("stationaryVehicle", -1);
            }
            // Unlike the PER encoder, this writes extElem1 whenever it exists, even if it holds no
            // items.
            if (extElem1 != null)
                extElem1.Encode (buffer);
            buffer.DecrLevel();
            buffer.EncodeEndElement (elemName);
        }




        /// <summary>
        /// Prints _varName followed by an opening brace at _level, each non-null member at _level +
        /// 1, then a closing brace at _level.
        /// </summary>
        override public void Print (System.IO.TextWriter _out, String _varName, int _level)
        {
            Indent (_out, _level);
            _out.WriteLine (_varName + " {");
            if (lanePosition != null)
                lanePosition.Print (_out, "lanePosition", _level + 1);
            if (impactReduction != null)
                impactReduction.Print (_out, "impactReduction", _level + 1);
            if (externalTemperature != null)
                externalTemperature.Print (_out, "externalTemperature", _level + 1);
            if (roadWorks != null)
                roadWorks.Print (_out, "roadWorks", _level + 1);
            if (positioningSolution != null)
                positioningSolution.Print (_out, "positioningSolution", _level + 1);
            if (stationaryVehicle != null)
                stationaryVehicle.Print (_out, "stationaryVehicle", _level + 1);
            if (extElem1 != null) {
                // The extension holder is labelled with its type name when it has a non-empty one,
                // for example "extElem1 (T)" for name T; otherwise it is labelled plain
                // "extElem1".
                String _asnTypeName = extElem1.AsnTypeName;
                if (_asnTypeName != null && !_asnTypeName.Equals (""))
                    _asnTypeName = " (" + _asnTypeName + ")";
                else _asnTypeName = "";
                extElem1.Print (_out, "extElem1" + _asnTypeName, _level + 1);
            }
            Indent (_out, _level);
            _out.WriteLine ("}");
        }
    }

}
