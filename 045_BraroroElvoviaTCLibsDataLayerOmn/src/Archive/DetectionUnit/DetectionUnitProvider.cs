/*
 * Wraps the generic device provider for detection units and, on every read, passes the loaded
 * assets through the classified-classes query to attach measurement classifications keyed by the
 * ParameterId field. Inserts clear the incoming Uid first. Updates go through the base insert path
 * and then re-read the asset by Id, so the returned asset also carries classifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class DetectionUnitProvider : DeviceProviderBase<DetectionUnitDto>
    {
        private readonly IClassifiedClassesSelect<ClassifiedClassesBaseDto> classifiedQuery;

        public DetectionUnitProvider(
            IMapperResolver mapper,
            IDeviceSelect<DetectionUnitDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<DetectionUnitDto> insertCommand,
            IUpdateCommand<DetectionUnitDto> updateCommand,
            IDeleteCommand<DetectionUnitDto> deleteCommand,
            IDisableCommand<DetectionUnitDto> disableCommand,
            IClassifiedClassesSelect<ClassifiedClassesBaseDto> classifiedQuery) 
                : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, disableCommand)
        {
            this.classifiedQuery = classifiedQuery ?? throw new ArgumentNullException(nameof(classifiedQuery));
        }

        public override IEnumerable<Asset> Select()
        {
            // The literal ParameterId matches the DetectionUnitDto property and the column alias
            // in DetectionUnitSelect.
            return classifiedQuery.SetMeasurementClassifications(base.Select(), DeviceType.DetectionUnit, "ParameterId");
        }

        public override Asset Select(string guid)
        {
            return classifiedQuery.SetMeasurementClassifications(base.Select(guid), DeviceType.DetectionUnit, "ParameterId");
        }

        public override Asset Select(int deviceId)
        {
            return classifiedQuery.SetMeasurementClassifications(base.Select(deviceId), DeviceType.DetectionUnit, "ParameterId");
        }

        public override Asset Insert(Asset value)
        {
            // Clearing Uid changes the caller's Asset object as well as the values that are sent.
            value.Uid = null;
            return base.Insert(value);
        }

        public override Asset Update(Asset value)
        {
            // Update calls base.Insert, not the update command, and leaves Uid as given; a null
            // result is passed on as null.
            if (base.Insert(value) is null)
            {
                return null;
            }

            // Select(int) is the override above, so the reloaded asset gets its classifications.
            return Select(value.Id);
        }
    }
}
