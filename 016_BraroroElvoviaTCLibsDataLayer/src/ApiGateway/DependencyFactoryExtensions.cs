/*
 * Registers ApiGatewayAgent as the single shared IApiGatewayAgent and returns the factory so
 * registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ApiGateway
{
  public static class DependencyFactoryExtensions
  {
    public static IDependencyFactory UseDataLayerApiGateway(this IDependencyFactory dependencyFactory)
    {
      dependencyFactory.RegisterTypeAsSingleton<IApiGatewayAgent, ApiGatewayAgent>();

      return dependencyFactory;
    }
  }
}
