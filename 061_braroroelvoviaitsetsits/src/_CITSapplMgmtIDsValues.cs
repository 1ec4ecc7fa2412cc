using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Key and licence location consumed by the runtime setup of types that refer to this class.
/// </summary>
public class _CITSapplMgmtIDsValues
{
    /* runtime key placeholder */
    public static readonly byte[] _rtkey = new byte[64];
    public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
}

} // end of namespace braroro.elvovia.its.etsi.ts
