using System;

using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// A heading in the integer range 0 to 3601. The named constants mark the compass points, and
    /// 3601 is unavailable.
    /// </summary>
    public class HeadingValue : Asn1Integer, Asn1XerDecodeMethod
    {
        #region Accessors


        public const int wgs84North = 0;

        public const int wgs84East = 900;

        public const int wgs84South = 1800;

        public const int wgs84West = 2700;

        public const int unavailable = 3601;

        public string AsnTypeName
        {
            get
            {
                return "HeadingValue";
            }
        }

        #endregion

        #region Initialization

        static HeadingValue()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HeadingValue()
		{
		}

		public HeadingValue(long value_) : base(value_)
		{
		}

		#endregion

		#region Decode Functions

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);

		    // 3601 is the top of the range and is the unavailable marker, so it passes this check.
		    if (mValue < 0 || mValue > 3601) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		#endregion

		#region Encode Functions

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{

		    // This is checked before writing, so an invalid value leaves the buffer untouched.
		    if (mValue < 0 || mValue > 3601) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			return base.Encode (buffer, explicitTagging);
		}

		#endregion

		#region JSON Decode Functions

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);

		    if (mValue < 0 || mValue > 3601) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		#endregion

		#region JSON Encode Functions

		public override void Encode(Asn1JsonOutputStream outstream)
		{

		    if (mValue < 0 || mValue > 3601) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			base.Encode(outstream);
		}

		#endregion

		#region Per Decode Functions

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The PER range 0..3601 holds 3602 values, which need 12 bits (2^12 = 4096). Changing
			// these bounds changes the wire format.
			base.Decode(buffer, 0, 3601);
		}

		#endregion

		#region Encode Functions

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0, 3601);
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
			// The whole element is read here, including its end tag, which the caller expects to
			// have been consumed.
			string valStr = reader.ReadElementContentAsString();
			DecodeXER(valStr, (string)null);

		    if (mValue < 0 || mValue > 3601) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{

		    if (mValue < 0 || mValue > 3601) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			base.Encode(buffer, elemName);
		}

		#endregion
    }
}
