/*
 * Serves measurement station assets through DeviceProviderBase, then passes each result through
 * the classified-classes query. SetMeasurementClassifications attaches classification data, keyed
 * by the ParameterId property. Insert and update call the commands directly, and a successful
 * update re-selects the station so the returned asset also carries classifications.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class MeasurementStationProvider : DeviceProviderBase<MeasurementStationDto>
    {
        /// <summary>
        /// The query used to attach classifications to every asset returned by the Select
        /// overloads.
        /// </summary>
        private readonly IClassifiedClassesSelect<ClassifiedClassesBaseDto> classifiedQuery;

        public MeasurementStationProvider(
            IMapperResolver mapper,
            IDeviceSelect<MeasurementStationDto> deviceQuery
            , IInsertCommand<MeasurementStationDto> insertCommand
            , IUpdateCommand<MeasurementStationDto> updateCommand
            , IDeleteCommand<MeasurementStationDto> deleteCommand,
            IClassifiedClassesSelect<ClassifiedClassesBaseDto> classifiedQuery)
            : base(mapper, deviceQuery, null, insertCommand, updateCommand, deleteCommand, null)
        {
            // A null classifiedQuery fails at construction instead of at the first Select.
            this.classifiedQuery = classifiedQuery ?? throw new ArgumentNullException(nameof(classifiedQuery));
        }

        public override IEnumerable<Libs.DataModels.Asset> Select()
        {
            // Every Select overload passes its base result, DeviceType.MeasurementStation and the
            // "ParameterId" name to the same extension, so the three stay consistent.
            return classifiedQuery.SetMeasurementClassifications(base.Select(), DeviceType.MeasurementStation, "ParameterId");
        }

        public override Libs.DataModels.Asset Select(string uid)
        {
            return classifiedQuery
                .SetMeasurementClassifications(base.Select(uid), DeviceType.MeasurementStation, "ParameterId");
        }

        public override Libs.DataModels.Asset Select(int deviceId)
        {
            return classifiedQuery
                .SetMeasurementClassifications(base.Select(deviceId), DeviceType.MeasurementStation, "ParameterId");
        }

        public override Libs.DataModels.Asset Insert(Libs.DataModels.Asset value)
        {
            // Clearing Uid before mapping means the inserted DTO carries no GUID from the caller.
            // The original asset is also handed to Execute alongside the DTO.
            value.Uid = null;
            return insertCommand.Execute(mapper.Map<MeasurementStationDto>(value), value);
        }

        public override Libs.DataModels.Asset Update(Libs.DataModels.Asset value)
        {
            // A false result from the update command yields null instead of an asset.
            if (!updateCommand.Execute(mapper.Map<MeasurementStationDto>(value)))
            {
                return null;
            }

            // Re-reading by Id returns the stored row with classifications applied, not the
            // caller's input.
            return Select(value.Id);
        }
    }
}
