/*
 * Configures AutoMapper to turn an OperativeStatus model into a CameraOperativeStatusDto for the
 * insert command, and that dto into a DataRow. The snapshot is taken from the model's parameters
 * and kept as a UTF-8 data URI string.
 */
using System.Data;
using System.Linq;
using System.Text;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus
{
    /// <summary>
    /// OperativeStatusMappings
    /// </summary>
    public class OperativeStatusMappings : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            AllowNullCollections = true;

            // AssociatedAsset must hold an integer, because int.Parse throws on any other text.
            // The status time is converted to local time, and UserId is always left null.
            CreateMap<DataModels.OperativeStatus, CameraOperativeStatusDto>()
              .ForMember(m => m.CameraId, opt => opt.MapFrom(src => int.Parse(src.AssociatedAsset)))
              .ForMember(m => m.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToLocalTime()))
              .ForMember(m => m.Snapshot, opt => opt.MapFrom(src => GetSnapshot(src)))
              .ForMember(m => m.UserId, opt => opt.MapFrom(src => new int?()));
            CreateMap<CameraOperativeStatusDto, DataRow>().MapToDataRow();
        }

        /// <summary>
        /// Returns null when there is no Snapshot parameter, when its value is not a byte array, or
        /// when the array is empty. Otherwise, for the bytes {1,2,3}, it returns the UTF-8 bytes of
        /// data:image/jpeg;base64,AQID.
        /// </summary>
        private static byte[] GetSnapshot(DataModels.OperativeStatus src)
        {
            var parameter = src.Parameters.FirstOrDefault(x => x.Key.Equals(WellKnownCameraOperativeStatusType.Snapshot.ToString()));
            if (parameter == null)
                return null;

            if (!(parameter.Value is byte[]))
                return null;

            var snapshot =(byte[]) parameter.Value;
            if (snapshot.Length == 0)
                return null;

            var snapshotHtml = "data:image/jpeg;base64," + System.Convert.ToBase64String(snapshot);

            return Encoding.UTF8.GetBytes(snapshotHtml); 
        }

    }
}
