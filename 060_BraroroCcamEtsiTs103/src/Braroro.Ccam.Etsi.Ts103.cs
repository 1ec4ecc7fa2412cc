/*
 * Holds one ASN.1 SEQUENCE of ten known components plus an open extension slot, and converts it to
 * and from JSON, PER bit buffers, XML and indented text. Five components (actionID, detectionTime,
 * referenceTime, eventPosition and stationType) are required. The JSON and PER encoders and the
 * JSON and XML decoders reject a value that lacks any of them. Each Decode overload calls Init
 * first and then fills the public fields in place; the encoders only read those fields. The PER
 * and XML forms depend on a fixed component order, while JSON accepts keys in any order.
 * Components the class does not know are kept in extElem1 and written back out by each encoder.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
    /// <summary>
    /// The same component order appears in GetElementValue, the PER preamble and the XML reader, so
    /// a new component must be inserted at the matching position in every method.
    /// </summary>
    public class ManagementContainer : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// The other five of the ten known components may stay null, and the encoders then leave
        /// them out.
        /// </summary>
        public ActionID actionID;
        public TimestampIts detectionTime;
        public TimestampIts referenceTime;
        public Termination termination;
        public ReferencePosition eventPosition;
        public RelevanceDistance relevanceDistance;
        public RelevanceTrafficDirection relevanceTrafficDirection;
        public ValidityDuration validityDuration;
        public TransmissionInterval transmissionInterval;
        public StationType stationType;
        /// <summary>
        /// Holds extension additions unknown to this class, gathered from unknown JSON keys, PER
        /// extension bits or trailing XML elements; it stays null when none were seen.
        /// </summary>
        public Asn1OpenExt extElem1;
        /// <summary>
        /// Returns a constant type name that does not depend on the element name passed to the XML
        /// encoder.
        /// </summary>
        public string AsnTypeName
        {
            get { return "ManagementContainer"; }
        }
        /// <summary>
        /// Runs once, before the first instance or static member is used, and hands two values from
        /// _DENM_PDU_DescriptionsValues to Asn1Type; nothing else in this class reads them.
        /// </summary>
        static ManagementContainer()
        {
            Asn1Type._SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
        }
        /// <summary>
        /// Every field starts out null, so the object cannot be encoded until the five required
        /// components are set.
        /// </summary>
        public ManagementContainer()
        {
            Init();
        }
        /// <summary>
        /// Stores each argument as given, so passing null for an optional component means that
        /// component is absent.
        /// </summary>
        public ManagementContainer(ActionID actionID_, TimestampIts detectionTime_, TimestampIts referenceTime_, Termination termination_, ReferencePosition eventPosition_, RelevanceDistance relevanceDistance_, RelevanceTrafficDirection relevanceTrafficDirection_, ValidityDuration validityDuration_, TransmissionInterval transmissionInterval_, StationType stationType_)
        {
            actionID = actionID_;
            detectionTime = detectionTime_;
            referenceTime = referenceTime_;
            termination = termination_;
            eventPosition = eventPosition_;
            relevanceDistance = relevanceDistance_;
            relevanceTrafficDirection = relevanceTrafficDirection_;
            validityDuration = validityDuration_;
            transmissionInterval = transmissionInterval_;
            stationType = stationType_;
        }
        /// <summary>
        /// Sets only the required components; the five optional ones and extElem1 keep their
        /// default null and are treated as absent by the encoders.
        /// </summary>
        public ManagementContainer(ActionID actionID_, TimestampIts detectionTime_, TimestampIts referenceTime_, ReferencePosition eventPosition_, StationType stationType_)
        {
            actionID = actionID_;
            detectionTime = detectionTime_;
            referenceTime = referenceTime_;
            eventPosition = eventPosition_;
            stationType = stationType_;
        }
        /// <summary>
        /// Wraps the long arguments in their component types. A long cannot be null, so
        /// validityDuration and transmissionInterval always end up present here. For example,
        /// passing 0 for validityDuration yields new ValidityDuration(0), which the PER encoder
        /// flags with a set presence bit.
        /// </summary>
        public ManagementContainer(ActionID actionID_, long detectionTime_, long referenceTime_, Termination termination_, ReferencePosition eventPosition_, RelevanceDistance relevanceDistance_, RelevanceTrafficDirection relevanceTrafficDirection_, long validityDuration_, long transmissionInterval_, long stationType_)
        {
            actionID = actionID_;
            detectionTime = new TimestampIts(detectionTime_);
            referenceTime = new TimestampIts(referenceTime_);
            termination = termination_;
            eventPosition = eventPosition_;
            relevanceDistance = relevanceDistance_;
            relevanceTrafficDirection = relevanceTrafficDirection_;
            validityDuration = new ValidityDuration(validityDuration_);
            transmissionInterval = new TransmissionInterval(transmissionInterval_);
            stationType = new StationType(stationType_);
        }
        /// <summary>
        /// Has the same required-only shape as the object variant, but builds detectionTime,
        /// referenceTime and stationType from longs.
        /// </summary>
        public ManagementContainer(ActionID actionID_, long detectionTime_, long referenceTime_, ReferencePosition eventPosition_, long stationType_)
        {
            actionID = actionID_;
            detectionTime = new TimestampIts(detectionTime_);
            referenceTime = new TimestampIts(referenceTime_);
            eventPosition = eventPosition_;
            stationType = new StationType(stationType_);
        }
        /// <summary>
        /// Each Decode overload calls this first, so components missing from the new input do not
        /// keep values from an earlier decode of the same instance.
        /// </summary>
        public void Init()
        {
            actionID = null;
            detectionTime = null;
            referenceTime = null;
            termination = null;
            eventPosition = null;
            relevanceDistance = null;
            relevanceTrafficDirection = null;
            validityDuration = null;
            transmissionInterval = null;
            stationType = null;
            extElem1 = null;
        }
        /// <summary>
        /// The eleven slots are the ten known components at indexes 0 to 9 plus extElem1 at index
        /// 10, matching GetElementValue and GetElementName.
        /// </summary>
        public override int GetElementCount()
        {
            return 11;
        }
        /// <summary>
        /// Indexes follow declaration order; any index outside 0 to 10 yields null rather than an
        /// exception.
        /// </summary>
        public override System.Object GetElementValue(int index)
        {
            switch (index)
            {
                case 0: return actionID;
                case 1: return detectionTime;
                case 2: return referenceTime;
                case 3: return termination;
                case 4: return eventPosition;
                case 5: return relevanceDistance;
                case 6: return relevanceTrafficDirection;
                case 7: return validityDuration;
                case 8: return transmissionInterval;
                case 9: return stationType;
                case 10: return extElem1;
                default: return null;
            }
        }
        /// <summary>
        /// Index 10, the extension slot, has no name and returns null just like an out-of-range
        /// index, so a caller walking all elements must handle a null name.
        /// </summary>
        public override String GetElementName(int index)
        {
            switch (index)
            {
                case 0:
                    return "actionID";
                case 1:
                    return "detectionTime";
                case 2:
                    return "referenceTime";
                case 3:
                    return "termination";
                case 4:
                    return "eventPosition";
                case 5:
                    return "relevanceDistance";
                case 6:
                    return "relevanceTrafficDirection";
                case 7:
                    return "validityDuration";
                case 8:
                    return "transmissionInterval";
                case 9:
                    return "stationType";
                case 10:
                    return null;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Reads a JSON object whose keys may come in any order. Each known key may appear once,
        /// unknown keys go to extElem1, and the required components are checked only after the
        /// closing brace.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // Each flag sits at the same index the component has in GetElementValue. A second
            // occurrence of a key, such as two "actionID" members, throws
            // Asn1SetDuplicateException when the second one is reached.
            bool[] present = new bool[10];
            buffer.ReadCharacter('{');
            // An empty object {} skips the loop entirely and then fails the required check on
            // actionID.
            if (buffer.NextCharacterIsNot('}'))
            {
                do
                {
                    var _id = buffer.ReadString();
                    // Every member is a quoted key followed by a colon; the value decoder chosen
                    // for that key reads the value that follows.
                    buffer.ReadCharacter(':');
                    if (_id.Equals("actionID"))
                    {
                        if (present[0])
                            throw new Asn1SetDuplicateException("actionID");
                        else
                            present[0] = true;
                        actionID = new ActionID();
                        actionID.Decode(buffer);
                    }
                    else if (_id.Equals("detectionTime"))
                    {
                        if (present[1])
                            throw new Asn1SetDuplicateException("detectionTime");
                        else
                            present[1] = true;
                        detectionTime = new TimestampIts();
                        detectionTime.Decode(buffer);
                    }
                    else if (_id.Equals("referenceTime"))
                    {
                        if (present[2])
                            throw new Asn1SetDuplicateException("referenceTime");
                        else
                            present[2] = true;
                        referenceTime = new TimestampIts();
                        referenceTime.Decode(buffer);
                    }
                    else if (_id.Equals("termination"))
                    {
                        if (present[3])
                            throw new Asn1SetDuplicateException("termination");
                        else
                            present[3] = true;
                        // A JSON null for an optional component is consumed and leaves the field
                        // null, the same result as an omitted key, but the key still counts as
                        // seen for the duplicate check.
                        if (buffer.NextCharacterIs('n'))
                            buffer.ReadNull();
                        else
                        {
                            // An enumerated component arrives as a JSON string: ParseJSONValue
                            // turns the identifier into its number, and ValueOf turns the number
                            // into the Termination object.
                            termination = Termination.ValueOf(Termination.ParseJSONValue(buffer.ReadString()));
                        }
                    }
                    else if (_id.Equals("eventPosition"))
                    {
                        if (present[4])
                            throw new Asn1SetDuplicateException("eventPosition");
                        else
                            present[4] = true;
                        eventPosition = new ReferencePosition();
                        eventPosition.Decode(buffer);
                    }
                    else if (_id.Equals("relevanceDistance"))
                    {
                        if (present[5])
                            throw new Asn1SetDuplicateException("relevanceDistance");
                        else
                            present[5] = true;
                        if (buffer.NextCharacterIs('n'))
                            buffer.ReadNull();
                        else
                        {
                            relevanceDistance = RelevanceDistance.ValueOf(RelevanceDistance.ParseJSONValue(buffer.ReadString()));
                        }
                    }
                    else if (_id.Equals("relevanceTrafficDirection"))
                    {
                        if (present[6])
                            throw new Asn1SetDuplicateException("relevanceTrafficDirection");
                        else
                            present[6] = true;
                        if (buffer.NextCharacterIs('n'))
                            buffer.ReadNull();
                        else
                        {
                            relevanceTrafficDirection = RelevanceTrafficDirection.ValueOf(RelevanceTrafficDirection.ParseJSONValue(buffer.ReadString()));
                        }
                    }
                    else if (_id.Equals("validityDuration"))
                    {
                        if (present[7])
                            throw new Asn1SetDuplicateException("validityDuration");
                        else
                            present[7] = true;
                        if (buffer.NextCharacterIs('n'))
                            buffer.ReadNull();
                        else
                        {
                            // Optional components that are not enumerations go through the same
                            // null check and then delegate to their own JSON decoders.
                            validityDuration = new ValidityDuration();
                            validityDuration.Decode(buffer);
                        }
                    }
                    else if (_id.Equals("transmissionInterval"))
                    {
                        if (present[8])
                            throw new Asn1SetDuplicateException("transmissionInterval");
                        else
                            present[8] = true;
                        if (buffer.NextCharacterIs('n'))
                            buffer.ReadNull();
                        else
                        {
                            transmissionInterval = new TransmissionInterval();
                            transmissionInterval.Decode(buffer);
                        }
                    }
                    else if (_id.Equals("stationType"))
                    {
                        if (present[9])
                            throw new Asn1SetDuplicateException("stationType");
                        else
                            present[9] = true;
                        stationType = new StationType();
                        stationType.Decode(buffer);
                    }
                    else
                    {
                        // extElem1 is created only when needed, so a message with no unknown keys
                        // keeps it null and later encodes no extension part. Each unknown key is
                        // passed along with its name.
                        if (extElem1 == null)
                            extElem1 = new Asn1OpenExt();
                        extElem1.DecodeExtension(buffer, _id);
                    }
                    // A comma means another member follows; any other character ends the loop, and
                    // the next character must then be the closing brace.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    else
                        buffer.ReadCharacter(',');
                } while (true);
            }
            buffer.ReadCharacter('}');
            // These checks run only after the whole object has been read, so a missing component
            // is reported wherever it would have appeared.
            if (actionID == null)
                throw new Asn1MissingRequiredException("actionID");
            if (detectionTime == null)
                throw new Asn1MissingRequiredException("detectionTime");
            if (referenceTime == null)
                throw new Asn1MissingRequiredException("referenceTime");
            if (eventPosition == null)
                throw new Asn1MissingRequiredException("eventPosition");
            if (stationType == null)
                throw new Asn1MissingRequiredException("stationType");
        }
        /// <summary>
        /// Writes keys in declaration order, with a comma before every key after actionID. Since
        /// actionID is required and always first, no extra logic is needed to avoid a leading
        /// comma. A missing required component throws partway through, after the opening brace and
        /// earlier members have already been written to outstream.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (actionID == null)
                throw new Asn1MissingRequiredException("actionID");
            outstream.Write('\"');
            outstream.Write("actionID");
            outstream.Write("\":");
            actionID.Encode(outstream);
            if (detectionTime == null)
                throw new Asn1MissingRequiredException("detectionTime");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("detectionTime");
            outstream.Write("\":");
            detectionTime.Encode(outstream);
            if (referenceTime == null)
                throw new Asn1MissingRequiredException("referenceTime");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("referenceTime");
            outstream.Write("\":");
            referenceTime.Encode(outstream);
            // A null optional component is left out entirely rather than written as JSON null.
            if (termination != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("termination");
                outstream.Write("\":");
                termination.Encode(outstream);
            }
            if (eventPosition == null)
                throw new Asn1MissingRequiredException("eventPosition");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("eventPosition");
            outstream.Write("\":");
            eventPosition.Encode(outstream);
            if (relevanceDistance != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("relevanceDistance");
                outstream.Write("\":");
                relevanceDistance.Encode(outstream);
            }
            if (relevanceTrafficDirection != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("relevanceTrafficDirection");
                outstream.Write("\":");
                relevanceTrafficDirection.Encode(outstream);
            }
            if (validityDuration != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("validityDuration");
                outstream.Write("\":");
                validityDuration.Encode(outstream);
            }
            if (transmissionInterval != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("transmissionInterval");
                outstream.Write("\":");
                transmissionInterval.Encode(outstream);
            }
            if (stationType == null)
                throw new Asn1MissingRequiredException("stationType");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("stationType");
            outstream.Write("\":");
            stationType.Encode(outstream);
            // Unknown members collected by Decode are written after stationType, so a decode
            // followed by an encode keeps them.
            if (extElem1 != null)
            {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }
            // The level is lowered before indenting so the closing brace lines up with the level
            // of the opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        /// <summary>
        /// Reads a fixed preamble of six bits: the extension bit, then the presence bits of the
        /// five optional components in declaration order. The components follow in that same order,
        /// which must match the PER Encode exactly.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();
            bool extensionBit = buffer.DecodeBit("extbit");
            bool terminationPresent = buffer.DecodeBit("terminationPresent");
            bool relevanceDistancePresent = buffer.DecodeBit("relevanceDistancePresent");
            bool relevanceTrafficDirectionPresent = buffer.DecodeBit("relevanceTrafficDirectionPresent");
            bool validityDurationPresent = buffer.DecodeBit("validityDurationPresent");
            bool transmissionIntervalPresent = buffer.DecodeBit("transmissionIntervalPresent");
            // StartElement and EndElement wrap each component so listeners on the context's event
            // dispatcher can see which component the following bits belong to.
            buffer.Context.EventDispatcher.StartElement("actionID", -1);
            actionID = new ActionID();
            actionID.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("actionID", -1);
            buffer.Context.EventDispatcher.StartElement("detectionTime", -1);
            detectionTime = new TimestampIts();
            detectionTime.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("detectionTime", -1);
            buffer.Context.EventDispatcher.StartElement("referenceTime", -1);
            referenceTime = new TimestampIts();
            referenceTime.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("referenceTime", -1);
            // An absent optional component is set to null explicitly, even though Init has already
            // done so.
            if (terminationPresent)
            {
                buffer.Context.EventDispatcher.StartElement("termination", -1);
                // An enumerated component is read as its numeric index and mapped back to its
                // object by ValueOf.
                int cv = Termination.DecodeEnumValue(buffer);
                termination = Termination.ValueOf(cv);
                buffer.Context.EventDispatcher.EndElement("termination", -1);
            }
            else
                termination = null;
            buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
            eventPosition = new ReferencePosition();
            eventPosition.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("eventPosition", -1);
            if (relevanceDistancePresent)
            {
                buffer.Context.EventDispatcher.StartElement("relevanceDistance", -1);
                int cv = RelevanceDistance.DecodeEnumValue(buffer);
                relevanceDistance = RelevanceDistance.ValueOf(cv);
                buffer.Context.EventDispatcher.EndElement("relevanceDistance", -1);
            }
            else
                relevanceDistance = null;
            if (relevanceTrafficDirectionPresent)
            {
                buffer.Context.EventDispatcher.StartElement("relevanceTrafficDirection", -1);
                int cv = RelevanceTrafficDirection.DecodeEnumValue(buffer);
                relevanceTrafficDirection = RelevanceTrafficDirection.ValueOf(cv);
                buffer.Context.EventDispatcher.EndElement("relevanceTrafficDirection", -1);
            }
            else
                relevanceTrafficDirection = null;
            if (validityDurationPresent)
            {
                buffer.Context.EventDispatcher.StartElement("validityDuration", -1);
                validityDuration = new ValidityDuration();
                validityDuration.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("validityDuration", -1);
            }
            else
                validityDuration = null;
            if (transmissionIntervalPresent)
            {
                buffer.Context.EventDispatcher.StartElement("transmissionInterval", -1);
                transmissionInterval = new TransmissionInterval();
                transmissionInterval.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("transmissionInterval", -1);
            }
            else
                transmissionInterval = null;
            // stationType comes after all the optional components, in the same place the encoder
            // writes it.
            buffer.Context.EventDispatcher.StartElement("stationType", -1);
            stationType = new StationType();
            stationType.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("stationType", -1);
            // The extension part is a small length n, then n presence bits, then one open-type
            // value for each set bit. For example, n = 3 with bits 1, 0, 1 decodes open types into
            // slots 0 and 2 and stores null in slot 1, so slot numbers keep matching extension
            // positions.
            if (extensionBit)
            {
                int length = buffer.DecodeSmallLength();
                int i = 0;
                bool[] extbits = new bool[length];
                while (i < length)
                    extbits[i++] = buffer.DecodeBit("unknown");
                i = 0;
                // i was just reset to 0, so this test passes whenever length is above zero.
                if (i < length)
                {
                    extElem1 = new Asn1OpenExt();
                    int j = 0;
                    while (i < length)
                    {
                        if (extbits[i])
                        {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, j++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else
                            extElem1.SetOpenType(null, j++);
                        ++i;
                    }
                }
                // Moves the buffer to a byte boundary after the extension values.
                buffer.ByteAlign();
            }
        }
        /// <summary>
        /// Mirrors the PER Decode: six preamble bits, then the required components and any present
        /// optional ones in declaration order, then the extension part.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // The extension bit is set only when extElem1 holds at least one entry, so an empty
            // Asn1OpenExt encodes the same way as null.
            bool extensionBit = (extElem1 != null && extElem1.mValue.Count != 0);
            buffer.EncodeBit(extensionBit, "extbit");
            // Each presence bit comes straight from a null check, so any non-null optional field
            // is both flagged and encoded below.
            buffer.EncodeBit(termination != null, null);
            buffer.EncodeBit(relevanceDistance != null, null);
            buffer.EncodeBit(relevanceTrafficDirection != null, null);
            buffer.EncodeBit(validityDuration != null, null);
            buffer.EncodeBit(transmissionInterval != null, null);
            // If a required component is missing, this throws after the preamble bits are already
            // in the buffer.
            if (actionID != null)
            {
                buffer.Context.EventDispatcher.StartElement("actionID", -1);
                actionID.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("actionID", -1);
            }
            else
                throw new Asn1MissingRequiredException("actionID");
            if (detectionTime != null)
            {
                buffer.Context.EventDispatcher.StartElement("detectionTime", -1);
                detectionTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("detectionTime", -1);
            }
            else
                throw new Asn1MissingRequiredException("detectionTime");
            if (referenceTime != null)
            {
                buffer.Context.EventDispatcher.StartElement("referenceTime", -1);
                referenceTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("referenceTime", -1);
            }
            else
                throw new Asn1MissingRequiredException("referenceTime");
            if (termination != null)
            {
                buffer.Context.EventDispatcher.StartElement("termination", -1);
                termination.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("termination", -1);
            }
            if (eventPosition != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
                eventPosition.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventPosition", -1);
            }
            else
                throw new Asn1MissingRequiredException("eventPosition");
            if (relevanceDistance != null)
            {
                buffer.Context.EventDispatcher.StartElement("relevanceDistance", -1);
                relevanceDistance.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("relevanceDistance", -1);
            }
            if (relevanceTrafficDirection != null)
            {
                buffer.Context.EventDispatcher.StartElement("relevanceTrafficDirection", -1);
                relevanceTrafficDirection.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("relevanceTrafficDirection", -1);
            }
            if (validityDuration != null)
            {
                buffer.Context.EventDispatcher.StartElement("validityDuration", -1);
                validityDuration.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("validityDuration", -1);
            }
            if (transmissionInterval != null)
            {
                buffer.Context.EventDispatcher.StartElement("transmissionInterval", -1);
                transmissionInterval.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("transmissionInterval", -1);
            }
            if (stationType != null)
            {
                buffer.Context.EventDispatcher.StartElement("stationType", -1);
                stationType.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("stationType", -1);
            }
            else
                throw new Asn1MissingRequiredException("stationType");
            // Writes the extension count, then the presence bits through EncodeExtBits, then the
            // values, which is the order Decode reads them. With two entries, for example, the
            // length written is 2.
            if (extensionBit)
            {
                int cc = 0;
                if (extElem1 != null)
                    cc += extElem1.mValue.Count;
                buffer.EncodeSmallLength(cc);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                    extElem1.EncodeExtBits(buffer);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                    extElem1.Encode(buffer);
            }
        }
        /// <summary>
        /// Entry point for a whole XML document: it reads the first node, requires it to be a start
        /// tag, and decodes that element as the wrapper.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }
        /// <summary>
        /// Reads child elements strictly in declaration order. With asGroup false, the reader
        /// starts on the wrapper element, steps inside it, and consumes the wrapper's end tag at
        /// the end. With asGroup true, the reader is already on the first child and the wrapper is
        /// left to the caller.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();
            // An empty wrapper such as <ManagementContainer/> has no children, so the first
            // required component, actionID, is reported missing.
            if (!asGroup && reader.IsEmptyElement)
            {
                // Content missing
                throw new Asn1MissingRequiredException("actionID");
            }

            System.String s = null;
            if (!asGroup)
            {
                // After each step the reader must rest on a start or end tag; anything else
                // between components is rejected with XmlException.
                reader.Read(); reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } 
            // Each required component must be the next element. A different name throws
            // Asn1XmlUnexpElemExc, and reaching the end tag instead throws the missing-required
            // error.
            if (reader.NodeType == XmlNodeType.Element)
            {
                s = reader.LocalName; 
                if (s.Equals("actionID"))
                {
                    actionID = new ActionID();
                    actionID.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");

                }
                else
                    throw new Asn1XmlUnexpElemExc(s);
            }
            else
                throw new Asn1MissingRequiredException("actionID");
	    if (reader.NodeType == XmlNodeType.Element)
            {
                s = reader.LocalName; 
                if (s.Equals("detectionTime"))
                {
                    detectionTime = new TimestampIts();
                    detectionTime.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");

                }
                else
                    throw new Asn1XmlUnexpElemExc(s);
            }
            else
                throw new Asn1MissingRequiredException("detectionTime");
	    if (reader.NodeType == XmlNodeType.Element)
            {
                s = reader.LocalName; 
                if (s.Equals("referenceTime"))
                {
                    referenceTime = new TimestampIts();
                    referenceTime.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");

                }
                else
                    throw new Asn1XmlUnexpElemExc(s);
            }
            else
                throw new Asn1MissingRequiredException("referenceTime");
            // termination is optional. When the next element has another name, this block does
            // nothing and s still holds that name for the eventPosition check below.
            if (reader.NodeType == XmlNodeType.Element)
            {
                s = reader.LocalName; 
                if (s.Equals("termination"))
                {
                    // An enumerated value is written as a wrapper holding one empty child whose
                    // local name is the identifier, as in <termination><X/></termination>. The
                    // form <X></X> is also accepted, but text content or a second child is
                    // rejected.
                    if (reader.IsEmptyElement)
                        throw new Asn1Exception("unexpected empty element");
                    reader.Read(); reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType != XmlNodeType.Element)
                        throw new Asn1Exception("empty element content");
                    System.String s1 = reader.LocalName;
                    if (!reader.IsEmptyElement)
                    {
                        reader.Read(); reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                        if (reader.NodeType != XmlNodeType.EndElement)
                            throw new Asn1Exception("non-empty element content");
                    }
                    reader.Read(); reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType != XmlNodeType.EndElement)
                        throw new Asn1Exception("end of element content expected");
                    reader.Read();
                    // ParseValue maps the identifier taken from the child's name to its number,
                    // and ValueOf maps that number to the object.
                    int cv = Termination.ParseValue(s1);
                    termination = Termination.ValueOf(cv);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    // Refreshing s here makes the next check compare against the element that
                    // follows termination.
                    if (reader.NodeType == XmlNodeType.Element)
                        s = reader.LocalName;
                }
            }
            // s is not read again here; it holds either the name read before termination or the
            // name refreshed after it.
            if (reader.NodeType == XmlNodeType.Element) 
            {
                if (s.Equals("eventPosition"))
                {
                    eventPosition = new ReferencePosition();
                    eventPosition.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");

                }
                else
                    throw new Asn1XmlUnexpElemExc(s);
            }
            else
                throw new Asn1MissingRequiredException("eventPosition");
            // The four optional components between eventPosition and stationType are tried in
            // declaration order. Each one, once consumed, refreshes s so the next check sees the
            // following element, and a skipped one leaves s unchanged.
            if (reader.NodeType == XmlNodeType.Element) 
            {
                s = reader.LocalName; 
                if (s.Equals("relevanceDistance"))
                {
                    if (reader.IsEmptyElement)
                        throw new Asn1Exception("unexpected empty element");
                    reader.Read(); reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType != XmlNodeType.Element)
                        throw new Asn1Exception("empty element content");
                    System.String s1 = reader.LocalName;
                    if (!reader.IsEmptyElement)
                    {
                        reader.Read(); reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                        if (reader.NodeType != XmlNodeType.EndElement)
                            throw new Asn1Exception("non-empty element content");
                    }
                    reader.Read(); reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType != XmlNodeType.EndElement)
                        throw new Asn1Exception("end of element content expected");
                    reader.Read();
                    int cv = RelevanceDistance.ParseValue(s1);
                    relevanceDistance = RelevanceDistance.ValueOf(cv);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType == XmlNodeType.Element)
                        s = reader.LocalName; 
                }
                if (s.Equals("relevanceTrafficDirection"))
                {
                    if (reader.IsEmptyElement)
                        throw new Asn1Exception("unexpected empty element");
                    reader.Read(); reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType != XmlNodeType.Element)
                        throw new Asn1Exception("empty element content");
                    System.String s1 = reader.LocalName;
                    if (!reader.IsEmptyElement)
                    {
                        reader.Read(); reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                        if (reader.NodeType != XmlNodeType.EndElement)
                            throw new Asn1Exception("non-empty element content");
                    }
                    reader.Read(); reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType != XmlNodeType.EndElement)
                        throw new Asn1Exception("end of element content expected");
                    reader.Read();
                    int cv = RelevanceTrafficDirection.ParseValue(s1);
                    relevanceTrafficDirection = RelevanceTrafficDirection.ValueOf(cv);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType == XmlNodeType.Element)
                        s = reader.LocalName; 
                }
                // validityDuration and transmissionInterval delegate to their own XML decoders,
                // unlike the enumerated components above.
                if (s.Equals("validityDuration"))
                {
                    validityDuration = new ValidityDuration();
                    validityDuration.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType == XmlNodeType.Element) 
                        s = reader.LocalName; 
                }
                if (s.Equals("transmissionInterval"))
                {
                    transmissionInterval = new TransmissionInterval();
                    transmissionInterval.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    if (reader.NodeType == XmlNodeType.Element) 
                        s = reader.LocalName;
                }   
            }
            // stationType is required, and its absence shows up here as reaching the wrapper's end
            // tag.
            if (reader.NodeType == XmlNodeType.Element)
            {
                s = reader.LocalName; 
                if (s.Equals("stationType"))
                {
                    stationType = new StationType();
                    stationType.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");

                }
                else
                    throw new Asn1XmlUnexpElemExc(s);
            }
            else
                throw new Asn1MissingRequiredException("stationType");
            
            // Any elements after stationType are kept in order as open types at extension slots 0,
            // 1, 2 and so on, so later additions to the type survive a decode.
            int k = 0;
            while (reader.NodeType == XmlNodeType.Element)
            {
                Asn1OpenType openType_ = new Asn1OpenType();
                // The element's markup is captured as character data in a new Asn1OpenType, which
                // is then stored at slot k.
                openType_.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
                if (extElem1 == null)
                    extElem1 = new Asn1OpenExt();
                extElem1.SetOpenType(openType_, k);
                k++;

            }
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                // Consumes the wrapper's end tag so the caller's reader ends up past this value.
                reader.Read();
            }

        }
        /// <summary>
        /// Writes the wrapper element, named elemName or "ManagementContainer" when elemName is
        /// null. Inside it, each non-null component becomes a child element named after the
        /// component, in the order the XML Decode expects.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (elemName == null)
                elemName = "ManagementContainer";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("actionID", -1);
            actionID.Encode(buffer, "actionID");
            buffer.Context.EventDispatcher.EndElement("actionID", -1);
            buffer.Context.EventDispatcher.StartElement("detectionTime", -1);
            detectionTime.Encode(buffer, "detectionTime");
            buffer.Context.EventDispatcher.EndElement("detectionTime", -1);
            buffer.Context.EventDispatcher.StartElement("referenceTime", -1);
            referenceTime.Encode(buffer, "referenceTime");
            buffer.Context.EventDispatcher.EndElement("referenceTime", -1);
            if (termination != null)
            {
                buffer.Context.EventDispatcher.StartElement("termination", -1);
                termination.Encode(buffer, "termination");
                buffer.Context.EventDispatcher.EndElement("termination", -1);
            }
            buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
            eventPosition.Encode(buffer, "eventPosition");
            buffer.Context.EventDispatcher.EndElement("eventPosition", -1);
            if (relevanceDistance != null)
            {
                buffer.Context.EventDispatcher.StartElement("relevanceDistance", -1);
                relevanceDistance.Encode(buffer, "relevanceDistance");
                buffer.Context.EventDispatcher.EndElement("relevanceDistance", -1);
            }
            if (relevanceTrafficDirection != null)
            {
                buffer.Context.EventDispatcher.StartElement("relevanceTrafficDirection", -1);
                relevanceTrafficDirection.Encode(buffer, "relevanceTrafficDirection");
                buffer.Context.EventDispatcher.EndElement("relevanceTrafficDirection", -1);
            }
            if (validityDuration != null)
            {
                buffer.Context.EventDispatcher.StartElement("validityDuration", -1);
                validityDuration.Encode(buffer, "validityDuration");
                buffer.Context.EventDispatcher.EndElement("validityDuration", -1);
            }
            if (transmissionInterval != null)
            {
                buffer.Context.EventDispatcher.StartElement("transmissionInterval", -1);
                transmissionInterval.Encode(buffer, "transmissionInterval");
                buffer.Context.EventDispatcher.EndElement("transmissionInterval", -1);
            }
            buffer.Context.EventDispatcher.StartElement("stationType", -1);
            stationType.Encode(buffer, "stationType");
            buffer.Context.EventDispatcher.EndElement("stationType", -1);
            // Extension values go last, after stationType, which is where the XML Decode collects
            // trailing elements.
            if (extElem1 != null)
                extElem1.Encode(buffer);
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        /// <summary>
        /// Prints a readable tree: the variable name and an opening brace at _level, each non-null
        /// component one level deeper, then the closing brace. Null components are skipped, so an
        /// absent field and a never-set field print the same way.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if (actionID != null)
                actionID.Print(_out, "actionID", _level + 1);
            if (detectionTime != null)
                detectionTime.Print(_out, "detectionTime", _level + 1);
            if (referenceTime != null)
                referenceTime.Print(_out, "referenceTime", _level + 1);
            if (termination != null)
                termination.Print(_out, "termination", _level + 1);
            if (eventPosition != null)
                eventPosition.Print(_out, "eventPosition", _level + 1);
            if (relevanceDistance != null)
                relevanceDistance.Print(_out, "relevanceDistance", _level + 1);
            if (relevanceTrafficDirection != null)
                relevanceTrafficDirection.Print(_out, "relevanceTrafficDirection", _level + 1);
            if (validityDuration != null)
                validityDuration.Print(_out, "validityDuration", _level + 1);
            if (transmissionInterval != null)
                transmissionInterval.Print(_out, "transmissionInterval", _level + 1);
            if (stationType != null)
                stationType.Print(_out, "stationType", _level + 1);

            if (extElem1 != null)
            {
                // The extElem1 label gets its type name in parentheses when one is set, such as
                // "extElem1 (Name)"; a null or empty name leaves the plain "extElem1".
                String s1 = extElem1.AsnTypeName;
                if (s1 != null && !s1.Equals(""))
                    s1 = " (" + s1 + ")"; 
                else 
                    s1 = ""; 
            extElem1.Print(_out, "extElem1" + s1, _level+1);
            }

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
