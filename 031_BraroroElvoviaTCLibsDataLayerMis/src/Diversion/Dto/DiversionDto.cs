/*
 * Row shape for one diversion as read by DIV_GetActives. SetActive also maps a domain Diversion
 * into it. EventId and LastActivationDate are nullable, so absent values stay null instead of
 * zero.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto
{
    public class DiversionDto 
    {
        public int DiversionId { get; set; }
        public string Description { get; set; }
        public string Guid { get; set; }
        public int ScenarioExtId { get; set; }
        public string ScenarioDescription { get; set; }
        public int? EventId { get; set; }
        public string EventCode { get; set; }
        public DateTime? LastActivationDate { get; set; }
    }
}
