/*
 * Supplies the diagnostic mapping set, which declares the single conversion from DeviceAlertingDTO
 * to DeviceAlertInfo.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic;

internal class DiagnosticMapping : MapperConfigBase
{
	protected override void OnRegisterMappings()
	{
		// DTO to Domain
		this.CreateMap<DeviceAlertingDTO, DeviceAlertInfo>(true);
	}
}
