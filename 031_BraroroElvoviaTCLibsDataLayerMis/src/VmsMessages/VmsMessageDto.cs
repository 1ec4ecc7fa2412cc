/*
 * Carries one VMS message row between the query and command classes and the VmsMessage model. It
 * only holds state, and which properties are filled depends on the query that produced it, because
 * each select lists only some columns.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageDto
    {
        public long Id { get; set; }
        public int PanelId { get; set; }
        public int StyleId { get; set; }
        public int StatusType { get; set; }
        public double Priority { get; set; }
        public int InsertType { get; set; }
        public long? InsertExtId { get; set; }
        public long InsertBy { get; set; }
        /// <summary>
        /// ValidFrom and ValidTo pass through ToLocalTime when mapped from VmsMessage.
        /// </summary>
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public int AuthStatus { get; set; }
        public bool IsExpired { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsSent { get; set; }
        public long QueueIdSent { get; set; }
        public int IsLocked { get; set; }
        /// <summary>
        /// Written to the imageId column by the library and proposal update commands.
        /// </summary>
        public string ImageId { get; set; }
        public bool IsDetailed { get; set; }
        public long? StrategyId { get; set; }
        public long? LibraryId { get; set; }
        public bool Disabled { get; set; }
        public bool IsMultiMsg { get; set; }
        public int ScenarioId { get; set; }
        public string PeriodWeekDay { get; set; }
        public int LayoutId { get; set; }
        public int Brightness { get; set; }
        public string Value { get; set; }
        public DateTime LastUpdate { get; set; }
        public string Message { get; set; }
        public int ModuleId { get; set; }
        public int VirtualUnitId { get; set; }
        public int OrderNumber { get; set; }
        public int PageIndex { get; set; }
        public string EmpathEndpoint { get; set; }
        public int activationTypeId { get; set; }
    }
}
