/*
 * Holds one intersection geometry record as an extensible ASN.1 SEQUENCE of nine named components
 * plus an open extension slot. It converts that record to and from BER, JSON, PER and XER/XML, and
 * prints it as an indented tree. Every decoder first calls Init to clear all ten fields, then
 * fills them in the fixed order name, id, revision, refPoint, laneWidth, speedLimits, laneSet,
 * preemptPriorityData, regional, and puts any unrecognised trailing material into extElem1. The
 * encoders read the same public fields, so a caller builds or edits an instance through the
 * constructors or fields and then chooses a format. Each component's own type does its encoding
 * and decoding, while this class supplies the tags, presence bits, keys or element names and
 * enforces that id, revision, refPoint and laneSet are present.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{

    /// <summary>
    /// The ten public fields at the end of the class are the only state, and every codec reads or
    /// writes them directly, so a change to the component list has to be repeated in Init, Equals,
    /// GetHashCode, the element accessors and every Encode, Decode and Print method.
    /// </summary>
    public class IntersectionGeometry : Com.Garlabex.Asn1.Runtime.Asn1Seq
           , Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
           
    {
        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, and passes
        /// two values held by _DSRCValues to the runtime's Asn1Type before any encoding or decoding
        /// through this type can happen.
        /// </summary>
        static IntersectionGeometry()
        {
            Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
            Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }
        
        /// <summary>
        /// Leaves every component null through Init, so an instance made here cannot be encoded
        /// until id, revision, refPoint and laneSet are assigned, because the encoders throw or
        /// dereference those four.
        /// </summary>
        public IntersectionGeometry()
        {
            Init();
        }
        
        /// <summary>
        /// Stores each argument reference directly, without wrapping or checking, so a null
        /// optional argument simply marks that component absent, and later changes to a passed
        /// object are seen through this instance.
        /// </summary>
        public IntersectionGeometry(DescriptiveName name_,
                                    IntersectionReferenceID id_,
                                    MsgCount revision_,
                                    Position3D refPoint_,
                                    LaneWidth laneWidth_,
                                    SpeedLimitList speedLimits_,
                                    LaneList laneSet_,
                                    PreemptPriorityList preemptPriorityData_,
                                    IntersectionGeometry_regional regional_)
        {
            
            this.name = name_;
            
            this.id = id_;
            
            this.revision = revision_;
            
            this.refPoint = refPoint_;
            
            this.laneWidth = laneWidth_;
            
            this.speedLimits = speedLimits_;
            
            this.laneSet = laneSet_;
            
            this.preemptPriorityData = preemptPriorityData_;
            
            this.regional = regional_;
        }
        
        /// <summary>
        /// Sets only the four components that every codec requires; name, laneWidth, speedLimits,
        /// preemptPriorityData, regional and extElem1 keep their default null and are therefore
        /// omitted by all encoders.
        /// </summary>
        public IntersectionGeometry(IntersectionReferenceID id_,
                                    MsgCount revision_,
                                    Position3D refPoint_,
                                    LaneList laneSet_)
        {
            
            this.id = id_;
            
            this.revision = revision_;
            
            this.refPoint = refPoint_;
            
            this.laneSet = laneSet_;
        }
        
        /// <summary>
        /// Convenience overload taking plain values: name_ is wrapped in a DescriptiveName,
        /// revision_ in a MsgCount and laneWidth_ in a LaneWidth. Because those two optional
        /// wrappers are always created here, name and laneWidth are never left null by this
        /// constructor and will be encoded as present.
        /// </summary>
        public IntersectionGeometry(string name_,
                                    IntersectionReferenceID id_,
                                    long revision_,
                                    Position3D refPoint_,
                                    long laneWidth_,
                                    SpeedLimitList speedLimits_,
                                    LaneList laneSet_,
                                    PreemptPriorityList preemptPriorityData_,
                                    IntersectionGeometry_regional regional_)
        {
            
            this.name = new DescriptiveName(name_);
            
            this.id = id_;
            
            this.revision = new MsgCount(revision_);
            
            this.refPoint = refPoint_;
            
            this.laneWidth = new LaneWidth(laneWidth_);
            
            this.speedLimits = speedLimits_;
            
            this.laneSet = laneSet_;
            
            this.preemptPriorityData = preemptPriorityData_;
            
            this.regional = regional_;
        }
        
        /// <summary>
        /// Required-only overload like the one above it, differing only in building the MsgCount
        /// from a plain long revision number.
        /// </summary>
        public IntersectionGeometry(IntersectionReferenceID id_,
                                    long revision_,
                                    Position3D refPoint_,
                                    LaneList laneSet_)
        {
            
            this.id = id_;
            
            this.revision = new MsgCount(revision_);
            
            this.refPoint = refPoint_;
            
            this.laneSet = laneSet_;
        }
        
        /// <summary>
        /// Clears all ten fields; each Decode overload calls this first so that components missing
        /// from the new input do not keep values left over from an earlier decode of the same
        /// instance.
        /// </summary>
        public void Init()
        {
            name = null;
            
            id = null;
            
            revision = null;
            
            refPoint = null;
            
            laneWidth = null;
            
            speedLimits = null;
            
            laneSet = null;
            
            preemptPriorityData = null;
            
            regional = null;
            
            // The extension slot is cleared as well; otherwise extension data from a previous
            // message would survive into a message that carried none.
            extElem1 = null;
        }
        
        /// <summary>
        /// Compares all ten fields, extElem1 included, and relies on each component type's own
        /// Equals, so two instances are equal only when every component is equal or both sides hold
        /// null for it.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // The reference check short-cuts the common case of comparing an instance with itself
            // before any field is visited.
            if (this == obj)
            {
                return true;
            }
            // A null argument fails the type test, so comparing with null returns false rather
            // than throwing.
            if (!(obj is IntersectionGeometry))
            {
                return false;
            }
            IntersectionGeometry other = (IntersectionGeometry) obj;
            
            // Each block follows the same rule: a null field matches only a null field, and a
            // non-null field delegates to that component's Equals with the other side's value,
            // which may itself be null.
            if (name == null)
            {
                if (other.name != null)
                {
                    return false;
                }
            }
            else if (!name.Equals(other.name))
            {
                return false;
            }
            
            if (id == null)
            {
                if (other.id != null)
                {
                    return false;
                }
            }
            else if (!id.Equals(other.id))
            {
                return false;
            }
            
            if (revision == null)
            {
                if (other.revision != null)
                {
                    return false;
                }
            }
            else if (!revision.Equals(other.revision))
            {
                return false;
            }
            
            if (refPoint == null)
            {
                if (other.refPoint != null)
                {
                    return false;
                }
            }
            else if (!refPoint.Equals(other.refPoint))
            {
                return false;
            }
            
            if (laneWidth == null)
            {
                if (other.laneWidth != null)
                {
                    return false;
                }
            }
            else if (!laneWidth.Equals(other.laneWidth))
            {
                return false;
            }
            
            if (speedLimits == null)
            {
                if (other.speedLimits != null)
                {
                    return false;
                }
            }
            else if (!speedLimits.Equals(other.speedLimits))
            {
                return false;
            }
            
            if (laneSet == null)
            {
                if (other.laneSet != null)
                {
                    return false;
                }
            }
            else if (!laneSet.Equals(other.laneSet))
            {
                return false;
            }
            
            if (preemptPriorityData == null)
            {
                if (other.preemptPriorityData != null)
                {
                    return false;
                }
            }
            else if (!preemptPriorityData.Equals(other.preemptPriorityData))
            {
                return false;
            }
            
            if (regional == null)
            {
                if (other.regional != null)
                {
                    return false;
                }
            }
            else if (!regional.Equals(other.regional))
            {
                return false;
            }
            
            // Extension content is part of equality, so two records that agree on all nine named
            // components but carry different unknown extensions compare as unequal.
            if (extElem1 == null)
            {
                if (other.extElem1 != null)
                {
                    return false;
                }
            }
            else if (!extElem1.Equals(other.extElem1))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Folds the hash of each non-null field into an accumulator, multiplying by 31 before each
        /// addition, over the same ten fields as Equals so equal instances hash alike. Example:
        /// with only id (hash 7) and revision (hash 3) set, result goes 1 to 31*1+7=38 to
        /// 31*38+3=1181.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 1;
            
            if (name != null)
            {
                // A null field is skipped entirely rather than contributing a zero, and under C#'s
                // default unchecked arithmetic a large accumulator wraps around instead of
                // throwing.
                result = 31 * result + name.GetHashCode();
            }
            
            if (id != null)
            {
                result = 31 * result + id.GetHashCode();
            }
            
            if (revision != null)
            {
                result = 31 * result + revision.GetHashCode();
            }
            
            if (refPoint != null)
            {
                result = 31 * result + refPoint.GetHashCode();
            }
            
            if (laneWidth != null)
            {
                result = 31 * result + laneWidth.GetHashCode();
            }
            
            if (speedLimits != null)
            {
                result = 31 * result + speedLimits.GetHashCode();
            }
            
            if (laneSet != null)
            {
                result = 31 * result + laneSet.GetHashCode();
            }
            
            if (preemptPriorityData != null)
            {
                result = 31 * result + preemptPriorityData.GetHashCode();
            }
            
            if (regional != null)
            {
                result = 31 * result + regional.GetHashCode();
            }
            
            if (extElem1 != null)
            {
                result = 31 * result + extElem1.GetHashCode();
            }
            return result;
        }
        
        /// <summary>
        /// Returns the ASN.1 type name; the XER encoder uses the same text as its default element
        /// name when none is given.
        /// </summary>
        public string AsnTypeName
        {
            get
            {
                return "IntersectionGeometry";
            }
            
        }
        
        /// <summary>
        /// Counts nine named components plus the extension slot, so indexes 0 to 9 are the valid
        /// range for GetElementValue and GetElementName.
        /// </summary>
        public override int GetElementCount()
        {
            int count = 0;
            
            count += 10;
            
            return count;
        }
        
        
        /// <summary>
        /// Walks a running counter pos past each component in declaration order and returns the
        /// field whose position equals index. Example: index 3 fails the checks at pos 0, 1 and 2
        /// and matches on the fourth test, returning refPoint. Absent components come back as null,
        /// just like out-of-range indexes.
        /// </summary>
        public override System.Object GetElementValue(int index)
        {
            int pos = 0;
            
            
            
            {
                if (index == pos++)
                {
                    return name;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return id;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return revision;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return refPoint;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return laneWidth;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return speedLimits;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return laneSet;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return preemptPriorityData;
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return regional;
                }
            }
            
            
            {
                // Position 9 is the extension slot, so generic traversals see extElem1 as the last
                // element.
                if (index == pos++)
                {
                    return extElem1;
                }
            }
            
            // Any index outside 0 to 9, including negative ones, falls through every test and
            // yields null.
            return null;
        }
        
        /// <summary>
        /// Maps an index to the component name with the same pos counter and order as
        /// GetElementValue, so the two methods agree on positions 0 to 8.
        /// </summary>
        public override System.String GetElementName(int index)
        {
            int pos = 0;
            
            
            
            {
                if (index == pos++)
                {
                    return "name";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "id";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "revision";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "refPoint";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "laneWidth";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "speedLimits";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "laneSet";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "preemptPriorityData";
                }
            }
            
            
            
            {
                if (index == pos++)
                {
                    return "regional";
                }
            }
            
            
            {
                // For index 9, which GetElementValue maps to extElem1, this returns null, the same
                // result as an index past the end.
                if (index == pos++)
                {
                    return null;
                }
            }
            
            return null;
        }
        
        
        /// <summary>
        /// Decodes BER: each component is expected as a context-specific tag numbered 0 to 8 in
        /// field order. Optional ones are read only when their tag appears next, and a missing
        /// required one throws Asn1MissingRequiredException. Whatever bytes remain inside the
        /// sequence afterwards are kept as extension components.
        /// </summary>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer,
                                    bool explicitTagging,
                                    int implicitLength)
        {
            // With explicit tagging the outer SEQUENCE tag is read here and its length used;
            // otherwise the caller has already consumed the tag and passes the length in.
            int implLen = explicitTagging
                              ? MatchTag(buffer, Asn1Tag.SEQUENCE)
                              : implicitLength;
            
            // Clears all fields so that optional components not found below end up null.
            Init();
            
            // The context bounds reading to implLen bytes, which is what lets Expired later tell
            // whether extension bytes remain.
            Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext context =
              new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, implLen);
            
            // One holder is reused for every field; after a successful MatchElemTag it holds that
            // element's content length.
            Com.Garlabex.Asn1.Runtime.IntHolder len_ = new Com.Garlabex.Asn1.Runtime.IntHolder();
            
            // name uses tag number 0 with form 0 (primitive) and has no else branch, so its
            // absence is accepted.
            if (context.MatchElemTag((short) 128,
                                     (short) 0, 0, len_, true))
            {
                
                // Records the byte count before the component decodes so the amount actually
                // consumed can be compared with the declared length.
                int startByteCount0 = buffer.ByteCount;
                
                // Each component decode is bracketed by start and end element events carrying the
                // component name, so event listeners see the same nesting as the data.
                buffer.Context.EventDispatcher.StartElement("name", -1);
                name = new DescriptiveName();
                ((DescriptiveName) name).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("name", -1);
                
                // The consumed byte count must equal the declared length unless the length is
                // -9999. Example: a declared length of 5 with ByteCount moving from 100 to 105
                // passes, while a move to 104 throws Asn1InvalidLengthException.
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
            }
            
            
            // id is tag 1 in constructed form (32), and it is required: if the next tag is not
            // [1], the else branch throws.
            if (context.MatchElemTag((short) 128,
                                     (short) 32, 1, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("id", -1);
                id = new IntersectionReferenceID();
                ((IntersectionReferenceID) id).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("id", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
                
                // When the element's length was -9999 its content ends with an end-of-contents
                // tag, which must be consumed here before the next field's tag can be matched.
                if (len_.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            
            
            // revision is tag 2, primitive, required; being primitive it has no end-of-contents
            // step.
            if (context.MatchElemTag((short) 128,
                                     (short) 0, 2, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("revision", -1);
                revision = new MsgCount();
                ((MsgCount) revision).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("revision", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            
            
            // refPoint is tag 3, constructed, required, and consumes an end-of-contents tag when
            // its length was -9999.
            if (context.MatchElemTag((short) 128,
                                     (short) 32, 3, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("refPoint", -1);
                refPoint = new Position3D();
                ((Position3D) refPoint).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("refPoint", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
                
                if (len_.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            
            
            // laneWidth is tag 4, primitive and optional, so a non-matching tag simply leaves the
            // field null.
            if (context.MatchElemTag((short) 128,
                                     (short) 0, 4, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
                laneWidth = new LaneWidth();
                ((LaneWidth) laneWidth).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
            }
            
            
            // speedLimits is tag 5, constructed and optional.
            if (context.MatchElemTag((short) 128,
                                     (short) 32, 5, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
                speedLimits = new SpeedLimitList();
                ((SpeedLimitList) speedLimits).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
                
                if (len_.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            
            
            // laneSet is tag 6, constructed and required; reaching this point without a [6] tag
            // throws.
            if (context.MatchElemTag((short) 128,
                                     (short) 32, 6, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("laneSet", -1);
                laneSet = new LaneList();
                ((LaneList) laneSet).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("laneSet", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
                
                if (len_.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            
            
            // preemptPriorityData is tag 7, constructed and optional.
            if (context.MatchElemTag((short) 128,
                                     (short) 32, 7, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("preemptPriorityData", -1);
                preemptPriorityData = new PreemptPriorityList();
                ((PreemptPriorityList) preemptPriorityData).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("preemptPriorityData", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
                
                if (len_.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            
            
            // regional is tag 8, constructed and optional, and is the last named component.
            if (context.MatchElemTag((short) 128,
                                     (short) 32, 8, len_, true))
            {
                
                int startByteCount0 = buffer.ByteCount;
                
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional = new IntersectionGeometry_regional();
                ((IntersectionGeometry_regional) regional).Decode(buffer, false, len_.mValue);
                
                buffer.Context.EventDispatcher.EndElement("regional", -1);
                
                if (((int) (buffer.ByteCount - startByteCount0) != len_.mValue) &&
                    (len_.mValue != -9999))
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
                
                if (len_.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            
            // Any bytes still inside the sequence after tag 8 are unknown extension components;
            // they are read one by one into extElem1 until the context is used up.
            if (!context.Expired())
            {
                extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                while (!context.Expired())
                {
                    extElem1.DecodeEventComponent(buffer);
                }
            }
            else
            {
                // With no trailing bytes the slot stays null, which also keeps the BER, JSON, XER
                // and Print outputs free of an extension entry.
                extElem1 = null;
            }
            
            
            {
                // When the outer SEQUENCE was itself read with length -9999, its closing
                // end-of-contents tag is matched last.
                if (explicitTagging && (implLen == -9999))
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
        }
        
        
        /// <summary>
        /// Encodes BER from the last component to the first, writing each one's content before its
        /// tag and length, which yields field order only if the buffer grows toward its front, as
        /// those calls imply. Returns the total byte count, including the outer SEQUENCE header
        /// when explicitTagging is set.
        /// </summary>
        public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer,
                                   bool explicitTagging)
        {
            int totalEncodedLength = 0;
            int encodedLength;
            
            // The extension slot is encoded first (it lands last) without a tag of its own,
            // because its stored components already carry their own tags.
            if (extElem1 != null)
            {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                encodedLength = extElem1.Encode(buffer, false);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }
            
            // Each optional component adds its content length, then the context tag header built
            // from that length, and is skipped when null.
            if (regional != null)
            {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                encodedLength = regional.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 32, 8, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            
            if (preemptPriorityData != null)
            {
                buffer.Context.EventDispatcher.StartElement("preemptPriorityData", -1);
                encodedLength = preemptPriorityData.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 32, 7, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("preemptPriorityData", -1);
            }
            
            
            {
                // laneSet has no null check here and is always encoded under tag 6, so it must be
                // set before calling.
                buffer.Context.EventDispatcher.StartElement("laneSet", -1);
                encodedLength = laneSet.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 32, 6, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("laneSet", -1);
            }
            
            if (speedLimits != null)
            {
                buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
                encodedLength = speedLimits.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 32, 5, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
            }
            
            if (laneWidth != null)
            {
                buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
                encodedLength = laneWidth.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 0, 4, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
            }
            
            
            {
                // refPoint, revision and id follow the same unconditional pattern under tags 3, 2
                // and 1.
                buffer.Context.EventDispatcher.StartElement("refPoint", -1);
                encodedLength = refPoint.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 32, 3, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("refPoint", -1);
            }
            
            
            {
                buffer.Context.EventDispatcher.StartElement("revision", -1);
                encodedLength = revision.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 0, 2, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("revision", -1);
            }
            
            
            {
                buffer.Context.EventDispatcher.StartElement("id", -1);
                encodedLength = id.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 32, 1, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("id", -1);
            }
            
            // name is encoded last so that it comes first in the output under tag 0, primitive
            // form.
            if (name != null)
            {
                buffer.Context.EventDispatcher.StartElement("name", -1);
                encodedLength = name.Encode(buffer, false);
                totalEncodedLength +=
                  buffer.EncodeTagAndLength((short) 128,
                                            (short) 0, 0, encodedLength);
                totalEncodedLength += encodedLength;
                
                buffer.Context.EventDispatcher.EndElement("name", -1);
            }
            
            // The SEQUENCE header wraps everything written so far. Example: component bytes
            // totalling 40 give a header of two bytes, so 42 is returned.
            if (explicitTagging)
            {
                totalEncodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodedLength);
            }
            
            return totalEncodedLength;
        }
        
        /// <summary>
        /// Decodes a JSON object whose keys may come in any order. Each known key may appear at
        /// most once, unknown keys go to the extension slot, and after the closing brace the four
        /// required components must have been seen.
        /// </summary>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
        {
            Init();
            
            // One flag per named component, indexed 0 to 8 in field order, to reject a key that
            // appears twice.
            bool[] seen = new bool[9];
            
            // This local variable holds the current key and hides the name field, which is why the
            // field is written as this.name below.
            String name = null;
            
            buffer.ReadCharacter('{');
            // An empty object skips the loop; the required checks after the closing brace then
            // throw for id.
            if (buffer.NextCharacterIsNot('}'))
            {
                do
                {
                    
                    name = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    
                    if (name.Equals("name"))
                    {
                        if (seen[0])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("name");
                        }
                        seen[0] = true;
                        
                        // Optional components accept a JSON null literal, which is consumed and
                        // leaves the field null, while the flag still counts the key as seen.
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            this.name = new DescriptiveName();
                            ((DescriptiveName) this.name).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("id"))
                    {
                        if (seen[1])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("id");
                        }
                        seen[1] = true;
                        
                        
                        {
                            // Required components have no null-literal branch, so their value is
                            // handed straight to the component decoder.
                            id = new IntersectionReferenceID();
                            ((IntersectionReferenceID) id).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("revision"))
                    {
                        if (seen[2])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("revision");
                        }
                        seen[2] = true;
                        
                        
                        {
                            revision = new MsgCount();
                            ((MsgCount) revision).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("refPoint"))
                    {
                        if (seen[3])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("refPoint");
                        }
                        seen[3] = true;
                        
                        
                        {
                            refPoint = new Position3D();
                            ((Position3D) refPoint).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("laneWidth"))
                    {
                        if (seen[4])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("laneWidth");
                        }
                        seen[4] = true;
                        
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            laneWidth = new LaneWidth();
                            ((LaneWidth) laneWidth).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("speedLimits"))
                    {
                        if (seen[5])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("speedLimits");
                        }
                        seen[5] = true;
                        
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            speedLimits = new SpeedLimitList();
                            ((SpeedLimitList) speedLimits).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("laneSet"))
                    {
                        if (seen[6])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("laneSet");
                        }
                        seen[6] = true;
                        
                        
                        {
                            laneSet = new LaneList();
                            ((LaneList) laneSet).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("preemptPriorityData"))
                    {
                        if (seen[7])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("preemptPriorityData");
                        }
                        seen[7] = true;
                        
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            preemptPriorityData = new PreemptPriorityList();
                            ((PreemptPriorityList) preemptPriorityData).Decode(buffer);
                        }
                    }
                    else
                    if (name.Equals("regional"))
                    {
                        if (seen[8])
                        {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("regional");
                        }
                        seen[8] = true;
                        
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            regional = new IntersectionGeometry_regional();
                            ((IntersectionGeometry_regional) regional).Decode(buffer);
                        }
                    }
                    else
                    {
                        // Any key that matches no component is treated as an extension, and the
                        // slot is created on the first such key so that it stays null when there
                        // are none.
                        if (extElem1 == null)
                        {
                            extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                        }
                        extElem1.DecodeExtension(buffer, name);
                    }
                    
                    // Keys are separated by commas; the first position not holding a comma ends
                    // the member list and must then be the closing brace read below.
                    if (buffer.NextCharacterIs(','))
                    {
                        buffer.ReadCharacter(',');
                    }
                    else
                    {
                        break;
                    }
                } while (true);
            }
            buffer.ReadCharacter('}');
            
            // Required components are checked only after the whole object is read, so the
            // exception names the first missing one in field order rather than the point of
            // failure.
            if (id == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("id");
            }
            
            if (revision == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("revision");
            }
            
            if (refPoint == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("refPoint");
            }
            
            if (laneSet == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("laneSet");
            }
        }
        
        /// <summary>
        /// Writes a JSON object with the components in field order and a key per present one;
        /// indentation levels bracket the body. A missing required component throws partway
        /// through, after earlier members have already been written to the stream.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
        {
            // Tracks whether anything precedes id; only id needs it, because every later member is
            // written after id and so always takes a leading comma.
            bool first = false;
            
            outstream.Write('{');
            outstream.IncrLevel();
            
            outstream.Indent();
            
            if (name != null)
            {
                outstream.Write("\"");
                
                outstream.Write("name");
                outstream.Write("\":");
                this.name.Encode(outstream);
                first = true;
            }
            
            // id's check sits here, after name has been written, so the exception can follow
            // partial output.
            if (id == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("id");
            }
            
            if (first)
            {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write("\"");
            
            outstream.Write("id");
            outstream.Write("\":");
            this.id.Encode(outstream);
            first = true;
            
            if (revision == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("revision");
            }
            
            // revision, refPoint and laneSet always follow id, so their commas are written without
            // consulting first.
            outstream.Write(',');
            outstream.Indent();
            outstream.Write("\"");
            
            outstream.Write("revision");
            outstream.Write("\":");
            this.revision.Encode(outstream);
            
            if (refPoint == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("refPoint");
            }
            
            outstream.Write(',');
            outstream.Indent();
            outstream.Write("\"");
            
            outstream.Write("refPoint");
            outstream.Write("\":");
            this.refPoint.Encode(outstream);
            
            if (laneWidth != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write("\"");
                
                outstream.Write("laneWidth");
                outstream.Write("\":");
                this.laneWidth.Encode(outstream);
            }
            
            if (speedLimits != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write("\"");
                
                outstream.Write("speedLimits");
                outstream.Write("\":");
                this.speedLimits.Encode(outstream);
            }
            
            if (laneSet == null)
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("laneSet");
            }
            
            outstream.Write(',');
            outstream.Indent();
            outstream.Write("\"");
            
            outstream.Write("laneSet");
            outstream.Write("\":");
            this.laneSet.Encode(outstream);
            
            if (preemptPriorityData != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write("\"");
                
                outstream.Write("preemptPriorityData");
                outstream.Write("\":");
                this.preemptPriorityData.Encode(outstream);
            }
            
            if (regional != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write("\"");
                
                outstream.Write("regional");
                outstream.Write("\":");
                this.regional.Encode(outstream);
            }
            
            // Extension members are written by the slot itself, which emits its own keys, so only
            // the separating comma comes from here.
            if (extElem1 != null)
            {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }
            
            // The level drops before the final indent so the closing brace lines up with the
            // opening one.
            outstream.DecrLevel();
            
            outstream.Indent();
            outstream.Write('}');
        }
        
        /// <summary>
        /// Decodes PER: a preamble of one extension bit and five presence bits, then the components
        /// in field order with optional ones read only when their bit was set, then the extension
        /// additions when the extension bit was set.
        /// </summary>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
        {
            Init();
            
            // The bit order is extension flag, then presence of name, laneWidth, speedLimits,
            // preemptPriorityData and regional. Example: bits 0,0,1,0,0,0 mean no extensions and
            // only laneWidth among the optional components.
            bool extbit = buffer.DecodeBit("extbit");
            
            bool namePresent = buffer.DecodeBit("namePresent");
            
            bool laneWidthPresent = buffer.DecodeBit("laneWidthPresent");
            
            bool speedLimitsPresent = buffer.DecodeBit("speedLimitsPresent");
            
            bool preemptPriorityDataPresent = buffer.DecodeBit("preemptPriorityDataPresent");
            
            bool regionalPresent = buffer.DecodeBit("regionalPresent");
            
            bool[] extBits = null;
            
            
            if (namePresent)
            {
                
                buffer.Context.EventDispatcher.StartElement("name", -1);
                name = new DescriptiveName();
                ((DescriptiveName) name).Decode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("name", -1);
            }
            else
            {
                name = null;
            }
            
            
            // Required components have no presence bit and are always decoded in place, between
            // the optional ones according to field order.
            buffer.Context.EventDispatcher.StartElement("id", -1);
            id = new IntersectionReferenceID();
            ((IntersectionReferenceID) id).Decode(buffer);
            
            buffer.Context.EventDispatcher.EndElement("id", -1);
            
            
            buffer.Context.EventDispatcher.StartElement("revision", -1);
            revision = new MsgCount();
            ((MsgCount) revision).Decode(buffer);
            
            buffer.Context.EventDispatcher.EndElement("revision", -1);
            
            
            buffer.Context.EventDispatcher.StartElement("refPoint", -1);
            refPoint = new Position3D();
            ((Position3D) refPoint).Decode(buffer);
            
            buffer.Context.EventDispatcher.EndElement("refPoint", -1);
            
            if (laneWidthPresent)
            {
                
                buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
                laneWidth = new LaneWidth();
                ((LaneWidth) laneWidth).Decode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
            }
            else
            {
                laneWidth = null;
            }
            
            if (speedLimitsPresent)
            {
                
                buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
                speedLimits = new SpeedLimitList();
                ((SpeedLimitList) speedLimits).Decode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
            }
            else
            {
                speedLimits = null;
            }
            
            
            buffer.Context.EventDispatcher.StartElement("laneSet", -1);
            laneSet = new LaneList();
            ((LaneList) laneSet).Decode(buffer);
            
            buffer.Context.EventDispatcher.EndElement("laneSet", -1);
            
            if (preemptPriorityDataPresent)
            {
                
                buffer.Context.EventDispatcher.StartElement("preemptPriorityData", -1);
                preemptPriorityData = new PreemptPriorityList();
                ((PreemptPriorityList) preemptPriorityData).Decode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("preemptPriorityData", -1);
            }
            else
            {
                preemptPriorityData = null;
            }
            
            if (regionalPresent)
            {
                
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional = new IntersectionGeometry_regional();
                ((IntersectionGeometry_regional) regional).Decode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            else
            {
                regional = null;
            }
            
            // With the extension bit set, a count of extension additions follows, then one bit per
            // addition saying whether it is present, and then the encoded additions themselves.
            if (extbit)
            {
                
                // This count sizes the bit array and the loops below; a count of zero leaves
                // extElem1 null.
                int numExtns = (int) buffer.DecodeSmallLength();
                
                int extCnt = 0;
                
                int startExtBitOfs = buffer.BitOffset;
                
                
                // All presence bits are read before any addition, since they precede the additions
                // in the stream.
                extBits = new bool[(int) numExtns];
                while (extCnt < numExtns)
                {
                    extBits[extCnt++] = buffer.DecodeBit("unknown");
                }
                
                // The counter is reset to walk the additions again, now reading content for those
                // whose bit was set.
                extCnt = 0;
                if (extCnt < numExtns)
                {
                    extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                    
                    int extElemCnt = 0;
                    
                    // Every position gets a slot in extElem1, an open type when its bit was set
                    // and null when not, so slot indexes keep matching extension positions.
                    for (; extCnt < numExtns; extCnt++)
                    {
                        if (extBits[extCnt])
                        {
                            
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, extElemCnt++);
                            
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else
                        {
                            extElem1.SetOpenType((Com.Garlabex.Asn1.Runtime.Asn1OpenType) null, extElemCnt++);
                        }
                    }
                }
                
                // The buffer is aligned to a byte boundary after the extensions.
                buffer.ByteAlign();
            }
        }
        
        /// <summary>
        /// Encodes PER in the mirror image of the PER decoder: extension bit, five presence bits,
        /// components in field order, then extensions. The bit order and field order here must stay
        /// identical to the decoder's.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
        {
            
            // The extension bit is set only when the slot exists and holds at least one element,
            // so an empty slot encodes exactly like a null one.
            bool extbit = (extElem1 != null) && (extElem1.mValue.Count != 0);
            buffer.EncodeBit(extbit, "extbit");
            
            // Presence bits are written for name, laneWidth, speedLimits, preemptPriorityData and
            // regional in that order, matching what the decoder reads.
            buffer.EncodeBit(name != null, (string) null);
            
            buffer.EncodeBit(laneWidth != null, (string) null);
            
            buffer.EncodeBit(speedLimits != null, (string) null);
            
            buffer.EncodeBit(preemptPriorityData != null, (string) null);
            
            buffer.EncodeBit(regional != null, (string) null);
            
            if (name != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("name", -1);
                name.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("name", -1);
            }
            
            // Each required component throws Asn1MissingRequiredException when null; by then the
            // preamble and earlier components are already in the buffer.
            if (id != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("id", -1);
                id.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("id", -1);
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("id");
            }
            
            if (revision != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("revision", -1);
                revision.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("revision", -1);
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("revision");
            }
            
            if (refPoint != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("refPoint", -1);
                refPoint.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("refPoint", -1);
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("refPoint");
            }
            
            if (laneWidth != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
                laneWidth.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
            }
            
            if (speedLimits != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
                speedLimits.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
            }
            
            if (laneSet != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("laneSet", -1);
                laneSet.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("laneSet", -1);
            }
            else
            {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("laneSet");
            }
            
            if (preemptPriorityData != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("preemptPriorityData", -1);
                preemptPriorityData.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("preemptPriorityData", -1);
            }
            
            if (regional != null)
            {
                
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional.Encode(buffer);
                
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            
            // The extension block is only reached when extbit is true, which already guarantees a
            // non-empty slot.
            if (extbit)
            {
                
                int numExtElems = 0;
                
                if (extElem1 != null)
                {
                    numExtElems += extElem1.mValue.Count;
                }
                
                
                {
                    // The count goes first, then the presence bits and then the encoded additions,
                    // the order in which the decoder reads them.
                    buffer.EncodeSmallLength(numExtElems);
                    
                    if (extElem1 != null && extElem1.mValue.Count > 0)
                    {
                        extElem1.EncodeExtBits(buffer);
                    }
                    
                    if (extElem1 != null && extElem1.mValue.Count > 0)
                    {
                        extElem1.Encode(buffer);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for a whole XML document: advances to the first node and requires it to be
        /// an element start, then decodes that element as this record's wrapper.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        /// <summary>
        /// Decodes XER/XML with children in strict field order. Optional ones are taken only when
        /// the current element name matches, and required ones must appear at their position or an
        /// exception is thrown. Any trailing elements are captured as raw extension text. When
        /// asGroup is true there is no wrapper element, so the wrapper is neither entered nor
        /// closed.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();
            // An empty wrapper element cannot hold the required id, so it is rejected at once.
            if ((!asGroup && reader.IsEmptyElement))
            {
                throw new Asn1MissingRequiredException("id");
            }

            String localName = null;
            // Moves from the wrapper start tag to its first child; only an element or the
            // wrapper's end tag may follow.
            if (!asGroup)
            {
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element)
            && (reader.NodeType != XmlNodeType.EndElement))
                {
                    throw new XmlException("tag expected");
                }
            }
            // name is optional, so it is decoded only if the first child is named name; otherwise
            // localName already holds the first child's name for the id check below.
            if (reader.NodeType == XmlNodeType.Element)
            {
                localName = reader.LocalName;
                if (localName.Equals("name"))
                {
                    name = new DescriptiveName();
                    name.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        localName = reader.LocalName;
                    }
                }
            }
            // Reaching an end tag here means id is missing; an element with any other name is
            // unexpected because id must come next.
            if (reader.NodeType == XmlNodeType.Element)
            {
                if (localName.Equals("id"))
                {
                    id = new IntersectionReferenceID();
                    id.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(localName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("id");
            }
            // revision and refPoint follow the same required pattern, each refreshing localName
            // from the current element first.
            if (reader.NodeType == XmlNodeType.Element)
            {
                localName = reader.LocalName;
                if (localName.Equals("revision"))
                {
                    revision = new MsgCount();
                    revision.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(localName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("revision");
            }
            if (reader.NodeType == XmlNodeType.Element)
            {
                localName = reader.LocalName;
                if (localName.Equals("refPoint"))
                {
                    refPoint = new Position3D();
                    refPoint.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(localName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("refPoint");
            }
            // laneWidth and speedLimits are both optional and checked in sequence inside this
            // block, so either, both or neither may appear before laneSet.
            if (reader.NodeType == XmlNodeType.Element)
            {
                localName = reader.LocalName;
                if (localName.Equals("laneWidth"))
                {
                    laneWidth = new LaneWidth();
                    laneWidth.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        localName = reader.LocalName;
                    }
                }
                // This check runs whether or not laneWidth was present, using localName from
                // whichever element is current.
                if (localName.Equals("speedLimits"))
                {
                    speedLimits = new SpeedLimitList();
                    speedLimits.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        localName = reader.LocalName;
                    }
                }
            }
            // laneSet relies on localName as left by the optional block above, whose steps refresh
            // it only while elements remain.
            if (reader.NodeType == XmlNodeType.Element)
            {
                if (localName.Equals("laneSet"))
                {
                    laneSet = new LaneList();
                    laneSet.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(localName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("laneSet");
            }
            // preemptPriorityData and regional are the trailing optional pair, handled like
            // laneWidth and speedLimits.
            if (reader.NodeType == XmlNodeType.Element)
            {
                localName = reader.LocalName;
                if (localName.Equals("preemptPriorityData"))
                {
                    preemptPriorityData = new PreemptPriorityList();
                    preemptPriorityData.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        localName = reader.LocalName;
                    }
                }
                if (localName.Equals("regional"))
                {
                    regional = new IntersectionGeometry_regional();
                    regional.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element)
                && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        localName = reader.LocalName;
                    }
                }
            }
            // Every element remaining after regional is captured as raw text into a numbered
            // open-type slot, counting from 0.
            int extCnt = 0;
            while ((reader.NodeType == XmlNodeType.Element))
            {
                Asn1OpenType extElem = new Asn1OpenType();
                extElem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element)
                    && (reader.NodeType != XmlNodeType.EndElement))
                {
                    throw new XmlException("tag expected");
                }
                if (extElem1 == null)
                {
                    extElem1 = new Asn1OpenExt();
                }
                extElem1.SetOpenType(extElem, extCnt);
                extCnt++;
            }
        
            // Outside group mode nothing but the wrapper's end tag may remain, and it is consumed
            // so the reader sits after this record.
            if (!asGroup)
            {

                if (reader.NodeType == XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        }
        
        /// <summary>
        /// Writes an XML element named elemName containing the present components in field order;
        /// id, revision, refPoint and laneSet are written without a null check.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer,
                                    System.String elemName)
        {
            
            // With no name given, the element is named IntersectionGeometry, the same text
            // AsnTypeName returns.
            if (elemName == null)
            {
                elemName = "IntersectionGeometry";
            }
            
            buffer.EncodeStartElement(elemName);
            
            buffer.IncrLevel();
            
            if (name != null)
            {
                buffer.Context.EventDispatcher.StartElement("name", -1);
                name.Encode(buffer, "name");
                buffer.Context.EventDispatcher.EndElement("name", -1);
            }
            
            
            {
                buffer.Context.EventDispatcher.StartElement("id", -1);
                id.Encode(buffer, "id");
                buffer.Context.EventDispatcher.EndElement("id", -1);
            }
            
            
            {
                buffer.Context.EventDispatcher.StartElement("revision", -1);
                revision.Encode(buffer, "revision");
                buffer.Context.EventDispatcher.EndElement("revision", -1);
            }
            
            
            {
                buffer.Context.EventDispatcher.StartElement("refPoint", -1);
                refPoint.Encode(buffer, "refPoint");
                buffer.Context.EventDispatcher.EndElement("refPoint", -1);
            }
            
            if (laneWidth != null)
            {
                buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
                laneWidth.Encode(buffer, "laneWidth");
                buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
            }
            
            if (speedLimits != null)
            {
                buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
                speedLimits.Encode(buffer, "speedLimits");
                buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
            }
            
            
            {
                buffer.Context.EventDispatcher.StartElement("laneSet", -1);
                laneSet.Encode(buffer, "laneSet");
                buffer.Context.EventDispatcher.EndElement("laneSet", -1);
            }
            
            if (preemptPriorityData != null)
            {
                buffer.Context.EventDispatcher.StartElement("preemptPriorityData", -1);
                preemptPriorityData.Encode(buffer, "preemptPriorityData");
                buffer.Context.EventDispatcher.EndElement("preemptPriorityData", -1);
            }
            
            if (regional != null)
            {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional.Encode(buffer, "regional");
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            
            // Extension content is written by the slot as captured, after all named components.
            if (extElem1 != null)
            {
                extElem1.Encode(buffer);
            }
            
            // The level is restored before the end tag so the closing tag is indented like the
            // opening one.
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        
        /// <summary>
        /// Writes a human-readable tree: the variable name and an opening brace at _level, each
        /// non-null component one level deeper through its own Print, then a closing brace.
        /// </summary>
        public override void Print(System.IO.TextWriter _out,
                                   System.String _varName,
                                   int _level)
        {
            
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            
            if (name != null)
            {
                name.Print(_out, "name", _level + 1);
            }
            
            if (id != null)
            {
                id.Print(_out, "id", _level + 1);
            }
            
            if (revision != null)
            {
                revision.Print(_out, "revision", _level + 1);
            }
            
            if (refPoint != null)
            {
                refPoint.Print(_out, "refPoint", _level + 1);
            }
            
            if (laneWidth != null)
            {
                laneWidth.Print(_out, "laneWidth", _level + 1);
            }
            
            if (speedLimits != null)
            {
                speedLimits.Print(_out, "speedLimits", _level + 1);
            }
            
            if (laneSet != null)
            {
                laneSet.Print(_out, "laneSet", _level + 1);
            }
            
            if (preemptPriorityData != null)
            {
                preemptPriorityData.Print(_out, "preemptPriorityData", _level + 1);
            }
            
            if (regional != null)
            {
                regional.Print(_out, "regional", _level + 1);
            }
            
            if (extElem1 != null)
            {
                // The extension entry's label gets the slot's type name in parentheses when it has
                // a non-empty one. Example: a type name X gives the label extElem1 (X); a null or
                // empty name gives plain extElem1.
                String openTypeName = extElem1.AsnTypeName;
                if (openTypeName != null && !openTypeName.Equals(""))
                {
                    openTypeName = " (" + openTypeName + ")";
                }
                else
                {
                    openTypeName = "";
                }
                extElem1.Print(_out, "extElem1" + openTypeName, _level + 1);
            }
            
            Indent(_out, _level);
            _out.WriteLine("}");
        }
        
        /// <summary>
        /// Optional descriptive name; tag 0 in BER and one of the five PER presence bits.
        /// </summary>
        public DescriptiveName name;
        
        /// <summary>
        /// Required; tag 1 in BER, and every decoder rejects input without it.
        /// </summary>
        public IntersectionReferenceID id;
        
        /// <summary>
        /// Required message counter; tag 2 in BER.
        /// </summary>
        public MsgCount revision;
        
        /// <summary>
        /// Required reference position; tag 3 in BER.
        /// </summary>
        public Position3D refPoint;
        
        /// <summary>
        /// Optional; tag 4 in BER.
        /// </summary>
        public LaneWidth laneWidth;
        
        /// <summary>
        /// Optional; tag 5 in BER.
        /// </summary>
        public SpeedLimitList speedLimits;
        
        /// <summary>
        /// Required; tag 6 in BER.
        /// </summary>
        public LaneList laneSet;
        
        /// <summary>
        /// Optional; tag 7 in BER.
        /// </summary>
        public PreemptPriorityList preemptPriorityData;
        
        /// <summary>
        /// Optional and the last named component; tag 8 in BER.
        /// </summary>
        public IntersectionGeometry_regional regional;
        
        /// <summary>
        /// Holds extension material not matched by a named component, filled by every decoder only
        /// when such material exists and null otherwise.
        /// </summary>
        public Com.Garlabex.Asn1.Runtime.Asn1OpenExt extElem1;
    }
}
