using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Key and licence location that the PAM-PDU-Descriptions types pass to the runtime from their
/// static constructors.
/// </summary>
public class _PAM_PDU_DescriptionsValues
{
    /* runtime key placeholder */
    public static readonly byte[] _rtkey = new byte[64];
    public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
}

/// <summary>
/// Key and licence location that the DENM-PDU-Descriptions types pass to the runtime from their
/// static constructors.
/// </summary>
public class _DENM_PDU_DescriptionsValues
{
    /* runtime key placeholder */
    public static readonly byte[] _rtkey = new byte[64];
    public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
}

// Module classes that the node types import with "using static": one per module and encoding rule.
// None of the importing files uses a member of them.
public static class DSRCValues { }
public static class DSRCReqd { }
public static class DSRCOpt { }
public static class DSRCJER { }
public static class DSRCUPER { }
public static class DSRCUNALIGNEDPER { }
public static class IVIValues { }
public static class IVIReqd { }
public static class IVIOpt { }
public static class IVIJER { }
public static class IVIUPER { }
public static class IVIUNALIGNEDPER { }
public static class AddGrpAValues { }
public static class AddGrpAUPER { }
public static class AddGrpAUNALIGNEDPER { }
public static class AddGrpBValues { }
public static class AddGrpBUPER { }
public static class AddGrpBUNALIGNEDPER { }
public static class AddGrpCValues { }
public static class AddGrpCUPER { }
public static class AddGrpCUNALIGNEDPER { }
public static class RegionalValues { }

} // end of namespace Braroro.Ccam.Etsi.Ts103
