/*
 * Builds the SQL that writes a device's Disabled flag to its Omnia table and stamps LastUpdate. It
 * picks the row by id or GUID the same way as the delete command, except that variable message
 * signs are always matched by GUID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public class DeviceDisable<T> : CommandBase<T>, IDisableCommand<T>  where T : DeviceDtoBase
    {
        #region Constructors

        public DeviceDisable([NotNull] ISqlServerLink link)  :base(link)
        {
            // Pins the link to the Omnia database for every query this command builds.
            this.link.Database = "Omnia";
        }

        #endregion

        protected override string GetExecuteQuery([NotNull] T dto)
        {
            var deviceType = dto.GetType().GetDeviceType();
            // Convert.ToInt32 turns the flag into 1 or 0, so Disabled = true writes [Disabled] =
            // 1.
            string result = $"UPDATE [{deviceType}s] SET [Disabled] = {Convert.ToInt32(dto.Disabled)}, [LastUpdate] = GETDATE() ";

            // A VariableMessageSignDto skips the id filter even when Id is set, so it needs a GUID
            // or the method throws.
            if (dto.Id != 0 && !(dto is VariableMessageSign.VariableMessageSignDto))
            {
                result += $"WHERE {deviceType}ID = {dto.Id}";
            }
            else
            {
                if (!string.IsNullOrEmpty(dto.GUID))
                {
                    result += $"WHERE [GUID] = '{dto.GUID.Replace("'", "''")}'";
                }
                else
                {
                    throw new ArgumentException("Id or GUID can't be null");
                }
            }

            return result;
        }

    }

}
