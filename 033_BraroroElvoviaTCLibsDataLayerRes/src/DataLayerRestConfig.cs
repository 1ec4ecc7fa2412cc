using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest
{
    /// <summary>
    /// Read from the "RestClient" section that the REST client is built from; the token is "123"
    /// when it sets none.
    /// </summary>
    [ConfigSection("RestClient")]
    public class DataLayerRestConfig : IDataLayerRestConfig
    {
        public string Token { get; set; } = "123";
    }
}
