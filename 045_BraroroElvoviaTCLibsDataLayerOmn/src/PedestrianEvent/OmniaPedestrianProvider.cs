/*
 * Serves pedestrian event lookups from the Omnia database by passing each call to an injected
 * query. Parent colors come from the semaphore select, and intersections and signal group types
 * come from their own selects. No filtering or mapping happens here, and each method returns its
 * query's result as it comes.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    ///  Omnia Pedestrian provider
    /// </summary>
    public class OmniaPedestrianProvider : IPedestrianProvider
    {
        private readonly ISemaphoreParentColorSelect semaphoreColorSelect;
        private readonly IIntersectionSelect intersectionSelect;
        private readonly ISignalGroupTypeSelect signalGroupTypeSelect;

        private readonly IMapperResolver mapper;

        /// <summary>
        /// Constructs an instance of <see cref="OmniaPedestrianProvider"/>.
        /// </summary>
        public OmniaPedestrianProvider(ISemaphoreParentColorSelect semaphoreColorSelect, IIntersectionSelect intersectionSelect, IMapperResolver mapper, ISignalGroupTypeSelect signalGroupTypeSelect)
        {
            // Only the semaphore select and the mapper are checked for null. A null intersection
            // select or signal group type select shows up only when its method is called.
            this.semaphoreColorSelect = semaphoreColorSelect ?? throw new ArgumentNullException(nameof(semaphoreColorSelect));
            this.intersectionSelect = intersectionSelect;
            this.signalGroupTypeSelect = signalGroupTypeSelect;
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <inheritdoc />
        public IEnumerable<ParentColorDto> Select()
        {
            // Each call runs the query again, since this class keeps nothing between calls.
            return semaphoreColorSelect.Execute();
        }

        /// <inheritdoc />
        public IEnumerable<IntersectionDto> SelectIntersection()
        {
            return intersectionSelect.Execute();
        }

        /// <inheritdoc />
        public IEnumerable<SignalGroupTypeDto> SelectSignalGroupType()
        {
            return signalGroupTypeSelect.Execute();
        }
    }
}
