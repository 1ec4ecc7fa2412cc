using System;

namespace Com.Garlabex.Asn1.Runtime
{
    /// <summary> Implementation of the TYPE PrintableString of ASN-1 type.
    /// </summary>
    [Serializable]
    public class Asn1PrintableString:Asn18BitCharString
    {
        /// <summary> Character set to use.
        /// 
        /// </summary>
        public static readonly Asn1CharSet CHARSET;

        /// <summary> Universal tag for the type ASN.1 PrintableString.
        /// 
        /// </summary>
        public static readonly Asn1Tag _TAG;
        static Asn1PrintableString()
        {
            {
                // Universal class, primitive form, tag number 19, the number also passed to every
                // base constructor below, so changing one without the others splits encoding from
                // decoding.
                _TAG = new Asn1Tag(0, 0, 19);
                // The character set is created once here, alongside the tag, so every instance
                // shares the same set.
                CHARSET = new AnonymousClassAsn1CharSet();
            }
        }

        /// <summary> PrintableString constructor.
        /// </summary>
        public Asn1PrintableString():base((System.Int16) 19)
        {
        }
        //Asn1PrintableString()

        /// <summary> PrintableString constructor.
        /// 
        /// </summary>
        /// <param name="">value	The value (data) for PrintableString
        /// 
        /// </param>
        public Asn1PrintableString(System.String data):base(data, (System.Int16) 19)
        {
        }
        //Asn1PrintableString(String)

        /// <summary>Decode an ASN.1 PrintableString according to Basic Encoding Rules
        /// 
        /// </summary>
        /// <argument>
        /// param buffer a buffer containing a fragment of a message.

        /// param explicitTagging
        /// &lt;DL&gt;
        /// &lt;DT&gt;true&lt;dd&gt;tagging is explicit
        /// &lt;DT&gt;false&lt;dd&gt;tagging is implicit.
        /// &lt;/DL&gt;

        /// param implicitLength
        /// &lt;DL&gt;
        /// &lt;DT&gt;&gt;=0&lt;dd&gt;is the length implied in implicit tagging
        /// &lt;DT&gt;-1&lt;dd&gt;otherwise
        /// &lt;/DL&gt;
        /// </argument>
        public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // Uses the universal PrintableString tag, so a caller who wants a different tag must
            // call the four-argument overload directly.
            Decode(buffer, explicitTagging, implicitLength, _TAG);
        }
        //decode
        /// <summary>Encode ASN type into an encoding buffer using BER.
        /// 
        /// </summary>
        /// <argument>
        /// param buffer a buffer to be encoded with ASN data
        /// param explicitTagging
        /// &lt;DL&gt;
        /// &lt;DT&gt;true&lt;dd&gt;tagging is explicit
        /// &lt;DT&gt;false&lt;dd&gt;tagging is implicit.
        /// &lt;/DL&gt;
        /// 
        /// </argument>
        /// <returns> argument>
        /// return  length of the encoded data.
        /// &lt;/argument&gt;
        /// </returns>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Returns the encoded length as given back by the base overload, under the fixed
            // universal tag.
            return Encode(buffer, explicitTagging, _TAG);
        }
        //encode

        /// <summary>Encode ASN type into an encoding buffer using BER.
        /// 
        /// </summary>
        /// <argument>
        /// param outs a buffer to be encoded with ASN data
        /// param explicitTagging
        /// &lt;DL&gt;
        /// &lt;DT&gt;true&lt;dd&gt;tagging is explicit
        /// &lt;DT&gt;false&lt;dd&gt;tagging is implicit.
        /// &lt;/DL&gt;
        /// </argument>
        public override void  Encode(Asn1BerOutputStream outs, bool explicitTagging)
        {
            // Streams the current value directly with the universal tag, so the value must be set
            // before this is called.
            outs.EncodeCharString(mValue, explicitTagging, _TAG);
        }
        //encode
    }
    //class PrintableString
}
