using System;
using System.IO;
using System.Text;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	#region --- class ElevationConfidence ---

	/// <summary>
	/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
	/// <para> ISO TS 19091 AsnVersion 2014, line 208, column 1</para>
	/// </summary>
	public class ElevationConfidence : Com.Garlabex.Asn1.Runtime.Asn1Enumerated
	{
		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'unavailable' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 211, column 3</para>
		/// </summary>
		public const int _UNAVAILABLE = 0;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_500_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 212, column 8</para>
		/// </summary>
		public const int _ELEV_500_00 = 1;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_200_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 213, column 8</para>
		/// </summary>
		public const int _ELEV_200_00 = 2;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_100_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 214, column 8</para>
		/// </summary>
		public const int _ELEV_100_00 = 3;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_050_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 215, column 8</para>
		/// </summary>
		public const int _ELEV_050_00 = 4;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_020_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 216, column 8</para>
		/// </summary>
		public const int _ELEV_020_00 = 5;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_010_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 217, column 8</para>
		/// </summary>
		public const int _ELEV_010_00 = 6;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_005_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 218, column 8</para>
		/// </summary>
		public const int _ELEV_005_00 = 7;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_002_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 219, column 8</para>
		/// </summary>
		public const int _ELEV_002_00 = 8;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_001_00' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 220, column 8</para>
		/// </summary>
		public const int _ELEV_001_00 = 9;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_000_50' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 221, column 8</para>
		/// </summary>
		public const int _ELEV_000_50 = 10;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_000_20' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 222, column 8</para>
		/// </summary>
		public const int _ELEV_000_20 = 11;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_000_10' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 223, column 8</para>
		/// </summary>
		public const int _ELEV_000_10 = 12;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_000_05' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 224, column 8</para>
		/// </summary>
		public const int _ELEV_000_05 = 13;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_000_02' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 225, column 8</para>
		/// </summary>
		public const int _ELEV_000_02 = 14;

		/// <summary>
		/// <para>The corresponding integer value of </para>
		/// <para>the enumerated item 'elev_000_01' defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 226, column 8</para>
		/// </summary>
		public const int _ELEV_000_01 = 15;

		public string AsnTypeName
		{
			get { return "ElevationConfidence"; }
		}
		private static ElevationConfidence _unavailable = new ElevationConfidence((int) 0);
		private static ElevationConfidence _elev_500_00 = new ElevationConfidence((int) 1);
		private static ElevationConfidence _elev_200_00 = new ElevationConfidence((int) 2);
		private static ElevationConfidence _elev_100_00 = new ElevationConfidence((int) 3);
		private static ElevationConfidence _elev_050_00 = new ElevationConfidence((int) 4);
		private static ElevationConfidence _elev_020_00 = new ElevationConfidence((int) 5);
		private static ElevationConfidence _elev_010_00 = new ElevationConfidence((int) 6);
		private static ElevationConfidence _elev_005_00 = new ElevationConfidence((int) 7);
		private static ElevationConfidence _elev_002_00 = new ElevationConfidence((int) 8);
		private static ElevationConfidence _elev_001_00 = new ElevationConfidence((int) 9);
		private static ElevationConfidence _elev_000_50 = new ElevationConfidence((int) _ELEV_000_50);
		private static ElevationConfidence _elev_000_20 = new ElevationConfidence((int) _ELEV_000_20);
		private static ElevationConfidence _elev_000_10 = new ElevationConfidence((int) _ELEV_000_10);
		private static ElevationConfidence _elev_000_05 = new ElevationConfidence((int) _ELEV_000_05);
		private static ElevationConfidence _elev_000_02 = new ElevationConfidence((int) _ELEV_000_02);
		private static ElevationConfidence _elev_000_01 = new ElevationConfidence((int) _ELEV_000_01);

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 211, column 3</para>
		/// </summary>
		public static ElevationConfidence unavailable()
		{
			return _unavailable;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 212, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_500_00()
		{
			return _elev_500_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 213, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_200_00()
		{
			return _elev_200_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 214, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_100_00()
		{
			return _elev_100_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 215, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_050_00()
		{
			return _elev_050_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 216, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_020_00()
		{
			return _elev_020_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 217, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_010_00()
		{
			return _elev_010_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 218, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_005_00()
		{
			return _elev_005_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 219, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_002_00()
		{
			return _elev_002_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 220, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_001_00()
		{
			return _elev_001_00;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 221, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_000_50()
		{
			return _elev_000_50;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 222, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_000_20()
		{
			return _elev_000_20;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 223, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_000_10()
		{
			return _elev_000_10;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 224, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_000_05()
		{
			return _elev_000_05;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 225, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_000_02()
		{
			return _elev_000_02;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 226, column 8</para>
		/// </summary>
		public static ElevationConfidence elev_000_01()
		{
			return _elev_000_01;
		}

		/// <summary>
		/// <para>of type <see cref="ElevationConfidence"/> defined at</para>
		/// <para> ISO TS 19091 AsnVersion 2014, line 208, column 1</para>
		/// </summary>
		protected ElevationConfidence(int value_):base((int) value_)
		{
		}

		/// <summary>
		/// Maps an integer to its shared instance, so two equal values are always the same object.
		/// Only 0 to 15 are accepted; anything else, including the -999 that ParseValue returns for
		/// an unknown name, throws Asn1InvalidEnumException.
		/// </summary>
		public static ElevationConfidence ValueOf(int _value)
		{
			switch (_value) {
				case 0: return unavailable();
				case 1: return elev_500_00();
				case 2: return elev_200_00();
				case 3: return elev_100_00();
				case 4: return elev_050_00();
				case 5: return elev_020_00();
				case 6: return elev_010_00();
				case 7: return elev_005_00();
				case 8: return elev_002_00();
				case 9: return elev_001_00();
				case 10: return elev_000_50();
				case 11: return elev_000_20();
				case 12: return elev_000_10();
				case 13: return elev_000_05();
				case 14: return elev_000_02();
				case 15: return elev_000_01();
				default: throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long) _value);
			}
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
		{
			outstream.EncodeString(ToJSONString());
		}

		public static int DecodeEnumValue(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
			// PER form: a constrained whole number over a range of 16 values, which fits in 4
			// bits. The range must stay equal to the one passed to EncodeConsWholeNumber, or
			// encoder and decoder disagree on width.
			int consVal = (int) buffer.DecodeConsWholeNumber(16);
			int retVal;
			// The wire index and the enumerated value match only because the items are numbered 0
			// to 15 without gaps. If an item is ever numbered differently, this switch and the one
			// in Encode must map index to value and back.
			switch (consVal) {
				case 0: retVal = _UNAVAILABLE;
				break;
				case 1: retVal = _ELEV_500_00;
				break;
				case 2: retVal = _ELEV_200_00;
				break;
				case 3: retVal = _ELEV_100_00;
				break;
				case 4: retVal = _ELEV_050_00;
				break;
				case 5: retVal = _ELEV_020_00;
				break;
				case 6: retVal = _ELEV_010_00;
				break;
				case 7: retVal = _ELEV_005_00;
				break;
				case 8: retVal = _ELEV_002_00;
				break;
				case 9: retVal = _ELEV_001_00;
				break;
				case 10: retVal = _ELEV_000_50;
				break;
				case 11: retVal = _ELEV_000_20;
				break;
				case 12: retVal = _ELEV_000_10;
				break;
				case 13: retVal = _ELEV_000_05;
				break;
				case 14: retVal = _ELEV_000_02;
				break;
				case 15: retVal = _ELEV_000_01;
				break;
				default: throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long) consVal);
			}
			buffer.TypeCode = (short) _ELEV_000_50;
			return retVal;
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
		{
			// Mirrors DecodeEnumValue: turns the stored value into its wire index, and rejects a
			// value outside the sixteen before anything is written.
			int consVal;
			switch (mValue) {
				case 0: consVal = _UNAVAILABLE;
				break;
				case 1: consVal = _ELEV_500_00;
				break;
				case 2: consVal = _ELEV_200_00;
				break;
				case 3: consVal = _ELEV_100_00;
				break;
				case 4: consVal = _ELEV_050_00;
				break;
				case 5: consVal = _ELEV_020_00;
				break;
				case 6: consVal = _ELEV_010_00;
				break;
				case 7: consVal = _ELEV_005_00;
				break;
				case 8: consVal = _ELEV_002_00;
				break;
				case 9: consVal = _ELEV_001_00;
				break;
				case 10: consVal = _ELEV_000_50;
				break;
				case 11: consVal = _ELEV_000_20;
				break;
				case 12: consVal = _ELEV_000_10;
				break;
				case 13: consVal = _ELEV_000_05;
				break;
				case 14: consVal = _ELEV_000_02;
				break;
				case 15: consVal = _ELEV_000_01;
				break;
				default: throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long) mValue);
			}
			// Uses the same range of 16 as DecodeEnumValue; for example, elev-000-50 (10) goes out
			// as the 4-bit index 10.
			buffer.EncodeConsWholeNumber((long) consVal, 16);
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName)
		{
			// Rejects any value that is not one of the sixteen items before any XML is written, so
			// a bad value never reaches the buffer.
			if ((Value != _UNAVAILABLE) && (Value != _ELEV_500_00) && (Value != _ELEV_200_00) && (Value != _ELEV_100_00) && (Value != _ELEV_050_00) && (Value != _ELEV_020_00) && (Value != _ELEV_010_00) && (Value != _ELEV_005_00) && (Value != _ELEV_002_00) && (Value != _ELEV_001_00) && (Value != _ELEV_000_50) && (Value != _ELEV_000_20) && (Value != _ELEV_000_10) && (Value != _ELEV_000_05) && (Value != _ELEV_000_02) && (Value != _ELEV_000_01)) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long) Value);
			}
			// A null element name falls back to the type name, giving the wrapper element
			// <ElevationConfidence>.
			if (elemName == null) {
				elemName = "ElevationConfidence";
			}
			if (mValue == _UNAVAILABLE) {
				// The XML names use hyphens while the members use underscores. These strings must
				// match ParseValue exactly, or a round trip fails.
				buffer.EncodeNamedValue("unavailable", elemName);
				return ;
			}
			if (mValue == _ELEV_500_00) {
				buffer.EncodeNamedValue("elev-500-00", elemName);
				return ;
			}
			if (mValue == _ELEV_200_00) {
				buffer.EncodeNamedValue("elev-200-00", elemName);
				return ;
			}
			if (mValue == _ELEV_100_00) {
				buffer.EncodeNamedValue("elev-100-00", elemName);
				return ;
			}
			if (mValue == _ELEV_050_00) {
				buffer.EncodeNamedValue("elev-050-00", elemName);
				return ;
			}
			if (mValue == _ELEV_020_00) {
				buffer.EncodeNamedValue("elev-020-00", elemName);
				return ;
			}
			if (mValue == _ELEV_010_00) {
				buffer.EncodeNamedValue("elev-010-00", elemName);
				return ;
			}
			if (mValue == _ELEV_005_00) {
				buffer.EncodeNamedValue("elev-005-00", elemName);
				return ;
			}
			if (mValue == _ELEV_002_00) {
				buffer.EncodeNamedValue("elev-002-00", elemName);
				return ;
			}
			if (mValue == _ELEV_001_00) {
				buffer.EncodeNamedValue("elev-001-00", elemName);
				return ;
			}
			if (mValue == _ELEV_000_50) {
				buffer.EncodeNamedValue("elev-000-50", elemName);
				return ;
			}
			if (mValue == _ELEV_000_20) {
				buffer.EncodeNamedValue("elev-000-20", elemName);
				return ;
			}
			if (mValue == _ELEV_000_10) {
				buffer.EncodeNamedValue("elev-000-10", elemName);
				return ;
			}
			if (mValue == _ELEV_000_05) {
				buffer.EncodeNamedValue("elev-000-05", elemName);
				return ;
			}
			if (mValue == _ELEV_000_02) {
				buffer.EncodeNamedValue("elev-000-02", elemName);
				return ;
			}
			if (mValue == _ELEV_000_01) {
				buffer.EncodeNamedValue("elev-000-01", elemName);
				return ;
			}
			base.Encode(buffer, elemName);
		}

		/// <summary>
		/// Returns the hyphenated name used in XML and JSON. An out-of-range value gives
		/// "UNDEFINED", which ParseValue does not accept.
		/// </summary>
		public override string ToString()
		{
			switch (mValue) {
				case 0: return "unavailable";
				case 1: return "elev-500-00";
				case 2: return "elev-200-00";
				case 3: return "elev-100-00";
				case 4: return "elev-050-00";
				case 5: return "elev-020-00";
				case 6: return "elev-010-00";
				case 7: return "elev-005-00";
				case 8: return "elev-002-00";
				case 9: return "elev-001-00";
				case 10: return "elev-000-50";
				case 11: return "elev-000-20";
				case 12: return "elev-000-10";
				case 13: return "elev-000-05";
				case 14: return "elev-000-02";
				case 15: return "elev-000-01";
			}
			return "UNDEFINED";
		}

		/// <summary>
		/// Case-sensitive exact match. An unknown name returns -999 instead of throwing, so callers
		/// must pass the result through ValueOf to get the error. A null argument throws
		/// NullReferenceException.
		/// </summary>
		public static int ParseValue(string value_)
		{
			if (value_.Equals("unavailable")) {
				return _UNAVAILABLE;
			}
			if (value_.Equals("elev-500-00")) {
				return _ELEV_500_00;
			}
			if (value_.Equals("elev-200-00")) {
				return _ELEV_200_00;
			}
			if (value_.Equals("elev-100-00")) {
				return _ELEV_100_00;
			}
			if (value_.Equals("elev-050-00")) {
				return _ELEV_050_00;
			}
			if (value_.Equals("elev-020-00")) {
				return _ELEV_020_00;
			}
			if (value_.Equals("elev-010-00")) {
				return _ELEV_010_00;
			}
			if (value_.Equals("elev-005-00")) {
				return _ELEV_005_00;
			}
			if (value_.Equals("elev-002-00")) {
				return _ELEV_002_00;
			}
			if (value_.Equals("elev-001-00")) {
				return _ELEV_001_00;
			}
			if (value_.Equals("elev-000-50")) {
				return _ELEV_000_50;
			}
			if (value_.Equals("elev-000-20")) {
				return _ELEV_000_20;
			}
			if (value_.Equals("elev-000-10")) {
				return _ELEV_000_10;
			}
			if (value_.Equals("elev-000-05")) {
				return _ELEV_000_05;
			}
			if (value_.Equals("elev-000-02")) {
				return _ELEV_000_02;
			}
			if (value_.Equals("elev-000-01")) {
				return _ELEV_000_01;
			}
			return (int) (-999);
		}

		/// <summary>
		/// JSON carries the same hyphenated names as XML, so both forms share ParseValue.
		/// </summary>
		public virtual string ToJSONString()
		{
			return ToString();
		}

		public static int ParseJSONValue(string value_)
		{
			return ParseValue(value_);
		}

		public override void Print(System.IO.TextWriter _out, string _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " = " + ToString());
		}

		public class Decoder : Com.Garlabex.Asn1.Runtime.Asn1PerDecoder, Com.Garlabex.Asn1.Runtime.Asn1JsonDecoder, Com.Garlabex.Asn1.Runtime.Asn1XerDecoder
		{
			public Com.Garlabex.Asn1.Runtime.Asn1Type Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
			{
				return (ElevationConfidence) ValueOf(DecodeEnumValue(buffer));
			}

			public Com.Garlabex.Asn1.Runtime.Asn1Type Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
			{
				// The JSON value is a string holding the item name; an unknown name fails in
				// ValueOf.
				return (ElevationConfidence) ValueOf(ParseJSONValue(buffer.ReadString()));
			}

			/// <summary>
			/// XML form: the value is an empty child element named after the item, for example
			/// &lt;ElevationConfidence&gt;&lt;elev-000-50/&gt;&lt;/ElevationConfidence&gt;. With
			/// asGroup false the reader starts on the wrapper; with asGroup true it starts on the
			/// value element itself.
			/// </summary>
			public Com.Garlabex.Asn1.Runtime.Asn1Type Decode(System.Xml.XmlReader reader, bool asGroup)
			{
				if (! asGroup) {
					if (reader.IsEmptyElement) {
						throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
						throw new System.Xml.XmlException("tag expected");
					}
					if (reader.NodeType != System.Xml.XmlNodeType.Element) {
						throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
					}
				}
				// The local name of the value element is the enumerated item, so its namespace
				// prefix is ignored.
				System.String elemName = reader.LocalName;
				// The value element must have no content; text or a nested element is rejected.
				if (! reader.IsEmptyElement) {
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
						throw new System.Xml.XmlException("tag expected");
					}
					if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
					}
				}
				// The wrapper must close straight after the value element.
				if (! asGroup) {
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
						throw new System.Xml.XmlException("tag expected");
					}
					if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");
					}
				}
				// Moves past the last tag before parsing, so the reader is already after this
				// value even if parsing then throws.
				reader.Read();
				return (Com.Garlabex.Asn1.Runtime.Asn1Type) ValueOf(ParseValue(elemName));
			}
		}

		/// <summary>
		/// One stateless decoder serves all three forms.
		/// </summary>
		public static readonly Decoder DECODER;
		/// <summary>
		/// Creates the decoder and registers the runtime key and licence location before any
		/// instance of the type is used.
		/// </summary>
		static ElevationConfidence() {
			DECODER = new Decoder();
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}
	}

	#endregion
}
