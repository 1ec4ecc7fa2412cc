/*
 * Converts an AssetType into the table-name fragment that WorkOrderMappings stores in
 * WorkOrderDto.Table. WorkOrderInsert splices that fragment into D_{name}AlarmsWorkOrder and
 * {name}Id. FillDictionary builds the fixed lookup of eleven asset types and hands it to the
 * MemberValueConverter base. Several fragments differ from the enum member name: Parking maps to
 * Camera, DetectionStation to DetectionUnit, Sid to LprUnit and VirtualBpi to Vbidunit.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder.ValueResolver
{
    public class TableNameFromAssetTypeConverter: MemberValueConverter<AssetType, string>
    {
        /// <summary>
        /// A fresh dictionary is built on every construction, and GetNameTable constructs one
        /// converter per mapped command.
        /// </summary>
        public TableNameFromAssetTypeConverter() : base(FillDictionary())
        {
        }


        private static Dictionary<AssetType, string> FillDictionary()
        {
            // Each value ends up in SQL table and column names, so a new entry must name a
            // fragment for which a D_<value>AlarmsWorkOrder table with a <value>Id column exists.
            var dict = new Dictionary<AssetType, string>
            {
                {AssetType.Parking, "Camera"},
                {AssetType.DetectionStation, "DetectionUnit"},
                {AssetType.Detector, "Detector"},
                {AssetType.Controller, "Controller"},
                {
                    AssetType.ParkingHouse, "ParkingHouse"
                },
                {
                    AssetType.ParkingSign, "ParkingSign"
                },
                {
                    AssetType.Sid, "LprUnit"
                },
                {
                    AssetType.VirtualBpi, "Vbidunit"
                },
                {
                    AssetType.SignalGroup, "SignalGroup"
                },
                {
                    AssetType.EnvironmentSensor, "EnvironmentSensor"
                },
                {
                    AssetType.VariableMessageSign, "VariableMessageSign"
                }
            };

            return dict;
        }
    }
}
