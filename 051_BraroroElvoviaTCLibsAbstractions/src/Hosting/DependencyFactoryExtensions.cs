/*
 * Registers a hosted controller type as a singleton behind IHostedController, using the type's
 * full name as the registration name.
 */
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting
{
	public static class DependencyFactoryExtensions
	{
		public static void RegisterHostController<T>(this IDependencyFactory dependencyFactory)
		where T : class, IHostedController
		{
			dependencyFactory.RegisterTypeAsSingleton<IHostedController, T>(typeof(T).FullName);
		}
	}
}
