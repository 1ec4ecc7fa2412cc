/*
 * Reads parameter rows for all cameras from the Omnia database. GetExecuteQuery asks Commons for
 * the device-parameter select text for the Camera type, passing 0 as the second argument, and
 * hands that text to the base class overload.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Abstractions;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class CameraParameterSelect : QueryBase<CameraParameterDto>
    {
        public CameraParameterSelect(
                    ISqlServerLink link,
                    IMapperResolver mapper)
                    : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(
                Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.Camera, 0));
        }
    }
}
