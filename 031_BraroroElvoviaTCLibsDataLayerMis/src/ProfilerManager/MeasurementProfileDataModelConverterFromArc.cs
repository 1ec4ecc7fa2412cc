/*
 * Converts one arc profile row from the Mistic database into a list of profile measurements. There
 * is one item for each of travel time, flow, speed and density that holds a value of zero or more.
 * Every item carries the arc guid, Date as its calculation time, the day type, the slot, no
 * calculation model, its own exponential filter pair and the sample count. AutoMapper calls
 * Convert; the destination argument is ignored and a new list is returned.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System;
    using System.Collections.Generic;
    using AutoMapper;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;

    /// <summary>
    /// DataLayer Measurements converter from ArcProfileMisticDto to MeasurementProfileDataModel
    /// </summary>
    public class MeasurementProfileDataModelConverterFromArc : ITypeConverter<ArcProfileMisticDto, IEnumerable<MeasurementProfileDataModel>>
    {
        /// <inheritdoc/>
        public IEnumerable<MeasurementProfileDataModel> Convert(ArcProfileMisticDto source, IEnumerable<MeasurementProfileDataModel> destination, ResolutionContext context)
        {
            // The list is built fresh on each call, so a row with no usable quantity gives an
            // empty list rather than null.
            List<MeasurementProfileDataModel> res = new List<MeasurementProfileDataModel>();

            // A null or negative quantity produces no item. Example: T_Time 120, Flow null, Speed
            // -1 and Dens 30 give two items, AverageSampleTime with Y 120 and then VehicleDensity
            // with Y 30. Items come in that order because the checks run travel time, flow, speed,
            // density.
            if (source.T_Time != null && source.T_Time >= 0)
            {
                // The filter columns are read with Value. When T_Time is kept, both
                // T_Time_Exponential_Filter_A and _B must be non-null, or
                // InvalidOperationException is thrown. A null Num_Sample_Eval gives an N of 1.
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.Arc,
                    AssetGuid = source.arc_guid,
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

            // Flow becomes a FlowRate item under the same null and negative rule, and both Flow
            // filter columns must be set.
            if (source.Flow != null && source.Flow >= 0)
            {
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.Arc,
                    AssetGuid = source.arc_guid,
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

            // Speed becomes an AverageSpeed item, and its filter pair is read from the Speed
            // columns.
            if (source.Speed != null && source.Speed >= 0)
            {
                res.Add(new MeasurementProfileDataModel()
                {
                    AssetType = AssetType.Arc,
                    AssetGuid = source.arc_guid,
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

            // Density becomes a VehicleDensity item, the last one added, and both Dens filter
            // columns must be set.
            if (source.Dens != null && source.Dens >= 0)
            {
                res.Add(new MeasurementProfileDataModel()
                { 
                    AssetType = AssetType.Arc,
                    AssetGuid = source.arc_guid,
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

            // The result holds zero to four items, never more than one per sample type.
            return res;
        }
    }
}
