/*
 * Validation contract in which IsValid returns a boolean and hands back an Exception through its
 * out parameter.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public interface IsValidable
    {
        bool IsValid(out Exception ex);
    }
}
