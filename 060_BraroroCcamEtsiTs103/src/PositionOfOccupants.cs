/*
 * Represents a 20-bit bit string in which each index is one seat flag, four rows of five, and
 * encodes it as JSON, PER and XER. Every codec path fixes the size at 20. PER passes 20 as both
 * the lower and upper bound. The JSON and XML paths call Set on index 19 with false when Length is
 * below 20, and throw Asn1ConsVioException when it is above.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
	using System;
	using System.Xml;
	using System.Collections;
	using Com.Garlabex.Asn1.Runtime;

	public class PositionOfOccupants : Asn1BitString, Asn1XerDecodeMethod
	{
		public String AsnTypeName
		{
			get { return "PositionOfOccupants"; }
		}
                
        
        
        		/// <summary>
        		/// Row n uses indexes 5(n-1) through 5(n-1)+4 in the order left, right, mid, not
        		/// detectable, not present; for example, row3MidOccupied is 5*2+2 = 12.
        		/// </summary>
        		public static readonly int 
			row1LeftOccupied,
			row1RightOccupied,
			row1MidOccupied,
			row1NotDetectable,
			row1NotPresent,
			row2LeftOccupied,
			row2RightOccupied,
			row2MidOccupied,
			row2NotDetectable,
			row2NotPresent,
			row3LeftOccupied,
			row3RightOccupied,
			row3MidOccupied,
			row3NotDetectable,
			row3NotPresent,
			row4LeftOccupied,
			row4RightOccupied,
			row4MidOccupied,
			row4NotDetectable,
			row4NotPresent
		;
		
		static PositionOfOccupants ()
		{
		
		row1LeftOccupied = 0;
		row1RightOccupied = 1;
		row1MidOccupied = 2;
		row1NotDetectable = 3;
		row1NotPresent = 4;
		row2LeftOccupied = 5;
		row2RightOccupied = 6;
		row2MidOccupied = 7;
		row2NotDetectable = 8;
		row2NotPresent = 9;
		row3LeftOccupied = 10;
		row3RightOccupied = 11;
		row3MidOccupied = 12;
		row3NotDetectable = 13;
		row3NotPresent = 14;
		row4LeftOccupied = 15;
		row4RightOccupied = 16;
		row4MidOccupied = 17;
		row4NotDetectable = 18;
		row4NotPresent = 19;
		Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		} // static PositionOfOccupants()

		/// <summary>
		/// The empty value starts with a three-byte buffer, which holds 24 bits and so covers all
		/// 20 named positions.
		/// </summary>
		public PositionOfOccupants ()
		{
            mValue = new byte[3];
			trimZeroBits = true;
			Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		}
		/// <summary>
		/// Uses every bit of data, so a 3-byte array gives 24 bits, more than 20, and the JSON and
		/// XER encoders then throw Asn1ConsVioException.
		/// </summary>
		public PositionOfOccupants (byte[] data) : this (data.Length * 8, data)
		{
		}
		
		public PositionOfOccupants (int numbits_, byte[] data)
		: base (numbits_, data)
		{
			trimZeroBits = true;
			Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		}

		public PositionOfOccupants (bool[] bitValues) : base (bitValues)
		{
			trimZeroBits = true;
			Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		}

		public PositionOfOccupants (String value_) : base (value_)
		{
			trimZeroBits = true;
			Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		}
		public PositionOfOccupants (BitArray bitArray) : base (bitArray)
		{
			Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		}
		
		
		/// <summary>
		/// A decoded value shorter than 20 bits gets an explicit false at index 19, row4NotPresent,
		/// the last named position; a longer one is rejected.
		/// </summary>
		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			DecodeString (buffer, 20);
			
			if (Length < 20)
			{
				Set (19, false);				
			}
			else if (Length > 20)
			{
				throw new Asn1ConsVioException ("Length", Length);
			}
		}
		
		public override void Encode (Asn1JsonOutputStream outstream)
		{
			if (Length < 20)
			{
				Set (19, false);				
			}
			else if (Length > 20)
			{
				throw new Asn1ConsVioException ("Length", Length);
			}
			
			EncodeAsString (outstream);
		}

		/// <summary>
		/// Lower and upper size bounds are both 20, so PER carries no length for this type.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer)
		{	
			Decode (buffer, 20, 20);
		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			Encode (buffer, 20, 20);
		}
		
		public void DecodeDocument (System.Xml.XmlReader reader)
		{
			reader.Read();
			
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			
			Decode(reader, false);
		}

		/// <summary>
		/// Reads the element's whole text content, parses it with DecodeXER, and then applies the
		/// same 20-bit length rule as the JSON decoder.
		/// </summary>
		public void Decode (System.Xml.XmlReader reader, System.Boolean asGroup)
		{
			String valueAsString = reader.ReadElementContentAsString();
			DecodeXER (valueAsString, null);
			
			if (Length < 20)
			{		
				Set (19, false);				
			}
			else if (Length > 20)
			{
				throw new Asn1ConsVioException ("Length", Length);
			}
		}

		/// <summary>
		/// The length rule runs before base.Encode writes anything, so an over-long value throws
		/// without emitting a partial element.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			if (elemName == null)
				elemName = "PositionOfOccupants";
			
			if (Length < 20)
			{		
				Set (19, false);				
			}
			else if (Length > 20)
			{
				throw new Asn1ConsVioException ("Length", Length);
			}
			base.Encode (buffer, elemName);
		}
	}
}
