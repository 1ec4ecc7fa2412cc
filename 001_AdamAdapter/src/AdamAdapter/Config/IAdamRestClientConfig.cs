/*
 * Exposes two read-only strings, Type and Code, as configuration values.
 */
namespace AdamAdapter.Config
{
    public interface IAdamRestClientConfig
    {
        public string Type { get; }

        public string Code { get; }
    }
}
