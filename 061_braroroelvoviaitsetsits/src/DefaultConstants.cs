/*
 * Holds fixed values in static members of twelve classes, and callers read them through the class
 * name without creating instances. Only _DSRCValues carries numeric identifiers, while every class
 * has its own _rtkey byte array and _licLocation string with the same contents. No code runs here
 * beyond the static field initialisers, which run before the first use of each class's statics.
 */
using System.Text;


namespace braroro.elvovia.its.etsi.ts
{
    public class _DSRCValues
    {
        public _DSRCValues() { }
        /// <summary>
        /// These are static readonly rather than const, so they are read at run time and cannot
        /// serve as switch case labels or attribute arguments; compare against them with equality
        /// tests instead.
        /// </summary>
        public static readonly long mapData = 18L;
        public static readonly long signalPhaseAndTimingMessage = 19L;
        public static readonly long signalRequestMessage = 29L;
        public static readonly long signalStatusMessage = 30L;
        /// <summary>
        /// Region identifiers run from 0 to 3: noRegion is 0, and the added groups A, B and C are
        /// 1, 2 and 3.
        /// </summary>
        public static readonly long noRegion = 0L;
        public static readonly long addGrpA = 1L;
        public static readonly long addGrpB = 2L;
        public static readonly long addGrpC = 3L;
        /// <summary>
        /// readonly fixes only the reference, so any caller can still overwrite the array's bytes,
        /// and every later reader of this field sees that change. Encoding.ASCII maps each
        /// character to one byte, so the array length equals the string length.
        /// </summary>
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        /// <summary>
        /// This field is not readonly, so any code can reassign it at run time. The change affects
        /// only this class, since each class below holds a separate field.
        /// </summary>
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _DSRCValues

    public class _EfcDsrcApplicationValues
    {
        public _EfcDsrcApplicationValues() { }
        /// <summary>
        /// Each class gets its own array from its own GetBytes call, so altering one class's bytes
        /// leaves the others unchanged.
        /// </summary>
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _EfcDsrcApplicationValues

    public class _EfcDsrcGenericValues
    {
        public _EfcDsrcGenericValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _EfcDsrcGenericValues

    public class _ElectronicRegistrationIdentificationVehicleDataModuleValues
    {
        public _ElectronicRegistrationIdentificationVehicleDataModuleValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _ElectronicRegistrationIdentificationVehicleDataModuleValues

    public class _ITS_ContainerValues
    {
        public _ITS_ContainerValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _ITS_ContainerValues

    public class _IVIM_PDU_DescriptionsValues
    {
        public _IVIM_PDU_DescriptionsValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _IVIM_PDU_DescriptionsValues

    public class _IVIValues
    {
        public _IVIValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _IVIValues

    public class _MAPEM_PDU_DescriptionsValues
    {
        public _MAPEM_PDU_DescriptionsValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _MAPEM_PDU_DescriptionsValues

    public class _REGIONValues
    {
        public _REGIONValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _REGIONValues

    public class _SPATEM_PDU_DescriptionsValues
    {
        public _SPATEM_PDU_DescriptionsValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _SPATEM_PDU_DescriptionsValues

    public class _SREM_PDU_DescriptionsValues
    {
        public _SREM_PDU_DescriptionsValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _SREM_PDU_DescriptionsValues

    /// <summary>
    /// Like the classes above, this class declares no instance members, so an object made through
    /// the public constructor carries no data and its statics are reached through the type name.
    /// </summary>
    public class _SSEM_PDU_DescriptionsValues
    {
        public _SSEM_PDU_DescriptionsValues() { }
        public static readonly byte[] _rtkey = Encoding.ASCII.GetBytes("ASN1C_RUNTIME_KEY_PLACEHOLDER");
        public static string _licLocation = "C:\\ProgramData\\Objective Systems\\ASN1C";
    } // _SSEM_PDU_DescriptionsValues
} // braroro.elvovia.its.etsi.ts
