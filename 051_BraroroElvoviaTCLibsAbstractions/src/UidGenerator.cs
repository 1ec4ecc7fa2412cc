/*
 * Each read of New returns a fresh GUID in its default hyphenated 36-character form.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class UidGenerator
    {
        static readonly Func<string> GetNewFunc = () => Guid.NewGuid().ToString();

        public static string New => GetNewFunc();
    }
}
