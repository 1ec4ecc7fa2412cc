/*
 * Groups a list of arcs under one path together with its Compliance value. ArcList is not
 * initialized, so it stays null until assigned.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto
{
    public class PathDto 
    {
		public int PathId { get; set; }
        public int Compliance { get; set; }
        public List<ArcDto> ArcList { get; set; }
    }
}
