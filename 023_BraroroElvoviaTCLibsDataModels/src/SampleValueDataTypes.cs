/*
 * Names the kinds of value a sample can hold, used by SampleType's attributes.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum SampleValueDataTypes
    {
        String = 0,

        Int = 1,

        Double = 2,

        Boolean,

        DateTime,

        SignalGroupColors,
        Binary,
    }
}
