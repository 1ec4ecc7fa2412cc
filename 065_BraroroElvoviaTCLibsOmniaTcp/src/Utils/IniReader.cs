/*
 * Reads an INI file into sections of key/value pairs on first use and answers lookups from that
 * cached copy; writing is refused. Section and key names match case-insensitively. Entries before
 * any section header go into a section with an empty name, which GetValue(key) reads and
 * GetSections leaves out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Utils
{
    internal class IniReader : IIniReader
    {
        private readonly string file;
        private Dictionary<string, Dictionary<string, string>> ini;

        /// <summary>
        /// The file is read on the first lookup and never again, so later changes to it are not
        /// seen, and a missing file fails at that first lookup rather than in the constructor.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> Ini => this.ini ??= ReadFile(this.file);

        public IniReader(string file)
        {
            this.file = file;
        }

        public void WriteValue(string section, string key, string value)
        {
            throw new NotSupportedException("Writing to ini files is not supported.");
        }

        public string GetValue(string key)
        {
            return this.GetValue(key, "", null);
        }

        public string GetValue(string key, string section)
        {
            return this.GetValue(key, section, null);
        }

        /// <summary>
        /// A missing section and a missing key both give the default, which is null for the shorter
        /// overloads.
        /// </summary>
        public string GetValue(string key, string section, string @default)
        {
            if (this.Ini.ContainsKey(section))
            {
                if (this.Ini[section].ContainsKey(key))
                {
                    return this.Ini[section][key];
                }

                return @default;
            }

            return @default;
        }

        public string[] GetKeys(string section)
        {
            if (this.Ini.ContainsKey(section))
            {
                return this.Ini[section].Keys.ToArray();
            }

            return new string[0];
        }

        public string[] GetSections()
        {
            return this.Ini.Keys.Where(t => t != "").ToArray();
        }

        private static Dictionary<string, Dictionary<string, string>> ReadFile(string file)
        {
            var ini = File.ReadAllText(file);
            var sec = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            var result = new Dictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase)
            {
                { "", sec }
            };

            // Splitting on \n and trimming also removes a trailing \r from each line and drops
            // blank lines.
            var defLines = ini.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Where(t => string.IsNullOrWhiteSpace(t) == false).Select(t => t.Trim()).ToArray();

            foreach (var defLine in defLines)
            {
                if (defLine.StartsWith(";"))
                {
                    continue;
                }

                if (defLine.StartsWith("[") && defLine.EndsWith("]"))
                {
                    sec = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                    // The name is the text between the first character and the last ']'. A
                    // repeated section header replaces the earlier section's entries rather than
                    // merging with them.
                    result[defLine.Substring(1, defLine.LastIndexOf("]") - 1)] = sec;
                }
                else
                {
                    // Only the first '=' splits, and nothing is trimmed around it: "a = b=c"
                    // stores key "a " with value " b=c". A line without '=' becomes a key with an
                    // empty value, and a repeated key keeps the last value.
                    var pos = defLine.IndexOf("=");
                    if (pos == -1)
                    {
                        sec[defLine] = string.Empty;
                    }
                    else
                    {
                        sec[defLine.Substring(0, pos)] = defLine.Substring(pos + 1);
                    }
                }
            }

            return result;
        }

        public override string ToString()
        {
            return $"Ini file={this.file}";
        }
    }
}
