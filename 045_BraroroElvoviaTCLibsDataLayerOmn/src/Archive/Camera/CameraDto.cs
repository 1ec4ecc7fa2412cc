/*
 * Holds the camera-specific fields that extend the shared device DTO, with every property marked
 * by MapToParameterAttribute. The camera select aliases GuiID and LockedUserID to GuiId and
 * LockedUserId so that result columns line up with these property names.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    public class CameraDto : DeviceDtoBase
    {
        #region Properties

        [MapToParameterAttribute]
        public string IP { get; set; }

        [MapToParameterAttribute]    
        public string Url { get; set; }

        [MapToParameterAttribute]    
        public int? Height { get; set; }

        [MapToParameterAttribute]    
        public bool Ptz { get; set; }

        [MapToParameterAttribute]    
        public int? CommunicationsTimeout { get; set; }

        [MapToParameterAttribute]    
        public string CameraSource { get; set; }

        [MapToParameterAttribute]    
        public int? LockedUserId { get; set; }

        /// <summary>
        /// Filled from the GuiID column, which the camera select returns under this name.
        /// </summary>
        [MapToParameterAttribute]    
        public string GuiId{ get;set;}

        [MapToParameterAttribute]  
        public bool? DisabledDiagnosticStatusValidation { get; set; }

        #endregion
    }
}
