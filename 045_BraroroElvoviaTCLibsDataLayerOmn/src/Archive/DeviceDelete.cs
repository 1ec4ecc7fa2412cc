/*
 * Builds the SQL that soft-deletes one device row in the Omnia database: it sets Deleted and
 * LastUpdate rather than removing the row, and finds the row by numeric id or else by GUID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public class DeviceDelete<T> : CommandBase<T>, IDeleteCommand<T>  where T : DeviceDtoBase
    {
        #region Constructors

        public DeviceDelete([NotNull] ISqlServerLink link) :base(link)
        {
            // Every query built by this command targets the Omnia database, whatever the link was
            // set to before.
            this.link.Database = "Omnia";
        }

        #endregion

        protected override string GetExecuteQuery([NotNull] T dto)
        {
            // The table name is the device type plus "s", so a CameraDto gives UPDATE [Cameras]
            // SET [Deleted] = 1, [LastUpdate] = GETDATE().
            string result = 
                $"UPDATE [{dto.GetType().GetDeviceType()}s] SET [Deleted] = 1, [LastUpdate] = GETDATE() ";

            // An Id of 0 counts as no id, and the GUID is used instead; Id 5 on a CameraDto gives
            // WHERE CameraID = 5.
            if (dto.Id != 0)
            {
                result += $"WHERE {dto.GetType().GetDeviceType()}ID = {dto.Id}";
            }
            else
            {
                // Single quotes in the GUID are doubled so the value stays inside the SQL string
                // literal; with neither Id nor GUID an ArgumentException is thrown and no query is
                // built.
                if (!string.IsNullOrEmpty(dto.GUID))
                    result += $"WHERE [GUID] = '{dto.GUID.Replace("'", "''")}'";
                else
                    throw new ArgumentException("Id or GUID can't be null");
            }

            return result;
        }

    }

}
