/*
 * SNMP protocol versions 1, 2 and 3, with implicit values 0 to 2.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient
{
    public enum SnmpVersion
    {
        Ver1,
        Ver2,
        Ver3
    }
}
