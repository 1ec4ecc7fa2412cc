/*
 * Stage row data: base fields, controller and progress ids marked MapToParameter, and the
 * controller's GUID.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public class StageDto : BaseDto
    {
        [MapToParameter]
        public int? ControllerId { get; set; }
        [MapToParameter]
        public int? ProgressId { get; set; }

        public string ControllerUid { get; set; }
    }
}
