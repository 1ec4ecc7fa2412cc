/*
 * Flat row shape for DIV_GetAll that holds diversion, scenario, event, path and arc fields
 * together in one record, unlike the nested PathDto and ArcDto. It maps to DataModels
 * DiversionPathArc. EventId is its only nullable value-type field.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto
{
    public class DiversionPathArcDto
    {
        public int DiversionId { get; set; }
        public string Description { get; set; }
        public int ScenarioExtId { get; set; }
        public string Guid { get; set; }
        public int PathId { get; set; }
        public int Compliance { get; set; }
        public int ArcId { get; set; }
        public int Index { get; set; }
        public Double ArcX { get; set; }
        public Double ArcY { get; set; }
        public string ScenarioDescription { get; set; }
        public int? EventId { get; set; }
        public string EventCode { get; set; }
        public string ArcExternalId { get; set; }
        public bool ScenarioIsActive { get; set; }
    }
}
