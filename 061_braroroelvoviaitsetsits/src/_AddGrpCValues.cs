using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Key and licence location that related types pass to the runtime from their static constructors.
/// </summary>
public class _AddGrpCValues
{
    /* runtime key placeholder */
    public static readonly byte[] _rtkey = new byte[64];
    /// <summary>
    /// Licence lookup path, which only applies on Windows installs.
    /// </summary>
    public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
}

} // end of namespace braroro.elvovia.its.etsi.ts
