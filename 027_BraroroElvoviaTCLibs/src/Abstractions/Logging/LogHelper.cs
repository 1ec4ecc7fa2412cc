/*
 * Extension that renders any reference-type object as a JSON string for logging, using Newtonsoft
 * defaults.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
    public static class LogHelper
    {
        public static string ToStringLog<T>(this T obj) where T : class
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
