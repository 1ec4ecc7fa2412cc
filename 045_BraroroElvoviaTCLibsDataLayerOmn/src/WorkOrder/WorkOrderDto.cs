/*
 * Carries one work-order row for WorkOrderInsert. WorkOrderMappings fills it from a Command, and
 * Table holds the asset-type fragment that picks the target table.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder
{
    public class WorkOrderDto
    {
        public string WorkOrderType { get; set; }
        public int Id { get; set; }
        public int AlarmIstanceId { get; set; }
        public int Priority { get; set; }
        public string Description { get; set; }
        public DateTime ReportDate { get; set; }
        public string WorkOrderCode { get; set; }
        public string Table { get; set; }
    }
}
