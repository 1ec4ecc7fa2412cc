/*
 * Collects detection unit logical nodes from every IDetectionUnitLogicalNodeProvider the provider
 * manager returns, and concatenates them in provider order.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;

namespace Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation
{
    public class AssetAssociationAgent : IAssetAssociationAgent
    {
        private readonly IDataProviderManager providerManager;

        public AssetAssociationAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new System.ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<DetectionUnitLogicalNode> SelectDetectionUnitLogicalNodes()
        {
            var providers = providerManager.GetProviders<IDetectionUnitLogicalNodeProvider>();
            
            // ToList queries all providers at once. Nodes that appear in more than one provider
            // are all kept, with no duplicate check.
            return providers.SelectMany(p => p.Select()).ToList();
        }
    }
}
