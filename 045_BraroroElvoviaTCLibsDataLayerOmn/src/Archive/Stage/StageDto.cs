/*
 * Holds a stage's controller and progress ids, both marked for parameter mapping, plus the
 * ControllerUid column that StageSelect returns.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageDto : DeviceDtoBase
    {
        [MapToParameter]
        public int? ControllerId { get; set; }
        [MapToParameter]
        public int? ProgressId { get; set; }
        public string ControllerUid { get; set; }
    }
}
