/*
 * Flags read by the factory's CheckType to skip or lock registrations.
 */
namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public class RegisterOptions
    {
        public bool ProtectOverride { get; set; }
        public bool OnlyIfDontExist { get; set; }
    }
}
