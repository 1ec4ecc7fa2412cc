/*
 * Holds an integer restricted to 0..7, with named constants classA..classH for each value in
 * order. Each BER, JSON and XML override checks that range after decoding or before encoding and
 * throws Asn1ConsVioException outside it. The PER overrides instead pass 0 and 7 to the base
 * integer codec as its bounds.
 */
using System;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    public class VcClass : Asn1Integer, Asn1XerDecodeMethod
    {
        /// <summary>
        /// These eight constants cover the whole allowed range; for example classH is 7, the
        /// largest value that passes the checks.
        /// </summary>
        public const int classA = 0;
        public const int classB = 1;
        public const int classC = 2;
        public const int classD = 3;
        public const int classE = 4;
        public const int classF = 5;
        public const int classG = 6;
        public const int classH = 7;

        public string AsnTypeName { get { return "VcClass"; } }

  static VcClass()
  {
    _SetKey2 (braroro.elvovia.its.etsi.ts._IVIValues._rtkey);
    _SetLicLocation (braroro.elvovia.its.etsi.ts._IVIValues._licLocation);
  }

  /// <summary>
  /// Default class constructor.  This constructor is used to
  /// create a <code>VcClass</code> instance.
  /// </summary>
  public VcClass()
  {
  }

  /// <summary>
  /// Class constructor.  This constructor allows derived
  /// types to initialize the value of this type.
  /// </summary>
  /// <param name="value_">Initial value for the object.</param>
  public VcClass( long value_) : base(value_)
  {
  }

  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

    base.Decode(buffer, explicitTagging, implicitLength);
    // The base decoder accepts any integer, so a value such as 8 is rejected only by this check.
    if (mValue < 0L || mValue > 7L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }

  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {

    if (mValue < 0L || mValue > 7L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
    return base.Encode(buffer, explicitTagging);
  }

        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            base.Decode (buffer);
            if (mValue < 0L || mValue > 7L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
        }

        public override void Encode (Asn1JsonOutputStream outstream)
        {
            if (mValue < 0L || mValue > 7L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
            base.Encode (outstream);
        }

  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    // The bounds let the base codec decode within the constrained range 0..7.
    base.Decode (buffer, 0L, 7L);
  }

  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    base.Encode (buffer, 0L, 7L);
  }

        public void DecodeDocument (XmlReader reader)
        {
            reader.Read ();
            if (!reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }
            Decode (reader, false);
        }

        public void Decode (XmlReader reader, Boolean asGroup)
        {
            // Reads the element's text and moves past its end tag, so asGroup makes no difference
            // to how this type is read.
            String _sret = reader.ReadElementContentAsString ();
            DecodeXER (_sret, null);
            if (mValue < 0L || mValue > 7L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
        }

        public override void Encode (Asn1XerEncoder buffer, String elemName)
        {
            if (mValue < 0L || mValue > 7L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
            base.Encode (buffer, elemName);
        }

    }
}
