/*
 * Wraps an integer constrained to the range 0 to 7 and checks that range in every codec. For BER,
 * JSON and XML, the range is checked after the base class decodes the value and before it encodes.
 * PER instead passes the bounds 0 and 7 to the base integer codec. Five named constants cover 0 to
 * 4, and the range check also accepts 5 to 7.
 */
namespace braroro.elvovia.its.etsi.ts {
    using Asn1Exception = Com.Garlabex.Asn1.Runtime.Asn1Exception;
    using Asn1BerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer;
    using Asn1BerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer;
    using Asn1ConsVioException = Com.Garlabex.Asn1.Runtime.Asn1ConsVioException;
    using Asn1PerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer;
    using Asn1PerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer;
    using Asn1XerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeBuffer;
    using Asn1XerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1XerEncodeBuffer;
    using Asn1LinkedList = Com.Garlabex.Asn1.Runtime.Asn1LinkedList;
    using Asn1Integer = Com.Garlabex.Asn1.Runtime.Asn1Integer;
    using Asn1Type = Com.Garlabex.Asn1.Runtime.Asn1Type;
    using Asn1XerDecodeMethod = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod;
    using Asn1XerEncoder = Com.Garlabex.Asn1.Runtime.Asn1XerEncoder;
    using Asn1JsonDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer;
    using Asn1JsonEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1JsonEncodeBuffer;
    using Asn1JsonDecodeStream = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeStream;
    using Asn1JsonOutputStream = Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream;
    using Asn1CharOutputStream = Com.Garlabex.Asn1.Runtime.Asn1CharOutputStream;
    using XmlReader = System.Xml.XmlReader;
    using XmlNode = System.Xml.XmlNode;
    using String = System.String;

    
    public class IviType : Asn1Integer 
                         , Asn1XerDecodeMethod 
                         {
        /// <summary>
        /// Named values for 0 through 4. Values 5 to 7 have no name, but every range check in this
        /// class accepts them.
        /// </summary>
        public const int immediateDangerWarningMessages = 0;
        public const int regulatoryMessages = 1;
        public const int trafficRelatedInformationMessages = 2;
        public const int pollutionMessages = 3;
        public const int notTrafficRelatedInformationMessages = 4;

        
        public System.String AsnTypeName {
            get { return "IviType";}
        }
        
        static IviType()
        {
                Asn1Type._SetKey2(_IVIValues._rtkey);
                Asn1Type._SetLicLocation(_IVIValues._licLocation);
            }
        

        public IviType() {
        }

        public IviType(System.Int64 value_) : base(value_) {
            
        }

        /// <summary>
        /// The base class decodes the value first; a result outside 0..7 then throws
        /// Asn1ConsVioException, and the out-of-range value stays in mValue.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, System.Boolean explicitTagging, System.Int32 implicitLength) {
            base.Decode(buffer, explicitTagging, implicitLength);
            

            if ((mValue < 0) || (mValue > 7)) {
                throw new Asn1ConsVioException("mValue", mValue);
            }

        }
        
        /// <summary>
        /// The check runs before the base encoder, so an out-of-range value throws before anything
        /// is written.
        /// </summary>
        public override System.Int32 Encode(Asn1BerEncodeBuffer buffer, System.Boolean explicitTagging) {
            if ((mValue < 0) || (mValue > 7)) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            return base.Encode(buffer, explicitTagging);
        }
    
        
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);
            
            if ((mValue < 0) || (mValue > 7)) {
                throw new Asn1ConsVioException("mValue", mValue);
            }

        }
        
        public override void Encode(Asn1JsonOutputStream outstream) {
            if ((mValue < 0) || (mValue > 7)) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }
    
        
        /// <summary>
        /// Passing 0 and 7 makes the base class decode a constrained whole number in that range
        /// instead of an unconstrained integer.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            base.Decode(buffer, 0, 7);
        }
        
        /// <summary>
        /// Uses the same bounds as Decode; the two pairs must stay identical for encoded values to
        /// round-trip.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, 0, 7);
        }
    
    public void DecodeDocument(XmlReader reader)  {
        reader.Read();  // move to first element
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    /// <summary>
    /// Reads the element's text content, which also moves the reader past the element, parses it
    /// with DecodeXER, and then applies the 0..7 check.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)  {
        
        String s = reader.ReadElementContentAsString();
        DecodeXER(s, null);
        
        

        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    
    }
        
    /// <summary>
    /// The range check comes first, so an invalid value throws before the base class writes the
    /// element.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(buffer, elemName);
        
        
        
    }
    }
}
