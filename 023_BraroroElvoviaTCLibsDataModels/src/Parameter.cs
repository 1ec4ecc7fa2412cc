namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    /// <summary>
    /// Compound value holding the key and value for a parameter.
    /// </summary>
    [Serializable]
    public class Parameter : IParameter
    {
        public Parameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter"/> class.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        /// <param name="value">The parameter value.</param>
        /// <exception cref="ArgumentNullException">key</exception>
        public Parameter(string key, object value)
        {
            // Key is required and Value may be null, but the parameterless constructor and setters
            // skip this check.
            this.Key = key ?? throw new ArgumentNullException(nameof(key));
            this.Value = value;
        }

        /// <summary>
        /// A null source passes a null key and so throws ArgumentNullException.
        /// </summary>
        public Parameter(IParameter value)
            : this(value?.Key, value?.Value)
        {
        }

        public string Key { get; set; }

        public object Value { get; set; }

        public int? ToInt()
        {
            if (Value is int v)
            {
                return v;
            }

            // Accepts numeric text such as "42"; anything else, including null, gives null.
            return int.TryParse(Value?.ToString(), out int iv) ? iv : default(int?);
        }

        public TEnum? ToEnum<TEnum>()
            where TEnum : struct
        {
            if (Value is int v)
            {
                // An int is cast straight to the enum, even when no member has that value.
                return (TEnum)((object)v);
            }

            // Parses names and numeric strings; a null or unknown value gives null.
            return Enum.TryParse(Value?.ToString(), out TEnum ev) ? ev : default(TEnum?);
        }

        /// <summary>
        /// Only Key is hashed when present, so equal parameters always share a hash.
        /// </summary>
        public override int GetHashCode() => this.Key?.GetHashCode() ?? this.Value?.GetHashCode() ?? 0;

        public override bool Equals(object obj)
        {
            if (obj is Parameter param)
            {
                // A null Key never equals anything, not even another parameter with a null key.
                if (this.Key?.Equals(param.Key) ?? false)
                {
                    // Two null values are equal, so two parameters with the same key and null
                    // values match.
                    return this.Value?.Equals(param.Value) ?? param.Value == null;
                }
            }

            return false;
        }

        public override string ToString()
        {
            return $"{this.Key}={this.Value}";
        }
    }
}
