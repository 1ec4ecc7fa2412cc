/*
 * Reads parameter values for one device type, or for one device of that type, from the Omnia
 * tables. It joins each value to its parameter definition to get the key name, and callers must
 * set Type and Id before executing.
 */
using System.Diagnostics.CodeAnalysis;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public class DeviceParameterSelect : QueryBase<DeviceParameterDto>, IDeviceParameterSelect
    {
        #region Constructors

        public DeviceParameterSelect([NotNull] ISqlServerLink link, [NotNull] IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        /// <summary>
        /// An Id of 0 selects all devices of Type.
        /// </summary>
        public int Id { get; set; }
        public DeviceType Type { get; set; }

        protected override string GetExecuteQuery()
        {
            // For Type Camera and Id 7 this reads CameraParameterValues joined to
            // CameraParameters, with WHERE V.CameraID = 7. The LEFT JOIN keeps values whose
            // definition is missing, giving them a null key.
            return $@"SELECT 
                V.{Type}ID ID, 
                P.ParameterKey, 
                V.ParameterValue 
            FROM {Type}ParameterValues V 
            LEFT JOIN {Type}Parameters P 
                ON P.{Type}ParameterID = V.{Type}ParameterID
            {(Id != 0 ? $" WHERE V.{Type}ID = {Id}" : "")}";
        }
    }

}
