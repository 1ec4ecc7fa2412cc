/*
 * Holds one ASN.1 SEQUENCE made of a required lane connection ID, four optional scalar fields, an
 * optional regional part and an open extension holder, and converts it to and from BER, PER, JSON
 * and XML, plus an indented text dump. Each decoder first calls Init, so any field the input
 * leaves out stays null, and then reads the fields in declaration order. Each encoder writes
 * connectionID and skips optional fields that are null. Content the decoders do not recognise is
 * kept in extElem1 instead of being rejected, and the encoders write it back out.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts {

/// <summary>
/// Sequence of seven components: six named fields plus extElem1, which carries extension content
/// the named fields do not cover.
/// </summary>
public class ConnectionManeuverAssist : Asn1Seq, Asn1XerDecodeMethod {
	/// <summary>
	/// Required component: the BER, JSON and XML decoders throw if it is absent, and the PER and
	/// JSON encoders throw if it is null.
	/// </summary>
	public LaneConnectionID connectionID;
	public ZoneLength queueLength;
	public ZoneLength availableStorageLength;
	public WaitOnStopline waitOnStop;
	public PedestrianBicycleDetect pedBicycleDetect;
	public ConnectionManeuverAssist_regional regional;
	/// <summary>
	/// Null when no extension content was decoded or set; the PER encoder treats a holder with zero
	/// entries the same as null.
	/// </summary>
	public Asn1OpenExt extElem1;

	/// <summary>
	/// Leaves every field null through Init, ready for one of the Decode methods to fill it.
	/// </summary>
	public ConnectionManeuverAssist() {
		Init();
	}

	/// <summary>
	/// Stores the given references without wrapping or copying, so null arguments leave those
	/// components absent.
	/// </summary>
	public ConnectionManeuverAssist(LaneConnectionID connectionID_,
	                                ZoneLength queueLength_,
	                                ZoneLength availableStorageLength_,
	                                WaitOnStopline waitOnStop_,
	                                PedestrianBicycleDetect pedBicycleDetect_,
	                                ConnectionManeuverAssist_regional regional_) {
		connectionID = connectionID_;
		queueLength = queueLength_;
		availableStorageLength = availableStorageLength_;
		waitOnStop = waitOnStop_;
		pedBicycleDetect = pedBicycleDetect_;
		regional = regional_;
	}

	/// <summary>
	/// Sets only the required component; the optional ones and extElem1 stay null.
	/// </summary>
	public ConnectionManeuverAssist(LaneConnectionID connectionID_) {
		connectionID = connectionID_;
	}

	/// <summary>
	/// Wraps each primitive in its ASN.1 wrapper type, e.g. waitOnStop_ = true becomes new
	/// WaitOnStopline(true); regional_ is stored as given.
	/// </summary>
	public ConnectionManeuverAssist(long connectionID_,
	                                long queueLength_,
	                                long availableStorageLength_,
	                                bool waitOnStop_,
	                                bool pedBicycleDetect_,
	                                ConnectionManeuverAssist_regional regional_) {
		connectionID = new LaneConnectionID(connectionID_);
		queueLength = new ZoneLength(queueLength_);
		availableStorageLength = new ZoneLength(availableStorageLength_);
		waitOnStop = new WaitOnStopline(waitOnStop_);
		pedBicycleDetect = new PedestrianBicycleDetect(pedBicycleDetect_);
		regional = regional_;
	}

	public ConnectionManeuverAssist(long connectionID_) {
		connectionID = new LaneConnectionID(connectionID_);
	}

	/// <summary>
	/// Runs once before the type is first used and passes the two _DSRCValues settings to Asn1Type.
	/// </summary>
	static ConnectionManeuverAssist() {
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public String AsnTypeName
	{
		get
		{
			return "ConnectionManeuverAssist";
		}
	}
	/// <summary>
	/// Resets all seven components to null; every decoder calls it first so that values from an
	/// earlier decode cannot leak into the new result.
	/// </summary>
	public void  Init()
	{
		connectionID = null;
		queueLength = null;
		availableStorageLength = null;
		waitOnStop = null;
		pedBicycleDetect = null;
		regional = null;
		extElem1 = null;
	}

	/// <summary>
	/// Compares component by component in declaration order, including extElem1, and stops at the
	/// first difference.
	/// </summary>
	public  
	override bool  Equals(System.Object obj)
	{
		if (this == obj)
		{
			return true;
		}
		
		if (!(obj is ConnectionManeuverAssist))
		{
			return false;
		}
		
		// For each component, both null counts as equal and exactly one null counts as different;
		// otherwise the component's own Equals decides.
		var other = (ConnectionManeuverAssist) obj;
		if (connectionID == null)
		{
			if (other.connectionID != null)
			{
				return false;
			}
		}
		else if (!connectionID.Equals((Asn1Type) other.connectionID))
		{
			return false;
		}
		if (queueLength == null)
		{
			if (other.queueLength != null)
			{
				return false;
			}
		}
		else if (!queueLength.Equals((Asn1Type) other.queueLength))
		{
			return false;
		}
		if (availableStorageLength == null)
		{
			if (other.availableStorageLength != null)
			{
				return false;
			}
		}
		else if (!availableStorageLength.Equals((Asn1Type) other.availableStorageLength))
		{
			return false;
		}
		if (waitOnStop == null)
		{
			if (other.waitOnStop != null)
			{
				return false;
			}
		}
		else if (!waitOnStop.Equals((Asn1Type) other.waitOnStop))
		{
			return false;
		}
		if (pedBicycleDetect == null)
		{
			if (other.pedBicycleDetect != null)
			{
				return false;
			}
		}
		else if (!pedBicycleDetect.Equals((Asn1Type) other.pedBicycleDetect))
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
		else if (!regional.Equals((Asn1Type) other.regional))
		{
			return false;
		}
		if (extElem1 == null)
		{
			if (other.extElem1 != null)
			{
				return false;
			}
		}
		else if (!extElem1.Equals((Asn1Type) other.extElem1))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Folds the non-null components in declaration order with the multiplier 31, skipping null
	/// ones. Example: only connectionID set, with hash 5, gives 31 * 1 + 5 = 36.
	/// </summary>
	public  
	override int GetHashCode()
	{
		int hash = 1;
		if (connectionID != null)
		{
			hash = 31 * hash + connectionID.GetHashCode();
		}
		if (queueLength != null)
		{
			hash = 31 * hash + queueLength.GetHashCode();
		}
		if (availableStorageLength != null)
		{
			hash = 31 * hash + availableStorageLength.GetHashCode();
		}
		if (waitOnStop != null)
		{
			hash = 31 * hash + waitOnStop.GetHashCode();
		}
		if (pedBicycleDetect != null)
		{
			hash = 31 * hash + pedBicycleDetect.GetHashCode();
		}
		if (regional != null)
		{
			hash = 31 * hash + regional.GetHashCode();
		}
		if (extElem1 != null)
		{
			hash = 31 * hash + extElem1.GetHashCode();
		}
		return hash;
	}

	/// <summary>
	/// Counts extElem1 as well, so indexes 0 to 6 match GetElementValue.
	/// </summary>
	public  
	override int GetElementCount()
	{
		return 7;
	}

	/// <summary>
	/// Index order follows the field declaration order; indexes outside 0 to 6 return null.
	/// </summary>
	public  
	override System.Object GetElementValue(int index)
	{
		switch (index)
		{
			
			case 0: 
				return connectionID;
			
			case 1: 
				return queueLength;
			
			case 2: 
				return availableStorageLength;
			
			case 3: 
				return waitOnStop;
			
			case 4: 
				return pedBicycleDetect;
			
			case 5: 
				return regional;
			
			case 6: 
				return extElem1;
			
			default: 
				return null;
			
		}
	}

	public  
	override System.String GetElementName(int index)
	{
		switch (index)
		{
			
			case 0: 
				return "connectionID";
			
			case 1: 
				return "queueLength";
			
			case 2: 
				return "availableStorageLength";
			
			case 3: 
				return "waitOnStop";
			
			case 4: 
				return "pedBicycleDetect";
			
			case 5: 
				return "regional";
			
			// The extension holder has no element name, so index 6 returns null like an
			// out-of-range index.
			case 6: 
				return null;
			
			default: 
				return null;
			
		}
	}


	/// <summary>
	/// Reads the BER content of the sequence. Each component carries a context-specific tag
	/// numbered 0 to 5 in declaration order, and the components must arrive in that order.
	/// </summary>
	public  
	override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging the SEQUENCE tag and length are read here; otherwise the caller
		// has already consumed them and passes the content length in.
		int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init();
		// The context limits the component scan to len bytes, and Expired later reports when that
		// content is used up.
		var bcont = new Asn1BerDecodeContext(buffer, len);
		var octetStringLength = new IntHolder();
		// Class 128 marks a context-specific tag and the middle argument 0 a primitive form; the
		// matched content length is written into octetStringLength.
		if (bcont.MatchElemTag(128, 0, 0, octetStringLength, true))
		{
			int localLen = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("connectionID", - 1);
			connectionID = new LaneConnectionID();
			connectionID.Decode(buffer, false, octetStringLength.mValue);
			buffer.Context.EventDispatcher.EndElement("connectionID", - 1);
			// Checks that the sub-decoder used exactly the declared length, unless the length is
			// the -9999 marker that the code pairs with end-of-contents matching.
			if (buffer.ByteCount - localLen != octetStringLength.mValue && octetStringLength.mValue != - 9999)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		else
		{
			// connectionID is the only component whose absence aborts the decode.
			throw new Asn1MissingRequiredException(buffer);
		}
		
		if (bcont.MatchElemTag(128, 0, 1, octetStringLength, true))
		{
			int localLen = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("queueLength", - 1);
			queueLength = new ZoneLength();
			queueLength.Decode(buffer, false, octetStringLength.mValue);
			buffer.Context.EventDispatcher.EndElement("queueLength", - 1);
			if (buffer.ByteCount - localLen != octetStringLength.mValue && octetStringLength.mValue != - 9999)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		
		if (bcont.MatchElemTag(128, 0, 2, octetStringLength, true))
		{
			int localLen = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("availableStorageLength", - 1);
			availableStorageLength = new ZoneLength();
			availableStorageLength.Decode(buffer, false, octetStringLength.mValue);
			buffer.Context.EventDispatcher.EndElement("availableStorageLength", - 1);
			if (buffer.ByteCount - localLen != octetStringLength.mValue && octetStringLength.mValue != - 9999)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		
		if (bcont.MatchElemTag(128, 0, 3, octetStringLength, true))
		{
			int localLen = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("waitOnStop", - 1);
			waitOnStop = new WaitOnStopline();
			waitOnStop.Decode(buffer, false, octetStringLength.mValue);
			buffer.Context.EventDispatcher.EndElement("waitOnStop", - 1);
			if (buffer.ByteCount - localLen != octetStringLength.mValue && octetStringLength.mValue != - 9999)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		
		if (bcont.MatchElemTag(128, 0, 4, octetStringLength, true))
		{
			int localLen = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("pedBicycleDetect", - 1);
			pedBicycleDetect = new PedestrianBicycleDetect();
			pedBicycleDetect.Decode(buffer, false, octetStringLength.mValue);
			buffer.Context.EventDispatcher.EndElement("pedBicycleDetect", - 1);
			if (buffer.ByteCount - localLen != octetStringLength.mValue && octetStringLength.mValue != - 9999)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		
		// The middle argument 32 marks the constructed form, unlike the primitive scalar fields
		// above.
		if (bcont.MatchElemTag(128, 32, 5, octetStringLength, true))
		{
			int localLen = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("regional", - 1);
			regional = new ConnectionManeuverAssist_regional();
			regional.Decode(buffer, false, octetStringLength.mValue);
			buffer.Context.EventDispatcher.EndElement("regional", - 1);
			if (buffer.ByteCount - localLen != octetStringLength.mValue && octetStringLength.mValue != - 9999)
			{
				throw new Asn1InvalidLengthException();
			}
			// For the -9999 length marker the regional content ends with an end-of-contents tag,
			// which has to be consumed here before the next component.
			if (octetStringLength.mValue == - 9999)
			{
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}
		
		// Any bytes left in the sequence after tag 5 are read as unknown extension components
		// until the content is used up.
		if (!bcont.Expired())
		{
			extElem1 = new Asn1OpenExt();
            while (!bcont.Expired())
            {
			  extElem1.DecodeEventComponent(buffer);
            }
		}
		else
		{
			extElem1 = null;
		}
		// An outer SEQUENCE read with the -9999 length marker also closes with an end-of-contents
		// tag.
		if (explicitTagging && len == - 9999)
		{
			MatchTag(buffer, Asn1Tag.EOC);
		}
	}

	/// <summary>
	/// Visits components from last to first and writes each tag and length after its content, so
	/// the buffer fills from the end toward the front and the output still lists the components in
	/// declaration order. Returns the number of bytes written.
	/// </summary>
	public  
	override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int totalBytes = 0, elemLength;
		// Extension content goes in unwrapped, with no context tag of its own.
		if (extElem1 != null)
		{
			buffer.Context.EventDispatcher.StartElement("extElem1", - 1);
			elemLength = extElem1.Encode(buffer, false);
			totalBytes += elemLength;
			buffer.Context.EventDispatcher.EndElement("extElem1", - 1);
		}

		if (regional != null)
		{
			buffer.Context.EventDispatcher.StartElement("regional", - 1);
			elemLength = regional.Encode(buffer, false);
			// Same context tag number 5 in constructed form that the BER decoder matches.
			totalBytes += buffer.EncodeTagAndLength(128, 32, 5, elemLength);
			totalBytes += elemLength;
			buffer.Context.EventDispatcher.EndElement("regional", - 1);
		}

		if (pedBicycleDetect != null)
		{
			buffer.Context.EventDispatcher.StartElement("pedBicycleDetect", - 1);
			elemLength = pedBicycleDetect.Encode(buffer, false);
			totalBytes += buffer.EncodeTagAndLength(128, 0, 4, elemLength);
			totalBytes += elemLength;
			buffer.Context.EventDispatcher.EndElement("pedBicycleDetect", - 1);
		}

		if (waitOnStop != null)
		{
			buffer.Context.EventDispatcher.StartElement("waitOnStop", - 1);
			elemLength = waitOnStop.Encode(buffer, false);
			totalBytes += buffer.EncodeTagAndLength(128, 0, 3, elemLength);
			totalBytes += elemLength;
			buffer.Context.EventDispatcher.EndElement("waitOnStop", - 1);
		}

		if (availableStorageLength != null)
		{
			buffer.Context.EventDispatcher.StartElement("availableStorageLength", - 1);
			elemLength = availableStorageLength.Encode(buffer, false);
			totalBytes += buffer.EncodeTagAndLength(128, 0, 2, elemLength);
			totalBytes += elemLength;
			buffer.Context.EventDispatcher.EndElement("availableStorageLength", - 1);
		}

		if (queueLength != null)
		{
			buffer.Context.EventDispatcher.StartElement("queueLength", - 1);
			elemLength = queueLength.Encode(buffer, false);
			totalBytes += buffer.EncodeTagAndLength(128, 0, 1, elemLength);
			totalBytes += elemLength;
			buffer.Context.EventDispatcher.EndElement("queueLength", - 1);
		}

		// Not guarded by a null check, unlike the optional components.
		buffer.Context.EventDispatcher.StartElement("connectionID", - 1);
		elemLength = connectionID.Encode(buffer, false);
		totalBytes += buffer.EncodeTagAndLength(128, 0, 0, elemLength);
		totalBytes += elemLength;
		buffer.Context.EventDispatcher.EndElement("connectionID", - 1);

		// The SEQUENCE tag and length cover totalBytes, the sum of all component bytes written
		// above.
		if (explicitTagging)
		{
			totalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBytes);
		}
		return totalBytes;
	}


	/// <summary>
	/// Reads one JSON object whose members may arrive in any order. Known names fill their fields
	/// and any other name goes to extElem1.
	/// </summary>
	public  
	override void  Decode(Asn1JsonDecodeBuffer buffer)
	{
		Init();
		// One flag per named field, in declaration order, so a name that repeats throws
		// Asn1SetDuplicateException.
		var flags = new bool[6];
		buffer.ReadCharacter('{');
		// An empty object skips the member loop and then fails the connectionID check below.
		if (buffer.NextCharacterIsNot('}'))
		{

		    while (true)
		    {
			String element = buffer.ReadString();
			buffer.ReadCharacter(':');
			if (element.Equals("connectionID"))
			{
				if (flags[0])
				{
					throw new Asn1SetDuplicateException("connectionID");
				}
				flags[0] = true;
				connectionID = new LaneConnectionID();
				connectionID.Decode(buffer);
			}
			else
			if (element.Equals("queueLength"))
			{
				if (flags[1])
				{
					throw new Asn1SetDuplicateException("queueLength");
				}
				flags[1] = true;
				// An explicit JSON null for an optional field is consumed and leaves the field
				// null, but still sets its duplicate flag.
				if (buffer.NextCharacterIs('n'))
				{
					buffer.ReadNull();
				}
				else
				{
					queueLength = new ZoneLength();
					queueLength.Decode(buffer);
				}
			}
			else
			if (element.Equals("availableStorageLength"))
			{
				if (flags[2])
				{
					throw new Asn1SetDuplicateException("availableStorageLength");
				}
				flags[2] = true;
				if (buffer.NextCharacterIs('n'))
				{
					buffer.ReadNull();
				}
				else
				{
					availableStorageLength = new ZoneLength();
					availableStorageLength.Decode(buffer);
				}
			}
			else
			if (element.Equals("waitOnStop"))
			{
				if (flags[3])
				{
					throw new Asn1SetDuplicateException("waitOnStop");
				}
				flags[3] = true;
				if (buffer.NextCharacterIs('n'))
				{
					buffer.ReadNull();
				}
				else
				{
					waitOnStop = new WaitOnStopline();
					waitOnStop.Decode(buffer);
				}
			}
			else
			if (element.Equals("pedBicycleDetect"))
			{
				if (flags[4])
				{
					throw new Asn1SetDuplicateException("pedBicycleDetect");
				}
				flags[4] = true;
				if (buffer.NextCharacterIs('n'))
				{
					buffer.ReadNull();
				}
				else
				{
					pedBicycleDetect = new PedestrianBicycleDetect();
					pedBicycleDetect.Decode(buffer);
				}
			}
			else
			if (element.Equals("regional"))
			{
				if (flags[5])
				{
					throw new Asn1SetDuplicateException("regional");
				}
				flags[5] = true;
				if (buffer.NextCharacterIs('n'))
				{
					buffer.ReadNull();
				}
				else
				{
					regional = new ConnectionManeuverAssist_regional();
					regional.Decode(buffer);
				}
			}
			else
			{
				// Unknown member names are collected in one holder, created on first use.
				if (extElem1 == null)
				{
					extElem1 = new Asn1OpenExt();
				}
				extElem1.DecodeExtension(buffer, element);
			}
            // The loop ends at the first member not followed by a comma, so the closing brace has
            // to come next.
            if (!buffer.NextCharacterIs(',')) break;
			buffer.ReadCharacter(',');
		    }
        }
		buffer.ReadCharacter('}');
		// The required check runs only after the whole object has been read, since members may
		// come in any order.
		if (connectionID == null)
		{
			throw new Asn1MissingRequiredException("connectionID");
		}
	}

	/// <summary>
	/// Writes a JSON object with connectionID first and then each non-null optional field, each
	/// preceded by a comma and indentation.
	/// </summary>
	public  
	override void  Encode(Asn1JsonOutputStream outstream)
	{
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();
		// Checked after the opening brace has already been written, so a throw here leaves a
		// partial object in outstream.
		if (connectionID == null)
		{
			throw new Asn1MissingRequiredException("connectionID");
		}
		outstream.Write('"');
		outstream.Write("connectionID");
		outstream.Write("\":");
		connectionID.Encode(outstream);
		if (queueLength != null)
		{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("queueLength");
			outstream.Write("\":");
			queueLength.Encode(outstream);
		}
		if (availableStorageLength != null)
		{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("availableStorageLength");
			outstream.Write("\":");
			availableStorageLength.Encode(outstream);
		}
		if (waitOnStop != null)
		{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("waitOnStop");
			outstream.Write("\":");
			waitOnStop.Encode(outstream);
		}
		if (pedBicycleDetect != null)
		{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("pedBicycleDetect");
			outstream.Write("\":");
			pedBicycleDetect.Encode(outstream);
		}
		if (regional != null)
		{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("regional");
			outstream.Write("\":");
			regional.Encode(outstream);
		}
		// The extension holder writes its own member names and values.
		if (extElem1 != null)
		{
			outstream.Write(',');
			outstream.Indent();
			extElem1.Encode(outstream, false);
		}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}


	/// <summary>
	/// Reads the PER form: one extension bit, then presence bits for the five optional fields in
	/// declaration order, then the field values. The bit order must match the PER encoder exactly.
	/// </summary>
	public  
	override void  Decode(Asn1PerDecodeBuffer buffer)
	{
		Init();
		// connectionID has no presence bit because it is required and always read.
		bool extbit = buffer.DecodeBit("extbit");
		bool queueLength_present = buffer.DecodeBit("queueLengthPresent");
		bool availableStorageLength_present = buffer.DecodeBit("availableStorageLengthPresent");
		bool waitOnStop_present = buffer.DecodeBit("waitOnStopPresent");
		bool pedBicycleDetect_present = buffer.DecodeBit("pedBicycleDetectPresent");
		bool regional_present = buffer.DecodeBit("regionalPresent");
		buffer.Context.EventDispatcher.StartElement("connectionID", - 1);
		connectionID = new LaneConnectionID();
		connectionID.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("connectionID", - 1);
		if (queueLength_present)
		{
			buffer.Context.EventDispatcher.StartElement("queueLength", - 1);
			queueLength = new ZoneLength();
			queueLength.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("queueLength", - 1);
		}
		else
		{
			queueLength = null;
		}
		if (availableStorageLength_present)
		{
			buffer.Context.EventDispatcher.StartElement("availableStorageLength", - 1);
			availableStorageLength = new ZoneLength();
			availableStorageLength.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("availableStorageLength", - 1);
		}
		else
		{
			availableStorageLength = null;
		}
		if (waitOnStop_present)
		{
			buffer.Context.EventDispatcher.StartElement("waitOnStop", - 1);
			waitOnStop = new WaitOnStopline();
			waitOnStop.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("waitOnStop", - 1);
		}
		else
		{
			waitOnStop = null;
		}
		if (pedBicycleDetect_present)
		{
			buffer.Context.EventDispatcher.StartElement("pedBicycleDetect", - 1);
			pedBicycleDetect = new PedestrianBicycleDetect();
			pedBicycleDetect.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("pedBicycleDetect", - 1);
		}
		else
		{
			pedBicycleDetect = null;
		}
		if (regional_present)
		{
			buffer.Context.EventDispatcher.StartElement("regional", - 1);
			regional = new ConnectionManeuverAssist_regional();
			regional.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("regional", - 1);
		}
		else
		{
			regional = null;
		}
		// The extension part begins with a small length giving the number of extension bits, then
		// one presence bit for each extension.
		if (extbit)
		{
			int extbits = buffer.DecodeSmallLength();
			int i = 0;
			int bitStart = buffer.BitOffset;
			// Presence bits are collected first because all of them come before any extension
			// value.
			var extbit_ = new bool[extbits];
			while (i < extbits)
			{
				extbit_[i++] = buffer.DecodeBit("unknown");
			}
			i = 0;
			// i has just been reset to 0, so this holds whenever extbits is positive. Example:
			// bits 1,0,1 decode open types at slots 0 and 2 and store null at slot 1.
			if (i < extbits)
			{
				extElem1 = new Asn1OpenExt();
				int j = 0;
				for (; i < extbits; i++)
				{
					if (extbit_[i])
					{
						buffer.Context.EventDispatcher.StartElement("...", - 1);
						extElem1.DecodeOpenType(buffer, true, j++);
						buffer.Context.EventDispatcher.EndElement("...", - 1);
					}
					else
					{
						// Absent extensions still take a slot, so slot j stays equal to the bit
						// index i.
						extElem1.SetOpenType((Asn1OpenType) null, j++);
					}
				}
			}
			// Aligns to the next byte boundary after the extension content.
			buffer.ByteAlign();
		}
	}

	/// <summary>
	/// Writes the PER form in the order the PER decoder reads it: the extension bit, five presence
	/// bits, the values, then any extensions.
	/// </summary>
	public  
	override void  Encode(Asn1PerEncodeBuffer buffer)
	{
		// A holder with zero entries gets the same bit as a missing holder, so no empty extension
		// part is written.
		bool extbit = extElem1 != null && extElem1.mValue.Count != 0;
		buffer.EncodeBit(extbit, "extbit");
		// Presence bits follow declaration order and are computed from the same null checks that
		// guard the value writes below.
		buffer.EncodeBit(queueLength != null, null);
		buffer.EncodeBit(availableStorageLength != null, null);
		buffer.EncodeBit(waitOnStop != null, null);
		buffer.EncodeBit(pedBicycleDetect != null, null);
		buffer.EncodeBit(regional != null, null);
		// The presence bits are already in the buffer when this throws, so the buffer holds
		// partial output.
		if (connectionID != null)
		{
			buffer.Context.EventDispatcher.StartElement("connectionID", - 1);
			connectionID.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("connectionID", - 1);
		}
		else
		{
			throw new Asn1MissingRequiredException("connectionID");
		}
		if (queueLength != null)
		{
			buffer.Context.EventDispatcher.StartElement("queueLength", - 1);
			queueLength.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("queueLength", - 1);
		}
		if (availableStorageLength != null)
		{
			buffer.Context.EventDispatcher.StartElement("availableStorageLength", - 1);
			availableStorageLength.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("availableStorageLength", - 1);
		}
		if (waitOnStop != null)
		{
			buffer.Context.EventDispatcher.StartElement("waitOnStop", - 1);
			waitOnStop.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("waitOnStop", - 1);
		}
		if (pedBicycleDetect != null)
		{
			buffer.Context.EventDispatcher.StartElement("pedBicycleDetect", - 1);
			pedBicycleDetect.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("pedBicycleDetect", - 1);
		}
		if (regional != null)
		{
			buffer.Context.EventDispatcher.StartElement("regional", - 1);
			regional.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("regional", - 1);
		}
		// Only reached when extElem1 has at least one entry.
		if (extbit)
		{
			int extbits = 0;
			if (extElem1 != null)
			{
				extbits += extElem1.mValue.Count;
			}
			// The count written here is the number of extension bits the decoder will read back.
			buffer.EncodeSmallLength(extbits);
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


	/// <summary>
	/// Moves to the first node, requires it to be an element start and decodes it as the whole
	/// sequence.
	/// </summary>
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement ())
			throw new Asn1Exception("start tag expected");
		this.Decode(reader, false);
	}

	/// <summary>
	/// Reads the XML form, in which the components must appear in declaration order. With asGroup
	/// false the reader is on the wrapping element, which is consumed along with its end tag; with
	/// asGroup true the reader is already on the first child.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup)
	{
		Init();
		// An empty wrapper cannot hold the required connectionID.
		if (!asGroup && reader.IsEmptyElement)
			throw new Asn1MissingRequiredException ("connectionID");
		string elemName = null;
		// Steps inside the wrapper and skips to the first element or end tag.
		if (!asGroup) {
			reader.Read ();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
		}
		// connectionID must be the first child; any other element name throws Asn1XmlUnexpElemExc.
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals ("connectionID")) {
				connectionID = new LaneConnectionID ();
				connectionID.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			} else {
				throw new Asn1XmlUnexpElemExc(elemName);
			}
		} else {
			throw new Asn1MissingRequiredException ("connectionID");
		}
		// The optional fields are tested one after another against elemName, which each matched
		// field refreshes. An element out of order is not taken here and falls through to the
		// extension loop.
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals ("queueLength")) {
				queueLength = new ZoneLength ();
				queueLength.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				// elemName updates only when the next node is an element, so at an end tag it
				// keeps the last name, which no later test matches.
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
				}
			}
			if (elemName.Equals ("availableStorageLength")) {
				availableStorageLength = new ZoneLength ();
				availableStorageLength.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
				}
			}
			if (elemName.Equals ("waitOnStop")) {
				waitOnStop = new WaitOnStopline ();
				waitOnStop.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
				}
			}
			if (elemName.Equals ("pedBicycleDetect")) {
				pedBicycleDetect = new PedestrianBicycleDetect ();
				pedBicycleDetect.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
				}
			}
			if (elemName.Equals ("regional")) {
				regional = new ConnectionManeuverAssist_regional ();
				regional.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
				}
			}
		}
		// Every remaining child element becomes one extension entry, stored as captured character
		// data at slots 0, 1, 2 and so on.
		int i = 0;
		while (reader.NodeType == XmlNodeType.Element)
		{
			var ext_dec_buf = new Asn1OpenType();
			ext_dec_buf.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
			reader.MoveToContent ();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (extElem1 == null) {
				extElem1 = new Asn1OpenExt ();
			}
			extElem1.SetOpenType(ext_dec_buf, i++);
		}
		// With a wrapper, no element may remain before its end tag, which is then consumed.
		if (!asGroup) {
			if (reader.NodeType == XmlNodeType.Element)
				throw new Asn1XmlUnexpElemExc(reader.LocalName);
			reader.Read ();
		}
		return;
	}

	/// <summary>
	/// Writes an XML element named elemName, or the type name when it is null, containing
	/// connectionID and then each non-null optional field in declaration order.
	/// </summary>
	public  
	override void  Encode(Asn1XerEncoder buffer, System.String elemName)
	{
		if (elemName == null)
		{
			elemName = "ConnectionManeuverAssist";
		}
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
		buffer.Context.EventDispatcher.StartElement("connectionID", - 1);
		connectionID.Encode(buffer, "connectionID");
		buffer.Context.EventDispatcher.EndElement("connectionID", - 1);
		if (queueLength != null)
		{
			buffer.Context.EventDispatcher.StartElement("queueLength", - 1);
			queueLength.Encode(buffer, "queueLength");
			buffer.Context.EventDispatcher.EndElement("queueLength", - 1);
		}
		if (availableStorageLength != null)
		{
			buffer.Context.EventDispatcher.StartElement("availableStorageLength", - 1);
			availableStorageLength.Encode(buffer, "availableStorageLength");
			buffer.Context.EventDispatcher.EndElement("availableStorageLength", - 1);
		}
		if (waitOnStop != null)
		{
			buffer.Context.EventDispatcher.StartElement("waitOnStop", - 1);
			waitOnStop.Encode(buffer, "waitOnStop");
			buffer.Context.EventDispatcher.EndElement("waitOnStop", - 1);
		}
		if (pedBicycleDetect != null)
		{
			buffer.Context.EventDispatcher.StartElement("pedBicycleDetect", - 1);
			pedBicycleDetect.Encode(buffer, "pedBicycleDetect");
			buffer.Context.EventDispatcher.EndElement("pedBicycleDetect", - 1);
		}
		if (regional != null)
		{
			buffer.Context.EventDispatcher.StartElement("regional", - 1);
			regional.Encode(buffer, "regional");
			buffer.Context.EventDispatcher.EndElement("regional", - 1);
		}
		// Extension content is written through the holder after the named fields, matching where
		// the XML decoder expects it.
		if (extElem1 != null)
		{
			extElem1.Encode(buffer);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}


	/// <summary>
	/// Writes an indented text dump of the non-null components, one level deeper than the enclosing
	/// braces.
	/// </summary>
	public  
	override void  Print(System.IO.TextWriter _out, System.String _varName, int _level)
	{
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");
		if (connectionID != null)
		{
			connectionID.Print(_out, "connectionID", _level + 1);
		}
		if (queueLength != null)
		{
			queueLength.Print(_out, "queueLength", _level + 1);
		}
		if (availableStorageLength != null)
		{
			availableStorageLength.Print(_out, "availableStorageLength", _level + 1);
		}
		if (waitOnStop != null)
		{
			waitOnStop.Print(_out, "waitOnStop", _level + 1);
		}
		if (pedBicycleDetect != null)
		{
			pedBicycleDetect.Print(_out, "pedBicycleDetect", _level + 1);
		}
		if (regional != null)
		{
			regional.Print(_out, "regional", _level + 1);
		}
		// The holder's type name is appended in parentheses when it is non-empty, so the label
		// reads "extElem1 (Name)" rather than plain "extElem1".
		if (extElem1 != null)
		{
			System.String className = extElem1.AsnTypeName;
			if (className != null && !className.Equals(""))
			{
				className = " (" + className + ")";
			}
			else
			{
				className = "";
			}
			extElem1.Print(_out, "extElem1" + className, _level + 1);
		}
		Indent(_out, _level);
		_out.WriteLine("}");
	}
}

}
