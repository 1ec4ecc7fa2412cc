/*
 * Gives callers diversion reads and the activation update while converting between DataModels
 * types and the Mistic DTOs. Each method resolves its query or command from the dependency
 * resolver at call time, runs it and passes the result through the mapper. As a result, the
 * provider keeps only the mapper and the resolver.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Diversion;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto;
using Braroro.Elvovia.TC.Libs.DataModels.Diversion;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion
{
    public class DiversionProvider : IDiversionProvider
    {
        #region private readonly members

        private readonly IMapperResolver mapper;
		private readonly IDependencyResolver dependencyResolver;

		#endregion
		public DiversionProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver)
		{
			// Both dependencies are checked here, so a missing one fails at construction rather
			// than on first use.
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
			this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
		}

		#region Public methods

		public IEnumerable<Libs.DataModels.Diversion.Diversion> SelectActive()
		{
            IQuery<DiversionDto> detectArcSelect = dependencyResolver.Resolve<IQuery<Dto.DiversionDto>>();

			// Mapping to List gives callers a materialized collection, even though the return type
			// is IEnumerable.
			return mapper.Map<List<Libs.DataModels.Diversion.Diversion>>(detectArcSelect.Execute());
        }

        public IEnumerable<Libs.DataModels.Diversion.DiversionPathArc> SelectAll()
        {
            IQuery<DiversionPathArcDto> detectArcSelect = dependencyResolver.Resolve<IQuery<Dto.DiversionPathArcDto>>();

            return mapper.Map<List<Libs.DataModels.Diversion.DiversionPathArc>>(detectArcSelect.Execute());
        }

		public bool SetActive(Libs.DataModels.Diversion.Diversion dto)
		{
            ICommand<DiversionDto> modifyDgvmsScenario = dependencyResolver.Resolve<IUpdateCommand<DiversionDto>>();

            // The model is mapped to a DiversionDto first, and the command's bool comes back to
            // the caller unchanged.
            return modifyDgvmsScenario.Execute(mapper.Map<Dto.DiversionDto>(dto));
		}
		#endregion
    }
}
