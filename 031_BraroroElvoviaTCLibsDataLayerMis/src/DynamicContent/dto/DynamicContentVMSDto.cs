/*
 * Carries one dynamic content write: id, value and content timestamp, which DynamicContentInsert
 * binds as parameters. lastUpdate is not read there, since the SQL sets it itself.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent.dto
{
    /// <summary>
    /// DynamicContentVMSDto DTO.
    /// </summary>
    public class DynamicContentVMSDto
    {
        public long dynamicContentId { get; set; }
        public string currentValue { get; set; }
        public DateTime lastContentUpdate { get; set; }
        public DateTime lastUpdate { get; set; }
    }
}
