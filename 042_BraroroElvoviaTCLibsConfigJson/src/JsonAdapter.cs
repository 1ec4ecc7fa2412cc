using System;
using System.Linq;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.Libs.Serialization;

namespace Braroro.Elvovia.TC.Libs.Config.Json
{
    /// <summary> Config adapter using local file and Json. </summary>
    public class JsonAdapter : IConfigValueProvider
    {
        private readonly IFileHelper fileHelper;
        private readonly IJsonSerializer jsonSerializer;

        /// <summary> Files to load. </summary>
        public string[] ConfigFiles { get; set; } = new[] { "globalsettings.json", "appsettings.json", "usersettings.json" };

        /// <summary> Path to files. </summary>
        public string ConfigPath { get; set; } = Abstractions.Application.Path;

        /// <summary> Initializes a new instance of the <see cref="JsonAdapter"/> class.</summary>
        /// <param name="fileHelper">Helper for file access.</param>
        /// <param name="serializer">The serializer.</param>
        public JsonAdapter(IFileHelper fileHelper, IJsonSerializer serializer)
        {
            this.fileHelper = fileHelper ?? throw new ArgumentNullException(nameof(fileHelper));
            this.jsonSerializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        /// <summary>
        /// Gets the complete section read from the config source and converts the content to the speciifed type.
        /// </summary>
        /// <param name="type">Type expected to represent the section.</param>
        /// <param name="section">The section, use '.' to specify subsections.</param>
        /// <returns>The section of the specified type or null if the section is not present.</returns>
        /// <exception cref="ArgumentNullException">Invalid parameter section.</exception>
        /// <exception cref="Abstractions.ValidationException">Error reading config section " + section.</exception>
        public object GetSection(Type type, string section)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // Empty or whitespace-only sections are rejected as if null.
            if (string.IsNullOrWhiteSpace(section))
            {
                throw new ArgumentNullException(nameof(section));
            }

            try
            {
                // A section like "A.B" is passed as the path segments "A" and "B".
                return jsonSerializer.Deserialize(type, Configuration, section.Split('.'));
            }
            catch (Exception ex)
            {
                // Every read or conversion failure, including malformed files met on first use,
                // surfaces as a ValidationException naming the section.
                throw new Abstractions.ValidationException("Error reading config section " + section, ex);
            }
        }

        /// <summary> Reads one key of a section, as <see cref="GetSection"/> reads the section "section.key". </summary>
        public object GetKey(string section, string key)
        {
            return GetSection(typeof(object), section + "." + key);
        }

        /// <summary> The settings files are only read here; nothing writes them back. </summary>
        public void WriteKey(string section, string key, object value)
        {
            throw new NotSupportedException("JsonAdapter does not write settings");
        }

        /// <summary>
        /// Merged text is built on first use and cached; later edits to the files, ConfigFiles or
        /// ConfigPath are not seen. Missing files are skipped; for a section present in several
        /// files the last file wins whole, so user settings replace rather than merge with
        /// application ones.
        /// </summary>
        private string Configuration => configuration ?? (configuration = jsonSerializer.Serialize(ConfigFiles.Select(n => fileHelper.Combine(ConfigPath, n)).Where(n => fileHelper.FileExists(n))
                                                                                                                                 .Select(n => jsonSerializer.ReadFileSections(n)).SelectMany(n => n.ToList())
                                                                                                                                 .GroupBy(n => n.Key).ToDictionary(n => n.Key, x => x.Last().Value)));

        /// <summary>
        /// Null until first read; the lazy fill is not locked, so concurrent first calls may each
        /// build it.
        /// </summary>
        private string configuration;
    }
}
