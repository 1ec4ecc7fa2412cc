/*
 * A service facade over the alignment-status commands and queries. Each call resolves its command
 * or query from the dependency resolver and converts between EamsGisAlignmentStatusModel and
 * EamsGisAlignmentStatusDto with the mapper. Write methods return the command's bool result. Read
 * methods run the query at once, but map each returned item to a model only as the caller
 * enumerates. The named keys used here must match those registered in the EAMS
 * DependencyFactoryExtensions.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS;
using Braroro.Elvovia.TC.Libs.DataLayer.EAMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    public class EAMSProvider : IEAMSProvider
    {
        #region Fields

        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        #endregion

        #region Constructor

        public EAMSProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver 
                ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper 
                ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion

        #region Services

        /// <summary>
        /// The NotNull message names the interface and the request's AlignmentStatusId; because it
        /// is wrapped in a lambda, the text is built only if NotNull invokes it.
        /// </summary>
        public bool Insert(EamsGisAlignmentStatusModel serviceRequest)
        {
            return dependencyResolver
                     .Resolve<IEamsGisAlignmentStatusInsert<EamsGisAlignmentStatusDto>>()
                  .NotNull(() => $"{nameof(IEamsGisAlignmentStatusInsert<EamsGisAlignmentStatusDto>)} not found for {serviceRequest.AlignmentStatusId}")
                .Execute(mapper.Map<EamsGisAlignmentStatusDto>(serviceRequest));
        }

        /// <summary>
        /// The id must be set on the query before Execute, because the query reads
        /// AlignmentStatusId while building its SQL.
        /// </summary>
        public IEnumerable<EamsGisAlignmentStatusModel> Select(int AlignmentStatusId)
        {
            IEamsGisAlignmentStatusSelect select = dependencyResolver
                      .Resolve<IEamsGisAlignmentStatusSelect>(nameof(EamsGisAlignmentStatusSelect));

            select.AlignmentStatusId = AlignmentStatusId;

            // Cast<object> turns the non-generic IEnumerable into IEnumerable<object> so that LINQ
            // Select can map each item. The mapping is deferred until the result is enumerated.
            return select.Execute().Cast<object>().Select(dto => mapper.Map<EamsGisAlignmentStatusModel>(dto));
        }

        /// <summary>
        /// whereClause goes into the SQL text unchanged; null or whitespace selects every row.
        /// </summary>
        public IEnumerable<EamsGisAlignmentStatusModel> SelectWhere(string whereClause)
        {
            IEamsGisAlignmentStatusWithWhereClause select = dependencyResolver
                      .Resolve<IEamsGisAlignmentStatusWithWhereClause>(nameof(EamsGisAlignmentStatusWithWhereClause));

            select.WhereClause = whereClause;

            return select.Execute().Cast<object>().Select(dto => mapper.Map<EamsGisAlignmentStatusModel>(dto));
        }

        /// <summary>
        /// The update replaces every data column of the row whose AlignmentStatusId matches the
        /// mapped DTO.
        /// </summary>
        public bool Update(EamsGisAlignmentStatusModel serviceRequest)
        {
            return dependencyResolver
                     .Resolve<IUpdateCommand<EamsGisAlignmentStatusDto>>(nameof(EamsGisAlignmentStatusUpdate))
                  .NotNull(() => $"{nameof(IUpdateCommand<EamsGisAlignmentStatusDto>)} not found")
                .Execute(mapper.Map<EamsGisAlignmentStatusDto>(serviceRequest));
        }

        /// <summary>
        /// Only AlignmentStatusId is set on the DTO, because the delete command reads no other
        /// field.
        /// </summary>
        public bool DeleteByAlignmentStatusId(int AlignmentStatusId)
        {
            return dependencyResolver
                     .Resolve<IDeleteCommand<EamsGisAlignmentStatusDto>>(nameof(EamsGisAlignmentStatusDeleteByAlignmentStatusId))
                  .NotNull(() => $"{nameof(IDeleteCommand<EamsGisAlignmentStatusDto>)} not found")
                .Execute(new EamsGisAlignmentStatusDto { AlignmentStatusId = AlignmentStatusId });
        }
        /// <summary>
        /// Runs the open service-request asset query with no filter and maps each row to
        /// EamsGisAssetIncidentIdModel. Unlike the other methods, this one does no NotNull check on
        /// the resolved query.
        /// </summary>
        public IEnumerable<EamsGisAssetIncidentIdModel> SelectAssetIncidentID()
        {
            return dependencyResolver.Resolve<IEamsGisAssetIncidentIdSelect>(nameof(EamsGisAssetIncidentIdSelect)).Execute().Cast<object>().Select(dto => mapper.Map<EamsGisAssetIncidentIdModel>(dto));

        }
        #endregion
    }
}
