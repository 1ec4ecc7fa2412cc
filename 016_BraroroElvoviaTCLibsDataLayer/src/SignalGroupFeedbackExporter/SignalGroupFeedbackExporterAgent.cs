using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter
{
    /// <summary>
    /// Agent for exporting signal group feedback.
    /// </summary>
    public class SignalGroupFeedbackExporterAgent : ISignalGroupFeedbackExporterAgent
    {
        /// <summary>
        /// No null check here, unlike the other agents, so a null manager only fails when a select
        /// method is called.
        /// </summary>
        private readonly IDataProviderManager providerManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalGroupFeedbackExporterAgent"/> class.
        /// </summary>
        /// <param name="providerManager">The data provider manager.</param>
        public SignalGroupFeedbackExporterAgent(IDataProviderManager providerManager)
        {
            // Stored as given; a null manager is accepted here and surfaces later as a
            // NullReferenceException.
            this.providerManager = providerManager;
        }

        /// <summary>
        /// Selects the controller GUID by controller ID.
        /// </summary>
        /// <param name="controllerId">The controller ID.</param>
        /// <returns>The controller GUID DTO.</returns>
        public ControllerGuidDto SelectControllerGuid(long controllerId)
            => providerManager
                .GetProviders<ISignalGroupFeedbackExporterProvider>()
                .FirstOrDefault()
                ?.SelectControllerGuid(controllerId);

        /// <summary>
        /// Selects all signal group colors.
        /// </summary>
        /// <returns>List of signal group color names.</returns>
        public IEnumerable<SignalGoupColorNameDto> SelectSignalGroupColors()
            => providerManager
                .GetProviders<ISignalGroupFeedbackExporterProvider>()
                .SelectManySafe(c => c.SelectSignalGroupColors());

        /// <summary>
        /// Selects the signal groups of every controller from all providers, grouped by controller GUID.
        /// </summary>
        /// <returns>The progress ids of each controller's signal groups.</returns>
        public ILookup<string, int> SelectControllerSignalGroups()
            => providerManager
                .GetProviders<ISignalGroupFeedbackExporterProvider>()
                .SelectManySafe(c => c.SelectControllerSignalGroups())
                .ToLookup(c => c.ControllerGuid, c => c.ProgressId);
    }
}
