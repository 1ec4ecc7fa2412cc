/*
 * Converts values of any type to and from Redis values.
 */
using StackExchange.Redis;


namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public interface IRedisValueConverter
    {
        RedisValue Unbox<T>(T entity);
        T Box<T>(RedisValue entity);
    }
}
