/*
 * Defines how a generic Command becomes a WorkOrderDto. Id is parsed from the command's string Id,
 * and ReportDate is StartTime converted to local time. The other fields are looked up by key in
 * the command's parameter list, and Table is resolved from the "table" parameter through
 * TableNameFromAssetTypeConverter. A missing parameter falls back to a default value (0 or null)
 * rather than failing the map.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder.ValueResolver;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder
{
    public class WorkOrderMappings : MapperConfigBase
    {
      
        protected override void OnRegisterMappings()
        {
            #region Mappings
            CreateMap<Command, WorkOrderDto>()
                .ForMember(m => m.Id, opt => opt.MapFrom(src => Int32.Parse(src.Id)))
                .ForMember(m => m.ReportDate, opt => opt.MapFrom(src => src.StartTime.ToLocalTime()))
                .ForMember(m => m.AlarmIstanceId, opt => opt.MapFrom(src => GetDataFromParameter<int>(src.Parameters , WellKnownWorkOrderType.AlarmIstanceId.ToString())))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => GetDataFromParameter<string>(src.Parameters, WellKnownWorkOrderType.Description.ToString())))
                .ForMember(m => m.WorkOrderType, opt => opt.MapFrom(src => GetDataFromParameter<string>(src.Parameters, WellKnownWorkOrderType.WorkType.ToString())))
                .ForMember(m => m.Priority, opt => opt.MapFrom(src => GetDataFromParameter<int>(src.Parameters, WellKnownWorkOrderType.Priority.ToString())))
                .ForMember(m => m.WorkOrderCode, opt => opt.MapFrom(src => GetDataFromParameter<string>(src.Parameters, "workOrderId")))
                .ForMember(m => m.Table, opt => opt.MapFrom(src => GetNameTable(src.Parameters)));

            #endregion
        }

        /// <summary>
        /// Returns the value of the first parameter whose key matches exactly and case-sensitively;
        /// later duplicates are ignored, and a missing key gives default(T), 0 for int and null for
        /// string. The cast performs no conversion: the stored value's runtime type must be exactly
        /// T, so a string "5" read as int throws InvalidCastException.
        /// </summary>
        private T GetDataFromParameter<T>(List<Parameter> parameters, string key)
        {
            var param = parameters.FirstOrDefault(x => x.Key.Equals(key));
            if (param == null)
            {
                return default(T);
            }
            return (T)(object)param.Value;
        }

        /// <summary>
        /// Returns null when there is no "table" parameter, which WorkOrderInsert turns into the
        /// table name D_AlarmsWorkOrder.
        /// </summary>
        private string GetNameTable(List<Parameter> parameters)
        {
            var param = parameters.FirstOrDefault(x => x.Key.Equals("table"));
            if (param == null)
            {
                return null;
            }

            try
            {
                var converter = new TableNameFromAssetTypeConverter();
                // Enum.ToObject accepts integral values, so a number becomes an AssetType even if
                // undefined. A non-integral value such as a string throws ArgumentException, which
                // the catch below rewraps.
                var name = converter.Convert((AssetType)Enum.ToObject(typeof(AssetType), param.Value));
                return name;
            }
            catch (Exception ex)
            {
                // Only the inner exception's message is kept, prefixed with " Wrong cast "; the
                // original exception is not attached.
                throw new ArgumentException(" Wrong cast " + ex.Message);
            }
        }
    }
}
