using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Braroro.Elvovia.TC.Libs.Swagger.Config;

namespace Braroro.Elvovia.TC.Libs.Swagger
{
  /// <summary>
  /// Extension methods for <see cref="IDependencyFactory" />.
  /// </summary>
  public static class DependencyFactoryExtensions
  {
    /// <summary>
    /// Use Swagger - Registrates all needed dependencies for swagger and
    /// registrates HomeController as startup controller.
    /// </summary>
    /// <param name="dependencyFactory"></param>
    /// <returns><see cref="IDependencyFactory" /> for method chaining.</returns>
    public static IDependencyFactory UseSwagger(this IDependencyFactory dependencyFactory)
    {
      // Binds the "Swagger" config section; when it has no Endpoint, StartupConfigure registers
      // and maps nothing.
      dependencyFactory.RegisterConfig<ISwaggerConfig, SwaggerConfig>();
      // Registered under its full type name so this hosting step gets its own key instead of
      // replacing another IConfigureHosting.
      dependencyFactory.RegisterType<IConfigureHosting, StartupConfigure>(typeof(StartupConfigure).FullName);
      dependencyFactory.RegisterHostController<HomeController>();

      return dependencyFactory;
    }
  }
}
