using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    /// <summary>
    /// Keeps the statuses in the shared storage, under the DetectionUnitStatusType entity key, one
    /// field per source and unit ("MVDS.12").
    /// </summary>
    public class DetectionUnitStatusTypeProvider : IDetectionUnitStatusTypeProvider
    {
        private readonly IMemoryStorageGenericProvider provider;

        public DetectionUnitStatusTypeProvider(IMemoryStorageGenericProvider provider)
        {
            this.provider = provider ?? throw new ArgumentNullException(nameof(provider));
        }

        public DetectionUnitStatusType Get(int detectionUnitId, string source)
        {
            return provider.Get<DetectionUnitStatusType>(source.CreateKey(detectionUnitId.ToString()));
        }

        public void Set(int detectionUnitId, string source, DetectionUnitStatusType status)
        {
            provider.Set(source.CreateKey(detectionUnitId.ToString()), status);
        }
    }
}
