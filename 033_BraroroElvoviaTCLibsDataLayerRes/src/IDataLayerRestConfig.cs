namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest
{
    /// <summary>
    /// Settings of the REST commands; Token is sent with every request.
    /// </summary>
    public interface IDataLayerRestConfig
    {
        string Token { get; }
    }
}
