/*
 * Flat record of a message assigned to a panel: panel, style, layout, module and ordering ids, a
 * validity window, priority, status and authorization codes, flag booleans and send bookkeeping.
 * It has no behavior, so nothing here checks that ValidFrom precedes ValidTo or keeps the flags
 * consistent with one another.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessage
    {
        public long Id { get; set; }

        public int PanelId { get; set; }

        public int StyleId { get; set; }

        public int StatusType { get; set; }

        public double Priority { get; set; }

        public int InsertType { get; set; }

        /// <summary>
        /// InsertExtId, StrategyId and LibraryId are nullable, so a message can exist without an
        /// external insert id, a strategy or a library.
        /// </summary>
        public long? InsertExtId { get; set; }

        public long InsertBy { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public int AuthStatus { get; set; }

        public bool IsExpired { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsSent { get; set; }

        public long QueueIdSent { get; set; }

        public string ImageId { get; set; }

        public bool IsDetailed { get; set; }

        public long? StrategyId { get; set; }

        public long? LibraryId { get; set; }

        public bool Disabled { get; set; }

        public bool IsMultiMsg { get; set; }

        public long ScenarioId { get; set; }

        /// <summary>
        /// The string? annotation marks PeriodWeekDay, Value and Message as allowed to be null when
        /// nullable annotations are enabled; EmpathEndpoint carries no such mark.
        /// </summary>
        public string? PeriodWeekDay { get; set; }

        public int LayoutId { get; set; }

        public int Brightness { get; set; }

        public string? Value { get; set; }

        public DateTime LastUpdate { get; set; }

        public string? Message { get; set; }

        public int ModuleId { get; set; }

        public int VirtualUnitId { get; set; }

        public int OrderNumber { get; set; }

        public int PageIndex { get; set; }

        public string EmpathEndpoint { get; set; }

        public int activationTypeId { get; set; }
    }
}
