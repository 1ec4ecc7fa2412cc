/*
 * Pairs a module id with a panel id, one row per association.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class ModulePanel
    {
        #region Interface
        
        public long ModuleId { get; set; }
        public long PanelId { get; set; }
        
        #endregion
    }
}
