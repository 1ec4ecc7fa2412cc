using System;

using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// An integer constrained to 1..100. The top value, 100, is named unavailable.
    /// </summary>
    public class HeightLonCarr : Asn1Integer, Asn1XerDecodeMethod
    {
        #region Accessors


        public const int oneCentimeter = 1;

        public const int unavailable = 100;

        public string AsnTypeName
        {
            get
            {
                return "HeightLonCarr";
            }
        }

        #endregion

        #region Initialization

        static HeightLonCarr()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HeightLonCarr()
		{
		}

		public HeightLonCarr(long value_) : base(value_)
		{
		}

		#endregion

		#region Decode Functions

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);

		    // Zero and negative values are rejected. The value is already stored when this throws.
		    if (mValue < 1 || mValue > 100) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		#endregion

		#region Encode Functions

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{

		    // This is checked before anything is written, so no partial output is produced.
		    if (mValue < 1 || mValue > 100) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			return base.Encode (buffer, explicitTagging);
		}

		#endregion

		#region JSON Decode Functions

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);

		    if (mValue < 1 || mValue > 100) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		#endregion

		#region JSON Encode Functions

		public override void Encode(Asn1JsonOutputStream outstream)
		{

		    if (mValue < 1 || mValue > 100) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			base.Encode(outstream);
		}

		#endregion

		#region Per Decode Functions

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The range 1..100 has 100 values, encoded in 7 bits as an offset from 1; for example,
			// 1 is written as 0.
			base.Decode(buffer, 1, 100);
		}

		#endregion

		#region Encode Functions

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1, 100);
		}

		#endregion

		#region XER Methods

		/// <summary>
		/// Decode XER document starting with the next start tag using
		/// the specified <tt>XmlReader</tt> as the source of the encoded string
		/// </summary>
		/// <param name="reader">The <tt>XmlReader</tt> to decode from</param>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			this.Decode(reader, false);
		}

		/// <summary>
		/// Decode XER document with an optional starting group tag,
		/// end group tag, or no group tag.  By default, the sequence
		/// is encoded ignoring the group if present.  If the EXER
		/// "grouping" encoding option is applied, then the boolean
		/// <tt>asGroup</tt> argument determines whether the optional
		/// group tag is written.
		/// </summary>
		/// <param name="reader">the XmlReader to decode from</param>
		/// <param name="asGroup">whether decode as a group</param>
		public void Decode(XmlReader reader, bool asGroup)
		{
			// The element content is read up to and including the end tag.
			string valStr = reader.ReadElementContentAsString();
			DecodeXER(valStr, (string)null);

		    if (mValue < 1 || mValue > 100) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{

		    if (mValue < 1 || mValue > 100) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			base.Encode(buffer, elemName);
		}

		#endregion
    }
}
