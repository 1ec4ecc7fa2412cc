/*
 * Exposes an access token string, its optional expiry time and a validity flag.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2
{
  public interface IAccessToken
  {
    bool IsValid { get; }
    string Token { get; }
    DateTime? Expiration { get; }
  }
}
