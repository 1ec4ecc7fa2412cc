using Com.Garlabex.Asn1.Runtime;
using Dapper;
using Braroro.Ccam.Etsi.Ts103;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Omnia.SremManager.Config;
using Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    /// <summary>
    /// Builds bus priority messages from an SREM using MAPEM data, line priorities and road links.
    /// </summary>
    public class SremProcessor : ISremProcessor
    {
        private readonly IMapemRepository mapemRepository;
        private readonly ILineRepository priorityRepository;
        private readonly ISremManagerConfig sremManagerConfig;
        private readonly ILinkRepository linkRepository;

        /// <summary>
        /// All dependencies come from the container. The line repository is held as
        /// priorityRepository.
        /// </summary>
        public SremProcessor(IMapemRepository mapemRepository,
            ILineRepository priorityRepository,
            ISremManagerConfig sremManagerConfig,
            ILinkRepository linkRepository)
        {
            this.mapemRepository = mapemRepository;
            this.priorityRepository = priorityRepository;
            this.sremManagerConfig = sremManagerConfig;
            this.linkRepository = linkRepository;
        }
    }
}
