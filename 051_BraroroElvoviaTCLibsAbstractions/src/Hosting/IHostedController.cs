namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting
{
    /// <summary>
    /// A web API controller registered in the container and served by the web host.
    /// </summary>
    public interface IHostedController
    {
    }
}
