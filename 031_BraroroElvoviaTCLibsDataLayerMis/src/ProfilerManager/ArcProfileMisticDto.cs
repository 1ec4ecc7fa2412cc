/*
 * Holds one row returned by [dbo].[ArcProfileSelect], as mapped by the ArcProfileSelect query
 * classes. Date, Step_Code, Slot and Id_Arc are non-nullable value types. The remaining numeric
 * properties are nullable, so a NULL column can become null instead of a default zero. DayTypeInfo
 * and arc_guid are plain strings.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager {
    public class ArcProfileMisticDto
    {
        public string DayTypeInfo { get; set; }
        public DateTime Date { get; set; }
        public int Step_Code { get; set; }
        public int Slot { get; set; }
        public long Id_Arc { get; set; }
        public Double? Flow { get; set; }
        public Double? T_Time { get; set; }
        public Double? Speed { get; set; }
        public Double? Dens { get; set; }
        public int? Num_Sample_Eval { get; set; }
        public Double? Flow_Var { get; set; }
        public Double? Time_Var { get; set; }
        public Double? Flow_Exponential_Filter_A { get; set; }
        public Double? Flow_Exponential_Filter_B { get; set; }
        public Double? Speed_Exponential_Filter_A { get; set; }
        public Double? Speed_Exponential_Filter_B { get; set; }
        public Double? Dens_Exponential_Filter_A { get; set; }
        public Double? Dens_Exponential_Filter_B { get; set; }
        public Double? T_Time_Exponential_Filter_A { get; set; }
        public Double? T_Time_Exponential_Filter_B { get; set; }
        public string arc_guid { get; set; }
    }
}
