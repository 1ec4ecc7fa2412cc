/*
 * Ways to combine index results; Union is value 0, the default.
 */
namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public enum IndexOperation
    {
        Union = 0,
        Intersect = 1,
        Difference = 2
    }
}
