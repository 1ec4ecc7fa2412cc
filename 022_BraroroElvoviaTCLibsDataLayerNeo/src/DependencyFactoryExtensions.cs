/*
 * Registers the Neo measurement services with the dependency factory, but only when the resolved
 * database-use configuration lists the Neo key. It adds the sample mapping profile, the sample
 * insert command and a measurement provider registered under that key. The provider later resolves
 * the mapper and the insert from these registrations.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo
{
	public static class DependencyFactoryExtensions
	{
		public static IDependencyFactory UseDataLayerNeo(this IDependencyFactory dependencyFactory)
		{
			var config = dependencyFactory.Resolve<IDatabaseUseConfig>();

			// A null config, a null Use list, or no entry equal to the key all skip every
			// registration and return the factory unchanged.
			if (!(config?.Use?.Any(x => x == Constants.Database) ?? false))
			{
				return dependencyFactory;
			}
			
			//MeasurementMapping
			dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, MeasurementMapping>(nameof(MeasurementMapping));
			
			// IMeasurementSampleInsert to be used by the MeasurementProvider
			dependencyFactory.RegisterType<IMeasurementSampleInsert, MeasurementSampleInsert>();
			
			dependencyFactory.RegisterType<IMeasurementProvider, MeasurementProvider>(Constants.Database);

			return dependencyFactory;
		}
	}
}
