using Microsoft.AspNetCore.Mvc;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;

namespace Braroro.Elvovia.TC.Libs.Swagger
{
  /// <summary>
  /// Controller to redirect on Swagger url.
  /// </summary>
  [Route("/"), ApiExplorerSettings(IgnoreApi = true)]
  public class HomeController : HostedControllerBase
  {
    /// <summary>
    /// Redirects on Swagger url.
    /// </summary>
    [HttpGet]
    public IActionResult Get()
    {
      // Relative to the app base path, so the root redirect still reaches the UI when hosted under
      // a sub path.
      return Redirect("~/swagger");
    }
  }
}
