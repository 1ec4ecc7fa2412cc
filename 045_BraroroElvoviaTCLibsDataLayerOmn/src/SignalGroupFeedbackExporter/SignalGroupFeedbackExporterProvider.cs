/*
 * Answers the exporter's three reads from the Omnia database by handing each one to an injected
 * query: a controller's GUID by ID, the signal group colour list, and the controller signal
 * groups. The GUID lookup passes its argument by setting a property on the query before executing
 * it, so that query object carries state between the two calls.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;

    /// <inheritdoc />
    internal class SignalGroupFeedbackExporterProvider : ISignalGroupFeedbackExporterProvider
    {
        #region fields
        private readonly IControllerGuidSelect controllerGuidSelect;
        private readonly ISignalGroupColorsSelect signalGroupColorsSelect;
        private readonly IQuery<ControllerSignalGroup> controllerSignalGroupsSelect;
        #endregion

        #region constructors

        /// <summary>
        /// Initializes new instance of <see cref="SignalGroupFeedbackExporterProvider"/> class.
        /// </summary>
        /// <param name="controllerGuidSelect">Reference to query.</param>
        /// <param name="signalGroupColorsSelect">Reference to query.</param>
        /// <param name="controllerSignalGroupsSelect">Reference to query.</param>
        public SignalGroupFeedbackExporterProvider(IControllerGuidSelect controllerGuidSelect, ISignalGroupColorsSelect signalGroupColorsSelect,
            IQuery<ControllerSignalGroup> controllerSignalGroupsSelect)
        {
            this.controllerGuidSelect = controllerGuidSelect;
            this.signalGroupColorsSelect = signalGroupColorsSelect;
            this.controllerSignalGroupsSelect = controllerSignalGroupsSelect;
        }
        #endregion

        #region methods
        /// <inheritdoc />
        public ControllerGuidDto SelectControllerGuid(long controllerId)
        {
            // The ID must be set before Execute, because the query builds its SQL from this
            // property when it runs.
            controllerGuidSelect.ControllerId = controllerId;
            // Returns the first matching row, or the default value when no controller has this ID.
            return controllerGuidSelect.Execute().FirstOrDefault();
        }

        /// <inheritdoc />
        public IEnumerable<SignalGoupColorNameDto> SelectSignalGroupColors()
        {
            // The query's result is returned as is, without being copied into a list.
            return signalGroupColorsSelect.Execute();
        }

        /// <inheritdoc />
        public IEnumerable<ControllerSignalGroup> SelectControllerSignalGroups()
        {
            // Like the colour list, this result is passed straight through from the query.
            return controllerSignalGroupsSelect.Execute();
        }
        #endregion
    }
}
