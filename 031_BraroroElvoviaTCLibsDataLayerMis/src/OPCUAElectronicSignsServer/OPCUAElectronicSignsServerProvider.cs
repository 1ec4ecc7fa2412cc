/*
 * Loads the electronic sign module list by running the injected ElectronicSignMudulesDTO query.
 * Its rows are mapped to ElectronicSignMudules entities through the DTO-to-entity map declared in
 * OPCUAElectronicSignsServerMappings.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.OPCUAElectronicSignsServer
{
    using System;
    using System.Collections.Generic;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.OPCUAElectronicSignsServer;
    using Braroro.Elvovia.TC.Libs.DataModels.OPCUAElectronicSignsServer;

    /// <summary>
    /// Represents the provider for the OPCUAElectronicSignsServer DataLayer.
    /// </summary>
    public class OPCUAElectronicSignsServerProvider : IOPCUAElectronicSignsServerProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<ElectronicSignMudulesDTO> queryCommand;
        private readonly IDependencyResolver dependency;

        /// <summary>
        /// Initializes a new instance of the <see cref="OPCUAElectronicSignsServerProvider"/> class.
        /// </summary>
        /// <param name="mapper">The mapper instance.</param>
        /// <param name="queryCommand">The select command.</param>
        /// <param name="dependency">The dependency resolver.</param>
        public OPCUAElectronicSignsServerProvider(IMapperResolver mapper, IQuery<ElectronicSignMudulesDTO> queryCommand, IDependencyResolver dependency)
        {
            // Each constructor argument is checked here, so a missing dependency fails when the
            // provider is built rather than on the first select.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependency = dependency ?? throw new ArgumentNullException(nameof(dependency));
        }

        /// <inheritdoc/>
        public IEnumerable<ElectronicSignMudules> SelectElectronicSignMudules()
        {
            // The query runs anew on every call, and the mapper builds a fresh list from its
            // result; nothing is kept between calls.
            return mapper.Map<List<ElectronicSignMudules>>(queryCommand.Execute());
        }
    }
}
