using Microsoft.OpenApi.Models;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.Swagger.Config
{
  /// <summary>
  /// <see cref="ISwaggerConfig" />
  /// </summary>
  [ConfigSection("Swagger")]
  public class SwaggerConfig : ISwaggerConfig
  {
    /// <inheritdoc />
    public string DocName { get; set; }

    /// <inheritdoc />
    public string SecurityName { get; set; }

    /// <inheritdoc />
    public Endpoint Endpoint { get; set; }
    /// <inheritdoc />
    public OpenApiInfo Info { get; set; }
    /// <summary>
    /// Scheme of the authentication for swagger.
    /// </summary>
    public OpenApiSecurityScheme ApiKeyScheme { get; set; }
  }
}
