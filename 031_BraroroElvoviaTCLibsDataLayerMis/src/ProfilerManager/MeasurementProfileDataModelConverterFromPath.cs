/*
 * Converts one static path profile row from the Mistic database into a list of profile
 * measurements, following the same rules as the arc converter. There is one item for each of
 * travel time, flow, speed and density whose value is zero or more. Each item is tagged
 * AssetType.StaticPath and carries path_guid, Date as its calculation time, the day type, the slot
 * and the sample count. AutoMapper invokes Convert; the destination passed in is not used.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System;
    using System.Collections.Generic;
    using AutoMapper;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;

    /// <summary>
    /// DataLayer Measurements converter from PathProfileMisticDto to MeasurementProfileDataModel
    /// </summary>
    public class MeasurementProfileDataModelConverterFromPath : ITypeConverter<PathProfileMisticDto, IEnumerable<MeasurementProfileDataModel>>
    {
        /// <inheritdoc/>
        public IEnumerable<MeasurementProfileDataModel> Convert(PathProfileMisticDto source, IEnumerable<MeasurementProfileDataModel> destination, ResolutionContext context)
        {
            // A new list is created per call, so a row whose four quantities are all null or
            // negative yields an empty list, not null.
            List<MeasurementProfileDataModel> res = new List<MeasurementProfileDataModel>();

            // Null and negative values are skipped alike. Example: T_Time 300, Flow 12, Speed null
            // and Dens -1 produce two items, AverageSampleTime with Y 300 followed by FlowRate
            // with Y 12.
            if (source.T_Time != null && source.T_Time >= 0)
            {
                // Both T_Time filter columns are unwrapped with Value, so either one being null
                // while T_Time is kept throws InvalidOperationException. N falls back to 1 when
                // Num_Sample_Eval is null.
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.StaticPath,
                    AssetGuid = source.path_guid,
                    Y = (double)source.T_Time,
                    CalculationModel = MeasurementProfileDataModel.MeasurementProfileCalculationModel.None,
                    ProfileCalculationTime = source.Date,
                    DayTypeInfo = source.DayTypeInfo,
                    Slot = source.Slot,
                    SampleType = SampleType.AverageSampleTime,
                    ExponentialFilterParameters = new ExponentialFilterParametersDataModel(source.T_Time_Exponential_Filter_A.Value, source.T_Time_Exponential_Filter_B.Value),
                    N = source.Num_Sample_Eval.GetValueOrDefault(1),
                });
            }

            // Flow yields a FlowRate item and needs both Flow filter columns to be non-null.
            if (source.Flow != null && source.Flow >= 0)
            {
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.StaticPath,
                    AssetGuid = source.path_guid,
                    Y = (double)source.Flow,
                    CalculationModel = MeasurementProfileDataModel.MeasurementProfileCalculationModel.None,
                    ProfileCalculationTime = source.Date,
                    DayTypeInfo = source.DayTypeInfo,
                    Slot = source.Slot,
                    SampleType = SampleType.FlowRate,
                    ExponentialFilterParameters = new ExponentialFilterParametersDataModel(source.Flow_Exponential_Filter_A.Value, source.Flow_Exponential_Filter_B.Value),
                    N = source.Num_Sample_Eval.GetValueOrDefault(1),
                });
            }

            // Speed yields an AverageSpeed item, with its filter pair taken from the Speed
            // columns.
            if (source.Speed != null && source.Speed >= 0)
            {
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.StaticPath,
                    AssetGuid = source.path_guid,
                    Y = (double)source.Speed,
                    CalculationModel = MeasurementProfileDataModel.MeasurementProfileCalculationModel.None,
                    ProfileCalculationTime = source.Date,
                    DayTypeInfo = source.DayTypeInfo,
                    Slot = source.Slot,
                    SampleType = SampleType.AverageSpeed,
                    ExponentialFilterParameters = new ExponentialFilterParametersDataModel(source.Speed_Exponential_Filter_A.Value, source.Speed_Exponential_Filter_B.Value),
                    N = source.Num_Sample_Eval.GetValueOrDefault(1),
                });
            }

            // Density yields a VehicleDensity item and is checked last, so it always ends the list
            // when present.
            if (source.Dens != null && source.Dens >= 0)
            {
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.StaticPath,
                    AssetGuid = source.path_guid,
                    Y = (double)source.Dens,
                    CalculationModel = MeasurementProfileDataModel.MeasurementProfileCalculationModel.None,
                    ProfileCalculationTime = source.Date,
                    DayTypeInfo = source.DayTypeInfo,
                    Slot = source.Slot,
                    SampleType = SampleType.VehicleDensity,
                    ExponentialFilterParameters = new ExponentialFilterParametersDataModel(source.Dens_Exponential_Filter_A.Value, source.Dens_Exponential_Filter_B.Value),
                    N = source.Num_Sample_Eval.GetValueOrDefault(1),
                });
            }

            // At most four items come back, one per sample type, in the fixed check order.
            return res;
        }
    }
}
