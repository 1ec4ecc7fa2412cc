/*
 * Exposes plausibility operations on the Omnia database by mapping each model to its dto and
 * passing it to an injected command or query. Set, close and status save each return the command's
 * boolean. The open-plausibility read sets a detector id list on the query and maps the rows back
 * to PlausabilityData. The constructor requires all six dependencies.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Plausability;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    /// <summary>
    ///  Plausability provider
    /// </summary>
    public class PlausabilityProvider : IPlausabilityProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IUpdateCommand<PlausabilityDataDto> setPlausabilityCommand;
        private readonly IDeleteCommand<PlausabilityDataDto> deleteCommand;
        private readonly IQuery<PlausabilityDataDto> queryCommand;
        private readonly IUpdateCommand<PlausabilityCheckStatusDto> saveStatusCommand;
        /// <summary>
        /// The string handed to this command is mapped to a string and forwarded unchanged.
        /// </summary>
        private readonly IUpdateCommand<string> setGapAndConsecutiveZerosCommand;

        public PlausabilityProvider(IMapperResolver mapper, IUpdateCommand<PlausabilityDataDto> setPlausabilityCommand, IDeleteCommand<PlausabilityDataDto> deleteCommand, IQuery<PlausabilityDataDto> queryCommand, IUpdateCommand<PlausabilityCheckStatusDto> saveStatusCommand, IUpdateCommand<string> setGapAndConsecutiveZerosCommand)
        {
            // Any null dependency throws ArgumentNullException naming that dependency, so a partly
            // wired provider cannot be built.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.setPlausabilityCommand = setPlausabilityCommand ?? throw new ArgumentNullException(nameof(setPlausabilityCommand));
            this.deleteCommand = deleteCommand ?? throw new ArgumentNullException(nameof(deleteCommand));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.saveStatusCommand = saveStatusCommand ?? throw new ArgumentNullException(nameof(saveStatusCommand));
            this.setGapAndConsecutiveZerosCommand = setGapAndConsecutiveZerosCommand ?? throw new ArgumentNullException(nameof(setGapAndConsecutiveZerosCommand));
        }

        /// <inheritdoc />
        public bool SetPlausability(PlausabilityData plausability)
        {
            return setPlausabilityCommand.Execute(mapper.Map<PlausabilityDataDto>(plausability));
        }

        /// <inheritdoc />
        public bool ClosePlausability(PlausabilityData plausability)
        {
            // Closing maps the model the same way as setting does, but it runs the delete command.
            return deleteCommand.Execute(mapper.Map<PlausabilityDataDto>(plausability));
        }

        /// <inheritdoc />
        public IEnumerable<PlausabilityData> GetOpenPlausability(string detectorIdList)
        {
            // The configure lambda casts the query to GetOpenPlausability, so any other
            // IQuery<PlausabilityDataDto> implementation throws InvalidCastException. The returned
            // dtos are then mapped into a new List of PlausabilityData.
            return mapper.Map<List<PlausabilityData>>(queryCommand.Execute(q => ((GetOpenPlausability)q).DetectorIdList = detectorIdList));
        }

        /// <inheritdoc />
        public bool SavePlausabilityStatus(PlausabilityCheckStatus plausabilityCheck)
        {
            return saveStatusCommand.Execute(mapper.Map<PlausabilityCheckStatusDto>(plausabilityCheck));
        }

        /// <inheritdoc />
        public bool SetPlausabilityGapAndConsecutiveZeros(string fake) => setGapAndConsecutiveZerosCommand.Execute(mapper.Map<string>(fake));
    }
}
