namespace System.Runtime.CompilerServices
{
    using System;

    // these are not normally public but can be embedded in each library
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// The compiler reads the rule version from this constructor argument, which is why the
        /// attribute declares it.
        /// </summary>
        public RefSafetyRulesAttribute(int a) => this.Version = a;
        public int Version { get; }
    }
}
