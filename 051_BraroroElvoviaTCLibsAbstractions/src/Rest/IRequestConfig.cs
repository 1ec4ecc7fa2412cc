namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    /// <summary>
    /// A request together with the client settings it is sent with.
    /// </summary>
    public interface IRequestConfig : IRestRequest, IRestClientConfiguration
    {
    }
}
