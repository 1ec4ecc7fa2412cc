/*
 * Builds the storage key strings for an entity type from its short Type.Name, so types with the
 * same name in different namespaces get the same keys.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public static class EntityHelper
    {
        public static string EntityKey<T>()
        {
            return EntityKey(typeof(T));
        }

        public static string EntityKey(Type type)
        {
            // For a type Order this gives "Order:Values", the hash that holds the entities
            // themselves.
            return type.Name + ":Values";
        }

        public static string UniqueIndexKey<T>(string index)
        {
            return typeof(T).Name + ":Unique:" + index;
        }

        public static string UniqueIndexReverseKey<T>(string index)
        {
            // Unique reverse keys end in ".R" while secondary reverse keys end in "_R"; for
            // example, index Code on Order gives "Order:Unique:Code.R".
            return typeof(T).Name + ":Unique:" + index + ".R";
        }

        public static string SecondaryIndexKey<T>(string index)
        {
            return typeof(T).Name + ":Secondary:" + index;
        }

        public static string SecondaryIndexReverseKey<T>(string index)
        {
            return typeof(T).Name + ":Secondary:" + index + "_R";
        }
    }
}
