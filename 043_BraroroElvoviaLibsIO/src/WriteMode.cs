/*
 * Chooses whether WriteToFile replaces a file's lines or appends to them.
 */
namespace Braroro.Elvovia.Libs.IO
{
    public enum WriteMode
    {
        Override,
        Append,
    }
}
