/*
 * Holds the nine optional members of the RoadWorksContainerExtended value and converts them to and
 * from JSON, PER and XML, and also prints them as text. Each member is a public field, and null
 * means the member is absent in every encoding. Every decoder first calls Init to clear all
 * fields, so values left from earlier use do not survive. It then fills only the members found in
 * the input. Every encoder and Print walk the members in the same fixed order and skip the null
 * ones. The static constructor hands two values to Asn1Type before the class is first used.
 */
namespace Braroro.Ccam.Etsi.Ts103 {
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;

/*
 * WARNING: This code is generated.  Modify at your own risk.
 */

public class RoadWorksContainerExtended : Asn1Seq, Asn1XerDecodeMethod {
    /// <summary>
    /// Any of these nine fields may be null. The encoders and decoders always treat them in this
    /// declaration order, which matches indices 0 to 8 of GetElementValue and GetElementName.
    /// </summary>
    public LightBarSirenInUse lightBarSirenInUse;
    public ClosedLanes closedLanes;
    public RestrictedTypes restriction;
    public SpeedLimit speedLimit;
    public CauseCode incidentIndication;
    public ItineraryPath recommendedPath;
    public DeltaReferencePosition startingPointSpeedLimit;
    public TrafficRule trafficFlowRule;
    public ReferenceDenms referenceDenms;

    /// <summary>
    /// Returns the fixed type name as a string. The XER encoder uses the same literal when no
    /// element name is given.
    /// </summary>
    public String AsnTypeName {
        get { return "RoadWorksContainerExtended";}
    }
    
    /// <summary>
    /// Builds a value with every member absent, by way of Init. Decoders use this, then fill the
    /// fields.
    /// </summary>
    public RoadWorksContainerExtended () {
        Init ();
    }
    
    /// <summary>
    /// Stores each argument as given, so the new value shares the passed objects rather than
    /// copying them. Any argument may be null to leave that member absent.
    /// </summary>
    public RoadWorksContainerExtended (LightBarSirenInUse lightBarSirenInUse_, 
           ClosedLanes closedLanes_, RestrictedTypes restriction_, 
           SpeedLimit speedLimit_, CauseCode incidentIndication_, 
           ItineraryPath recommendedPath_, 
           DeltaReferencePosition startingPointSpeedLimit_, 
           TrafficRule trafficFlowRule_, ReferenceDenms referenceDenms_) 
    {
        lightBarSirenInUse = lightBarSirenInUse_;
        closedLanes = closedLanes_;
        restriction = restriction_;
        speedLimit = speedLimit_;
        incidentIndication = incidentIndication_;
        recommendedPath = recommendedPath_;
        startingPointSpeedLimit = startingPointSpeedLimit_;
        trafficFlowRule = trafficFlowRule_;
        referenceDenms = referenceDenms_;
    }

    /// <summary>
    /// Same as the other full constructor, except that the speed limit is given as a plain number
    /// and wrapped here.
    /// </summary>
    public RoadWorksContainerExtended (LightBarSirenInUse lightBarSirenInUse_, 
           ClosedLanes closedLanes_, RestrictedTypes restriction_, 
           long speedLimit_,  CauseCode incidentIndication_, 
           ItineraryPath recommendedPath_, 
           DeltaReferencePosition startingPointSpeedLimit_, 
           TrafficRule trafficFlowRule_, ReferenceDenms referenceDenms_)
    {
        lightBarSirenInUse = lightBarSirenInUse_;
        closedLanes = closedLanes_;
        restriction = restriction_;
        // The number is wrapped in a new SpeedLimit instance, so the field is never null when this
        // constructor is used.
        speedLimit = new SpeedLimit (speedLimit_);
        incidentIndication = incidentIndication_;
        recommendedPath = recommendedPath_;
        startingPointSpeedLimit = startingPointSpeedLimit_;
        trafficFlowRule = trafficFlowRule_;
        referenceDenms = referenceDenms_;
    }

    /// <summary>
    /// Resets all nine fields to null. The JSON, PER and XML decoders call this first, so a reused
    /// instance keeps nothing from a prior decode.
    /// </summary>
    public void Init () {
        lightBarSirenInUse = null;
        closedLanes = null;
        restriction = null;
        speedLimit = null;
        incidentIndication = null;
        recommendedPath = null;
        startingPointSpeedLimit = null;
        trafficFlowRule = null;
        referenceDenms = null;
    }

   /// <summary>
   /// The count must match the cases handled in GetElementValue and GetElementName, which cover
   /// indices 0 to 8.
   /// </summary>
   public override int GetElementCount () {
       return (9);
   }

   /// <summary>
   /// Returns the field at a zero-based index, in declaration order. For example, index 3 gives
   /// speedLimit and index 8 gives referenceDenms. The result is null when the field is absent.
   /// </summary>
   public override Object GetElementValue (int index) {
       switch (index) {
         case 0:
            {
              return (lightBarSirenInUse);
            }
         case 1:
            {
              return (closedLanes);
            }
         case 2:
            {
              return (restriction);
            }
         case 3:
            {
              return (speedLimit);
            }
         case 4:
            {
              return (incidentIndication);
            }
         case 5:
            {
              return (recommendedPath);
            }
         case 6:
            {
              return (startingPointSpeedLimit);
            }
         case 7:
            {
              return (trafficFlowRule);
            }
         case 8:
            {
              return (referenceDenms);
            }
         // An index outside 0 to 8, including a negative one, gives null rather than an exception.
         default:
            {
              return (null);
            }
       }
   }

   /// <summary>
   /// Maps each index to the member name used as the JSON key and XML element name, so index 5
   /// gives "recommendedPath". Out-of-range indices give null.
   /// </summary>
   public override String GetElementName (int index) {
       switch (index) {
         case 0:
            {
              return ("lightBarSirenInUse");
            }
         case 1:
            {
              return ("closedLanes");
            }
         case 2:
            {
              return ("restriction");
            }
         case 3:
            {
              return ("speedLimit");
            }
         case 4:
            {
              return ("incidentIndication");
            }
         case 5:
            {
              return ("recommendedPath");
            }
         case 6:
            {
              return ("startingPointSpeedLimit");
            }
         case 7:
            {
              return ("trafficFlowRule");
            }
         case 8:
            {
              return ("referenceDenms");
            }
         default:
            {
              return (null);
            }
       }
   }

    /// <summary>
    /// Reads a JSON object whose keys may come in any order. Each key must be one of the nine
    /// member names and may appear only once. A JSON null value leaves that member absent.
    /// </summary>
    public override void Decode (Asn1JsonDecodeBuffer buffer) {
        // Clears all fields so that keys missing from the input stay null.
        Init ();
        // One flag per member, indexed in declaration order, to reject a key that occurs twice in
        // the same object.
        bool[] seqOfPresent = new bool[9];

        // The object must open with a brace.
        buffer.ReadCharacter('{');
        // An empty object skips the loop and goes straight to the closing brace, which leaves
        // every member null.
        if (buffer.NextCharacterIsNot('}')) {
            while (true) {
                // Each pass of the loop reads one key, its colon and its value, then continues
                // only if a comma follows.
                String elemName = buffer.ReadString ();
                buffer.ReadCharacter(':');
                if (elemName.Equals("lightBarSirenInUse")) {
                    // A second occurrence of the same key throws, even if one of the two values
                    // was null, because the flag is set before the value is checked.
                    if (seqOfPresent[0])
                        throw new Asn1SetDuplicateException("lightBarSirenInUse");
                    seqOfPresent[0] = true;
                    // A value starting with 'n' is taken as JSON null. It is consumed and the
                    // field stays null from Init.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        lightBarSirenInUse = new LightBarSirenInUse();
                        ((Asn1Type)lightBarSirenInUse).Decode(buffer);
                    }
                }
                else if (elemName.Equals("closedLanes")) {
                    if (seqOfPresent[1])
                        throw new Asn1SetDuplicateException("closedLanes");
                    seqOfPresent[1] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        closedLanes = new ClosedLanes();
                        ((Asn1Type)closedLanes).Decode(buffer);
                    }
                }
                else if (elemName.Equals("restriction")) {
                    if (seqOfPresent[2])
                        throw new Asn1SetDuplicateException("restriction");
                    seqOfPresent[2] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        restriction = new RestrictedTypes();
                        ((Asn1Type)restriction).Decode(buffer);
                    }
                }
                else if (elemName.Equals("speedLimit")) {
                    if (seqOfPresent[3])
                        throw new Asn1SetDuplicateException("speedLimit");
                    seqOfPresent[3] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        speedLimit = new SpeedLimit();
                        ((Asn1Type)speedLimit).Decode(buffer);
                    }
                }
                else if (elemName.Equals("incidentIndication")) {
                    if (seqOfPresent[4])
                        throw new Asn1SetDuplicateException("incidentIndication");
                    seqOfPresent[4] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        incidentIndication = new CauseCode();
                        ((Asn1Type)incidentIndication).Decode(buffer);
                    }
                }
                else if (elemName.Equals("recommendedPath")) {
                    if (seqOfPresent[5])
                        throw new Asn1SetDuplicateException("recommendedPath");
                    seqOfPresent[5] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        recommendedPath = new ItineraryPath();
                        ((Asn1Type)recommendedPath).Decode(buffer);
                    }
                }
                else if (elemName.Equals("startingPointSpeedLimit")) {
                    if (seqOfPresent[6])
                        throw new Asn1SetDuplicateException("startingPointSpeedLimit");
                    seqOfPresent[6] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        startingPointSpeedLimit = new DeltaReferencePosition();
                        ((Asn1Type)startingPointSpeedLimit).Decode(buffer);
                    }
                }
                else if (elemName.Equals("trafficFlowRule")) {
                    if (seqOfPresent[7])
                        throw new Asn1SetDuplicateException("trafficFlowRule");
                    seqOfPresent[7] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        // This member is an enumeration written as a JSON string. The string is
                        // parsed to a number and turned into a TrafficRule instance, rather than
                        // decoded by a nested Decode call.
                        trafficFlowRule = TrafficRule.ValueOf(TrafficRule.ParseJSONValue(buffer.ReadString()));
                    }
                }
                else if (elemName.Equals("referenceDenms")) {
                    if (seqOfPresent[8])
                        throw new Asn1SetDuplicateException("referenceDenms");
                    seqOfPresent[8] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        referenceDenms = new ReferenceDenms();
                        ((Asn1Type)referenceDenms).Decode(buffer);
                    }
                }
                else {
                    // Any key outside the nine member names stops decoding with an exception
                    // naming that key.
                    throw new Asn1Exception("unexpected elem: " + elemName);
                }
                // With no comma after a value, the loop ends and the closing brace is expected
                // next.
                if (!buffer.NextCharacterIs(','))
                    break;
                buffer.ReadCharacter(',');
            }
        }
        // Consumes the closing brace, for both the empty and the non-empty case.
        buffer.ReadCharacter('}');
        
    } //Decode

    /// <summary>
    /// Writes a JSON object containing only the non-null members, in declaration order, each as a
    /// quoted key, a colon and the member's own JSON encoding.
    /// </summary>
    public override void Encode (Asn1JsonOutputStream outstream) {
        // The flag becomes true once any member has been written. It tells later members to write
        // a comma and a new indented line first.
        bool first = false;
        outstream.Write('{');
        outstream.IncrLevel();
        // Indents before the first key. The nesting level has just been raised, so the keys sit
        // one level deeper than the braces.
        outstream.Indent();
        if (lightBarSirenInUse != null) {
            outstream.Write('"');
            outstream.Write("lightBarSirenInUse");
            outstream.Write("\":");
            ((Asn1Type)lightBarSirenInUse).Encode(outstream);
            first = true;
        }
        if (closedLanes != null) {
            // For example, with only closedLanes and speedLimit set, closedLanes is written
            // without a comma and speedLimit with one, giving two comma-separated entries.
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("closedLanes");
            outstream.Write("\":");
            ((Asn1Type)closedLanes).Encode(outstream);
            first = true;
        }
        if (restriction != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("restriction");
            outstream.Write("\":");
            ((Asn1Type)restriction).Encode(outstream);
            first = true;
        }
        if (speedLimit != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("speedLimit");
            outstream.Write("\":");
            ((Asn1Type)speedLimit).Encode(outstream);
            first = true;
        }
        if (incidentIndication != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("incidentIndication");
            outstream.Write("\":");
            ((Asn1Type)incidentIndication).Encode(outstream);
            first = true;
        }
        if (recommendedPath != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("recommendedPath");
            outstream.Write("\":");
            ((Asn1Type)recommendedPath).Encode(outstream);
            first = true;
        }
        if (startingPointSpeedLimit != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("startingPointSpeedLimit");
            outstream.Write("\":");
            ((Asn1Type)startingPointSpeedLimit).Encode(outstream);
            first = true;
        }
        if (trafficFlowRule != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("trafficFlowRule");
            outstream.Write("\":");
            ((Asn1Type)trafficFlowRule).Encode(outstream);
            first = true;
        }
        if (referenceDenms != null) {
            if (first) {
                outstream.Write(',');
                outstream.Indent ();
            }
            outstream.Write('"');
            outstream.Write("referenceDenms");
            outstream.Write("\":");
            ((Asn1Type)referenceDenms).Encode(outstream);
            first = true;
        }

        // Restores the outer level before the closing brace. With all members null, the output is
        // just the two braces on separate indented lines.
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');

    } //Encode

    /// <summary>
    /// Reads the PER form: first nine presence bits in declaration order, then the encoded content
    /// of each present member in that same order. This order must match the PER Encode method bit
    /// for bit.
    /// </summary>
    public override void Decode (Asn1PerDecodeBuffer buffer)  {

        Init ();

        // All nine bits are read before any member content, because the encoder writes them as a
        // block in front of the contents.
        bool lightBarSirenInUsePresent = buffer.DecodeBit ("lightBarSirenInUsePresent");
        bool closedLanesPresent = buffer.DecodeBit ("closedLanesPresent");
        bool restrictionPresent = buffer.DecodeBit ("restrictionPresent");
        bool speedLimitPresent = buffer.DecodeBit ("speedLimitPresent");
        bool incidentIndicationPresent = buffer.DecodeBit ("incidentIndicationPresent");
        bool recommendedPathPresent = buffer.DecodeBit ("recommendedPathPresent");
        bool startingPointSpeedLimitPresent = buffer.DecodeBit ("startingPointSpeedLimitPresent");
        bool trafficFlowRulePresent = buffer.DecodeBit ("trafficFlowRulePresent");
        bool referenceDenmsPresent = buffer.DecodeBit ("referenceDenmsPresent");
        // Each present member is wrapped in start and end notifications to the context's event
        // dispatcher, keyed by the member name.
        if (lightBarSirenInUsePresent) {
            buffer.Context.EventDispatcher.StartElement ("lightBarSirenInUse", -1);
            lightBarSirenInUse = new LightBarSirenInUse();
            ((Asn1Type)lightBarSirenInUse).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("lightBarSirenInUse", -1);
        }
        else {
	    lightBarSirenInUse = null;
        }

        if (closedLanesPresent) {
            buffer.Context.EventDispatcher.StartElement ("closedLanes", -1);
            closedLanes = new ClosedLanes();
            ((Asn1Type)closedLanes).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("closedLanes", -1);
        }
        else {
	    closedLanes = null;
        }

        if (restrictionPresent) {
            buffer.Context.EventDispatcher.StartElement ("restriction", -1);
            restriction = new RestrictedTypes();
            ((Asn1Type)restriction).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("restriction", -1);
        }
        else {
	    restriction = null;
        }

        if (speedLimitPresent) {
            buffer.Context.EventDispatcher.StartElement ("speedLimit", -1);
            speedLimit = new SpeedLimit();
            ((Asn1Type)speedLimit).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("speedLimit", -1);
        }
        else {
	    speedLimit = null;
        }

        if (incidentIndicationPresent) {
            buffer.Context.EventDispatcher.StartElement ("incidentIndication", -1);
            incidentIndication = new CauseCode();
            ((Asn1Type)incidentIndication).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("incidentIndication", -1);
        }
        else {
	    incidentIndication = null;
        }

        if (recommendedPathPresent) {
            buffer.Context.EventDispatcher.StartElement ("recommendedPath", -1);
            recommendedPath = new ItineraryPath();
            ((Asn1Type)recommendedPath).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("recommendedPath", -1);
        }
        else {
	    recommendedPath = null;
        }

        if (startingPointSpeedLimitPresent) {
            buffer.Context.EventDispatcher.StartElement ("startingPointSpeedLimit", -1);
            startingPointSpeedLimit = new DeltaReferencePosition();
            ((Asn1Type)startingPointSpeedLimit).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("startingPointSpeedLimit", -1);
        }
        else {
	    startingPointSpeedLimit = null;
        }

        if (trafficFlowRulePresent) {
            buffer.Context.EventDispatcher.StartElement ("trafficFlowRule", -1);
            int val4;
            // The enumeration is read as an integer by TrafficRule and then mapped to its
            // instance, instead of being decoded through a nested Decode call.
            val4 = TrafficRule.DecodeEnumValue (buffer);
            trafficFlowRule = TrafficRule.ValueOf (val4);
            buffer.Context.EventDispatcher.EndElement ("trafficFlowRule", -1);
        }
        else {
	    trafficFlowRule = null;
        }

        if (referenceDenmsPresent) {
            buffer.Context.EventDispatcher.StartElement ("referenceDenms", -1);
            referenceDenms = new ReferenceDenms();
            ((Asn1Type)referenceDenms).Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("referenceDenms", -1);
        }
        else {
	    referenceDenms = null;
        }

    } //Decode

    /// <summary>
    /// Writes one bit per member, set when that member is non-null, in declaration order. It then
    /// writes the content of the non-null members in the same order, which is the layout the PER
    /// Decode reads back.
    /// </summary>
    public override void Encode (Asn1PerEncodeBuffer buffer) {
        // The presence bits are passed a null name, while the decoder passes a descriptive name
        // for each bit. The names do not affect which bits are written.
        buffer.EncodeBit (lightBarSirenInUse != null, null);
        buffer.EncodeBit (closedLanes != null, null);
        buffer.EncodeBit (restriction != null, null);
        buffer.EncodeBit (speedLimit != null, null);
        buffer.EncodeBit (incidentIndication != null, null);
        buffer.EncodeBit (recommendedPath != null, null);
        buffer.EncodeBit (startingPointSpeedLimit != null, null);
        buffer.EncodeBit (trafficFlowRule != null, null);
        buffer.EncodeBit (referenceDenms != null, null);
        // Members are written in declaration order, each wrapped in dispatcher start and end
        // notifications, mirroring the PER decoder.
        if (lightBarSirenInUse != null) {
            buffer.Context.EventDispatcher.StartElement ("lightBarSirenInUse", -1);
            ((Asn1Type)lightBarSirenInUse).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("lightBarSirenInUse", -1);
        }
        if (closedLanes != null) {
            buffer.Context.EventDispatcher.StartElement ("closedLanes", -1);
            ((Asn1Type)closedLanes).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("closedLanes", -1);
        }
        if (restriction != null) {
            buffer.Context.EventDispatcher.StartElement ("restriction", -1);
            ((Asn1Type)restriction).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("restriction", -1);
        }
        if (speedLimit != null) {
            buffer.Context.EventDispatcher.StartElement ("speedLimit", -1);
            ((Asn1Type)speedLimit).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("speedLimit", -1);
        }
        if (incidentIndication != null) {
            buffer.Context.EventDispatcher.StartElement ("incidentIndication", -1);
            ((Asn1Type)incidentIndication).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("incidentIndication", -1);
        }
        if (recommendedPath != null) {
            buffer.Context.EventDispatcher.StartElement ("recommendedPath", -1);
            ((Asn1Type)recommendedPath).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("recommendedPath", -1);
        }
        if (startingPointSpeedLimit != null) {
            buffer.Context.EventDispatcher.StartElement ("startingPointSpeedLimit", -1);
            ((Asn1Type)startingPointSpeedLimit).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("startingPointSpeedLimit", -1);
        }
        if (trafficFlowRule != null) {
            buffer.Context.EventDispatcher.StartElement ("trafficFlowRule", -1);
            ((Asn1Type)trafficFlowRule).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("trafficFlowRule", -1);
        }
        if (referenceDenms != null) {
            buffer.Context.EventDispatcher.StartElement ("referenceDenms", -1);
            ((Asn1Type)referenceDenms).Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("referenceDenms", -1);
        }
    } //Encode

    /// <summary>
    /// Decodes an XML document whose first node must be the start tag of this value. The remaining
    /// work is passed to Decode with asGroup set to false.
    /// </summary>
    public void DecodeDocument (XmlReader reader) {
        // Advances the reader onto the first node before checking that it is a start tag.
        reader.Read ();
        if (!reader.IsStartElement ())
             throw new Asn1Exception ("start tag expected");
         // Passing false makes Decode treat the current start tag as this value's own wrapper and
         // consume its end tag too.
         Decode (reader, false);
    } //DecodeDocument

    /// <summary>
    /// Reads the members from XML child elements in one pass. When asGroup is false, the reader
    /// starts on this value's own start tag and finishes past its end tag. When asGroup is true,
    /// the reader starts already on the first member, and the enclosing end tag is left for the
    /// caller.
    /// </summary>
    public void Decode (XmlReader reader, bool asGroup) {

        Init ();
        // A self-closing wrapper tag such as <RoadWorksContainerExtended/> skips to the final else
        // branch. That branch only moves past the tag and leaves every member null.
        if (asGroup || !reader.IsEmptyElement) {
            String eName = null;
            // Moves from the wrapper's start tag to its first child. Only an element or an end tag
            // may follow there, so stray text content is rejected.
            if (!asGroup) {
                reader.Read ();
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException ("tag expected");
                }
            }
            // The loop body runs once. Each member's if-block tests the current element name and
            // falls through to the next member, so members must appear in declaration order. A
            // member may be skipped, but it may not come back later in the sequence.
            do {
                if (reader.NodeType == XmlNodeType.Element) {
                    // The name held here is updated after each decoded member, so the next
                    // if-block tests the following element.
                    eName = reader.LocalName;

                    if (eName.Equals ("lightBarSirenInUse")) {
                        lightBarSirenInUse = new LightBarSirenInUse();
                        lightBarSirenInUse.Decode (reader, false);
                        reader.MoveToContent ();
                        // After a member, the reader must rest on another element or on the
                        // enclosing end tag. Reaching the end tag stops the pass, leaving the
                        // remaining fields null.
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        // An end tag here means no more members follow, so the single pass ends
                        // early.
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    // This block runs both when closedLanes is the first element and when it
                    // follows lightBarSirenInUse, because the name was refreshed above.
                    if (eName.Equals ("closedLanes")) {
                        closedLanes = new ClosedLanes();
                        closedLanes.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    if (eName.Equals ("restriction")) {
                        restriction = new RestrictedTypes();
                        restriction.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    if (eName.Equals ("speedLimit")) {
                        speedLimit = new SpeedLimit();
                        speedLimit.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    if (eName.Equals ("incidentIndication")) {
                        incidentIndication = new CauseCode();
                        incidentIndication.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    if (eName.Equals ("recommendedPath")) {
                        recommendedPath = new ItineraryPath();
                        recommendedPath.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    if (eName.Equals ("startingPointSpeedLimit")) {
                        startingPointSpeedLimit = new DeltaReferencePosition();
                        startingPointSpeedLimit.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    // The enumeration is expected as an empty child element whose local name is
                    // the value. For example, <trafficFlowRule><someName/></trafficFlowRule>
                    // yields the TrafficRule parsed from "someName".
                    if (eName.Equals ("trafficFlowRule")) {
                        // A self-closing <trafficFlowRule/> carries no value element and is
                        // rejected.
                        if (reader.IsEmptyElement)
                            throw new Asn1Exception ("unexpected empty element");
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        // The wrapper must contain an element naming the value; an immediate end
                        // tag is rejected.
                        if (reader.NodeType != XmlNodeType.Element)
                            throw new Asn1Exception ("empty element content");
                        String valStr = reader.LocalName;
                        // The value element may be written as <x/> or as <x></x>, but any child
                        // content inside it is rejected.
                        if (!reader.IsEmptyElement) {
                            reader.Read ();
                            reader.MoveToContent ();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                                throw new XmlException ("tag expected");
                            }
                            if (reader.NodeType != XmlNodeType.EndElement)
                                throw new Asn1Exception ("non-empty element content");
                        }
                        // Moves past the value element and requires the wrapper's end tag to
                        // follow, so a second value element is rejected.
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.EndElement)
                            throw new Asn1Exception ("end of element content expected");
                        reader.Read ();
                        int val4;
                        // Converts the element name to the enumeration's integer and then to its
                        // instance. The name must be one TrafficRule.ParseValue accepts.
                        val4 = TrafficRule.ParseValue (valStr);
                        trafficFlowRule = TrafficRule.ValueOf (val4);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        // As with the other members, the pass stops once the enclosing end tag is
                        // reached.
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                    if (eName.Equals ("referenceDenms")) {
                        referenceDenms = new ReferenceDenms();
                        referenceDenms.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException ("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                             break;
                        eName = reader.LocalName;
                    } // if tag matches field name

                } // NodeType == Element
            } while (false);
            // After the pass, an element still under the reader is one that did not match the
            // expected order or name. It is reported as unexpected, which catches unknown,
            // repeated or out-of-order members.
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                // Consumes this value's own end tag so the caller's reader sits just past it.
                reader.Read ();
            }
        } // not empty element
        else {
            // Steps past the self-closing tag. Init has already left every member null.
            reader.Read ();
        }
    } // Decode

    /// <summary>
    /// Writes this value as an XML element with one child element per non-null member, in
    /// declaration order. Each child is named after its member, and each is wrapped in dispatcher
    /// start and end notifications.
    /// </summary>
    public override void Encode (Asn1XerEncoder buffer, String elemName) {
        // With no name given, the element is named after the type, so the output starts with
        // <RoadWorksContainerExtended>.
        if (elemName == null)
            elemName = "RoadWorksContainerExtended";

        // The level is raised between the start and end tags so that child elements are nested one
        // level deeper. DecrLevel later restores it.
        buffer.EncodeStartElement (elemName);
        buffer.IncrLevel ();
        if (lightBarSirenInUse != null) {
            buffer.Context.EventDispatcher.StartElement ("lightBarSirenInUse", -1);
            ((Asn1Type)lightBarSirenInUse).Encode (buffer, "lightBarSirenInUse");
            buffer.Context.EventDispatcher.EndElement ("lightBarSirenInUse", -1);
        }
        if (closedLanes != null) {
            buffer.Context.EventDispatcher.StartElement ("closedLanes", -1);
            ((Asn1Type)closedLanes).Encode (buffer, "closedLanes");
            buffer.Context.EventDispatcher.EndElement ("closedLanes", -1);
        }
        if (restriction != null) {
            buffer.Context.EventDispatcher.StartElement ("restriction", -1);
            ((Asn1Type)restriction).Encode (buffer, "restriction");
            buffer.Context.EventDispatcher.EndElement ("restriction", -1);
        }
        if (speedLimit != null) {
            buffer.Context.EventDispatcher.StartElement ("speedLimit", -1);
            ((Asn1Type)speedLimit).Encode (buffer, "speedLimit");
            buffer.Context.EventDispatcher.EndElement ("speedLimit", -1);
        }
        if (incidentIndication != null) {
            buffer.Context.EventDispatcher.StartElement ("incidentIndication", -1);
            ((Asn1Type)incidentIndication).Encode (buffer, "incidentIndication");
            buffer.Context.EventDispatcher.EndElement ("incidentIndication", -1);
        }
        if (recommendedPath != null) {
            buffer.Context.EventDispatcher.StartElement ("recommendedPath", -1);
            ((Asn1Type)recommendedPath).Encode (buffer, "recommendedPath");
            buffer.Context.EventDispatcher.EndElement ("recommendedPath", -1);
        }
        if (startingPointSpeedLimit != null) {
            buffer.Context.EventDispatcher.StartElement ("startingPointSpeedLimit", -1);
            ((Asn1Type)startingPointSpeedLimit).Encode (buffer, "startingPointSpeedLimit");
            buffer.Context.EventDispatcher.EndElement ("startingPointSpeedLimit", -1);
        }
        if (trafficFlowRule != null) {
            buffer.Context.EventDispatcher.StartElement ("trafficFlowRule", -1);
            ((Asn1Type)trafficFlowRule).Encode (buffer, "trafficFlowRule");
            buffer.Context.EventDispatcher.EndElement ("trafficFlowRule", -1);
        }
        if (referenceDenms != null) {
            buffer.Context.EventDispatcher.StartElement ("referenceDenms", -1);
            ((Asn1Type)referenceDenms).Encode (buffer, "referenceDenms");
            buffer.Context.EventDispatcher.EndElement ("referenceDenms", -1);
        }
        // Lowers the level before writing the end tag, so the end tag lines up with its start tag
        // even when no member was written.
        buffer.DecrLevel ();
        buffer.EncodeEndElement (elemName);
    } //Encode

    /// <summary>
    /// Writes a readable tree. The variable name and an opening brace go at the given level, each
    /// non-null member is printed by its own Print one level deeper, and a closing brace goes at
    /// the original level.
    /// </summary>
    public override void Print (System.IO.TextWriter _out, String _varName, int _level) {
      Indent (_out, _level);
      _out.WriteLine (_varName + " {");
      // Absent members are left out entirely rather than printed as null.
      if (lightBarSirenInUse != null) {
         ((Asn1Type)lightBarSirenInUse).Print (_out, "lightBarSirenInUse", _level+1);
      }
      if (closedLanes != null) {
         ((Asn1Type)closedLanes).Print (_out, "closedLanes", _level+1);
      }
      if (restriction != null) {
         ((Asn1Type)restriction).Print (_out, "restriction", _level+1);
      }
      if (speedLimit != null) {
         ((Asn1Type)speedLimit).Print (_out, "speedLimit", _level+1);
      }
      if (incidentIndication != null) {
         ((Asn1Type)incidentIndication).Print (_out, "incidentIndication", _level+1);
      }
      if (recommendedPath != null) {
         ((Asn1Type)recommendedPath).Print (_out, "recommendedPath", _level+1);
      }
      if (startingPointSpeedLimit != null) {
         ((Asn1Type)startingPointSpeedLimit).Print (_out, "startingPointSpeedLimit", _level+1);
      }
      if (trafficFlowRule != null) {
         ((Asn1Type)trafficFlowRule).Print (_out, "trafficFlowRule", _level+1);
      }
      if (referenceDenms != null) {
         ((Asn1Type)referenceDenms).Print (_out, "referenceDenms", _level+1);
      }

      // Closes the block at the same indentation as the line that opened it.
      Indent (_out, _level); _out.WriteLine ("}");
    }

    /// <summary>
    /// Runs once before the first use of the class and passes two static values from
    /// _DENM_PDU_DescriptionsValues to Asn1Type.
    /// </summary>
    static RoadWorksContainerExtended () {
        Asn1Type._SetKey2 (_DENM_PDU_DescriptionsValues._rtkey);
        Asn1Type._SetLicLocation (_DENM_PDU_DescriptionsValues._licLocation);
    }
} // RoadWorksContainerExtended

} // end namespace Braroro.Ccam.Etsi.Ts103
