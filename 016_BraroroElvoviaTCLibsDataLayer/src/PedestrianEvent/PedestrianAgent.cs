/*
 * Defines row types for signal group colors, signal group types and intersection positions, plus
 * an agent that reads these rows from every registered pedestrian provider. Each query asks the
 * provider manager for the current providers and flattens their rows into one sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent
{

    public class ParentColorDto
    {
        public int SignalGroupsParentColorID { get; set; }
        public int SignalGroupsColorID { get; set; }
    }

    public class SignalGroupTypeDto
    {
        public int SignalGroupTypeID { get; set; }
        public int ProgressID { get; set; }
        public int ControllerID { get; set; }
    }

    public class IntersectionDto
    {
        public float WGS84Latitude { get; set; }
        public float WGS84Longitude { get; set; }
        public int ControllerID { get; set; }
    }


    public class PedestrianAgent : IPedestrianAgent
    {

        private IDataProviderManager providerManager;

        public PedestrianAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<ParentColorDto> Select()
        {
            var provider = providerManager.GetProviders<IPedestrianProvider>();

            // The null-conditional yields null rather than an empty sequence if the manager
            // returns null. SelectMany is lazy, so providers are queried only when the caller
            // enumerates, and again on each enumeration.
            return provider?.SelectMany(x => x.Select());
        }

        public IEnumerable<IntersectionDto> SelectIntersection()
        {
            var provider = providerManager.GetProviders<IPedestrianProvider>();

            // The same deferred pattern applies here, so intersection rows are read only on
            // enumeration.
            return provider?.SelectMany(x => x.SelectIntersection());
        }

        public IEnumerable<SignalGroupTypeDto> SelectSignalGroupType()
        {
            var provider = providerManager.GetProviders<IPedestrianProvider>();
            // Signal group type rows from all providers are concatenated without deduplication.
            return provider?.SelectMany(x => x.SelectSignalGroupType());
        }
    }

    public interface IPedestrianAgent
    {
        IEnumerable<ParentColorDto> Select();

        IEnumerable<IntersectionDto> SelectIntersection();

        IEnumerable<SignalGroupTypeDto> SelectSignalGroupType();
    }
}
