/*
 * Registers the AutoMapper maps for the workflow manager data layer. Rows arriving as
 * System.Data.DataRow become DTOs and models, some DTOs are mapped on into domain models, and
 * command DTOs are turned into DataRow objects. The maps are declared in the OnRegisterMappings
 * override of MapperConfigBase.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using WfInstance = Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager.WorkflowInstance;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
	internal class WorkflowManagerMapping : MapperConfigBase
	{
		protected override void OnRegisterMappings()
		{
			this.CreateMap<System.Data.DataRow, WorkflowInfoDto>().MapFromDataRow(true);
			this.CreateMap<System.Data.DataRow, ExistWorkflowDto>().MapFromDataRow(true);
			this.CreateMap<System.Data.DataRow, Camera>().MapFromDataRow(true);
			this.CreateMap<System.Data.DataRow, Tlc>().MapFromDataRow(true);
			this.CreateMap<System.Data.DataRow, CorridorSelectDto>().MapFromDataRow(true);
			this.CreateMap<System.Data.DataRow, UserStatus>().MapFromDataRow(true);

			// A WorkflowInfoDto can become either a workflow instance or a task instance, using
			// AutoMapper's default matching of same-named members.
			this.CreateMap<WorkflowInfoDto, WfInstance>();
			this.CreateMap<WorkflowInfoDto, TaskInstance>();

			this.CreateMap<System.Data.DataRow, WorkflowDto>().MapFromDataRow(true);
			this.CreateMap<WorkflowDto, WmTask>();
			this.CreateMap<System.Data.DataRow, TemplateParameterDto>().MapFromDataRow(true);
			this.CreateMap<System.Data.DataRow, TaskInstance>().MapFromDataRow(true);
			// WorkflowTemplateId is set explicitly; all other members fall back to matching by
			// name.
			this.CreateMap<WorkflowDto, WorkflowTemplate>()
				.ForMember(m => m.WorkflowTemplateId, opt => opt.MapFrom(src => src.WorkflowTemplateId));
			// These map command DTOs into DataRow form, the reverse direction of the maps above.
			this.CreateMap<ChangeTaskAssigneeDto, System.Data.DataRow>().MapToDataRow();
			this.CreateMap<ChangeWorkflowAssigneeDto, System.Data.DataRow>().MapToDataRow();
			this.CreateMap<SkipTaskDto, System.Data.DataRow>().MapToDataRow();
			this.CreateMap<StartTaskDto, System.Data.DataRow>().MapToDataRow();
			this.CreateMap<CloseTaskDto, System.Data.DataRow>().MapToDataRow();
			this.CreateMap<SetUserStatusDto, System.Data.DataRow>().MapToDataRow();
			// The names differ (ParameterKey and ParameterValue versus Key and Value), so matching
			// by name alone would leave Key and Value unset.
			this.CreateMap<TemplateParameterDto, Parameter>()
				.ForMember(p => p.Value, o => o.MapFrom(s => s.ParameterValue))
				.ForMember(p => p.Key, o => o.MapFrom(s => s.ParameterKey));
			this.CreateMap<System.Data.DataRow, PossibleOwnerDto>().MapFromDataRow();
			// Workflow instances map both ways, from rows and back into rows.
			this.CreateMap<System.Data.DataRow, WfInstance>().MapFromDataRow(true);
			this.CreateMap<WfInstance, System.Data.DataRow>().MapToDataRow();
		}
	}
}
