/*
 * Status of one asset with its status parameters and alarms. The parameterless constructor serves
 * XML reading, while the other stamps the current Clock time as UTC text and wraps one required
 * parameter.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Omnia.Server.Controllers.V3
{
    public class Status
    {
        public Status()
        {
            //Constructor purpose is to make XML deserialization easier for grandchildren.
        }

        public Status(Guid guid, OmniaServer.DataLayer.V3.AssetStatus.StatusParameter statusParameter)
        {
            LastUpdateTimeUTC = Clock.Now.ToStringUtc();
            StatusParameters = new List<OmniaServer.DataLayer.V3.AssetStatus.StatusParameter> { statusParameter ?? throw new ArgumentNullException(nameof(statusParameter)) };
            GUID = guid.ToString();
        }

        public string LastUpdateTimeUTC { get; set; }
        public string GUID { get; set; }

        /// <summary>
        /// Parsed on each read like Measure.MeasureTime: null text gives DateTime.MinValue and
        /// malformed text throws.
        /// </summary>
        public DateTime LastUpdateTime => Convert.ToDateTime(LastUpdateTimeUTC);

        /// <summary>
        /// Lists start empty, so an object read from XML without these elements has empty lists
        /// rather than null.
        /// </summary>
        public List<OmniaServer.DataLayer.V3.AssetStatus.StatusParameter> StatusParameters { get; set; } = new List<OmniaServer.DataLayer.V3.AssetStatus.StatusParameter>();
        public List<Alarm> Alarms { get; set; } = new List<Alarm>();
    }
}
