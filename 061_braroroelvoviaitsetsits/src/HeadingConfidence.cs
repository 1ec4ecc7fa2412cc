using System;

using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// A heading confidence, valid from 1 to 127. The named values 126 and 127 lie at the top of
    /// that range.
    /// </summary>
    public class HeadingConfidence : Asn1Integer, Asn1XerDecodeMethod
    {
        #region Accessors


        public const int equalOrWithinZeroPointOneDegree = 1;

        public const int equalOrWithinOneDegree = 10;

        public const int outOfRange = 126;

        public const int unavailable = 127;

        public string AsnTypeName
        {
            get
            {
                return "HeadingConfidence";
            }
        }

        #endregion

        #region Initialization

        static HeadingConfidence()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HeadingConfidence()
		{
		}

		public HeadingConfidence(long value_) : base(value_)
		{
		}

		#endregion

		#region Decode Functions

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);

		    // The range is checked after the base decode has already stored the value, so on
		    // failure the object holds the rejected number.
		    if (mValue < 1 || mValue > 127) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		#endregion

		#region Encode Functions

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{

		    // This is checked before writing, so nothing is added to the buffer for a value out of
		    // range.
		    if (mValue < 1 || mValue > 127) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			return base.Encode (buffer, explicitTagging);
		}

		#endregion

		#region JSON Decode Functions

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);

		    if (mValue < 1 || mValue > 127) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		#endregion

		#region JSON Encode Functions

		public override void Encode(Asn1JsonOutputStream outstream)
		{

		    if (mValue < 1 || mValue > 127) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			base.Encode(outstream);
		}

		#endregion

		#region Per Decode Functions

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The PER runtime enforces the bounds itself. They also set the field width: 127
			// values fit in 7 bits.
			base.Decode(buffer, 1, 127);
		}

		#endregion

		#region Encode Functions

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1, 127);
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
			// This consumes the whole element, including its end tag, and leaves the reader on the
			// next node. The containing sequence relies on that.
			string valStr = reader.ReadElementContentAsString();
			DecodeXER(valStr, (string)null);

		    if (mValue < 1 || mValue > 127) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}
		}

		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{

		    if (mValue < 1 || mValue > 127) {
			  throw new Asn1ConsVioException("mValue",mValue);
			}

			base.Encode(buffer, elemName);
		}

		#endregion
    }
}
