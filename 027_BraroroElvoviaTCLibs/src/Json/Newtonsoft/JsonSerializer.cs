/*
 * Implements the library's JSON serializer on Newtonsoft.Json, turning objects into JSON text and
 * back, optionally through files. An injected IFileHelper loads and writes the text and answers
 * existence checks. File-based methods check existence and blank content before delegating to the
 * string-based overloads. Section-based reads walk nested object keys before converting the token
 * they reach. Overloads without a format forward to the fuller ones with JsonFormat.None, and
 * several methods return null on blank input instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Json.Newtonsoft
{
    public class JsonSerializer : IJsonSerializer
    {
        private readonly IFileHelper fileHelper;

        public JsonSerializer(IFileHelper fileHelper)
        {
            // Null is rejected at construction so every file-based method below can use the helper
            // without checks.
            this.fileHelper = fileHelper ?? throw new ArgumentNullException(nameof(fileHelper));
        }

        public bool FileExists(string location)
        {
            return fileHelper.FileExists(location);
        }

        public string Serialize(object obj)
        {
            return Serialize(obj, JsonFormat.None);
        }

        public string Serialize(object obj, JsonFormat format)
        {
            // A null object becomes an empty string here, not the JSON literal null.
            if (obj == null)
            {
                return string.Empty;
            }

            // JsonFormat is cast straight to Newtonsoft's Formatting enum, so the two must keep
            // matching underlying values.
            return JsonConvert.SerializeObject(obj, (Formatting)format);
        }

        public string SerializeFile(string path, object obj)
        {
            return SerializeFile(path, obj, JsonFormat.None);
        }

        public string SerializeFile(string path, object obj, JsonFormat format)
        {
            // The JSON is built before writing and also returned, so the caller gets the same text
            // that went to the file.
            var json = this.Serialize(obj, format);
            fileHelper.WriteToFile(path, json);
            return json;
        }

        public object Deserialize(Type type, string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return null;
            }

            JContainer jContainer;
            // The target type decides the expected root: collection-like types (see IsJArray)
            // parse as a JArray, all others as a JObject; for example List<int> with "[1,2]"
            // parses as a JArray and ToObject yields a list of 1 and 2.
            if (!type.IsJArray())
            {
                jContainer = JsonConvert.DeserializeObject<JObject>(json);
            }
            else
            {
                jContainer = JsonConvert.DeserializeObject<JArray>(json);
            }

            // Covers input whose parsed root is null, such as the JSON literal null.
            if (jContainer == null)
            {
                return null;
            }

            return jContainer.ToObject(type);
        }

        public object Deserialize(Type type, string json, string[] sections)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return null;
            }

            // Unlike blank JSON, a missing section path is a caller error and throws instead of
            // returning null.
            if (sections == null || sections.Length == 0)
            {
                throw new ArgumentException("sections", "sections can't be null or empty");
            }

            var jObject = JsonConvert.DeserializeObject<JObject>(json);

            // Sections form a path of nested keys: with sections {"a","b"} and {"a":{"b":5}}, the
            // first lookup gives the object under a and the loop then reaches 5.
            JToken jToken = jObject[sections[0]];

            for (int i = 1; i < sections.Length; i++)
            {
                // The null-conditional stops the walk once a key is missing, so an absent section
                // ends as null rather than throwing.
                jToken = jToken?[sections[i]];
            }

            if (jToken == null)
            {
                return null;
            }

            return jToken.ToObject(type);
        }

        public List<T> Read<T>(string json, string path)
        {
            if (!string.IsNullOrWhiteSpace(json))
            {
                if (!string.IsNullOrWhiteSpace(path))
                {
                    var jObject = JObject.Parse(json);
                    // path is a JSONPath query; every matching token is converted to T, so zero
                    // matches give an empty list, while blank json gives null.
                    return jObject.SelectTokens(path).Select(o => o.ToObject<T>()).ToList();
                }
                else
                {
                    throw new ArgumentException("path", "path can't be null or empty");
                }
            }

            return null;
        }

        public T Parse<T>(string json, string key)
        {
            // Looks up a top-level key only, and converts the token with Convert.ChangeType rather
            // than Newtonsoft's own conversion.
            var jToken = JObject.Parse(json)[key];
            return (T)Convert.ChangeType(jToken, typeof(T));
        }

        public IDictionary<string, object> ReadFileSections(string path)
        {
            var sections = new Dictionary<string, object>();
            var json = fileHelper.LoadFile<string>(path);
            // An empty or blank file yields an empty dictionary rather than null.
            if (string.IsNullOrWhiteSpace(json))
            {
                return sections;
            }

            var job = JsonConvert.DeserializeObject(json) as JObject;

            // Each top-level property becomes one entry, its value kept as the raw JToken rather
            // than converted.
            foreach (var item in job)
            {
                sections.Add(item.Key, item.Value);
            }

            return sections;
        }

        public object DeserializeFile(string path, Type type)
        {
            // A missing file returns null before any load is attempted.
            if (!fileHelper.FileExists(path))
            {
                return null;
            }
            var json = fileHelper.LoadFile<string>(path);
            if (string.IsNullOrWhiteSpace(json))
            {
                return null;
            }
            return this.Deserialize(type, json);
        }

        public object DeserializeFile(string path, Type type, string[] sections)
        {
            if (!fileHelper.FileExists(path))
            {
                return null;
            }
            var json = fileHelper.LoadFile<string>(path);
            if (string.IsNullOrWhiteSpace(json))
            {
                return null;
            }
            // Same checks as the overload above, then the section walk in the string-based
            // Deserialize.
            return this.Deserialize(type, json, sections);
        }
    }
}
