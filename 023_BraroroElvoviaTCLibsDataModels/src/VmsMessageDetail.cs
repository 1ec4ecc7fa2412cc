/*
 * Flat record describing how one message is laid out on a panel: layout, style, module and unit
 * ids, text and row strings, font size, effect, paging, timing, brightness, validity window,
 * priority and queue ids. It holds data only, and no field is computed or checked.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessageDetail
    {
        /// <summary>
        /// UiId is kept apart from Id, and nothing here links the two values.
        /// </summary>
        public long UiId { get; set; } // front end id

        public long Id { get; set; }

        public int LayoutId { get; set; }

        /// <summary>
        /// LayoutFileXml and the row strings below are stored raw; this class does not parse them.
        /// </summary>
        public string LayoutFileXml { get; set; }

        public bool UseLayoutAsStyle { get; set; }

        public int PanelId { get; set; }

        public int ModuleId { get; set; }

        public int StyleId { get; set; }

        public int StyleModuleId { get; set; }

        public int LogicalUnitId { get; set; }

        public int VirtualUnitId { get; set; }

        public string Message { get; set; }

        public string LayoutRows { get; set; }

        public string IconRows { get; set; }

        public string SymbolRows { get; set; }

        public string FontdimRows { get; set; }

        public int FontSize { get; set; }

        public int EffectType { get; set; }

        public int OrderNumber { get; set; }

        public int PageIndex { get; set; }

        public int PageNumber { get; set; }

        public int TimeInterval { get; set; }

        public int Brightness { get; set; }

        public string MessageMulti { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public double Priority { get; set; }

        public string ImageId { get; set; }

        public long QueueIdSent { get; set; }

        public long PreQueueId { get; set; }

        public int activationTypeId { get; set; }
    }
}
