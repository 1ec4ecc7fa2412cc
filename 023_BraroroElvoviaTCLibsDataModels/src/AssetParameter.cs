/*
 * Subclass of Parameter with no members of its own. Its constructors forward to the base, and
 * Asset uses it as its parameter type.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    // ReSharper disable once InheritdocConsiderUsage
    [Serializable]
    public class AssetParameter : Parameter
    {
        public AssetParameter()
        {
        }

        public AssetParameter(string key, object value) : base(key, value)
        {
        }
    }
}
