using System;
using System.Numerics;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	/// <summary>
	/// Signed integer constrained to -32767..32767 inclusive. -32768 is excluded, so the range is
	/// symmetric. Every encode and decode path checks it.
	/// </summary>
	public class DrivenLineOffsetLg : Asn1Integer, Asn1XerDecodeMethod
	{
		public string AsnTypeName
		{
			get {return "DrivenLineOffsetLg" ;}
		}

        static DrivenLineOffsetLg()
        {
		    _SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);
        }
		
		/// <summary>Default constructor.</summary>
		public DrivenLineOffsetLg() : base() 
		{

		}

		/// <summary>Constructor that sets the initial value in the object.</summary>
		/// <param name="value_">DrivenLineOffsetLg value to initialize with.</param>
		public DrivenLineOffsetLg(long value_) : base(value_)
		{
		}

        /// <summary>Decode value from JSON character input buffer.</summary>
        /// <param name="buffer">Asn1JsonDecodeBuffer instance representing JSON
        /// document to be decoded.</param>	 
        public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
		    // The base class decodes any integer, so the -32767..32767 bound is checked after
		    // reading.
		    base.Decode(buffer);
			if (mValue < (System.Int64)(-32767) || mValue > (System.Int64)32767){
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		/// <summary>Encode value to JSON character output stream.</summary>
		/// <param name="outstream">Character output stream to encode to.</param>
		public override void Encode(Asn1JsonOutputStream outstream) 
		{
			// Checked before writing, so nothing is emitted for an out-of-range value.
			if (mValue < (System.Int64)(-32767) || mValue > (System.Int64)32767){
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(outstream);
		}

		///////////////////////////////////////////////////////
		// Packed Encoding Methods 
		///////////////////////////////////////////////////////
		
		/// <summary>Decode value from per-encoded buffer.</summary>
		/// <param name="buffer">Per-encoded buffer.</param>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
            // Packed form sends the value minus the lower bound. For example, -32767 is sent as 0
            // and 32767 as 65534, and the 65535 values take 16 bits.
            base.Decode(buffer, (System.Int64)(-32767), (System.Int64)32767);
		}
		
		/// <summary>Encode value to per-encoded buffer.</summary>
		/// <param name="buffer">Per-encoded buffer.</param>	 	 
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
            base.Encode(buffer, (System.Int64)(-32767), (System.Int64)32767);
		}
		
		///////////////////////////////////////////////////////
		// XML Encoding and Decoding Methods 
		///////////////////////////////////////////////////////

		/// <summary>Decode value as an XML document from a .Net XmlReader wrapping 
		/// an XML input source.</summary>	 
		/// <param name="reader">XmlReader instance representing an XML document
		/// to be decoded.</param>	 
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			Decode(reader, false);
		}
		
		/// <summary>Decode value from an .Net XmlReader wrapping an XML input source.</summary>	 
		/// <param name="reader">XmlReader instance representing an XML document
		/// to be decoded.</param>	 
		/// <param name="asGroup">Currently ignored.</param>	 
		public void Decode(XmlReader reader, bool asGroup)
		{
            // Reads the whole element text, end tag included, then parses it as an integer. The
            // asGroup flag has no effect here.
            string content = reader.ReadElementContentAsString();
            DecodeXER(content, null);
			
			if (mValue < (System.Int64)(-32767) || mValue > (System.Int64)32767){
				throw new Asn1ConsVioException("mValue", mValue);
			}

		}

		/// <summary>Encode value to an .Net XmlWriter instance.</summary>
		/// <param name="buffer">Xer XmlWriter instance to encode to.</param>
		/// <param name="elemName">Currently ignored.</param>	 
		public override void Encode(Asn1XerEncoder buffer, string elemName) 
		{
			if (mValue < (System.Int64)(-32767) || mValue > (System.Int64)32767){
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);
		}

	}
}
