/*
 * Holds one strategy action point row; ActionPointMappings maps a DataRow into it and then maps it
 * into the ActionPoint model.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ActionPointDto
    {
        public int ActionPointId { get; set; }

        public int StrategyId { get; set; }

        /// <summary>
        /// The nullable members can hold null where a row has no value for that column.
        /// </summary>
        public int? SubSystemId { get; set; }

        public string Type { get; set; }

        public string GUID { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public int ServiceLevelID { get; set; }

        public string Message { get; set; }

        public int? ActionSetID { get; set; }       
    }
}
