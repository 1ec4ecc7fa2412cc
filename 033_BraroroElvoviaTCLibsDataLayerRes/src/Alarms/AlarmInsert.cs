/*
 * Posts one asset's serialized alarm batch to the REST service and passes the configured token as
 * a request parameter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    public class AlarmInsert : CommandBase, IInsertCommand
    {
        private readonly IDataLayerRestConfig config;

        public AlarmInsert(Braroro.Elvovia.TC.Libs.Rest.Microsoft.RestClient restClient, IDataLayerRestConfig config) : base(restClient)
        {
            this.config = config;
        }

        protected override IRestRequest GetRequest(string assetType, string assetUid, string content)
        {
            // For asset type "cameras" and uid "abc" the resource is "cameras/abc/alarms"; the
            // content is the JSON that AlarmProvider builds.
            return client.CreateRequest(assetType + "/" + assetUid + "/alarms", RestMethod.POST, RestContentType.ApplicationJson)
                .AddParameter("token", config.Token)
                .AddContent(content, RestContentType.TextPlain);
        }
    }
}
