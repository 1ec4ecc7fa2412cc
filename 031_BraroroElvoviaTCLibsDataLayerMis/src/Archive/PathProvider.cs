/*
 * Exposes paths as generic Asset objects through the IAssetProvider contract. The constructor
 * takes an IMapperResolver and an IQuery<PathDto> and throws ArgumentNullException if either is
 * null. Select() runs the query and passes the whole result to the mapper. The SQL comes from
 * whatever IQuery<PathDto> is injected, which UseDataLayerArchive registers as PathSelect.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class PathProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<PathDto> queryCommand;

        public PathProvider(IMapperResolver mapper, IQuery<PathDto> queryCommand)
        {
            this.mapper = mapper ?? throw new System.ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new System.ArgumentNullException(nameof(queryCommand));
        }

        public System.Collections.Generic.IEnumerable<Asset> Select()
        {
            // All rows the query returns are mapped in one call into a List<Asset> and returned as
            // IEnumerable<Asset>. Nothing is filtered here, so any change to the row selection
            // belongs in the query's SQL.
            var list = mapper.Map<System.Collections.Generic.List<Asset>>(queryCommand.Execute());

            return list;
        }

        public Asset Select(string guid)
        {
            return null;
        }

        public Asset Select(int deviceId)
        {
            return null;
        }

        public Asset Insert(Asset value)
        {
            return null;
        }

        public Asset Update(Asset value)
        {
            return null;
        }

        public bool Remove(Asset value)
        {
            return true;
        }

        public bool Disable(Asset value)
        {
            return true;
        }
    }
}
