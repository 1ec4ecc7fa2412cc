/*
 * Base for REST commands: subclasses build the request, and Execute sends it and reduces the
 * response to success or failure.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using System;
using System.Net;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest
{
    public abstract class CommandBase : ICommand
    {
        protected readonly IRestClient client;

        protected CommandBase(IRestClient restClient)
        {
            client = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public bool Execute(string assetType, string assetUid, string content)
        {
            var response = client.SendRequest(GetRequest(assetType, assetUid, content));

            // Only HTTP 200 counts as success; any other code, including 201 or 204, returns
            // false.
            return response.StatusCode == HttpStatusCode.OK;
        }

        protected abstract IRestRequest GetRequest(string assetType, string assetUid, string content);
    }
}
