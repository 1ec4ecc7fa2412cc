/*
 * Holds one device parameter as a key/value text pair with an optional database id. It exposes the
 * same data through IParameter, so it can be built from, and used as, any IParameter.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public class DeviceParameterDto : IParameter
    {
        #region Constructors

        public DeviceParameterDto()
        {
        }
        /// <summary>
        /// Key and value are required; a null for either throws ArgumentNullException.
        /// </summary>
        public DeviceParameterDto(int? id, string parameterKey, string parameterValue)
        {
            Id = id;
            ParameterKey = parameterKey ?? throw new ArgumentNullException(nameof(parameterKey));
            ParameterValue = parameterValue ?? throw new ArgumentNullException(nameof(parameterValue));
        }
        /// <summary>
        /// Copies key and value as text and sets no id; a null parameter, key or value reaches the
        /// checks above and throws.
        /// </summary>
        public DeviceParameterDto(IParameter parameter) :  this(null, parameter?.Key, parameter?.Value?.ToString())
        {
        }
        #endregion

        #region IParameter
        public int? Id { get; set; }
        public string ParameterKey { get; set; }
        public string ParameterValue { get; set; }

        string IParameter.Key { get => ParameterKey; set => ParameterKey = value; }
        /// <summary>
        /// A write stores the value's text, so setting 5 stores "5", and writing null stores null.
        /// </summary>
        object IParameter.Value { get => ParameterValue; set => ParameterValue = value?.ToString(); }

        #endregion
        public override string ToString()
        {
            // For Id null, key Speed and value 50 this gives "Id:. Speed=50".
            return $"{nameof(Id)}:{Id}. {ParameterKey}={ParameterValue}";
        }

    }

}
