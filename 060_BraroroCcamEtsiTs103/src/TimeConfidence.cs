/*
 * Models a 40-value ASN.1 enumeration, with values 0 through 39, and converts it to and from PER,
 * JSON and XER. Each value has one shared instance, built when the type is initialized. ValueOf
 * maps an integer to that instance and is the last step of all three Decoder paths, so any number
 * outside 0..39 ends in Asn1InvalidEnumException. PER carries the number as a constrained whole
 * number, bounded by the argument 40, whose index equals the constant. JSON and XER carry the
 * hyphenated name instead: ToString produces it and ParseValue maps it back, returning -999 for
 * unknown names so that ValueOf rejects them.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	/// <summary>
	/// Instances are created only through the protected constructor. Outside code therefore obtains
	/// values from the static accessors, ValueOf or DECODER, rather than with new.
	/// </summary>
	public class TimeConfidence : Asn1Enumerated {
		/// <summary>
		/// The constants run contiguously from 0 to 39 with no gaps. Both PER methods rely on this,
		/// because the wire index equals the constant (for example, _TIME_000_000_2 is 17 and is
		/// sent as 17). Renumbering or inserting a constant breaks that identity unless
		/// DecodeEnumValue and Encode(Asn1PerEncodeBuffer) are changed to match.
		/// </summary>
		public const int _UNAVAILABLE = 0;
		public const int _TIME_100_000 = 1;
		public const int _TIME_050_000 = 2;
		public const int _TIME_020_000 = 3;
		public const int _TIME_010_000 = 4;
		public const int _TIME_002_000 = 5;
		public const int _TIME_001_000 = 6;
		public const int _TIME_000_500 = 7;
		public const int _TIME_000_200 = 8;
		public const int _TIME_000_100 = 9;
		public const int _TIME_000_050 = 10;
		public const int _TIME_000_020 = 11;
		public const int _TIME_000_010 = 12;
		public const int _TIME_000_005 = 13;
		public const int _TIME_000_002 = 14;
		public const int _TIME_000_001 = 15;
		public const int _TIME_000_000_5 = 16;
		public const int _TIME_000_000_2 = 17;
		public const int _TIME_000_000_1 = 18;
		public const int _TIME_000_000_05 = 19;
		public const int _TIME_000_000_02 = 20;
		public const int _TIME_000_000_01 = 21;
		public const int _TIME_000_000_005 = 22;
		public const int _TIME_000_000_002 = 23;
		public const int _TIME_000_000_001 = 24;
		public const int _TIME_000_000_000_5 = 25;
		public const int _TIME_000_000_000_2 = 26;
		public const int _TIME_000_000_000_1 = 27;
		public const int _TIME_000_000_000_05 = 28;
		public const int _TIME_000_000_000_02 = 29;
		public const int _TIME_000_000_000_01 = 30;
		public const int _TIME_000_000_000_005 = 31;
		public const int _TIME_000_000_000_002 = 32;
		public const int _TIME_000_000_000_001 = 33;
		public const int _TIME_000_000_000_000_5 = 34;
		public const int _TIME_000_000_000_000_2 = 35;
		public const int _TIME_000_000_000_000_1 = 36;
		public const int _TIME_000_000_000_000_05 = 37;
		public const int _TIME_000_000_000_000_02 = 38;
		/// <summary>
		/// This is the highest value, 39. The bound 40 passed to DecodeConsWholeNumber and
		/// EncodeConsWholeNumber equals the number of values from 0 to here, so adding a value
		/// means changing both bounds as well.
		/// </summary>
		public const int _TIME_000_000_000_000_01 = 39;

		/// <summary>
		/// These are the shared instances, one per constant, created in textual order as static
		/// field initializers. C# runs the initializers before the static constructor body, so all
		/// 40 exist before the _SetKey2 and _SetLicLocation calls below. ValueOf and the accessors
		/// hand out these objects instead of allocating new ones.
		/// </summary>
		private static TimeConfidence _unavailable = new TimeConfidence(_UNAVAILABLE);
		private static TimeConfidence _time_100_000 = new TimeConfidence(_TIME_100_000);
		private static TimeConfidence _time_050_000 = new TimeConfidence(_TIME_050_000);
		private static TimeConfidence _time_020_000 = new TimeConfidence(_TIME_020_000);
		private static TimeConfidence _time_010_000 = new TimeConfidence(_TIME_010_000);
		private static TimeConfidence _time_002_000 = new TimeConfidence(_TIME_002_000);
		private static TimeConfidence _time_001_000 = new TimeConfidence(_TIME_001_000);
		private static TimeConfidence _time_000_500 = new TimeConfidence(_TIME_000_500);
		private static TimeConfidence _time_000_200 = new TimeConfidence(_TIME_000_200);
		private static TimeConfidence _time_000_100 = new TimeConfidence(_TIME_000_100);
		private static TimeConfidence _time_000_050 = new TimeConfidence(_TIME_000_050);
		private static TimeConfidence _time_000_020 = new TimeConfidence(_TIME_000_020);
		private static TimeConfidence _time_000_010 = new TimeConfidence(_TIME_000_010);
		private static TimeConfidence _time_000_005 = new TimeConfidence(_TIME_000_005);
		private static TimeConfidence _time_000_002 = new TimeConfidence(_TIME_000_002);
		private static TimeConfidence _time_000_001 = new TimeConfidence(_TIME_000_001);
		private static TimeConfidence _time_000_000_5 = new TimeConfidence(_TIME_000_000_5);
		private static TimeConfidence _time_000_000_2 = new TimeConfidence(_TIME_000_000_2);
		private static TimeConfidence _time_000_000_1 = new TimeConfidence(_TIME_000_000_1);
		private static TimeConfidence _time_000_000_05 = new TimeConfidence(_TIME_000_000_05);
		private static TimeConfidence _time_000_000_02 = new TimeConfidence(_TIME_000_000_02);
		private static TimeConfidence _time_000_000_01 = new TimeConfidence(_TIME_000_000_01);
		private static TimeConfidence _time_000_000_005 = new TimeConfidence(_TIME_000_000_005);
		private static TimeConfidence _time_000_000_002 = new TimeConfidence(_TIME_000_000_002);
		private static TimeConfidence _time_000_000_001 = new TimeConfidence(_TIME_000_000_001);
		private static TimeConfidence _time_000_000_000_5 = new TimeConfidence(_TIME_000_000_000_5);
		private static TimeConfidence _time_000_000_000_2 = new TimeConfidence(_TIME_000_000_000_2);
		private static TimeConfidence _time_000_000_000_1 = new TimeConfidence(_TIME_000_000_000_1);
		private static TimeConfidence _time_000_000_000_05 = new TimeConfidence(_TIME_000_000_000_05);
		private static TimeConfidence _time_000_000_000_02 = new TimeConfidence(_TIME_000_000_000_02);
		private static TimeConfidence _time_000_000_000_01 = new TimeConfidence(_TIME_000_000_000_01);
		private static TimeConfidence _time_000_000_000_005 = new TimeConfidence(_TIME_000_000_000_005);
		private static TimeConfidence _time_000_000_000_002 = new TimeConfidence(_TIME_000_000_000_002);
		private static TimeConfidence _time_000_000_000_001 = new TimeConfidence(_TIME_000_000_000_001);
		private static TimeConfidence _time_000_000_000_000_5 = new TimeConfidence(_TIME_000_000_000_000_5);
		private static TimeConfidence _time_000_000_000_000_2 = new TimeConfidence(_TIME_000_000_000_000_2);
		private static TimeConfidence _time_000_000_000_000_1 = new TimeConfidence(_TIME_000_000_000_000_1);
		private static TimeConfidence _time_000_000_000_000_05 = new TimeConfidence(_TIME_000_000_000_000_05);
		private static TimeConfidence _time_000_000_000_000_02 = new TimeConfidence(_TIME_000_000_000_000_02);
		private static TimeConfidence _time_000_000_000_000_01 = new TimeConfidence(_TIME_000_000_000_000_01);

		/// <summary>
		///  Decoder for <see cref='TimeConfidence'/> values.
		/// </summary>
		public static readonly Decoder DECODER = new Decoder();

		/// <summary>
		/// The static constructor runs once, before the first use of the type, and copies two
		/// values from _DSRCValues into Asn1Type's static state.
		/// </summary>
		static TimeConfidence ()
		{
			// This reads _DSRCValues._rtkey, so _DSRCValues is initialized at this point if it has
			// not been already.
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation (_DSRCValues._licLocation);
		}

		/// <summary>
		/// The constructor is protected, so only this class and its subclasses can create values.
		/// The class itself does so only in the 40 field initializers.
		/// </summary>
		protected TimeConfidence (int value_) : 
			  base(value_) 
		{ }

		/// <summary>
		/// Each accessor returns its pre-built field without allocating, so repeated calls give the
		/// same reference.
		/// </summary>
		public static TimeConfidence unavailable()
		{ return _unavailable; }

		public static TimeConfidence time_100_000()
		{ return _time_100_000; }

		public static TimeConfidence time_050_000()
		{ return _time_050_000; }

		public static TimeConfidence time_020_000()
		{ return _time_020_000; }

		public static TimeConfidence time_010_000()
		{ return _time_010_000; }

		public static TimeConfidence time_002_000()
		{ return _time_002_000; }

		public static TimeConfidence time_001_000()
		{ return _time_001_000; }

		public static TimeConfidence time_000_500()
		{ return _time_000_500; }

		public static TimeConfidence time_000_200()
		{ return _time_000_200; }

		public static TimeConfidence time_000_100()
		{ return _time_000_100; }

		public static TimeConfidence time_000_050()
		{ return _time_000_050; }

		public static TimeConfidence time_000_020()
		{ return _time_000_020; }

		public static TimeConfidence time_000_010()
		{ return _time_000_010; }

		public static TimeConfidence time_000_005()
		{ return _time_000_005; }

		public static TimeConfidence time_000_002()
		{ return _time_000_002; }

		public static TimeConfidence time_000_001()
		{ return _time_000_001; }

		public static TimeConfidence time_000_000_5()
		{ return _time_000_000_5; }

		public static TimeConfidence time_000_000_2()
		{ return _time_000_000_2; }

		public static TimeConfidence time_000_000_1()
		{ return _time_000_000_1; }

		public static TimeConfidence time_000_000_05()
		{ return _time_000_000_05; }

		public static TimeConfidence time_000_000_02()
		{ return _time_000_000_02; }

		public static TimeConfidence time_000_000_01()
		{ return _time_000_000_01; }

		public static TimeConfidence time_000_000_005()
		{ return _time_000_000_005; }

		public static TimeConfidence time_000_000_002()
		{ return _time_000_000_002; }

		public static TimeConfidence time_000_000_001()
		{ return _time_000_000_001; }

		public static TimeConfidence time_000_000_000_5()
		{ return _time_000_000_000_5; }

		public static TimeConfidence time_000_000_000_2()
		{ return _time_000_000_000_2; }

		public static TimeConfidence time_000_000_000_1()
		{ return _time_000_000_000_1; }

		public static TimeConfidence time_000_000_000_05()
		{ return _time_000_000_000_05; }

		public static TimeConfidence time_000_000_000_02()
		{ return _time_000_000_000_02; }

		public static TimeConfidence time_000_000_000_01()
		{ return _time_000_000_000_01; }

		public static TimeConfidence time_000_000_000_005()
		{ return _time_000_000_000_005; }

		public static TimeConfidence time_000_000_000_002()
		{ return _time_000_000_000_002; }

		public static TimeConfidence time_000_000_000_001()
		{ return _time_000_000_000_001; }

		public static TimeConfidence time_000_000_000_000_5()
		{ return _time_000_000_000_000_5; }

		public static TimeConfidence time_000_000_000_000_2()
		{ return _time_000_000_000_000_2; }

		public static TimeConfidence time_000_000_000_000_1()
		{ return _time_000_000_000_000_1; }

		public static TimeConfidence time_000_000_000_000_05()
		{ return _time_000_000_000_000_05; }

		public static TimeConfidence time_000_000_000_000_02()
		{ return _time_000_000_000_000_02; }

		public static TimeConfidence time_000_000_000_000_01()
		{ return _time_000_000_000_000_01; }

		/// <summary>
		/// This property is declared neither virtual nor override. It returns the same text that
		/// XER Encode uses as the default element name.
		/// </summary>
		public string AsnTypeName {
			get { return "TimeConfidence"; }
		}

		/// <summary>
		/// ValueOf is the shared exit point of every decode path. A valid integer yields the cached
		/// instance (for example, 6 returns time_001_000()). Any other integer, including the -999
		/// returned by ParseValue for an unknown name, throws Asn1InvalidEnumException carrying
		/// that integer.
		/// </summary>
		public static TimeConfidence ValueOf (int _value)
		{
	      // The case labels must cover exactly the constants 0..39. A constant that is added
	      // without a case here would be rejected by every decoder.
	      switch (_value)
	      {
	         case _UNAVAILABLE:
	            return unavailable();
	         case _TIME_100_000:
	            return time_100_000();
	         case _TIME_050_000:
	            return time_050_000();
	         case _TIME_020_000:
	            return time_020_000();
	         case _TIME_010_000:
	            return time_010_000();
	         case _TIME_002_000:
	            return time_002_000();
	         case _TIME_001_000:
	            return time_001_000();
	         case _TIME_000_500:
	            return time_000_500();
	         case _TIME_000_200:
	            return time_000_200();
	         case _TIME_000_100:
	            return time_000_100();
	         case _TIME_000_050:
	            return time_000_050();
	         case _TIME_000_020:
	            return time_000_020();
	         case _TIME_000_010:
	            return time_000_010();
	         case _TIME_000_005:
	            return time_000_005();
	         case _TIME_000_002:
	            return time_000_002();
	         case _TIME_000_001:
	            return time_000_001();
	         case _TIME_000_000_5:
	            return time_000_000_5();
	         case _TIME_000_000_2:
	            return time_000_000_2();
	         case _TIME_000_000_1:
	            return time_000_000_1();
	         case _TIME_000_000_05:
	            return time_000_000_05();
	         case _TIME_000_000_02:
	            return time_000_000_02();
	         case _TIME_000_000_01:
	            return time_000_000_01();
	         case _TIME_000_000_005:
	            return time_000_000_005();
	         case _TIME_000_000_002:
	            return time_000_000_002();
	         case _TIME_000_000_001:
	            return time_000_000_001();
	         case _TIME_000_000_000_5:
	            return time_000_000_000_5();
	         case _TIME_000_000_000_2:
	            return time_000_000_000_2();
	         case _TIME_000_000_000_1:
	            return time_000_000_000_1();
	         case _TIME_000_000_000_05:
	            return time_000_000_000_05();
	         case _TIME_000_000_000_02:
	            return time_000_000_000_02();
	         case _TIME_000_000_000_01:
	            return time_000_000_000_01();
	         case _TIME_000_000_000_005:
	            return time_000_000_000_005();
	         case _TIME_000_000_000_002:
	            return time_000_000_000_002();
	         case _TIME_000_000_000_001:
	            return time_000_000_000_001();
	         case _TIME_000_000_000_000_5:
	            return time_000_000_000_000_5();
	         case _TIME_000_000_000_000_2:
	            return time_000_000_000_000_2();
	         case _TIME_000_000_000_000_1:
	            return time_000_000_000_000_1();
	         case _TIME_000_000_000_000_05:
	            return time_000_000_000_000_05();
	         case _TIME_000_000_000_000_02:
	            return time_000_000_000_000_02();
	         case _TIME_000_000_000_000_01:
	            return time_000_000_000_000_01();
	      // Negative numbers and numbers of 40 and above fall through to this point.
	      default:
	            throw new Asn1InvalidEnumException (_value);
	      }
		}

		/// <summary>
		/// The JSON form is the quoted name, not the number. For example, value 3 is written as the
		/// string "time-020-000", and Decoder.Decode(Asn1JsonDecodeBuffer) parses it back with
		/// ParseJSONValue.
		/// </summary>
		public override void Encode (Asn1JsonOutputStream outstream)
		{
			// This goes through the virtual ToJSONString, so a subclass that overrides it changes
			// the JSON text. For a value outside 0..39, ToString yields "UNDEFINED", and this
			// method writes that string.
			outstream.EncodeString(ToJSONString());
		}
		/// <summary>
		/// DecodeEnumValue reads one PER index from the buffer and converts it to the enumeration's
		/// integer. Decoder.Decode(Asn1PerDecodeBuffer) then passes the result to ValueOf to get
		/// the instance.
		/// </summary>
		public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
		{
	      // The bound 40 must be the same bound that Encode(Asn1PerEncodeBuffer) passes to
	      // EncodeConsWholeNumber. Otherwise the encoder and decoder disagree on how the index is
	      // laid out on the wire.
	      int val = (int)buffer.DecodeConsWholeNumber (40);
	      int asnval;

	      // This is an identity mapping because each constant equals its index (index 25 gives
	      // _TIME_000_000_000_5, which is 25). It still acts as an explicit range check.
	      switch(val)
	      {
	       case 0:
	               asnval = _UNAVAILABLE;
	               break;
	       case 1:
	               asnval = _TIME_100_000;
	               break;
	       case 2:
	               asnval = _TIME_050_000;
	               break;
	       case 3:
	               asnval = _TIME_020_000;
	               break;
	       case 4:
	               asnval = _TIME_010_000;
	               break;
	       case 5:
	               asnval = _TIME_002_000;
	               break;
	       case 6:
	               asnval = _TIME_001_000;
	               break;
	       case 7:
	               asnval = _TIME_000_500;
	               break;
	       case 8:
	               asnval = _TIME_000_200;
	               break;
	       case 9:
	               asnval = _TIME_000_100;
	               break;
	       case 10:
	               asnval = _TIME_000_050;
	               break;
	       case 11:
	               asnval = _TIME_000_020;
	               break;
	       case 12:
	               asnval = _TIME_000_010;
	               break;
	       case 13:
	               asnval = _TIME_000_005;
	               break;
	       case 14:
	               asnval = _TIME_000_002;
	               break;
	       case 15:
	               asnval = _TIME_000_001;
	               break;
	       case 16:
	               asnval = _TIME_000_000_5;
	               break;
	       case 17:
	               asnval = _TIME_000_000_2;
	               break;
	       case 18:
	               asnval = _TIME_000_000_1;
	               break;
	       case 19:
	               asnval = _TIME_000_000_05;
	               break;
	       case 20:
	               asnval = _TIME_000_000_02;
	               break;
	       case 21:
	               asnval = _TIME_000_000_01;
	               break;
	       case 22:
	               asnval = _TIME_000_000_005;
	               break;
	       case 23:
	               asnval = _TIME_000_000_002;
	               break;
	       case 24:
	               asnval = _TIME_000_000_001;
	               break;
	       case 25:
	               asnval = _TIME_000_000_000_5;
	               break;
	       case 26:
	               asnval = _TIME_000_000_000_2;
	               break;
	       case 27:
	               asnval = _TIME_000_000_000_1;
	               break;
	       case 28:
	               asnval = _TIME_000_000_000_05;
	               break;
	       case 29:
	               asnval = _TIME_000_000_000_02;
	               break;
	       case 30:
	               asnval = _TIME_000_000_000_01;
	               break;
	       case 31:
	               asnval = _TIME_000_000_000_005;
	               break;
	       case 32:
	               asnval = _TIME_000_000_000_002;
	               break;
	       case 33:
	               asnval = _TIME_000_000_000_001;
	               break;
	       case 34:
	               asnval = _TIME_000_000_000_000_5;
	               break;
	       case 35:
	               asnval = _TIME_000_000_000_000_2;
	               break;
	       case 36:
	               asnval = _TIME_000_000_000_000_1;
	               break;
	       case 37:
	               asnval = _TIME_000_000_000_000_05;
	               break;
	       case 38:
	               asnval = _TIME_000_000_000_000_02;
	               break;
	       case 39:
	               asnval = _TIME_000_000_000_000_01;
	               break;
	       // Any index that DecodeConsWholeNumber returns outside 0..39 throws here. When that
	       // happens, TypeCode is left unchanged.
	       default:
	              throw new Asn1InvalidEnumException (val);
	      }
	      // After a successful decode, this sets the buffer's TypeCode to 10, the numeric value of
	      // _TIME_000_050, regardless of which value was decoded.
	      buffer.TypeCode = ( (short)_TIME_000_050);
	      // The return value is the enumeration integer, not an instance. Callers that need the
	      // object pass it to ValueOf.
	      return asnval;
		}
		/// <summary>
		/// This writes mValue as a PER constrained whole number. The index equals the constant, so
		/// value 12 is written as 12.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer )
		{
	      int val;
		
	      // The first ten cases use literal numbers and the rest use the constants, but both give
	      // the same index because the constants are 0..39 in order.
	      switch(mValue)
	      {
	       case _UNAVAILABLE:
	               val = 0;
	               break;
	       case _TIME_100_000:
	               val = 1;
	               break;
	       case _TIME_050_000:
	               val = 2;
	               break;
	       case _TIME_020_000:
	               val = 3;
	               break;
	       case _TIME_010_000:
	               val = 4;
	               break;
	       case _TIME_002_000:
	               val = 5;
	               break;
	       case _TIME_001_000:
	               val = 6;
	               break;
	       case _TIME_000_500:
	               val = 7;
	               break;
	       case _TIME_000_200:
	               val = 8;
	               break;
	       case _TIME_000_100:
	               val = 9;
	               break;
	       // From here on, val is assigned the constant itself, which relies on its value
	       // equalling its position in the enumeration.
	       case _TIME_000_050:
	               val = _TIME_000_050;
	               break;
	       case _TIME_000_020:
	               val = _TIME_000_020;
	               break;
	       case _TIME_000_010:
	               val = _TIME_000_010;
	               break;
	       case _TIME_000_005:
	               val = _TIME_000_005;
	               break;
	       case _TIME_000_002:
	               val = _TIME_000_002;
	               break;
	       case _TIME_000_001:
	               val = _TIME_000_001;
	               break;
	       case _TIME_000_000_5:
	               val = _TIME_000_000_5;
	               break;
	       case _TIME_000_000_2:
	               val = _TIME_000_000_2;
	               break;
	       case _TIME_000_000_1:
	               val = _TIME_000_000_1;
	               break;
	       case _TIME_000_000_05:
	               val = _TIME_000_000_05;
	               break;
	       case _TIME_000_000_02:
	               val = _TIME_000_000_02;
	               break;
	       case _TIME_000_000_01:
	               val = _TIME_000_000_01;
	               break;
	       case _TIME_000_000_005:
	               val = _TIME_000_000_005;
	               break;
	       case _TIME_000_000_002:
	               val = _TIME_000_000_002;
	               break;
	       case _TIME_000_000_001:
	               val = _TIME_000_000_001;
	               break;
	       case _TIME_000_000_000_5:
	               val = _TIME_000_000_000_5;
	               break;
	       case _TIME_000_000_000_2:
	               val = _TIME_000_000_000_2;
	               break;
	       case _TIME_000_000_000_1:
	               val = _TIME_000_000_000_1;
	               break;
	       case _TIME_000_000_000_05:
	               val = _TIME_000_000_000_05;
	               break;
	       case _TIME_000_000_000_02:
	               val = _TIME_000_000_000_02;
	               break;
	       case _TIME_000_000_000_01:
	               val = _TIME_000_000_000_01;
	               break;
	       case _TIME_000_000_000_005:
	               val = _TIME_000_000_000_005;
	               break;
	       case _TIME_000_000_000_002:
	               val = _TIME_000_000_000_002;
	               break;
	       case _TIME_000_000_000_001:
	               val = _TIME_000_000_000_001;
	               break;
	       case _TIME_000_000_000_000_5:
	               val = _TIME_000_000_000_000_5;
	               break;
	       case _TIME_000_000_000_000_2:
	               val = _TIME_000_000_000_000_2;
	               break;
	       case _TIME_000_000_000_000_1:
	               val = _TIME_000_000_000_000_1;
	               break;
	       case _TIME_000_000_000_000_05:
	               val = _TIME_000_000_000_000_05;
	               break;
	       case _TIME_000_000_000_000_02:
	               val = _TIME_000_000_000_000_02;
	               break;
	       case _TIME_000_000_000_000_01:
	               val = _TIME_000_000_000_000_01;
	               break;
	       // A value outside 0..39 throws before anything is written, so the buffer receives no
	       // partial output for it.
	       default:
	               throw new Asn1InvalidEnumException (mValue);
	      }
	      // The bound 40 mirrors the DecodeConsWholeNumber call in DecodeEnumValue, which reads
	      // the index back.
	      buffer.EncodeConsWholeNumber((long)val, 40);
		}

		/// <summary>
		/// This writes the value as an XER named value, such as "time-000-010" for 12, inside an
		/// element named elemName. The hyphenated names here must match ToString and ParseValue
		/// exactly, or a round trip through Decoder.Decode(XmlReader, bool) will fail.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
	      // The membership check runs first, so any value outside the 40 constants throws
	      // Asn1InvalidEnumException before anything is written to the encoder.
	      if (mValue != _UNAVAILABLE &&
	         mValue != _TIME_100_000 &&
	         mValue != _TIME_050_000 &&
	         mValue != _TIME_020_000 &&
	         mValue != _TIME_010_000 &&
	         mValue != _TIME_002_000 &&
	         mValue != _TIME_001_000 &&
	         mValue != _TIME_000_500 &&
	         mValue != _TIME_000_200 &&
	         mValue != _TIME_000_100 &&
	         mValue != _TIME_000_050 &&
	         mValue != _TIME_000_020 &&
	         mValue != _TIME_000_010 &&
	         mValue != _TIME_000_005 &&
	         mValue != _TIME_000_002 &&
	         mValue != _TIME_000_001 &&
	         mValue != _TIME_000_000_5 &&
	         mValue != _TIME_000_000_2 &&
	         mValue != _TIME_000_000_1 &&
	         mValue != _TIME_000_000_05 &&
	         mValue != _TIME_000_000_02 &&
	         mValue != _TIME_000_000_01 &&
	         mValue != _TIME_000_000_005 &&
	         mValue != _TIME_000_000_002 &&
	         mValue != _TIME_000_000_001 &&
	         mValue != _TIME_000_000_000_5 &&
	         mValue != _TIME_000_000_000_2 &&
	         mValue != _TIME_000_000_000_1 &&
	         mValue != _TIME_000_000_000_05 &&
	         mValue != _TIME_000_000_000_02 &&
	         mValue != _TIME_000_000_000_01 &&
	         mValue != _TIME_000_000_000_005 &&
	         mValue != _TIME_000_000_000_002 &&
	         mValue != _TIME_000_000_000_001 &&
	         mValue != _TIME_000_000_000_000_5 &&
	         mValue != _TIME_000_000_000_000_2 &&
	         mValue != _TIME_000_000_000_000_1 &&
	         mValue != _TIME_000_000_000_000_05 &&
	         mValue != _TIME_000_000_000_000_02 &&
	         mValue != _TIME_000_000_000_000_01) {
	         throw new Asn1InvalidEnumException (mValue);
	      }
	      // A null element name falls back to "TimeConfidence", the same text that AsnTypeName
	      // returns.
	      if (elemName == null)
	      {
	         elemName = "TimeConfidence";
	      }
	      // Each branch writes one name and returns immediately. Because the values are distinct,
	      // at most one branch matches.
	      if (mValue == _UNAVAILABLE)
	      {
	         buffer.EncodeNamedValue ("unavailable", elemName);
	         return;
	      }
	      if (mValue == _TIME_100_000)
	      {
	         buffer.EncodeNamedValue ("time-100-000", elemName);
	         return;
	      }
	      if (mValue == _TIME_050_000)
	      {
	         buffer.EncodeNamedValue ("time-050-000", elemName);
	         return;
	      }
	      if (mValue == _TIME_020_000)
	      {
	         buffer.EncodeNamedValue ("time-020-000", elemName);
	         return;
	      }
	      if (mValue == _TIME_010_000)
	      {
	         buffer.EncodeNamedValue ("time-010-000", elemName);
	         return;
	      }
	      if (mValue == _TIME_002_000)
	      {
	         buffer.EncodeNamedValue ("time-002-000", elemName);
	         return;
	      }
	      if (mValue == _TIME_001_000)
	      {
	         buffer.EncodeNamedValue ("time-001-000", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_500)
	      {
	         buffer.EncodeNamedValue ("time-000-500", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_200)
	      {
	         buffer.EncodeNamedValue ("time-000-200", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_100)
	      {
	         buffer.EncodeNamedValue ("time-000-100", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_050)
	      {
	         buffer.EncodeNamedValue ("time-000-050", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_020)
	      {
	         buffer.EncodeNamedValue ("time-000-020", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_010)
	      {
	         buffer.EncodeNamedValue ("time-000-010", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_005)
	      {
	         buffer.EncodeNamedValue ("time-000-005", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_002)
	      {
	         buffer.EncodeNamedValue ("time-000-002", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_001)
	      {
	         buffer.EncodeNamedValue ("time-000-001", elemName);
	         return;
	      }
	      // The names follow the constant names with underscores turned into hyphens. For example,
	      // _TIME_000_000_5 becomes "time-000-000-5".
	      if (mValue == _TIME_000_000_5)
	      {
	         buffer.EncodeNamedValue ("time-000-000-5", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_2)
	      {
	         buffer.EncodeNamedValue ("time-000-000-2", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_1)
	      {
	         buffer.EncodeNamedValue ("time-000-000-1", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_05)
	      {
	         buffer.EncodeNamedValue ("time-000-000-05", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_02)
	      {
	         buffer.EncodeNamedValue ("time-000-000-02", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_01)
	      {
	         buffer.EncodeNamedValue ("time-000-000-01", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_005)
	      {
	         buffer.EncodeNamedValue ("time-000-000-005", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_002)
	      {
	         buffer.EncodeNamedValue ("time-000-000-002", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_001)
	      {
	         buffer.EncodeNamedValue ("time-000-000-001", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_5)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-5", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_2)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-2", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_1)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-1", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_05)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-05", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_02)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-02", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_01)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-01", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_005)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-005", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_002)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-002", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_001)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-001", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_000_5)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-000-5", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_000_2)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-000-2", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_000_1)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-000-1", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_000_05)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-000-05", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_000_02)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-000-02", elemName);
	         return;
	      }
	      if (mValue == _TIME_000_000_000_000_01)
	      {
	         buffer.EncodeNamedValue ("time-000-000-000-000-01", elemName);
	         return;
	      }
	      base.Encode (buffer, elemName);

		}
		/// <summary>
		/// ToString supplies the text used by JSON encoding through ToJSONString and by Print. Its
		/// strings must stay identical to those in ParseValue and XER Encode.
		/// </summary>
		public override String ToString()
		{
	      switch(mValue)
	      {
	       case _UNAVAILABLE:
	            return "unavailable";
	       case _TIME_100_000:
	            return "time-100-000";
	       case _TIME_050_000:
	            return "time-050-000";
	       case _TIME_020_000:
	            return "time-020-000";
	       case _TIME_010_000:
	            return "time-010-000";
	       case _TIME_002_000:
	            return "time-002-000";
	       case _TIME_001_000:
	            return "time-001-000";
	       case _TIME_000_500:
	            return "time-000-500";
	       case _TIME_000_200:
	            return "time-000-200";
	       case _TIME_000_100:
	            return "time-000-100";
	       case _TIME_000_050:
	            return "time-000-050";
	       case _TIME_000_020:
	            return "time-000-020";
	       case _TIME_000_010:
	            return "time-000-010";
	       case _TIME_000_005:
	            return "time-000-005";
	       case _TIME_000_002:
	            return "time-000-002";
	       case _TIME_000_001:
	            return "time-000-001";
	       case _TIME_000_000_5:
	            return "time-000-000-5";
	       case _TIME_000_000_2:
	            return "time-000-000-2";
	       case _TIME_000_000_1:
	            return "time-000-000-1";
	       case _TIME_000_000_05:
	            return "time-000-000-05";
	       case _TIME_000_000_02:
	            return "time-000-000-02";
	       case _TIME_000_000_01:
	            return "time-000-000-01";
	       case _TIME_000_000_005:
	            return "time-000-000-005";
	       case _TIME_000_000_002:
	            return "time-000-000-002";
	       case _TIME_000_000_001:
	            return "time-000-000-001";
	       case _TIME_000_000_000_5:
	            return "time-000-000-000-5";
	       case _TIME_000_000_000_2:
	            return "time-000-000-000-2";
	       case _TIME_000_000_000_1:
	            return "time-000-000-000-1";
	       case _TIME_000_000_000_05:
	            return "time-000-000-000-05";
	       case _TIME_000_000_000_02:
	            return "time-000-000-000-02";
	       case _TIME_000_000_000_01:
	            return "time-000-000-000-01";
	       case _TIME_000_000_000_005:
	            return "time-000-000-000-005";
	       case _TIME_000_000_000_002:
	            return "time-000-000-000-002";
	       case _TIME_000_000_000_001:
	            return "time-000-000-000-001";
	       case _TIME_000_000_000_000_5:
	            return "time-000-000-000-000-5";
	       case _TIME_000_000_000_000_2:
	            return "time-000-000-000-000-2";
	       case _TIME_000_000_000_000_1:
	            return "time-000-000-000-000-1";
	       case _TIME_000_000_000_000_05:
	            return "time-000-000-000-000-05";
	       case _TIME_000_000_000_000_02:
	            return "time-000-000-000-000-02";
	       case _TIME_000_000_000_000_01:
	            return "time-000-000-000-000-01";
	      }
	      // Any mValue not matched above produces "UNDEFINED". ParseValue does not recognise this
	      // string and would return -999 for it.
	      return("UNDEFINED");
		}

		/// <summary>
		/// ParseValue maps a name to its constant by exact, case-sensitive comparison. For example,
		/// "time-000-000-1" gives 18, while "Time-000-000-1" or a name with surrounding spaces
		/// gives -999. Calling Equals on a null value_ throws NullReferenceException.
		/// </summary>
		public static int ParseValue(string value_) {
	      // The tests run in declaration order and stop at the first match. Since the names are
	      // distinct, the order only affects speed, not the result.
	      if (value_.Equals("unavailable"))
	      {
	         return _UNAVAILABLE;
	      }
	      if (value_.Equals("time-100-000"))
	      {
	         return _TIME_100_000;
	      }
	      if (value_.Equals("time-050-000"))
	      {
	         return _TIME_050_000;
	      }
	      if (value_.Equals("time-020-000"))
	      {
	         return _TIME_020_000;
	      }
	      if (value_.Equals("time-010-000"))
	      {
	         return _TIME_010_000;
	      }
	      if (value_.Equals("time-002-000"))
	      {
	         return _TIME_002_000;
	      }
	      if (value_.Equals("time-001-000"))
	      {
	         return _TIME_001_000;
	      }
	      if (value_.Equals("time-000-500"))
	      {
	         return _TIME_000_500;
	      }
	      if (value_.Equals("time-000-200"))
	      {
	         return _TIME_000_200;
	      }
	      if (value_.Equals("time-000-100"))
	      {
	         return _TIME_000_100;
	      }
	      if (value_.Equals("time-000-050"))
	      {
	         return _TIME_000_050;
	      }
	      if (value_.Equals("time-000-020"))
	      {
	         return _TIME_000_020;
	      }
	      if (value_.Equals("time-000-010"))
	      {
	         return _TIME_000_010;
	      }
	      if (value_.Equals("time-000-005"))
	      {
	         return _TIME_000_005;
	      }
	      if (value_.Equals("time-000-002"))
	      {
	         return _TIME_000_002;
	      }
	      if (value_.Equals("time-000-001"))
	      {
	         return _TIME_000_001;
	      }
	      if (value_.Equals("time-000-000-5"))
	      {
	         return _TIME_000_000_5;
	      }
	      if (value_.Equals("time-000-000-2"))
	      {
	         return _TIME_000_000_2;
	      }
	      if (value_.Equals("time-000-000-1"))
	      {
	         return _TIME_000_000_1;
	      }
	      if (value_.Equals("time-000-000-05"))
	      {
	         return _TIME_000_000_05;
	      }
	      if (value_.Equals("time-000-000-02"))
	      {
	         return _TIME_000_000_02;
	      }
	      if (value_.Equals("time-000-000-01"))
	      {
	         return _TIME_000_000_01;
	      }
	      if (value_.Equals("time-000-000-005"))
	      {
	         return _TIME_000_000_005;
	      }
	      if (value_.Equals("time-000-000-002"))
	      {
	         return _TIME_000_000_002;
	      }
	      if (value_.Equals("time-000-000-001"))
	      {
	         return _TIME_000_000_001;
	      }
	      if (value_.Equals("time-000-000-000-5"))
	      {
	         return _TIME_000_000_000_5;
	      }
	      if (value_.Equals("time-000-000-000-2"))
	      {
	         return _TIME_000_000_000_2;
	      }
	      if (value_.Equals("time-000-000-000-1"))
	      {
	         return _TIME_000_000_000_1;
	      }
	      if (value_.Equals("time-000-000-000-05"))
	      {
	         return _TIME_000_000_000_05;
	      }
	      if (value_.Equals("time-000-000-000-02"))
	      {
	         return _TIME_000_000_000_02;
	      }
	      if (value_.Equals("time-000-000-000-01"))
	      {
	         return _TIME_000_000_000_01;
	      }
	      if (value_.Equals("time-000-000-000-005"))
	      {
	         return _TIME_000_000_000_005;
	      }
	      if (value_.Equals("time-000-000-000-002"))
	      {
	         return _TIME_000_000_000_002;
	      }
	      if (value_.Equals("time-000-000-000-001"))
	      {
	         return _TIME_000_000_000_001;
	      }
	      if (value_.Equals("time-000-000-000-000-5"))
	      {
	         return _TIME_000_000_000_000_5;
	      }
	      if (value_.Equals("time-000-000-000-000-2"))
	      {
	         return _TIME_000_000_000_000_2;
	      }
	      if (value_.Equals("time-000-000-000-000-1"))
	      {
	         return _TIME_000_000_000_000_1;
	      }
	      if (value_.Equals("time-000-000-000-000-05"))
	      {
	         return _TIME_000_000_000_000_05;
	      }
	      if (value_.Equals("time-000-000-000-000-02"))
	      {
	         return _TIME_000_000_000_000_02;
	      }
	      if (value_.Equals("time-000-000-000-000-01"))
	      {
	         return _TIME_000_000_000_000_01;
	      }
	      // The value -999 means the name was not recognised. Both Decoder paths pass it straight
	      // to ValueOf, which turns it into Asn1InvalidEnumException(-999).
	      return(-999);

		}
		/// <summary>
		/// The method is virtual so that JSON text can differ from ToString in a subclass. Here it
		/// is the same name.
		/// </summary>
		public virtual String ToJSONString()
		{
	      return (ToString());
		}

		/// <summary>
		/// JSON and XER share one name table through this delegation, so an unknown JSON string
		/// also yields -999.
		/// </summary>
		public static int ParseJSONValue(string value_) {
	      return (ParseValue(value_));
		}
		/// <summary>
		/// Print writes a line such as "x = time-000-500", indented by the base class's Indent
		/// according to _level.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, String _varName, int _level)
		{
	      // The indentation is applied before the text, so nested values line up under their
	      // parent's level.
	      Indent(_out, _level);
	      _out.WriteLine(_varName + " = " + ToString());
		}

		/// <summary>
		/// The Decoder is a single stateless object exposed as DECODER and implements all three
		/// decoding interfaces. Each path reduces its input to an integer and finishes with
		/// ValueOf, so every path returns one of the cached instances or throws.
		/// </summary>
		public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {
			/// <summary>
			/// The PER path reads the index with DecodeEnumValue and converts it with ValueOf. An
			/// index outside 0..39 fails inside DecodeEnumValue before ValueOf is reached.
			/// </summary>
			public Asn1Type Decode (Asn1PerDecodeBuffer buffer)
			{
				TimeConfidence val;

				// DecodeEnumValue has already advanced the buffer, so the bits are consumed even
				// though ValueOf is the step that produces the object.
				val = TimeConfidence.ValueOf(TimeConfidence.DecodeEnumValue (buffer));

				return val;
			}

			/// <summary>
			/// The JSON path reads one string and maps it by name. For example, "time-000-001"
			/// gives 15 and then the cached time_000_001 instance, while an unknown string gives
			/// -999 and Asn1InvalidEnumException.
			/// </summary>
			public Asn1Type Decode (Asn1JsonDecodeBuffer buffer)
			{
				// ReadString consumes the JSON token before the name is checked, so a bad name
				// fails only after the buffer has moved past it.
				TimeConfidence value = 
					TimeConfidence.ValueOf (TimeConfidence.ParseJSONValue (
						buffer.ReadString ()));

				return value;
			}

			/// <summary>
			/// When asGroup is false, the reader starts on a wrapper element, for example
			/// &lt;TimeConfidence&gt;, that contains one child element whose local name is the
			/// value, for example &lt;time-000-002/&gt;. When asGroup is true, the reader is
			/// already on that child element. In both cases, the whole element is consumed before
			/// the name is parsed.
			/// </summary>
			public Asn1Type Decode (System.Xml.XmlReader reader, bool asGroup)
			{
				// The wrapper checks apply only in non-group mode, where the value element must be
				// the wrapper's first content.
				if (!asGroup) {
					// An empty wrapper such as <TimeConfidence/> has no child to name the value,
					// so it is rejected immediately.
					if (reader.IsEmptyElement)
						throw new Asn1Exception ("unexpected empty element");

					// MoveToContent skips whitespace, comments and processing instructions. Text
					// content such as <TimeConfidence>unavailable</TimeConfidence> therefore lands
					// on a Text node and raises "tag expected".
					reader.Read();
					reader.MoveToContent();
					// Only an element or an end tag may follow. Any other node type means the
					// value was not written as a child element.
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException ("tag expected");
					}

					// Landing on EndElement here means the wrapper had no child element, as in
					// <TimeConfidence> </TimeConfidence>.
					if (reader.NodeType != System.Xml.XmlNodeType.Element)
						throw new Asn1Exception ("empty element content");
				}

				// The value is taken from the element's local name, not from its text, so
				// namespace prefixes do not affect matching.
				string inputValue = reader.LocalName;

				// A value element written with separate start and end tags, as in
				// <time-000-100></time-000-100>, is accepted only if nothing but skippable nodes
				// comes before its end tag.
				if (!reader.IsEmptyElement) {
					reader.Read ();
					reader.MoveToContent ();

					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException ("tag expected");
					}
					// A nested element inside the value element is rejected. After this check, the
					// reader sits on the value element's end tag.
					if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new Asn1Exception ("non-empty element content");
				}

				// In non-group mode, the next content after the value element must be the
				// wrapper's end tag. A second child element is therefore rejected.
				if (!asGroup) {
					reader.Read ();
					reader.MoveToContent ();

					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException ("tag expected");
					}
					// Any element here means the wrapper holds more than one child, which a single
					// enumeration value cannot represent.
					if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new Asn1Exception ("end of element content expected");
				}

				// This final Read moves past the last tag consumed: the wrapper's end tag in
				// non-group mode, or the value element (or its end tag) in group mode. The reader
				// is left positioned after this value for the caller.
				reader.Read();

				// The name is parsed only after the XML has been consumed. An unknown element name
				// therefore throws with the reader already advanced past it.
				int value = TimeConfidence.ParseValue (inputValue);

				// ParseValue returns -999 for a name it does not know, and ValueOf converts that
				// into Asn1InvalidEnumException instead of returning an instance.
				return TimeConfidence.ValueOf (value);
			}
		}
	}
}
