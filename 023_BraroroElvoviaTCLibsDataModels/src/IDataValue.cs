/*
 * Generic pair of a settable key and value, with both types chosen by the implementer.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IDataValue<TKey, TValue>
    {
        TKey Key { get; set; }
        TValue Value { get; set; }
    }
}
