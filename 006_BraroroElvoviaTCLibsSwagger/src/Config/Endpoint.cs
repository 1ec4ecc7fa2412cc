namespace Braroro.Elvovia.TC.Libs.Swagger.Config
{
  /// <summary>
  /// Endpoint for the swagger.
  /// </summary>
  public class Endpoint
  {
    /// <summary>
    /// Url to the swagger json.
    /// </summary>
    public string Url { get; set; }
    /// <summary>
    /// Name of the endpoint.
    /// </summary>
    public string Name { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
      // Yields e.g. "v1: /swagger/v1/swagger.json" for Name "v1".
      return $"{Name}: {Url}";
    }
  }
}
