/*
 * Reads and writes configuration values addressed by section and key, and returns a whole section
 * as an object of a given Type.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Config
{
    public interface IConfigValueProvider
    {
        object GetKey(string section, string key);

        void WriteKey(string section, string key, object value);

        object GetSection(Type type, string section);
    }
}
