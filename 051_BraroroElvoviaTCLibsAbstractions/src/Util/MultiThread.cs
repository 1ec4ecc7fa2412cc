using System;
using System.Threading;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public static class MultiThread
    {
        /// <summary>
        /// Initialize the locker reference if is null
        /// </summary>
        /// <param name="locker"></param>
        /// <param name="semaphore"></param>
        /// <param name="concurrency"></param>
        /// <returns>Returns <see cref="true"/> if the reference was initialized by the calling call</returns>
        public static bool Check(object locker, ref SemaphoreSlim semaphore, int concurrency)
        {
            if (semaphore != null)
                return false;

            lock (locker)
            {
                if (semaphore == null)
                {
                    // concurrency becomes the initial count, so it must not be negative.
                    semaphore = new SemaphoreSlim(concurrency);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Check if the referente is null. If so, try get a lock. When lock is acquired, initialize the value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="locker"></param>
        /// <param name="value"></param>
        /// <param name="valueFactory"></param>
        /// <returns>Returns true if the reference was initialized by the calling call</returns>
        public static bool Check<T>(object locker, ref T value, Func<T> valueFactory)
        {
            if (value != null)
                return false;

            lock (locker)
            {
                if (value == null)
                {
                    value = valueFactory();
                    return true;
                }
            }
            return false;
        }
    }
}
