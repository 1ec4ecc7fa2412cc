/*
 * Sends path measurement queries and updates to every registered IMeasurementPathProvider. The
 * three Select methods merge each provider's results into one sequence. Update asks every provider
 * to apply the change and reduces their answers to one boolean. All calls share only the provider
 * manager given to the constructor.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <inheritdoc cref="IMeasurementPathAgent" />
    public class MeasurementPathAgent : IMeasurementPathAgent
    {
        #region Fields

        private readonly IDataProviderManager providerManager;

        #endregion Fields

        #region Constructors

        /// <inheritdoc cref="IMeasurementPathAgent.IMeasurementPathAgent(IDataProviderManager)" />
        public MeasurementPathAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc cref="IMeasurementPathAgent.Select(int, string, DateTime?, int?, int)" />
        public IEnumerable<Measurement> Select(int stepCode, string nameTable, DateTime? date, int? offset, int stepIndex = -1)
        {
            var providers = this.providerManager.GetProviders<IMeasurementPathProvider>();
            // stepIndex defaults to -1 and is passed to the providers as it is.
            return providers?.SelectManySafe(x => x.Select(stepCode, nameTable, date, offset, stepIndex))?.WhereNotNull();
        }

        /// <inheritdoc cref="IMeasurementPathAgent.Select(int, int, string, DateTime?)" />
        public IEnumerable<Measurement> Select(int idPath, int stepCode, string nameTable, DateTime? date)
        {
            var providers = this.providerManager.GetProviders<IMeasurementPathProvider>();
            return providers?.SelectManySafe(x => x.Select(idPath, stepCode, nameTable, date))?.WhereNotNull();
        }

        /// <inheritdoc cref="IMeasurementPathAgent.SelectFromArcs(int, int, DateTime)" />
        public IEnumerable<Measurement> SelectFromArcs(int idPath, int stepCode, DateTime date)
        {
            var providers = this.providerManager.GetProviders<IMeasurementPathProvider>();
            return providers?.SelectManySafe(x => x.SelectFromArcs(idPath, stepCode, date))?.WhereNotNull();
        }

        /// <inheritdoc cref="IMeasurementPathAgent.Update(Measurement, int?)" />
        public bool Update(Measurement value, int? offset)
        {
            var providers = this.providerManager.GetProviders<IMeasurementPathProvider>();

            // Min over booleans ranks false below true, so the result is true only when every
            // provider returns true; for example, true, false, true gives false. An empty provider
            // sequence throws InvalidOperationException and a null one throws
            // ArgumentNullException. A provider's exception reaches the caller, unlike in
            // MeasurementAgent.Insert.
            return providers.Min(x => x.Update(value, offset));
        }

        #endregion Methods
    }
}
