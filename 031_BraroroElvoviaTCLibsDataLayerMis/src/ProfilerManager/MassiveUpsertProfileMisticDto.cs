/*
 * Carries one profile row for the massive upsert: date, step code, id, measures, their variances,
 * exponential-filter coefficients and day type. PathProfileMassiveUpsertObs5 sends rows of this
 * type through MassiveCommandBase as the table type dbo.MassiveUpsertProfileMisticTableType.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System;

    public class MassiveUpsertProfileMisticDto
    {
        public DateTime date { get; set; }

        public int step_code { get; set; }

        /// <summary>
        /// The identifier is a string here, whereas PathProfileMisticDto, read back by the selects,
        /// holds the path id as a long.
        /// </summary>
        public string id { get; set; }

        public double? flow { get; set; }

        public double? t_time { get; set; }

        public double? speed { get; set; }

        public double? dens { get; set; }

        public int? num_sample_eval { get; set; }

        public double? flow_var { get; set; }

        public double? time_var { get; set; }

        public double? flow_exponential_filter_a { get; set; }

        public double? flow_exponential_filter_b { get; set; }

        public double? t_time_exponential_filter_a { get; set; }

        public double? t_time_exponential_filter_b { get; set; }

        public double? speed_exponential_filter_a { get; set; }

        public double? speed_exponential_filter_b { get; set; }

        public double? dens_exponential_filter_a { get; set; }

        public double? dens_exponential_filter_b { get; set; }

        public string day_type { get; set; }
    }
}
