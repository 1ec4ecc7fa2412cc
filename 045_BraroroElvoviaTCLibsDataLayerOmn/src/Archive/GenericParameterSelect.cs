/*
 * Reads parameter key/value rows for any device type from the Omnia database. The table and column
 * names are built from the DeviceType enum value, so one class serves every device type.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataAccess;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Re-declares Execute with new so callers that hold an IParameterSelect get the parameter rows
    /// through this interface's own member.
    /// </summary>
    public interface IParameterSelect: IQuery<BaseParameterDto>
    {
        int DeviceId { get; set; }
        OmniaDeviceType DeviceType { get; set; }
        new IEnumerable<BaseParameterDto> Execute();
    }
    public class GenericParameterSelect : QueryBase<BaseParameterDto>, IParameterSelect
    {
        public int DeviceId { get; set; }
        
        public OmniaDeviceType DeviceType { get; set; }

        public GenericParameterSelect(ISqlServerLink link, IMapperResolver mapper)
           : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods
        /// <summary>
        /// Explicit implementation that just forwards to the inherited QueryBase Execute.
        /// </summary>
        IEnumerable<BaseParameterDto> IParameterSelect.Execute()
        {
            return base.Execute();
        }
        protected override string GetExecuteQuery()
        {
            // Formats the enum into every placeholder. With the enum value LprUnit, the query
            // reads V.LprUnitID as Id from LprUnitParameterValues V, left-joined to
            // LprUnitParameters P on LprUnitParameterID. Because of the LEFT JOIN, a value row
            // with no matching parameter row still appears, with a null ParameterKey.
            return string.Format(@"
                    SELECT 
                        V.{0}ID as Id, 
                        P.ParameterKey, 
                        V.ParameterValue 
                    FROM {1}ParameterValues V LEFT JOIN {2}Parameters P ON P.{3}ParameterID = V.{4}ParameterID
            ", this.DeviceType, this.DeviceType, this.DeviceType, DeviceType, DeviceType);
        }
        #endregion Protected Methods
    }
}
