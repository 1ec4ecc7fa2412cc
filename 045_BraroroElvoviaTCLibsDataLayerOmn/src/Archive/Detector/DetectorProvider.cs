/*
 * Extends the generic device provider for detectors. Reads attach each detector's measurement
 * classifications as GUIDs ordered by ProgressId, updates re-read the stored asset, and the
 * classified-classes detail list is offered as asset parameters. The list read runs one
 * classification query for all detectors and matches the results in memory, while the single read
 * asks only for the given device.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class DetectorProvider : DeviceProviderBase<DetectorDto>, IAssetParametersProvider
    {
        private readonly IClassifiedClassesSelect<ClassifiedClassesDetectorsDto> classifiedQuery;
        private readonly IQuery<ClassifiedClassesDetailsDetectorsDto> classifiedDetailsQuery;

        public DetectorProvider(
            IMapperResolver mapper,
            IDeviceSelect<DetectorDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<DetectorDto> insertCommand,
            IUpdateCommand<DetectorDto> updateCommand,
            IDeleteCommand<DetectorDto> deleteCommand,
            IDisableCommand<DetectorDto> disableCommand,
            IClassifiedClassesSelect<ClassifiedClassesDetectorsDto> classifiedQuery,
            IQuery<ClassifiedClassesDetailsDetectorsDto> classifiedDetailsQuery)
                : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, disableCommand)
        {
            this.classifiedQuery = classifiedQuery ?? throw new ArgumentNullException(nameof(classifiedQuery));
            this.classifiedDetailsQuery = classifiedDetailsQuery ?? throw new ArgumentNullException(nameof(classifiedDetailsQuery));
        }

        public override IEnumerable<Asset> Select()
        {
            var result = base.Select();
            var classifications = classifiedQuery.Execute(DeviceType.Detector);
            // If there are no classifications at all, the base result is returned untouched.
            if (!classifications.Any())
            {
                return result;
            }

            foreach (var asset in result)
            {
                // The match is a deferred query, so Any and ToList each enumerate it. For example,
                // rows for detector 7 with ProgressId 2 and GUID b, and ProgressId 1 and GUID a,
                // give the list a, b.
                var classesList = classifications
                    .Where(x => x.DetectorId == asset.Id)
                    .OrderBy(x => x.ProgressId)
                    .Select(x => x.Guid);
                // A detector with no matching rows keeps whatever classifications the base read
                // gave it.
                if (classesList.Any())
                {
                    asset.MeasurementClassifications = classesList.ToList();
                }
            }

            return result;
        }

        public override Asset Select(int deviceId)
        {
            var result = base.Select(deviceId);
            var classifications = classifiedQuery.Execute(DeviceType.Detector, deviceId);
            // The query already filters by deviceId, so no DetectorId match is needed here.
            if (classifications is not null && classifications.Any())
            {
                var classesList = classifications
                    .OrderBy(x => x.ProgressId)
                    .Select(x => x.Guid);
                var classifiedClasses = classesList?.ToList();
                if (classifiedClasses is not null && classifiedClasses.Any())
                {
                    result.MeasurementClassifications = classifiedClasses;
                }
            }
            return result;
        }

        /// <summary>
        /// The mapped DTO goes straight to the injected update command. False yields null; true
        /// re-reads by Id through the override above, so classifications are included.
        /// </summary>
        public override Asset Update(Asset value)
        {
            var result = updateCommand.Execute(mapper.Map<DetectorDto>(value));
            if (!result)
            {
                return null;
            }

            return Select(value.Id);
        }

        public List<AssetParameter> SelectParameters(string paremeterType)
        {
            // string.Equals here is ordinal and case-sensitive, so only the exact text
            // ClassifiedClassesDetails returns data. Any other text gives null, and a null
            // argument throws.
            if (!paremeterType.Equals("ClassifiedClassesDetails"))
            {
                return null;
            }

            var classifcationsDetails = classifiedDetailsQuery.Execute();

            return mapper.Map<List<AssetParameter>>(classifcationsDetails);
        }
    }
}
