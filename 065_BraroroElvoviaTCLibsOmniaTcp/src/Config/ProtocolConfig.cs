/*
 * Protocol keywords accepted in connection lines, case-insensitively once upper-cased.
 */
namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Config
{
    public enum ProtocolConfig
    {
        TCP,
        UDP,
        TCP5T
    }
}
