/*
 * Carries the intersection-specific columns on top of the BaseDto fields.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class IntersectionDto : BaseDto
    {
        [MapToParameter]
        public Nullable<int> ControllerId { get; set; }

        [MapToParameter]
        public Nullable<int> MaintenanceAreaId { get; set; }

        [MapToParameter]
        public int ProgressId { get; set; }
    }
}
