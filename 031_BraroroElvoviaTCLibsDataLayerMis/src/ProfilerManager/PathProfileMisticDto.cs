/*
 * Row type returned by every path profile select. Each select is a QueryBase<PathProfileMisticDto>
 * that calls [dbo].[PathProfileSelect] with its own data source tag, so all sources share this
 * shape.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class PathProfileMisticDto
    {
        public string DayTypeInfo { get; set; }

        public DateTime Date { get; set; }

        public int Step_Code { get; set; }

        public int Slot { get; set; }

        /// <summary>
        /// The path identifier is a long here, while the upsert row carries its id as a string.
        /// </summary>
        public long Id_Path { get; set; }

        /// <summary>
        /// The measures, variances and filter coefficients below are nullable, so a row may lack
        /// any of them.
        /// </summary>
        public double? Flow { get; set; }

        public double? T_Time { get; set; }

        public double? Speed { get; set; }

        public double? Dens { get; set; }

        public int? Num_Sample_Eval { get; set; }

        public double? Flow_Var { get; set; }

        public double? Time_Var { get; set; }

        public double? Flow_Exponential_Filter_A { get; set; }

        public double? Flow_Exponential_Filter_B { get; set; }

        public double? Speed_Exponential_Filter_A { get; set; }

        public double? Speed_Exponential_Filter_B { get; set; }

        public double? Dens_Exponential_Filter_A { get; set; }

        public double? Dens_Exponential_Filter_B { get; set; }

        public double? T_Time_Exponential_Filter_A { get; set; }

        public double? T_Time_Exponential_Filter_B { get; set; }

        /// <summary>
        /// Unlike the other properties, path_guid is in lower snake case, as in
        /// MassiveUpsertProfileMisticDto.
        /// </summary>
        public string path_guid { get; set; }
    }
}
