/*
 * Implements the requests provider for Omnia by resolving a query or command from the dependency
 * resolver on each call, setting its inputs, executing it and shaping the result. Request queries
 * return one row per request parameter, so results are grouped by request ID and folded into
 * UCRequest objects whose command holds all the parameters. The panel online and offline calls do
 * nothing here and report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Requests;
using Braroro.Elvovia.TC.Libs.DataModels.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    class RequestsProvider : IRequestsProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public RequestsProvider(IDependencyResolver dependencyResolver,
            IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver;
            this.mapper = mapper;
        }

        public bool ChangeRequestStatus(int requestId, int status)
        {
            ChangeRequestStatusCmd cmd = new()
            {
                RequestId = requestId,
                Status = status
            };
            var command = this.dependencyResolver.Resolve<ICommand<ChangeRequestStatusCmd>>();

            return command.Execute(cmd);
        }

        public IReadOnlyList<UCRequest> GetPendingRequests(string commandName)
        {
            var query = this.dependencyResolver.Resolve<IGetPendingRequests>();
            // The command name must be set on the resolved query before Execute, since the query
            // reads it when it builds its parameters.
            query.CommandName = commandName;

            var result = query.Execute();

            return this.MapUCRequest(result);
        }

        public IReadOnlyList<UCRequest> GetRequestsByIds(IEnumerable<int> ids)
        {
            var query = this.dependencyResolver.Resolve<IGetRequestsByIds>();
            query.Ids = ids;

            var result = query.Execute();

            return this.MapUCRequest(result);
        }

        /// <summary>
        /// For example, rows (RequestID 5, parameter A), (5, B) and (7, C) give two UCRequests: 5
        /// with parameters A and B, and 7 with C. Header and command fields come from the first row
        /// of each group, and rows with a null RequestID form one group together.
        /// </summary>
        private List<UCRequest> MapUCRequest(IEnumerable<RequestDto> dtos)
            => dtos
                .ToList()
                .GroupBy(r => r.RequestID) //Request can have multiple parameters
                .Select(
                    rg =>
                    {
                        var r = rg.First();
                        
                        var result = this.mapper.Map<UCRequest>(r);
                        // Each row in the group contributes one parameter, including rows whose
                        // parameter fields are null.
                        result.Command = new RequestCommand
                        {
                            CommandID = r.CommandID,
                            CommandName = r.CommandName,
                            Parameters = rg.Select(
                                r => new CommandParameter()
                                {
                                    ParameterID = r.ParameterID,
                                    ParameterName = r.ParameterName,
                                    ParameterValue = r.ParameterValue,
                                }).ToList(),
                        };

                        return result;
                    })
                .ToList();

        public HashSet<int> GetRequestsToNotifyOfflineExpiration()
        {
            // Duplicate IDs collapse in the hash set, and row order is not kept.
            var result = dependencyResolver.Resolve<IQuery<RequestIdDto>>()
                .Execute()
                .Select(d => d.RequestID)
                .ToHashSet();

            return result;
        }

        public bool SetPanelOffline(string panelGUID, DateTime dateFrom)
        {
            return true; // not used on Omnia implementation
        }

        public bool SetPanelOnline(string panelGUID)
        {
            return true; // not used on Omnia implementation
        }
    }
}
