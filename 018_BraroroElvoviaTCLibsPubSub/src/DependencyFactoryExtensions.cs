/*
 * Registers the pub/sub configuration binding, IPubSubConfig to PubSubConfig, on a dependency
 * factory and returns the same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.PubSub.Config;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
	public static class DependencyFactoryExtensions
	{
		public static IDependencyFactory UsePubSub(this IDependencyFactory dependencyFactory)
		{
			dependencyFactory.RegisterConfig<IPubSubConfig, PubSubConfig>();
			return dependencyFactory;
		}
	}
}
