namespace PedestrianEvent
{
    using System;
    using System.Collections.Generic;

    using Braroro.Elvovia.TC.Libs.DataLayer;
    using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

    /// <summary>
    /// Combines the pedestrian data returned by all registered pedestrian providers.
    /// </summary>
    public class PedestrianAgent : IPedestrianAgent
    {
        /// <summary>
        /// Provides access to the configured data providers.
        /// </summary>
        private IDataProviderManager providerManager;
        /// <summary>
        /// Initializes a new instance of the <see cref="PedestrianAgent"/> class.
        /// </summary>
        /// <param name="providerManager">The manager giving access to the data providers.</param>
        public PedestrianAgent(IDataProviderManager providerManager)
        {
            // Fail at construction so every later query can call the manager without a null check.
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// Selects the parent colors for the specified color.
        /// </summary>
        /// <param name="color">The value of color.</param>
        /// <returns>The parent colors returned by all providers.</returns>
        public IEnumerable<ParentColorDto> Select(int color)
        {
            // Each call asks the manager afresh, so providers registered later are included in the
            // next query.
            var manager = this.providerManager.GetProviders<IPedestrianProvider>();

            List<ParentColorDto> list = new List<ParentColorDto>();
            // Results are concatenated in provider order with no de-duplication; two providers
            // returning the same colour yield it twice, and with no providers the list is empty
            // rather than null.
            foreach (var item in manager)
            {
                // A provider that returns null makes AddRange throw, and an exception from any
                // provider aborts the whole query with no partial result.
                list.AddRange(item.Select(color));
            }

            return list;
        }

        /// <summary>
        /// Gets lat and long coordinates of the intersection of a controller.
        /// </summary>
        /// <param name="controllerId">Unique ID of the controller.</param>
        /// <returns>The coordinates returned by all providers.</returns>
        public IEnumerable<IntersectionDto> SelectIntersection(long controllerId)
        {
            var manager = this.providerManager.GetProviders<IPedestrianProvider>();

            List<IntersectionDto> list = new List<IntersectionDto>();
            foreach (var item in manager)
            {
                // Several providers may each return coordinates for one controller, so callers get
                // every entry, not one chosen intersection.
                list.AddRange(item.SelectIntersection(controllerId));
            }

            return list;
        }

        /// <summary>
        /// Get Intersection and SignalGroupTypeValue.
        /// </summary>
        /// <param name="controllerId">Unique ID of the controller.</param>
        /// <param name="progressId">Unique ID of the progress.</param>
        /// <returns>Returns Intersection and SignalGroupTypeValue.</returns>
        public IEnumerable<SignalGroupTypeDto> SelectSignalGroupType(long controllerId, long progressId)
        {
            var manager = this.providerManager.GetProviders<IPedestrianProvider>();

            List<SignalGroupTypeDto> list = new List<SignalGroupTypeDto>();
            // The same concatenation rule applies: results follow provider order, and an empty
            // list means no provider matched.
            foreach (var item in manager)
            {
                list.AddRange(item.SelectSignalGroupType(controllerId, progressId));
            }

            return list;
        }
    }
}
