/*
 * Holds shared constant values, here the culture name "en" exposed as Culture.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class Defaults
    {
        public const string Culture = "en";
    }
}
