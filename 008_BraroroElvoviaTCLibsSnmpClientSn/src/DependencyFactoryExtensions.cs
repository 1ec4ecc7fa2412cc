/*
 * Registers the SNMP client and its configuration type with the dependency factory, and lets
 * callers resolve a client that is built with a configuration they pass in.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient;

namespace Braroro.Elvovia.TC.Libs.SnmpClient.SnmpSharpNet
{
  public static class DependencyFactoryExtensions
  {
    public static IDependencyFactory UseSnmpClient(this IDependencyFactory dependencyFactory)
    {
      dependencyFactory.RegisterConfig<ISnmpClientConfiguration, SnmpClientConfiguration>();
      dependencyFactory.RegisterType<ISnmpClient, SnmpClient>();

      return dependencyFactory;
    }

    /// <summary>
    /// Passes the resolver a tuple that pairs the ISnmpClientConfiguration type and a null middle
    /// element with the caller's configuration object.
    /// </summary>
    public static ISnmpClient ResolveSnmpClient(this IDependencyResolver dependencyResolver, ISnmpClientConfiguration config) =>
      dependencyResolver.Resolve<ISnmpClient>((typeof(ISnmpClientConfiguration), null, config));
  }
}
