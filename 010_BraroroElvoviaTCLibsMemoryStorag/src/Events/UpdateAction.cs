/*
 * The kinds of storage change carried by update events: hash, set and list operations, plus a
 * database truncate at 99.
 */
namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Events
{
    public enum UpdateAction
    {
        HashSet = 1,
        HasDelete = 2,
        HashDeleteAll = 3,
        SetAdd = 4,
        SetRemove = 5,
        SetDelete = 6,
        ListAdd = 7,
        ListRemove = 8,
        ListDelete = 9,
        DatabaseTrucate = 99
    }
}
