/*
 * Models a road segment reference made of an optional regional regulator ID and a required segment
 * ID. It converts that pair to and from BER, JSON, PER and XML, and can also print it as text.
 * Every decoder first calls Init to clear both fields, fills region only when its tag, key,
 * presence bit or element appears, and insists on id, so a missing id fails the decode. The
 * encoders mirror this: region is written only when non-null, and id is always written. Equals,
 * GetHashCode and the element accessors treat the pair as an ordered two-field sequence, with
 * region at index 0 and id at index 1.
 */
namespace braroro.elvovia.its.etsi.ts
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    using Com.Garlabex.Asn1.Runtime;

    public class RoadSegmentReferenceID :
       Asn1Seq, Asn1XerDecodeMethod
    {
        public RoadRegulatorID region;
        public RoadSegmentID id;

        /// <summary>
        /// Runs once before the type is first used and hands _DSRCValues._rtkey and
        /// _DSRCValues._licLocation to the base class setters.
        /// </summary>
        static RoadSegmentReferenceID()
        {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        // Empty constructor
        public RoadSegmentReferenceID()
        {
            // Leaves both fields null, so id must be assigned before any encoder is called on an
            // instance built this way.
            Init();
        }

        /// <summary>
        /// Stores both values as given; a null region is allowed because the field is optional, but
        /// id must be set before encoding.
        /// </summary>
        public RoadSegmentReferenceID(RoadRegulatorID region_, RoadSegmentID id_)
        {
            this.region = region_;
            this.id = id_;
        }

        /// <summary>
        /// Only id is set; region keeps its default of null, so every encoder omits it.
        /// </summary>
        public RoadSegmentReferenceID(RoadSegmentID id_)
        {
            this.id = id_;
        }

        /// <summary>
        /// Both numbers are wrapped in their ID types, so region is always present on this path;
        /// use the id-only overload to leave region out.
        /// </summary>
        public RoadSegmentReferenceID(Int64 region_, Int64 id_)
        {
            //region_ is optional parameter
            this.region = new RoadRegulatorID(region_);
            this.id = new RoadSegmentID(id_);
        }

        /// <summary>
        /// Wraps the number as the segment ID and leaves region null.
        /// </summary>
        public RoadSegmentReferenceID(Int64 id_)
        {
            this.id = new RoadSegmentID(id_);
        }

        /// <summary>
        /// Called at the start of every decoder so that values from an earlier decode never leak
        /// into the new result.
        /// </summary>
        public void Init()
        {
            region = null;
            id = null;
        }

        /// <summary>
        /// Compares field by field: two null fields count as equal, a null on one side only counts
        /// as different, and an object of any other type is never equal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is RoadSegmentReferenceID))
            {
                return false;
            }
            RoadSegmentReferenceID other = (RoadSegmentReferenceID)obj;
            if (this.region == null)
            {
                if (other.region != null)
                {
                    return false;
                }
            }
            else if (!this.region.Equals(other.region))
            {
                return false;
            }
            if (this.id == null)
            {
                if (other.id != null)
                {
                    return false;
                }
            }
            else if (!this.id.Equals(other.id))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts at 1 and folds in each non-null field as 31 * hash + field hash, skipping nulls.
        /// With a region hash of 5 and an id hash of 7, the result is 31*1+5 = 36, then 31*36+7 =
        /// 1123; with region null and an id hash of 7 it is 38.
        /// </summary>
        public override int GetHashCode()
        {
            int _hashCode = 1;
            if (this.region != null)
            {
                _hashCode = 31 * _hashCode + this.region.GetHashCode();
            }
            if (this.id != null)
            {
                _hashCode = 31 * _hashCode + this.id.GetHashCode();
            }
            return _hashCode;
        }

        /// <summary>
        /// Fixed at two, matching the region and id slots served by GetElementValue and
        /// GetElementName.
        /// </summary>
        public override int GetElementCount()
        {
            return 2;
        }

        /// <summary>
        /// Index 0 gives region and index 1 gives id; any other index yields null.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            Object ret = null;
            switch (index)
            {
                case 0:
                    ret = this.region;
                    break;
                case 1:
                    ret = this.id;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same index scheme as GetElementValue; other indices give null.
        /// </summary>
        public override String GetElementName(int index)
        {
            switch (index)
            {
                case 0:
                    return "region";
                case 1:
                    return "id";
            }
            return null;
        }

        /// <summary>
        /// With explicitTagging, the universal SEQUENCE tag is matched and its length read;
        /// otherwise the caller's implicitLength bounds the content.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer,
                                    Boolean explicitTagging,
                                    int implicitLength)
        {
            /* --- SEQUENCE type RoadSegmentReferenceID --- */
            int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            Init();

            // The context confines element matching to the len bytes of this sequence, and introd
            // receives the length announced by each matched element tag.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
            IntHolder introd = new IntHolder();

            /* --- ASN1 optional element region(0) --- */
            if (context.MatchElemTag(0x80, 0, 0, introd))
            {
                // Region uses context-specific tag 0 (class bits 0x80); because it is optional, an
                // absent tag simply leaves region null from Init.
                int startlen1 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("region");/* AIS mod */
                region = new RoadRegulatorID();
                region.Decode(buffer, false, introd.mValue);
                buffer.Context.EventDispatcher.EndElement("region");/* AIS mod */
                // The bytes consumed by the child decode must equal the announced length, unless
                // that length is the -9999 value, where no check is made. For example, an
                // announced length of 2 with 3 bytes consumed throws.
                if (buffer.ByteCount - startlen1 != introd.mValue && introd.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }

            /* --- ASN1 required element id --- */
            if (context.MatchElemTag(0x80, 0, 1, introd))
            {
                // Id uses context-specific tag 1 and is mandatory, so failing to match it falls
                // through to the missing-required exception.
                int startlen2 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("id");/* AIS mod */
                id = new RoadSegmentID();
                id.Decode(buffer, false, introd.mValue);
                buffer.Context.EventDispatcher.EndElement("id");/* AIS mod */
                if (buffer.ByteCount - startlen2 != introd.mValue && introd.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer);
            }

            // When an explicitly tagged sequence reported the -9999 length, an end-of-contents tag
            // closes the content and is consumed here.
            if ((explicitTagging) && (len == -9999))
            {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }



        /// <summary>
        /// Returns the total byte count written. Id is encoded before region, the reverse of the
        /// decode order, in the same way as the last-to-first element loop in
        /// RoadSegment_regional's BER encoder.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging)
        {
            int encodedLength = 0;

            /* --- ASN1 required element id --- */

            buffer.Context.EventDispatcher.StartElement("id");/* AIS mod */
            // The child writes only its content, with no tag of its own; context tag 1 and the
            // content length are then added around it, and both sizes go into the total.
            int contentLength = id.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength(0x80, 0, 1, contentLength);
            encodedLength += contentLength;
            buffer.Context.EventDispatcher.EndElement("id");/* AIS mod */

            /* --- ASN1 optional element region --- */


            if (region != null)
            {

                // Skipped when region is null, which is how the optional field is left out of the
                // encoding.
                buffer.Context.EventDispatcher.StartElement("region");/* AIS mod */
                contentLength = region.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength(0x80, 0, 0, contentLength);
                encodedLength += contentLength;
                buffer.Context.EventDispatcher.EndElement("region");/* AIS mod */
            }

            /* --- SEQUENCE type RoadSegmentReferenceID --- */

            if (explicitTagging)
            {
                // The SEQUENCE header length covers both tagged elements. For example, id taking 3
                // bytes and region 4 gives 7, and the header bytes are then added to the returned
                // total.
                encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
            }

            return encodedLength;
        }

        /***********************************************************************
         * 
         * JSON Support Code
         * 
         ***********************************************************************/

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();

            // Slot 0 marks region as seen and slot 1 marks id, so a repeated key throws
            // Asn1SetDuplicateException.
            Boolean[] elemStatus = new Boolean[2];

            buffer.ReadCharacter('{');

            /* MEMBERS PROCESSING */
            if (buffer.NextCharacterIsNot('}'))
            {
                // Reads key:value pairs while a comma follows each one; an empty object skips this
                // loop and then fails the id check.
                while (true)
                {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');

                    if (elemName.Equals("region"))
                    {
                        if (elemStatus[0])
                        {
                            throw new Asn1SetDuplicateException("region");
                        }
                        else
                        {
                            elemStatus[0] = true;
                        }

                        // A JSON null literal for region is consumed and leaves region null, the
                        // same as omitting the key.
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            region = new RoadRegulatorID();
                            region.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("id"))
                    {
                        if (elemStatus[1])
                        {
                            throw new Asn1SetDuplicateException("id");
                        }
                        else
                        {
                            elemStatus[1] = true;
                        }
                        {
                            id = new RoadSegmentID();
                            id.Decode(buffer);
                        }
                    }
                    else
                    {
                        // Any key other than region or id ends decoding with an exception instead
                        // of being skipped.
                        throw new Asn1Exception("unexpected elem: " + elemName);
                    }

                    if (buffer.NextCharacterIs(','))
                    {
                        buffer.ReadCharacter(',');
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Once the closing brace is read, id must have been seen; region may still be null.
            buffer.ReadCharacter('}');

            /* REQUIRED/DEFAULT PROCESSING */
            if (id == null)
            {
                throw new Asn1MissingRequiredException("id");
            }

        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Tracks whether a member has already been written, so a comma and new line go before
            // id only when region came first.
            Boolean first = false;

            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();

            if (region != null)
            {
                outstream.Write('"');
                outstream.Write("region");
                outstream.Write("\":");
                region.Encode(outstream);

                first = true;
            }

            if (id == null)
            {
                throw new Asn1MissingRequiredException("id");
            }


            if (first)
            {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("id");
            outstream.Write("\":");
            id.Encode(outstream);

            first = true;

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /***********************************************************************
         * 
         * PER Support Code
         * 
         ***********************************************************************/

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();

            // One presence bit leads the PER encoding and decides whether region follows; id has
            // no bit because it is required and always comes next.
            if (buffer.DecodeBit("regionPresent"))
            {
                buffer.Context.EventDispatcher.StartElement("region");
                region = new RoadRegulatorID();
                region.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("region");
            }
            else
            {
                region = null;
            }

            buffer.Context.EventDispatcher.StartElement("id");
            id = new RoadSegmentID();
            id.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("id");
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Writes the presence bit the PER decoder reads first; it is true only when region is
            // set.
            buffer.EncodeBit(region != null, null);
            if (region != null)
            {
                buffer.Context.EventDispatcher.StartElement("region");
                region.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("region");
            }

            if (id != null)
            {
                buffer.Context.EventDispatcher.StartElement("id");
                id.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("id");

            }
            else
            {
                throw new Asn1MissingRequiredException("id");
            }

        }
        /***********************************************************************
         * 
         * Public members / methods
         * 
         ***********************************************************************/
        /* field element info */
        public String AsnTypeName
        {
            // Returns the schema type name as a fixed string.
            get
            {
                return "RoadSegmentReferenceID";
            }
        }

        /***********************************************************************
         * 
         * XML Support Code
         * 
         ***********************************************************************/

        public void DecodeDocument(XmlReader reader)
        {
            // Advances to the first node and requires it to be a start tag; Decode then treats
            // that element as the wrapper of this sequence.
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }

            Decode(reader, false);
        }

        public void Decode(XmlReader reader, Boolean asGroup)
        {
            Init();

            // An empty wrapper element cannot hold the mandatory id, so it is rejected at once.
            if ((asGroup == false) && (reader.IsEmptyElement))
            {
                throw new Asn1MissingRequiredException("id");
            }

            String _elemName = null;

            /* read next tag or skip */
            if (!asGroup)
            {
                // Steps past the wrapper's start tag onto its first child element, or onto the end
                // tag when there is none.
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
            }

            /* start element */
            if (reader.NodeType == XmlNodeType.Element)
            {
                _elemName = reader.LocalName;
                // Region is optional and can only come first; after it is decoded, the reader
                // moves to the next tag and that tag's name is kept for the id check.
                if (_elemName.Equals("region"))
                {
                    /* decode region */

                    region = new RoadRegulatorID();
                    region.Decode(reader, false);

                    /* read next tag or skip */
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");

                    /* prepare next tag */
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        _elemName = reader.LocalName;
                    }
                }
            }

            if (reader.NodeType == XmlNodeType.Element)
            {
                // The element that follows region, or comes first when region is absent, must be
                // id; any other name throws, and reaching an end tag without id throws missing id.
                if (_elemName.Equals("id"))
                {
                    /* decode id */

                    id = new RoadSegmentID();
                    id.Decode(reader, false);

                    /* read next tag or skip */
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(_elemName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("id");
            }

            // In non-group mode, no further child may follow id, and the final Read consumes the
            // wrapper's end tag; in group mode the reader stays where id ended, for the caller.
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {

            // Without a caller-supplied name, the wrapper element is named after the type.
            if (elemName == null)
                elemName = "RoadSegmentReferenceID";
            buffer.EncodeStartElement(elemName);

            buffer.IncrLevel();

            /* start region */

            if (region != null)
            {
                buffer.Context.EventDispatcher.StartElement("region");
                region.Encode(buffer, "region");
                buffer.Context.EventDispatcher.EndElement("region");
            }

            /* start id */
            buffer.Context.EventDispatcher.StartElement("id");
            // Id is written after the optional region, in the order the XML decoder expects.
            id.Encode(buffer, "id");
            buffer.Context.EventDispatcher.EndElement("id");
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        public override void Print(TextWriter _out, String _varName, int _level)
        {

            // Writes "name {" at the current indent, each non-null field one level deeper, then
            // the closing brace at the original level.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if (region != null)
            {
                region.Print(_out, "region", _level + 1);
            }

            if (id != null)
            {
                id.Print(_out, "id", _level + 1);
            }

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }

}
