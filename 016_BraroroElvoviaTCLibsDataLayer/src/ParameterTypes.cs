/*
 * Parameter value kinds numbered from 0, so String is the default value.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer
{
    public enum ParameterTypes
    {
        String = 0,
        Int = 1,
        Bool = 2,
        DateTime = 3,
        File = 4,
        Image = 5,
        Float=6
    }
}
