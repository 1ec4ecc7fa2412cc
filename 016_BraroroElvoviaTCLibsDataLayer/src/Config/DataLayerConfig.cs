/*
 * Binds the DataLayer configuration section. It holds two arrays: one maps each asset type to a
 * database name, the other maps each measurement type to a database name.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Config
{
    public class AssetTypeDatabase
    {
        public AssetType Type { get; set; }
        public string DataBase { get; set; }
        
        public override string ToString()
        {
            // Formats the pair as "Type -> DataBase". MeasurementTypeDatabase uses the same
            // format.
            return string.Format("{0} -> {1}", Type, DataBase);
        }
    }
    
    public class MeasurementTypeDatabase
    {
        public MeasurementType Type { get; set; }
        public string DataBase { get; set; }
        
        public override string ToString()
        {
            return string.Format("{0} -> {1}", Type, DataBase);
        }
    }
    
    [ConfigSection("DataLayer")]
    public class DataLayerConfig : IDataLayerConfig
    {
        /// <summary>
        /// Both arrays are plain auto-properties, so each stays null unless the configuration
        /// supplies it.
        /// </summary>
        public AssetTypeDatabase[] AssetTypeDatabase { get; set; }
        public MeasurementTypeDatabase[] MeasurementTypeDatabase { get; set; }
    }
}
