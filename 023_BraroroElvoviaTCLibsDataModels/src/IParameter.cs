/*
 * Pairs a settable string key with an untyped object value that callers must cast.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IParameter
    {
        string Key { get; set; }
        object Value { get; set; }
    }
}
