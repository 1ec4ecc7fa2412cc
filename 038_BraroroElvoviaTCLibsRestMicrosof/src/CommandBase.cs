/*
 * Base for commands that build a request per asset through GetRequest and send it with the
 * injected REST client, reporting success as a boolean.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    public abstract class CommandBase: Libs.Abstractions.Rest.ICommand
    {
        protected readonly Libs.Abstractions.Rest.IRestClient client;

        protected abstract IRestRequest GetRequest(string assetType, string assetUid, string content);

        protected CommandBase(Libs.Abstractions.Rest.IRestClient restClient)
        {
            // Rejects a null client up front, so Execute never dereferences one.
            this.client = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public bool Execute(string assetType, string assetUid, string content)
        {
            // Only status 200 counts as success; a 201 or 204 returns false.
            return this.client.SendRequest(this.GetRequest(assetType, assetUid, content)).StatusCode == System.Net.HttpStatusCode.OK;
        }
    }
}
