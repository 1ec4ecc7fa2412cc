/*
 * An access token string with a validity flag and an optional expiration time.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IAccessToken
    {
        bool IsValid { get; }

        string Token { get; }

        DateTime? Expiration { get; }
    }
}
