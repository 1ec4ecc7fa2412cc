/*
 * Builds AutoMapper maps that turn a ServiceRequestServiceRequestCore into three target shapes:
 * ServiceRequestModel, ServiceRequestModelCRMS and ServiceRequestAssetCreation. All three maps are
 * declared inside OnRegisterMappings, each member listed explicitly rather than left to name
 * matching. Date members of the first map go through GetDatatime, which pairs each DateTime with
 * its matching Specified flag. An unset date therefore arrives as null instead of the DateTime
 * default. GetStatus converts a status string into ServiceRequestStatus, falling back to New when
 * parsing fails.
 */
using System;
using System.Linq;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.Mapping
{
    /// <summary>
    /// Mapping profile that adds its maps through the OnRegisterMappings override inherited from
    /// MapperConfigBase.
    /// </summary>
    public class ServiceRequestMapper : MapperConfigBase
	{
        #region Methods

        /// <summary>
        /// On registration of mapping, please ensure that individual mapping could be written into OnRegisterMappings() method (instead of registration from base method).
        /// </summary>
        protected override void OnRegisterMappings()
        {
           // Main model map. Dates use GetDatatime with their Specified flag, so
           // ActualStartDateSpecified false yields null whatever ActualStartDate holds. The
           // external coordinates map from source members spelled differently (ExternalLattitudeX,
           // ExternalLongittudeY), so convention matching would miss them. LatitudeY and
           // LongitudeX are read from the nested TKServiceAddress rather than the root object.
           var serviceRequestMap= this.CreateMap<ServiceRequestServiceRequestCore, ServiceRequestModel>()
                .ForMember(m => m.AssetNumber, opt => { opt.MapFrom(src => src.AssetNumber); })
                .ForMember(m => m.AssetSiteId, opt => { opt.MapFrom(src => src.AssetSiteId); })
                .ForMember(m => m.Urgency, opt => { opt.MapFrom(src => src.Urgency); })
                .ForMember(m => m.ActualReportedtDate, opt => { opt.MapFrom(src => GetDatatime(src.ActualReportedtDate,src.ActualReportedtDateSpecified)); })
                .ForMember(m => m.ActualStartDate, opt => { opt.MapFrom(src => GetDatatime(src.ActualStartDate,src.ActualStartDateSpecified)); })
                .ForMember(m => m.ExternalCRMsrId, opt => { opt.MapFrom(src => src.ExternalCRMsrId); })
                .ForMember(m => m.ExternalDefectCategory, opt => { opt.MapFrom(src => src.ExternalDefectCategory); })
                .ForMember(m => m.ExternalDefectType, opt => { opt.MapFrom(src => src.ExternalDefectType); })
                .ForMember(m => m.ExternalFrameZone, opt => { opt.MapFrom(src => src.ExternalFrameZone); })
              .ForMember(m => m.ExternalLatitudeX, opt => { opt.MapFrom(src => src.ExternalLattitudeX); })
              .ForMember(m => m.ExternalLongitudeY, opt => { opt.MapFrom(src => src.ExternalLongittudeY); })
              .ForMember(m => m.IncidentDate, opt => { opt.MapFrom(src => GetDatatime(src.IncidentDate,src.IncidentDateSpecified)); })
                .ForMember(m => m.IncidentId, opt => { opt.MapFrom(src => src.IncidentId); })
                .ForMember(m => m.LatitudeY, opt => { opt.MapFrom(src => src.TKServiceAddress.LatitudeY); })
                .ForMember(m => m.LongitudeX, opt => { opt.MapFrom(src => src.TKServiceAddress.LongitudeX); })
                .ForMember(m => m.LongDescription, opt => { opt.MapFrom(src => src.LongDescription); })
                .ForMember(m => m.ShortDescripton, opt => { opt.MapFrom(src => src.ShortDescripton); })
                .ForMember(m => m.Status, opt => { opt.MapFrom(src => src.Status); })
                .ForMember(m => m.Source, opt => { opt.MapFrom(src => src.Source); })
                .ForMember(m => m.StatusDate, opt => { opt.MapFrom(src => GetDatatime(src.StatusDate,src.StatusDateSpecified)); })
                .ForMember(m => m.ChangeDate, opt => { opt.MapFrom(src => GetDatatime(src.ChangeDate,src.ChangeDateSpecified)); })
                .ForMember(m => m.IncidentInitiatedBy, opt => { opt.MapFrom(src => src.IncidentInitiatedBy); })
                .ForMember(m => m.ChangedBy, opt => { opt.MapFrom(src => src.ChangedBy); })
                .ForMember(m => m.Class, opt => { opt.MapFrom(src => src.Class); })
                .ForMember(m => m.CreateWOMulti, opt => { opt.MapFrom(src => src.CreateWOMulti); })
                .ForMember(m => m.ExternalDepartment, opt => { opt.MapFrom(src => src.ExternalDepartment); })
                .ForMember(m => m.ExternalReviewRequired, opt => { opt.MapFrom(src => src.ExternalReviewRequired); })
                .ForMember(m => m.ExternalSource, opt => { opt.MapFrom(src => src.ExternalSource); })
                .ForMember(m => m.IncidentUID, opt => { opt.MapFrom(src => src.IncidentUID); })
                .ForMember(m => m.ExternalSendStatus, opt => { opt.MapFrom(src => src.ExternalSendStatus); })
                .ForMember(m => m.ExternalSRType, opt => { opt.MapFrom(src => src.ExternalSRType); })
                .ForMember(m => m.HasActivity, opt => { opt.MapFrom(src => src.HasActivity); })
                .ForMember(m => m.HasSolution, opt => { opt.MapFrom(src => src.HasSolution); })
                .ForMember(m => m.HistoryFlag, opt => { opt.MapFrom(src => src.HistoryFlag); })
                .ForMember(m => m.InternalPriority, opt => { opt.MapFrom(src => src.InternalPriority); })
                .ForMember(m => m.IsGlobal, opt => { opt.MapFrom(src => src.IsGlobal); })
                .ForMember(m => m.IsKnownIssue, opt => { opt.MapFrom(src => src.IsKnownIssue); })
                .ForMember(m => m.PlusSigiPlus, opt => { opt.MapFrom(src => src.PlusSigiPlus); })
                .ForMember(m => m.RelatedGlobal, opt => { opt.MapFrom(src => src.RelatedGlobal); })
                .ForMember(m => m.ReportDate, opt => { opt.MapFrom(src => GetDatatime(src.ReportDate,true)); })
                .ForMember(m => m.ReportedBy, opt => { opt.MapFrom(src => src.ReportedBy); })
                .ForMember(m => m.PriorityOfIssueReported, opt => { opt.MapFrom(src => src.PriorityOfIssueReported); })
                .ForMember(m => m.SelfServSolAccess, opt => { opt.MapFrom(src => src.SelfServSolAccess); })
                .ForMember(m => m.IsSiteVisitRequired, opt => { opt.MapFrom(src => src.IsSiteVisitRequired); })
                .ForMember(m => m.Template, opt => { opt.MapFrom(src => src.Template); });

            // CRMS map. It copies a subset of members, mostly external and reporter-contact
            // fields, and has no date handling. Its destination keeps the source's spelling for
            // ExternalLattitudeX and ExternalLongittudeY.
            this.CreateMap<ServiceRequestServiceRequestCore, ServiceRequestModelCRMS>()
                .ForMember(m => m.PersonID, opt => { opt.MapFrom(src => src.PersonID); })
                .ForMember(m => m.ShortDescripton, opt => { opt.MapFrom(src => src.ShortDescripton); })
                .ForMember(m => m.ExternalAddress2, opt => { opt.MapFrom(src => src.ExternalAddress2); })
                .ForMember(m => m.ExternalAddress3, opt => { opt.MapFrom(src => src.ExternalAddress3); })
                .ForMember(m => m.ExternalCRMsrId, opt => { opt.MapFrom(src => src.ExternalCRMsrId); })
                .ForMember(m => m.ExternalComplaintType, opt => { opt.MapFrom(src => src.ExternalComplaintType); })
                .ForMember(m => m.ExternalDepartment, opt => { opt.MapFrom(src => src.ExternalDepartment); })
                .ForMember(m => m.ExternalFrameZone, opt => { opt.MapFrom(src => src.ExternalFrameZone); })               
                .ForMember(m => m.ExternalLattitudeX, opt => { opt.MapFrom(src => src.ExternalLattitudeX); })
                .ForMember(m => m.ExternalLongittudeY, opt => { opt.MapFrom(src => src.ExternalLongittudeY); })
                .ForMember(m => m.ExternalReferencePoint, opt => { opt.MapFrom(src => src.ExternalReferencePoint); })               
                .ForMember(m => m.ExternalSendStatus, opt => { opt.MapFrom(src => src.ExternalSendStatus); })               
                .ForMember(m => m.ExternalSRGroup, opt => { opt.MapFrom(src => src.ExternalSRGroup); })
                .ForMember(m => m.IncidentUID, opt => { opt.MapFrom(src => src.IncidentUID); })
                .ForMember(m => m.ExternalSRType, opt => { opt.MapFrom(src => src.ExternalSRType); })         
                .ForMember(m => m.InternalPriority, opt => { opt.MapFrom(src => src.InternalPriority); })           
                .ForMember(m => m.ReporteeEmail, opt => { opt.MapFrom(src => src.ReporteeEmail); })
                .ForMember(m => m.ReporteePhone, opt => { opt.MapFrom(src => src.ReporteePhone); });


            // Asset-creation map. The identifier and object members are ignored, so they keep the
            // destination's own values and are not reported as unmapped by configuration
            // validation. IncidentID is taken from IncidentId.
            this.CreateMap<ServiceRequestServiceRequestCore, ServiceRequestAssetCreation>()
                .ForMember(m => m.ServiceRequestAssetCreationID, opt => { opt.Ignore(); })
                .ForMember(m => m.GisID, opt => { opt.Ignore(); })
                .ForMember(m => m.IncidentID, opt => { opt.MapFrom(src => src.IncidentId); })                
                .ForMember(m => m.ObjectTypeID, opt => { opt.Ignore(); })
                .ForMember(m => m.ObjectExternalID, opt => { opt.Ignore(); })
                .ForMember(m => m.ServiceRequestStatusID, opt => { opt.MapFrom(src => src.Status); });
        }

        /// <summary>
        /// Converts a status name or numeric string into ServiceRequestStatus. Any input that
        /// Enum.Parse rejects yields ServiceRequestStatus.New instead of an exception.
        /// </summary>
        private ServiceRequestStatus GetStatus(string value)
        {
            // Enum.Parse throws ArgumentException for empty, whitespace or unknown names. Null
            // raises ArgumentNullException, a subclass, so it is also caught here.
            try
            {
                // Case-sensitive parse. A numeric string is accepted even if it matches no defined
                // member.
                return (ServiceRequestStatus)Enum.Parse(typeof(ServiceRequestStatus), value);
            }
            catch (ArgumentException ex)
            {
                // For example, "" or an unrecognised name both end up here and return New.
                return ServiceRequestStatus.New;
            }
        }

        /// <summary>
        /// Returns the date only when its companion flag says it was supplied, otherwise null.
        /// </summary>
        private DateTime? GetDatatime(DateTime date, bool isValid)
        {
            // For example, isValid false with any date returns null.
            if (!isValid)
            {
                return null;
            }
            // With isValid true even DateTime.MinValue is returned as is, because only the flag is
            // checked.
            return date;
        }
        #endregion
    }
}
