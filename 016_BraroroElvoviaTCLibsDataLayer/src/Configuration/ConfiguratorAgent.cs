/*
 * Reads a named network parameter by asking every configurator provider, then keeps the single
 * non-null answer.
 */
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Configuration
{
    public class ConfiguratorAgent : IConfiguratorAgent
    {
        private readonly IDataProviderManager providerManager;
        
        public ConfiguratorAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new System.ArgumentNullException(nameof(providerManager));
        }
        
        public string SelectNetworkParameter(string paramName)
        {
            var values = providerManager.GetProviders<IConfiguratorProvider>().Select(x => x.SelectNetworkParameter(paramName)).WhereNotNull();
            
            // SingleOrDefault returns null when no provider answers. It throws
            // InvalidOperationException when two or more providers return non-null values.
            return values.SingleOrDefault();
        }
    }
}
