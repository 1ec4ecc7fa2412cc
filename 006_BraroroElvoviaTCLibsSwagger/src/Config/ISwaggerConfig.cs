using Microsoft.OpenApi.Models;

namespace Braroro.Elvovia.TC.Libs.Swagger.Config
{
  /// <summary>
  /// Interface for the swagger configuration.
  /// </summary>
  public interface ISwaggerConfig
  {
    /// <summary>
    /// Name of the swagger/open api document.
    /// </summary>
    string DocName { get; }
    /// <summary>
    /// Name of the authentication which is applied for swagger documentation.
    /// </summary>
    string SecurityName { get; }
    /// <summary>
    /// Configured endpoint for the swagger api.
    /// </summary>
    Endpoint Endpoint { get; }
    /// <summary>
    /// Descriptive open api document.
    /// </summary>
    OpenApiInfo Info { get; }
    /// <summary>
    /// Scheme of the authentication for swagger.
    /// </summary>
    OpenApiSecurityScheme ApiKeyScheme { get; }
  }
}
