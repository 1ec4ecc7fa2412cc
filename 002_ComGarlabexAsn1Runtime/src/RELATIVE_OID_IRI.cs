using System;

namespace Com.Garlabex.Asn1.Runtime
{
    /// <summary> Implementation of the TYPE RELATIVE_OID_IRI of ASN-1 type.
    /// </summary>
    [Serializable]
    public class Asn1RELATIVE_OID_IRI:Asn1OID_IRI
    {
        /// <summary> RELATIVE_OID_IRI constructor.
        /// </summary>
        public Asn1RELATIVE_OID_IRI():base((System.Int16) 36)
        {
        }
        //Asn1RELATIVE_OID_IRI()
        /// <summary> RELATIVE_OID_IRI constructor.
        /// 
        /// </summary>
        /// <param name="">subIdentifiers value for RELATIVE_OID_IRI object.
        /// 
        /// </param>
        public Asn1RELATIVE_OID_IRI(System.String data):base(data, (System.Int16) 36)
        {
        }
		//Asn1RELATIVE_OID_IRI(String)
		
        /// <summary> Universal tag for the type ASN.1 RELATIVE_OID_IRI.
        /// 
        /// </summary>
        public static readonly Asn1Tag _TAG = new Asn1Tag(0, 0, 36);

        /// <summary>
        /// Must stay equal to the 36 given to both constructors and to _TAG, or the tag number and
        /// the tag object will disagree.
        /// </summary>
        protected override short GetTagNumber()
        {
            return 36;
        }
        //getTagNumber

        protected override Asn1Tag GetTag()
        {
            // Returns the shared static tag, so callers get the same instance each time.
            return _TAG;
        }
    }
    //class RELATIVE_OID_IRI
}
