/*
 * Adapts variable message sign panels to the IAssetProvider contract, converting between Asset and
 * VariableMessageSignDto with the injected mapper. Select() runs the injected
 * IQuery<VariableMessageSignDto> and maps every row it returns to an asset. Insert, Update and
 * Remove instead resolve their command from the IDependencyResolver on each call, so those
 * registrations must exist before these methods run. The constructor throws ArgumentNullException
 * if the mapper, query or resolver is null.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class VariableMessageSignProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<VariableMessageSignDto> queryCommand;
        private readonly IDependencyResolver dependency;

        public VariableMessageSignProvider(IMapperResolver mapper 
            , IQuery<VariableMessageSignDto> queryCommand
            , IDependencyResolver dependency
            )
        {
            this.mapper = mapper ?? throw new System.ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new System.ArgumentNullException(nameof(queryCommand));
            this.dependency = dependency ?? throw new System.ArgumentNullException(nameof(dependency));
        }

        public System.Collections.Generic.IEnumerable<Asset> Select()
        {
            var list = mapper.Map<System.Collections.Generic.List<Asset>>(queryCommand.Execute());

            return list;
        }

        public Asset Select(string guid)
        {
            return null;
        }

        public Asset Select(int deviceId)
        {
            return null;
        }

        public Asset Insert(Asset value)
        {
            // Clone is called with an action that sets Code to the asset's Id as text, so Id 42
            // gives Code "42". The result is what gets mapped to the DTO and returned.
            var dto = value.Clone(a => 
            {
                a.Code = value.Id.ToString();
            });

            var data = dependency.Resolve<IInsertCommand<VariableMessageSignDto>>().ExecuteQuery(mapper.Map<VariableMessageSignDto>(dto));

            // Only whether the data is null is checked. On success the clone is returned, not the
            // Id and GUID row the insert batch selects, so those database values do not reach the
            // caller through this method.
            if (data == null)
            {
                return null;
            }

            return dto;
        }

        public Asset Update(Asset value)
        {
            // The asset is mapped to a DTO, and the same instance is returned when Execute reports
            // true, null otherwise. The SQL finds the row by GUID, so the asset must carry the
            // GUID of an existing panel.
            var result = dependency.Resolve<IUpdateCommand<VariableMessageSignDto>>().Execute(mapper.Map<VariableMessageSignDto>(value));

            return result ? value : null;
        }

        public bool Remove(Asset value)
        {
            // The mapped DTO goes to the delete command, which flags the panel whose panelId
            // equals the DTO's Id. Execute's boolean is returned unchanged.
            var deleter = dependency.Resolve<IDeleteCommand<VariableMessageSignDto>>();
            return deleter.Execute(mapper.Map<VariableMessageSignDto>(value));
        }

        public bool Disable(Asset value)
        {
            return true;
        }
    }
}
