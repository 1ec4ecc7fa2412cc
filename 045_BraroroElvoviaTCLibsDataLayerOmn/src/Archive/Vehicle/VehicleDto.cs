/*
 * Vehicle record that adds an optional authorization end date, marked for parameter mapping.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle
{
    public class VehicleDto : DeviceDtoBase
    {
        [MapToParameter]
        public DateTime? AuthorizationEnd { get; set; }
    }
}
