/*
 * Defines DBV as a Distance whose constructors and PER decoding go straight to Distance, adding
 * only its own ASN.1 type name and a default XER element name.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using braroro.elvovia.its.etsi.ts;

namespace braroro.elvovia.its.etsi.ts {
    public class DBV : Distance
    {
        public DBV()
        {
        }

        public DBV(Asn1Integer value__, RSCUnit unit_)
            : base(value__, unit_)
        {

        }

        public DBV(long value__, long unit_)
            : base(value__, unit_)
        {

        }

        static DBV()
        {
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            base.Decode (buffer);
        }

        public System.String AsnTypeName
        {
            get { return "DBV"; }
        }


        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            // A null element name falls back to "DBV", so XER output carries this type's name when
            // the caller gives none.
            if (elemName == null) elemName = "DBV";
            base.Encode(buffer, elemName);
        }
    }
}
