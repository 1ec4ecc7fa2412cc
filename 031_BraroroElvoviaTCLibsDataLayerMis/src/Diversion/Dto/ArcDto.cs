/*
 * Carries one arc entry with its id, Index and X/Y coordinates. It is the item type of
 * PathDto.ArcList.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto
{
    public class ArcDto 
    {
		public int ArcId { get; set; }
		public int Index { get; set; }
		public double ArcX { get; set; }
		public double ArcY { get; set; }
	}
}
