/*
 * Gives each PDU kind an explicit value from 0 to 8, so reordering the members does not change the
 * numbers.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Lextm.SharpSnmpLib.SnmpClient
{
    /// <summary>
    /// Pdu types
    /// </summary>
    public enum PduTypesLextm
    {
        Get = 0,
        Set = 1,
        GetNext = 2,
        GetBulk = 3,
        Response = 4,
        Trap = 5,
        Inform = 6,
        V2Trap = 7,
        Report = 8
    }
}
