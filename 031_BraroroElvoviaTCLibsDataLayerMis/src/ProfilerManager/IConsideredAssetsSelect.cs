/*
 * Extends IQuery<ConsideredAssetDto> with two inputs: a profiling period in seconds and the
 * current day.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public interface IConsideredAssetsSelect : IQuery<ConsideredAssetDto>
    {
        int AssetProfilationPeriodSeconds { get; set; }
        DateTime CurrentDay { get; set; }
    }
}
