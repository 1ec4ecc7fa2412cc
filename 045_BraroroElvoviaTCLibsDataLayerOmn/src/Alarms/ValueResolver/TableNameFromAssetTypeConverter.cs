/*
 * Maps every AssetType value to a table-name prefix, such as the 'Controller' that the alarm
 * queries test for, and hands the finished dictionary to MemberValueConverter. Five asset types
 * get a fixed prefix that differs from their enum name; all other values use their own name.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms.ValueResolver
{
    /// <summary>
    ///     Converts an asset type to the name of its table.
    /// </summary>
    public class TableNameFromAssetTypeConverter
        : MemberValueConverter<AssetType, string>
    {
        /// <summary>
        ///     ctor
        /// </summary>
        public TableNameFromAssetTypeConverter()
            : base(FillDictionary())
        {
        }

        /// <summary>
        /// Built per converter instance from Enum.GetValues, so any AssetType member gets an entry.
        /// If two members share a numeric value, GetValues lists it twice and Add throws.
        /// </summary>
        private static Dictionary<AssetType, string> FillDictionary()
        {
            var tableNames = new Dictionary<AssetType, string>();

            foreach (AssetType assetType in Enum.GetValues(typeof(AssetType)))
            {
                switch (assetType)
                {
                    case AssetType.TrafficController:
                        tableNames.Add(assetType, "Controller");
                        break;
                    case AssetType.LicensePlateRecognitionUnit:
                        tableNames.Add(assetType, "LprUnit");
                        break;
                    case AssetType.VbidUnit:
                        tableNames.Add(assetType, "Vbidunit");
                        break;
                    case AssetType.RoadSideUnit:
                        tableNames.Add(assetType, "RoadsideUnit");
                        break;
                    case AssetType.VehicleDetector:
                        tableNames.Add(assetType, "Detector");
                        break;
                    default:
                        // The default keeps the member name exactly, casing included.
                        tableNames.Add(assetType, assetType.ToString());
                        break;
                }
            }

            return tableNames;
        }
    }
}
