/*
 * Base for typed settings classes: each value is read from and written to an IConfigValueProvider
 * under one section fixed at construction. Getters called from a property with no key argument use
 * the property name as the key, so a property named Port reads key "Port". The GetKey overload
 * that takes a default writes that default back when the provider returns null, so the next read
 * finds a stored value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Config
{
    public abstract class ConfigBase
    {
        private readonly IConfigValueProvider _provider;
        private string _section = "";

        protected ConfigBase(IConfigValueProvider provider, string section)
        {
            _provider = provider ?? throw new ArgumentNullException("provider");
            _section = section ?? throw new ArgumentNullException("section");
        }

        protected void WriteSection()
        {
            _provider.WriteSection(_section);
        }

        protected object GetSection()
        {
            return _provider.GetSection(typeof(object), _section);
        }

        protected string GetKey([CallerMemberName] string key = null)
        {
            return (string)_provider.GetKey(_section, key);
        }

        protected T GetKey<T>([CallerMemberName] string key = null)
        {
            // The stored object must already be a T; a boxed long read with T as int throws
            // InvalidCastException.
            return (T)_provider.GetKey(_section, key);
        }

        /// <summary>
        /// Reads from the given section instead of the one set at construction.
        /// </summary>
        protected T GetKey<T>(string section, string key = null)
        {
            return (T)_provider.GetKey(section, key);
        }

        protected T GetKey<T>(T defaultvalue, [CallerMemberName] string key = null)
        {
            var value = _provider.GetKey(_section, key);

            // The raw value is checked before the cast, so a non-nullable value type T is safe here.
            if (value != null)
                return (T)value;

            WriteKey<T>(defaultvalue, key);

            return defaultvalue;
        }

        protected void WriteKey<T>(T value, [CallerMemberName] string key = null)
        {
            _provider.WriteKey(_section, key, value);
        }

        protected void WriteKey<T>(T value, string section, string key = null)
        {
            _provider.WriteKey(section, key, value);
        }

        
    }
}
