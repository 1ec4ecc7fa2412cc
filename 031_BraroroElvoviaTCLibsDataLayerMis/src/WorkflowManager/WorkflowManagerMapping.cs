using System.Data;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.WorkflowManager
{
    internal class WorkflowManagerMapping : MapperConfigBase
    {
        /// <summary>
        /// VmsPanel rows are mapped from columns by name.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            // DataRow to VmsPanel
            this.CreateMap<DataRow, VmsPanel>().MapFromDataRow(true);
        }
    }
}
